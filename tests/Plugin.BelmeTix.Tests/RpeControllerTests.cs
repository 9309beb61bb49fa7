/*
 * Tests the RPE plug-in through the shared RpeState fixture, which supplies the venue and plug-in
 * JSON and a plug-in instance. They cover loading by name through PluginManagerClass, and parsing
 * ticket IDs from string and cloud forms. They also cover reading and comparing plug-in settings
 * and building quoted SQL insert lists. The remaining tests cover the answers given when the POS
 * cannot be reached.
 */
using System;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json.Linq;
using Plugins;
using Xunit;
using static Plugins.PosControllerConstants;

namespace Plugin.BelmeTix.Tests
{
    [Collection("RPE")]
    public class RpeControllerTests
    {
        readonly RpeState state;
        public RpeControllerTests(RpeState state) { this.state = state; }

        [Fact]
        public void LWBrain_LoadsThePluginByNameInitialisesItAndReportsThePosNotRunning()
        {
            PluginManagerClass.InitPluginManager();
            Assert.Contains("RPE", PluginManagerClass.GetPluginNames());
            Assert.True(PluginManagerClass.InitPlugin(MiveZoSettings.InitSettings(RpeState.VenueJson)));
            var plugin = PluginManagerClass.Plugin;
            Assert.Equal("RPE", plugin.Name);
            // The manager ID comes from the venue JSON the plug-in was initialised with.
            Assert.Equal("100101", plugin.GetManagerId());
            // The features the host reads to take the assignment, verify, add-item and fee paths; no order creation
            // (CreateEmptyTicket returns null), no customer mapping, no user list.
            foreach (var f in new[] { PosFeature.UsesTicketAssignment, PosFeature.CanVerifyItem, PosFeature.CanAddMenuItem, PosFeature.CanAddServiceCharge })
                Assert.True(plugin.HasPosFeature(f), f.ToString());
            // Without CanCreateOrder the host is not expected to call CreateEmptyTicket.
            foreach (var f in new[] { PosFeature.CanCreateOrder, PosFeature.UsesCustomerMapping, PosFeature.GetLoggedInUserList })
                Assert.False(plugin.HasPosFeature(f), f.ToString());
            // No belmeTix services here (and Mono has no named-pipe WCF): the POS is reported as not running.
            Assert.False(plugin.IsRunning());
            // Releasing the plug-in leaves the manager's static state without a loaded plug-in
            // after this test.
            PluginManagerClass.ReleasePlugin();
        }

        [Theory]
        [InlineData("1234", 1234L, -1, "1234")]
        [InlineData("1234:2", 1234L, 2, "1234:2")]
        [InlineData("1234:2:9", 1234L, 2, "1234:2")]
        [InlineData("abc", -1L, -1, "-1")]
        [InlineData("", -1L, -1, "-1")]
        public void TicketId_ParsesInvoiceAndSeat(string id, long invoice, int seat, string display)
        {
            var ticket = state.Plugin.GetTicketIdentifier(id);
            // Serialising shows the property names the ticket carries, invoiceNum and seatIndex.
            var json = JObject.FromObject(ticket); // as the ticket travels to the cloud
            Assert.Equal(invoice, (long)json["invoiceNum"]);
            Assert.Equal(seat, (int)json["seatIndex"]);
            Assert.Equal(display, ticket.GetDisplayCheckID());
        }

        [Fact]
        public void TicketId_FromCloudJson_ReadsFieldsAndCreateTimeAsUnixMilliseconds()
        {
            // The invoice number arrives as a string, and CreateTime 86400000 is milliseconds
            // since the Unix epoch: one day, so 2 January 1970 UTC.
            var json = JObject.Parse("{\"invoiceNum\":\"55\",\"seatIndex\":1,\"tableName\":\"T4\",\"CreateTime\":86400000}");
            IPosTicket ticket = state.Plugin.GetTicketIdentifier(json);
            Assert.Equal("55:1", ticket.GetDisplayCheckID());
            Assert.Equal("T4", ticket.GetDisplayTableName());
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), ticket.createdTime);
            // The same ticket from its string id lacks table and time, so the two are not equal.
            Assert.False(ticket.Equals(state.Plugin.GetTicketIdentifier("55:1")));
        }

        [Fact]
        public void Settings_ReadManagerIdUnderUserIdAndKeepDefaultsForMissingKeys()
        {
            // UserId 42 is a JSON number but is read as the string "42" into ManagerId; StoreId
            // and DatabaseConnectionString are missing and keep "1001" and "".
            var s = PluginSettings.LoadSettings("{\"UserId\":42,\"StationId\":\"07\"}");
            Assert.Equal("42", s.ManagerId);
            Assert.Equal("07", s.StationId);
            Assert.Equal("1001", s.StoreId);
            Assert.Equal("", s.DatabaseConnectionString);
        }

        [Theory]
        [InlineData("{\"UserId\":\"100101\",\"StoreId\":1001}", false)]
        [InlineData("{\"UserId\":\"9\"}", true)]
        [InlineData("{\"ManagerId\":\"9\"}", false)]
        [InlineData("{\"DatabaseConnectionString\":\"Data Source=127.0.0.2\"}", true)]
        public void Settings_ChangeOnlyWhenAPresentKeyDiffers(string json, bool changed)
        {
            Assert.Equal(changed, PluginSettings.LoadSettings(RpeState.PluginJson).SettingsChanged(json));
        }

        [Theory]
        [InlineData(RpeState.PluginJson, false)]
        [InlineData("{\"UserId\":\"1\",\"StoreId\":\"1\",\"StationId\":\"\"}", true)]
        [InlineData(null, true)]
        public void Settings_IncompleteWhenAKeyIsMissing(string json, bool incomplete)
        {
            Assert.Equal(incomplete, state.Plugin.SettingsInComplete(json));
        }

        [Fact]
        public void InsertLists_QuoteEveryValueDoubleQuotesAndSeparateWithCommas()
        {
            string columns = "", values = "";
            // Each value is wrapped in single quotes with inner quotes doubled, so O'Hara's
            // becomes 'O''Hara''s'. A null becomes '', and columns and values are joined with ",
            // ".
            state.Plugin.dbAddLineField(ref columns, ref values, "DiffItemName", "O'Hara's");
            state.Plugin.dbAddLineField(ref columns, ref values, "Ticket_Number", null);
            state.Plugin.dbAddLineField(ref columns, ref values, "Quantity", "2");
            Assert.Equal("DiffItemName, Ticket_Number, Quantity", columns);
            Assert.Equal("'O''Hara''s', '', '2'", values);
        }

        [Fact]
        public void TicketDetails_PosUnreachable_ReturnsTheNotReadyPlaceholder()
        {
            var ticket = state.Plugin.GetTicketIdentifier("1234");
            // The unreachable POS yields a placeholder, not null: NOT_READY, the same ticket
            // instance, the fixture's venue ID and no items.
            var details = state.Plugin.GetTicketDetails("100101", ticket, "p1");
            Assert.Equal(TICKET_STATUS.NOT_READY, details.x_status);
            Assert.Same(ticket, details.ticket);
            Assert.Equal("1001", details.venue_id);
            Assert.Empty(details.order_items);
        }

        [Fact]
        public void PosUnreachable_ListsNoTicketsAndEveryChangeReportsFailure()
        {
            var ticket = state.Plugin.GetTicketIdentifier("1234");
            Assert.Empty(state.Plugin.GetOpenTickets(true).ticketSummaryList);
            var item = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, ItemId = "101", Name = "", Quantity = 1 };
            Assert.False(state.Plugin.AddItemToTicket("100101", ticket, item));
            Assert.False(state.Plugin.RemoveItemFromTicket("100101", ticket, item));
            Assert.False(state.Plugin.VerifyItem("100101", ref item));
            Assert.False(state.Plugin.AddPaymentToTicket("100101", ticket, new PaymentItem { PaymentAmount = 10m }, true));
            Assert.False(state.Plugin.AssignPatronToTicket("100101", ticket, new PatronTicket { firstName = "Ann", lastName = "Lee" }, null));
        }

        [Theory]
        [InlineData(OrderItem.TicketItemType.DiscountItemType)]
        [InlineData(OrderItem.TicketItemType.ItemModifier)]
        public void VerifyItem_RefusesDiscountsAndModifiersWithoutAskingThePos(OrderItem.TicketItemType type)
        {
            // Discount and modifier lines are refused by their type alone.
            var item = new OrderItem { Type = type, ItemId = "5", Name = "x" };
            Assert.False(state.Plugin.VerifyItem("100101", ref item));
        }
    }
}
