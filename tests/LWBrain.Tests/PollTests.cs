using MiveZo.Core.Models;
using Plugins;
using Xunit;

namespace MiveZo.LWBrain.Tests
{
    /// <summary>Test double of a running POS that lists its logged-in users.</summary>
    public class UsersPos : RunningPos, IPosController
    {
        bool IPosController.HasPosFeature(PosControllerConstants.PosFeature feature) => feature == PosControllerConstants.PosFeature.GetLoggedInUserList;
        Users IPosController.GetLoggedInUsers(OpenTickets tickets) => new Users { new User { EmpId = 7, UserId = "17", FirstName = "Ann", LastName = "Lee" } };
    }

    [Collection("LWBrain state")]
    public class PollTests
    {
        readonly LWBrainState state;

        public PollTests(LWBrainState state)
        {
            this.state = state;
            state.SignIn();
        }

        // The POS poll sends the POS's logged-in users to the cloud (/employees) when they differ from the last sent.
        [Fact]
        public void The_poll_sends_the_logged_in_users_to_the_cloud()
        {
            PluginManagerClass.Plugin = new UsersPos();

            BrainPosUtil.SynchronizePosData(true);

            Assert.Equal("Ann", (string)state.State()["employees"][0]["FirstName"]);
        }
    }
}
