/*
 * Checks start-up against the shared LWBrainState fixture, whose cloud is started in the
 * constructor. A token refresh must store the new refresh token in venue storage and in the global
 * settings, and a venue-status check must load the venue and replace the plug-in.
 */
using MiveZo.Core;
using Plugins;
using Xunit;

namespace MiveZo.LWBrain.Tests
{
    [Collection("LWBrain state")]
    public class StartTests
    {
        readonly LWBrainState state;
        public StartTests(LWBrainState state) { this.state = state; state.StartCloud(); }

        [Fact]
        public void Token_refresh_writes_the_new_refresh_token_back_and_venue_status_selects_the_plugin()
        {
            var before = Utilities.readVenueString(CoreConstants.REG_REFRESH_TOKEN, "");
            Assert.NotNull(PosApi.refreshAccessToken(false));
            var after = Utilities.readVenueString(CoreConstants.REG_REFRESH_TOKEN, "");
            Assert.NotEqual(before, after);
            Assert.Equal(after, Utilities.GlobalSettings.PosApiRefreshToken);

            // RunningPos goes in first, so the IsType assertion below shows that CheckVenueStatus
            // swapped it for PluginDefault, matching SelectedPluginName "None".
            PluginManagerClass.Plugin = new RunningPos();
            Assert.NotNull(PosApi.CheckVenueStatus());
            var s = Utilities.GlobalSettings;
            Assert.Equal(((string)state.Venue["id"], true, 2, "None"), (s.VenueId, s.Active, s.VenueStatusId, s.SelectedPluginName));
            Assert.IsType<PluginDefault>(PluginManagerClass.Plugin);
        }
    }
}
