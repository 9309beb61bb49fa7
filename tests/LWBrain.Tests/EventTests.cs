/*
 * Integration tests in which the cloud run by the LWBrainState fixture pushes events over SignalR
 * to the listener, and each test waits for the effect to appear. Handling is asynchronous, so
 * every check polls with WaitFor; on a timeout, the failure message carries the cloud's log. A
 * health check doubles as a probe: a new last_seen value shows the listener answered, and a
 * dropped event before it must not stop that answer. The constructor resets the plug-in and the
 * patron cache before every test, because tests in the collection share the fixture and the global
 * state.
 */
using System.Collections.Concurrent;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json.Linq;
using Plugins;
using Xunit;

namespace MiveZo.LWBrain.Tests
{
    /// <summary>Events pushed by the cloud stand-in reach LWBrain's SignalR listener and its handlers.</summary>
    [Collection("LWBrain state")]
    public class EventTests
    {
        /// <summary>
        /// A single fixture for the whole collection, holding the cloud, its recorded state and its
        /// log.
        /// </summary>
        readonly LWBrainState state;
        readonly string venueId;

        /// <summary>
        /// Runs before every test, so whatever plug-in or cache an earlier test left behind is
        /// replaced here.
        /// </summary>
        public EventTests(LWBrainState state)
        {
            this.state = state;
            state.Listen();
            venueId = Utilities.GlobalSettings.VenueId;
            // Re-selects the plug-in from the settings, undoing a RunningPos set by an earlier
            // test; the health-check and drop tests rely on a POS that is not running.
            PluginManagerClass.InitPlugin(Utilities.GlobalSettings);
            DataCacheManager.PatronTicketsCache = new ConcurrentDictionary<string, PatronTicket>(); // as the polling task's InitPatronTicketsCache makes it
        }

        /// <summary>
        /// Gives null while the cloud has no "online" entry, so the first health check still sees a
        /// change from null to a value.
        /// </summary>
        string LastSeen() => (string)(state.State()["online"] as JObject)?["last_seen"];

        void HealthCheck()
        {
            var before = LastSeen();
            state.Push(new { type = "HEALTH_CHECK", venue_id = venueId });
            // A changed last_seen is the only sign that the listener called venues/{id}/online in
            // reply.
            Assert.True(LWBrainState.WaitFor(() => LastSeen() != before), "no venues/{id}/online call:\n" + state.CloudLog);
        }

        [Fact]
        public void HEALTH_CHECK_answers_venues_online_with_the_POS_state()
        {
            HealthCheck();
            var online = state.State()["online"];
            Assert.False((bool)online["pos_connected"]); // the "None" plug-in's POS never runs
            // The reported version must equal DataCacheManager.VERSION.
            Assert.Equal(DataCacheManager.VERSION, (string)online["version"]);
        }

        [Fact]
        public void The_listener_reconnects_after_the_cloud_restarts()
        {
            state.RestartCloud();
            // MiveZoRetryPolicy reconnects (after a fresh token: the restarted cloud forgot the old one).
            Assert.True(LWBrainState.WaitFor(() => state.HubConnections() > 0, 30), "SignalR did not reconnect:\n" + state.CloudLog);
            // Reconnecting alone is not enough: the new connection must also carry events through
            // to the handlers.
            HealthCheck();
        }

        [Theory]
        [InlineData("PATRON_CHECKIN")] // the POS is not running
        [InlineData("NO_SUCH_EVENT")]  // unknown type
        public void Events_the_listener_drops_leave_it_serving_the_next_one(string type)
        {
            // These are the same patron fields the check-in test sends, so only the event type or
            // the plug-in state decides that this event is dropped.
            state.Push(new { type, venue_id = venueId, patron_id = "p-drop", quickpay_id = "q-drop", first_name = "Ann", last_name = "Lee" });
            HealthCheck();
            // The health check has already answered, and the dropped event must have cached
            // nothing.
            Assert.Empty(DataCacheManager.PatronTicketsCache);
        }

        [Fact]
        public void PATRON_CHECKIN_caches_the_patron_as_checked_in_when_the_POS_runs()
        {
            PluginManagerClass.Plugin = new RunningPos();
            state.Push(new { type = "PATRON_CHECKIN", venue_id = venueId, patron_id = "p1", quickpay_id = "q1", first_name = "Ann", last_name = "Lee" });
            // The patron is cached under the quick-pay id, not the patron id.
            Assert.True(LWBrainState.WaitFor(() => DataCacheManager.PatronTicketsCache.ContainsKey("q1")));
            Assert.Equal("CHECKED_IN", DataCacheManager.PatronTicketsCache["q1"].quickpay_status);
        }

        [Fact]
        public void VENUE_SETTINGS_UPDATE_reloads_the_settings_and_reselects_the_plugin()
        {
            PluginManagerClass.Plugin = new RunningPos();
            var old = Utilities.GlobalSettings;
            // A value that the reload must overwrite, so the later assertion shows the settings
            // really came back from the cloud.
            old.PollForPaymentsDelay = 99;
            state.Push(new { type = "VENUE_SETTINGS_UPDATE", venue_id = venueId });
            // The reload selects the plug-in again from the new settings, replacing the RunningPos
            // set above with PluginDefault.
            Assert.True(LWBrainState.WaitFor(() => PluginManagerClass.Plugin is PluginDefault));
            Assert.NotSame(old, Utilities.GlobalSettings);
            Assert.Equal(5, Utilities.GlobalSettings.PollForPaymentsDelay);
        }

        [Fact]
        public void GIFTING_SETTINGS_UPDATE_reloads_the_gifting_settings()
        {
            PluginManagerClass.Plugin = new RunningPos();
            // Blank gifting settings mean the item id "9001" and the tender name can only come
            // from the reload.
            Utilities.GiftingSettings = new MiveZoGiftingSettings();
            state.Push(new { type = "GIFTING_SETTINGS_UPDATE", venue_id = venueId });
            Assert.True(LWBrainState.WaitFor(() => Utilities.GiftingSettings.GiftingItemId == "9001"));
            Assert.Equal("MiveZo Gift Tender", Utilities.GiftingSettings.GiftingTenderName);
        }

        // With split-by-table, an assignment is checked against the open checks only when it names a table.
        [Theory]
        [InlineData(null, 1)]  // no table: assigned
        [InlineData("T1", 1)]  // its table still has an open check: assigned
        [InlineData("T9", 0)]  // no open check on its table: treated as split, not assigned
        public void PATRON_ASSIGN_with_split_by_table_looks_up_the_named_table(string table, int assigned)
        {
            var pos = new TicketPos { Features = new[] { PosControllerConstants.PosFeature.SplitThroughListChecksPerTable, PosControllerConstants.PosFeature.UsesTicketAssignment } };
            pos.Open.Add(new OpenTicket { PosTicket = new TestTicket() });
            PluginManagerClass.Plugin = pos;
            // The quick-pay id includes the table, so each case has its own cache key; with no
            // table it is just "q-".
            var patron = new PatronTicket { patronId = "p1", venue_quickpay_id = "q-" + table, posTicket = new TestTicket(), tableName = table, quickpay_status = QuickPayStatus.Status(QuickPayStatus.CHECKIN) };

            // The signal goes straight into the event queue, not through a SignalR push, so only
            // the assignment logic is tested.
            new UapiEventQueue(venueId).Enqueue(new UapiSignal(SignalREventListener.EventType.PATRON_ASSIGN, patron, null));

            // The cache entry shows that handling has finished, and only then is the assignment
            // count read.
            Assert.True(LWBrainState.WaitFor(() => DataCacheManager.PatronTicketsCache.ContainsKey(patron.venue_quickpay_id)));
            Assert.Equal(assigned, pos.Assigned);
        }
    }
}
