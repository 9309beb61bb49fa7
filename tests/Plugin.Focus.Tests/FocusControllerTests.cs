/*
 * Drives the Focus POS controller against a shared FocusPosState, which holds the controller, a
 * simulated POS and flags it sets up. Tests open checks through the controller, add and remove
 * items, patrons and payments, then read the check back with GetTicketDetails and compare names,
 * quantities and totals. Ticket identifiers are read through reflection, by property name. Tests
 * that change shared state, such as the POS Extension flag or the plugin's settings, put it back
 * in a finally block so later tests see the usual setup. A separate class checks ticket-id parsing
 * on a controller built without that state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MiveZo.Core;
using MiveZo.Core.Models;
using Plugins;
using Xunit;
using static Plugins.PosControllerConstants;

namespace Plugin.Focus.Tests
{
    /// <summary>
    /// All tests here share one FocusPosState and run one after another within the "Focus POS"
    /// collection.
    /// </summary>
    [Collection("Focus POS")]
    public class FocusControllerTests
    {
        readonly FocusPosState s;
        readonly FocusController plugin;

        /// <summary>
        /// The controller comes from the state object, so these tests and the fixture act on the
        /// same logged-in instance.
        /// </summary>
        public FocusControllerTests(FocusPosState state) { s = state; plugin = state.Plugin; }

        IPosTicket NewTicket()
        {
            // Employee 7 opens an empty check with no patron; asserting VALID here stops a failed
            // creation before the test goes on.
            var created = plugin.CreateEmptyTicket("7", null, null);
            Assert.Equal(TICKET_STATUS.VALID, created.x_status);
            return created.ticket;
        }

        static string CheckId(IPosTicket t) => Prop(t, "checkId");
        /// <summary>
        /// Reads a string property by name from the ticket's runtime type, since IPosTicket does
        /// not offer checkId or seatNumber; a missing property makes GetProperty return null and
        /// the call throw.
        /// </summary>
        internal static string Prop(IPosTicket t, string name) => (string)t.GetType().GetProperty(name).GetValue(t);

        static OrderItem Item(OrderItem.TicketItemType type, string name, decimal price) =>
            new OrderItem { Type = type, Name = name, ItemPrice = price, Quantity = 1m };

        [Fact]
        public void IsRunning_FindsFocusProcessAndLogsIn()
        {
            Assert.True(s.Running);
            Assert.Equal("FOCUS", plugin.Name);
        }

        [Fact]
        public void GetOpenTickets_ListsOpenChecksOnly()
        {
            var open = plugin.GetOpenTickets(false).ticketSummaryList;
            // Ticket 1001 must be listed, with its table and server name filled in.
            var t1001 = open.Single(t => t.PosTicket.GetDisplayCheckID() == "1001");
            Assert.Equal("T5", t1001.PosTicket.tableName);
            Assert.Equal("Ann Server", t1001.UserName);
            // Check 998, which is paid and closed, must not appear.
            Assert.DoesNotContain(open, t => t.PosTicket.GetDisplayCheckID() == "998");
        }

        [Fact]
        public void GetTicketDetails_ReadsItemsModifiersTaxAndServer()
        {
            var d = plugin.GetTicketDetails("7", plugin.GetTicketIdentifier("1001"), null);
            Assert.Equal(TICKET_STATUS.VALID, d.x_status);
            Assert.Equal("Ann Server", d.server_name);
            Assert.Equal(new[] { "Burger", "Fries" }, d.order_items.Select(i => i.Name));
            Assert.Equal("Extra Cheese", d.order_items[0].itemModifiers.Single().Name);
            Assert.Equal(1.40m, d.total_tax);
            Assert.Equal(18.90m, d.total_amount);
            // With no payments, the amount due the POS reports equals the 18.90 total.
            Assert.Equal(18.90m, d.pos_reported_amount_due);
        }

        // Prep modifier 1 is configured as "Light"; 2 is not, so that line keeps its own name.
        [Fact]
        public void GetTicketDetails_NamesPrepModifiersFromConfiguration()
        {
            var d = plugin.GetTicketDetails("7", plugin.GetTicketIdentifier("1005"), null);
            Assert.Equal(TICKET_STATUS.VALID, d.x_status);
            Assert.Equal(new[] { "Light Cheese", "Cheese" }, d.order_items.Single().itemModifiers.Select(m => m.Name));
        }

        [Fact]
        public void GetTicketDetails_SplitCheckGivesOneTicketPerSeat()
        {
            var d = plugin.GetTicketDetails("7", plugin.GetTicketIdentifier("1002"), null);
            Assert.True(d.splitted);
            // Each seat of split check 1002 becomes a nested ticket whose id is check:seat.
            Assert.Equal(new[] { "1002:1", "1002:2" }, d.splitNestedTickets.Select(n => n.ticket.GetDisplayCheckID()));
            Assert.Equal(new[] { 15.12m, 10.80m }, d.splitNestedTickets.Select(n => n.total_amount));
        }

        // Only seat 1 has a pass-along fee.
        [Fact]
        public void GetTicketDetails_SplitCheckFeeStaysOnItsSeat()
        {
            var d = plugin.GetTicketDetails("7", plugin.GetTicketIdentifier("1004"), null);
            Assert.Equal(new[] { true, false }, d.splitNestedTickets.Select(n => n.applyServiceFee));
        }

        [Theory]
        [InlineData("4711", TICKET_STATUS.ERROR)]   // the POS does not have it
        [InlineData("998", TICKET_STATUS.CLOSED)]   // paid and closed
        public void GetTicketDetails_MapsPosErrors(string checkId, TICKET_STATUS expected)
        {
            Assert.Equal(expected, plugin.GetTicketDetails("7", plugin.GetTicketIdentifier(checkId), null).x_status);
        }

        [Fact]
        public void AssignAndRemovePatron_WriteKitchenComments()
        {
            var ticket = NewTicket();
            Assert.True(plugin.AddItemToTicket("7", ticket, Item(OrderItem.TicketItemType.MenuItemType, "Cola", 2.50m)));
            Assert.True(plugin.AssignPatronToTicket("7", ticket, new PatronTicket { firstName = "Alexandra", lastName = "Montgomery" }, null));
            Assert.True(plugin.RemovePatronFromTicket("7", ticket, "p1", null));

            int id = int.Parse(CheckId(ticket));
            // LineNames reads the POS lines directly: the assigned name is cut to 15 characters,
            // "Alexandra Montg", and removal writes an UNASSIGNED comment.
            Assert.Equal(new[] { "Cola", "== EC Alexandra Montg ==", "== EC UNASSIGNED ==" }, s.Pos.LineNames(id));
            // the comments are not items of the ticket
            Assert.Equal(new[] { "Cola" }, plugin.GetTicketDetails("7", ticket, null).order_items.Select(i => i.Name));
        }

        [Fact]
        public void AddItems_MenuItemFeeAndReward_ChangeTotals()
        {
            var ticket = NewTicket();
            var fee = Item(OrderItem.TicketItemType.ServiceChargeItemType, "MiveZo Fee", 1.50m);
            // VerifyItem takes the fee by ref, so the checked item, with any fields it sets, is
            // what gets added below.
            Assert.True(plugin.VerifyItem("7", ref fee));
            Assert.True(plugin.AddItemToTicket("7", ticket, Item(OrderItem.TicketItemType.MenuItemType, "Burger", 12.00m)));
            Assert.True(plugin.AddItemToTicket("7", ticket, fee));
            // A reward sent as a discount comes back as a discount line and lowers the total.
            Assert.True(plugin.AddItemToTicket("7", ticket, Item(OrderItem.TicketItemType.DiscountItemType, "ExpressReward", 5.00m)));

            var d = plugin.GetTicketDetails("7", ticket, null);
            Assert.Equal(new[] { "Burger", "MiveZo Fee", "ExpressReward" }, d.order_items.Select(i => i.Name));
            Assert.Equal(OrderItem.TicketItemType.DiscountItemType, d.order_items[2].Type);
            Assert.Equal(9.18m, d.total_amount);   // (12.00 + 1.50 - 5.00) * 1.08
        }

        // Three of an item are one line of Qty 3 at the unit price; removing them sends Qty -3, which takes them off again.
        // The caller's item keeps its quantity, so the same item can be added and removed a second time.
        [Theory]
        [InlineData("Fries", 4.50, 14.58)]        // price level 1: 3 x 4.50 + 8% tax
        [InlineData("MiveZo Fee", 1.50, 4.86)]    // variable price, the POS takes the price sent: 3 x 1.50 + 8% tax
        public void AddAndRemoveMenuItem_WithQuantityThree(string name, double price, double total)
        {
            var ticket = NewTicket();
            var item = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = name, ItemPrice = (decimal)price, Quantity = 3m };
            Assert.True(plugin.AddItemToTicket("7", ticket, item));
            Assert.Equal((decimal)total, plugin.GetTicketDetails("7", ticket, null).total_amount);
            Assert.True(plugin.RemoveItemFromTicket("7", ticket, item));
            Assert.Equal(0m, plugin.GetTicketDetails("7", ticket, null).total_amount);
            // Adding and removing again with the same object shows that the first round left its
            // quantity at 3.
            Assert.True(plugin.AddItemToTicket("7", ticket, item));
            Assert.True(plugin.RemoveItemFromTicket("7", ticket, item));
            Assert.Equal(0m, plugin.GetTicketDetails("7", ticket, null).total_amount);
        }

        // Lines without Extension are read by Price and Qty: removing 2 of two lines of 3 takes 2 off the first line only.
        [Fact]
        public void RemoveTwoOfTwoLinesOfThree_ReducesTheFirstLineOnly()
        {
            var ticket = NewTicket();
            var fries = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "Fries", ItemPrice = 4.50m, Quantity = 3m };
            Assert.True(plugin.AddItemToTicket("7", ticket, fries));
            Assert.True(plugin.AddItemToTicket("7", ticket, fries));
            fries.Quantity = 2m;
            Assert.True(plugin.RemoveItemFromTicket("7", ticket, fries));
            // Switched off only for the read; the finally block switches it back so later tests
            // keep the usual mode.
            s.Pos.Extension = false;
            try { Assert.Equal(new[] { 1m, 3m }, plugin.GetTicketDetails("7", ticket, null).order_items.Select(i => i.Quantity)); }
            finally { s.Pos.Extension = true; }
        }

        [Theory]
        [InlineData(OrderItem.TicketItemType.MenuItemType, "Burger", 10.00, true)]     // price level 2
        [InlineData(OrderItem.TicketItemType.MenuItemType, "Lobster", 0, false)]
        [InlineData(OrderItem.TicketItemType.DiscountItemType, "Happy Hour", 0, true)]
        [InlineData(OrderItem.TicketItemType.DiscountItemType, "No Such Deal", 0, false)]
        [InlineData(OrderItem.TicketItemType.CommentItemType, "ExpressName", 0, false)]
        public void VerifyItem_LooksUpMenuAndDiscounts(OrderItem.TicketItemType type, string name, double price, bool expected)
        {
            // Each row pairs a type and name with whether the POS menu or discount list knows it.
            var item = Item(type, name, (decimal)price);
            Assert.Equal(expected, plugin.VerifyItem("7", ref item));
        }

        [Fact]
        public void AddMenuItem_WithPriceOfNoLevel_IsRefused()
        {
            var ticket = NewTicket();
            // 11.00 matches none of Burger's price levels, so the add is refused and no line is
            // written.
            Assert.False(plugin.AddItemToTicket("7", ticket, Item(OrderItem.TicketItemType.MenuItemType, "Burger", 11.00m)));
            Assert.Empty(plugin.GetTicketDetails("7", ticket, null).order_items);
        }

        [Fact]
        public void Payment_ClosesTicketWhenBalanceIsPaid()
        {
            var ticket = NewTicket();
            // Fries at 4.50 plus 8% tax gives a 4.86 balance.
            plugin.AddItemToTicket("7", ticket, Item(OrderItem.TicketItemType.MenuItemType, "Fries", 4.50m));
            var pay = new PaymentItem { PaymentAmount = 2.00m, TipAmount = 0.50m, TenderType = "MiveZo", RefNumber = "r1" };
            // A 2.00 payment with a 0.50 tip leaves the check open; the tip does not reduce the
            // balance.
            Assert.True(plugin.AddPaymentToTicket("7", ticket, pay, false));
            var d = plugin.GetTicketDetails("7", ticket, null);
            Assert.Equal(2.86m, d.pos_reported_amount_due);   // 4.86 - 2.00
            Assert.Equal("MiveZo", d.payment_items.Single().TenderType);

            // Paying the remaining 2.86 brings the balance to zero, which closes the check.
            Assert.True(plugin.AddPaymentToTicket("7", ticket, new PaymentItem { PaymentAmount = 2.86m, TenderType = "MiveZo", RefNumber = "r2" }, true));
            Assert.Equal(TICKET_STATUS.CLOSED, plugin.GetTicketDetails("7", ticket, null).x_status);
            Assert.DoesNotContain(plugin.GetOpenTickets(false).ticketSummaryList, t => t.PosTicket.GetDisplayCheckID() == CheckId(ticket));
            // the POS refuses a payment on the closed check
            Assert.False(plugin.AddPaymentToTicket("7", ticket, new PaymentItem { PaymentAmount = 1.00m, TenderType = "MiveZo", RefNumber = "r3" }, true));
        }

        [Fact]
        public void ExpiredLogin_LogsInAgainAndRetries()
        {
            // another terminal takes the employee over: the next call gets 161, then login gets 108 and clock-in wins it back
            s.ClockInElsewhere();
            // The read still succeeds once the controller has logged in again.
            Assert.Equal(TICKET_STATUS.VALID, plugin.GetTicketDetails("7", plugin.GetTicketIdentifier("1003"), null).x_status);
        }

        // An access code the POS does not know: the call gets 161, the login made again fails too, and the call is given up.
        [Fact]
        public async Task ExpiredLogin_ThatCannotLogInAgain_Fails()
        {
            // AccessCode 3 is a code the POS does not know, so the next login fails.
            plugin.InitSettings(new MiveZoSettings { VenueId = "1010", PluginSettings = "{\"UDID\":\"MiveZo\",\"AccessCode\":3,\"KitchenComment\":\"ExpressName\"}" });
            try
            {
                var read = Task.Run(() => plugin.GetTicketDetails("7", plugin.GetTicketIdentifier("1003"), null));
                // Whichever task ends first wins WhenAny; if the read is not done within 30 s, the
                // retry never gave up and the test fails.
                Assert.True(await Task.WhenAny(read, Task.Delay(30000)) == read, "no answer after 30 s");
                Assert.Equal(TICKET_STATUS.ERROR, (await read).x_status);
            }
            finally
            {
                // Puts back the access code the other tests log in with.
                plugin.InitSettings(new MiveZoSettings { VenueId = "1010", PluginSettings = "{\"UDID\":\"MiveZo\",\"AccessCode\":2,\"KitchenComment\":\"ExpressName\"}" });
            }
        }

        [Fact]
        public void InactivateApiAccess_LogsOutThenNextCallLogsIn()
        {
            // The controller logs out here; the next call must log in again by itself to list
            // check 1003.
            plugin.InactivateApiAccess();
            Assert.Contains(plugin.GetOpenTickets(false).ticketSummaryList, t => t.PosTicket.GetDisplayCheckID() == "1003");
        }

        [Fact]
        public void GetLoggedInUsers_AreTheServersOfOpenTickets()
        {
            var tickets = new OpenTickets();
            tickets.openTicketDetails.Add(plugin.GetTicketDetails("7", plugin.GetTicketIdentifier("1001"), null));
            tickets.openTicketDetails.Add(plugin.GetTicketDetails("7", plugin.GetTicketIdentifier("1002"), null));
            tickets.openTicketDetails.Add(plugin.GetTicketDetails("7", plugin.GetTicketIdentifier("1003"), null));
            // Users are drawn from the servers on these three tickets, which give two entries,
            // each listed as id and name.
            Assert.Equal(new[] { "12:Ann Server", "14:Bob Server" }, plugin.GetLoggedInUsers(tickets).Select(u => u.UserId + ":" + u.UserName));
        }

        [Theory]
        [InlineData("{\"AccessCode\":3}", true)]
        [InlineData("{\"UDID\":\"Other\"}", true)]
        [InlineData("{\"KitchenComment\":\"Note\"}", true)]
        [InlineData("{\"AccessCode\":2,\"UDID\":\"MiveZo\",\"KitchenComment\":\"ExpressName\"}", false)]
        public void SettingsChanged_ComparesTheNamesLoadSettingsReads(string json, bool expected)
        {
            Assert.Equal(expected, plugin.SettingsChanged(json));
        }

        [Fact]
        public void Features_AreTheCoreNamesTheHostReads()
        {
            Assert.True(plugin.HasPosFeature(PosFeature.CanCreateOrder));
            Assert.True(plugin.HasPosFeature(PosFeature.CanAddMenuItem));
            Assert.True(plugin.HasPosFeature(PosFeature.UsesTicketAssignment));
            // Patrons are written as kitchen comments, not mapped to POS customers, so customer
            // mapping is not declared.
            Assert.False(plugin.HasPosFeature(PosFeature.UsesCustomerMapping));
        }
    }

    /// <summary>
    /// Parses ticket ids on a new controller with no settings or POS connection.
    /// </summary>
    public class FocusTicketIdTests
    {
        [Theory]
        [InlineData("1002:2", "1002:2", "1002", "2")]
        [InlineData("1002", "1002", "1002", null)]
        [InlineData("1002:2:9", "1002:2", "1002", "2")]
        public void TicketId_ParsesCheckAndSeat(string text, string display, string checkId, string seat)
        {
            var t = new FocusController().GetTicketIdentifier(text);
            Assert.Equal(display, t.GetDisplayCheckID());
            Assert.Equal(checkId, FocusControllerTests.Prop(t, "checkId"));
            Assert.Equal(seat, FocusControllerTests.Prop(t, "seatNumber"));
        }
    }
}
