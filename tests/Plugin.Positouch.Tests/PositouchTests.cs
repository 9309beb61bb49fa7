/*
 * Tests the Positouch plug-in through a Pos helper that owns the plug-in and the POS it talks to
 * (pos.Stand), plus rules that need no running POS. The job tests follow the host's calls in
 * order: detect the POS, list open checks, attach a patron, add items, apply a reward, take
 * payments and open a new check. Each test reads the check back with Details to see what the POS
 * now holds. Every test builds its own Pos in a using block, and the default one holds checks
 * 12:1001, 14:1002 and 20:1003. Both classes share the "Positouch" collection, so xUnit runs them
 * one at a time; some tests set static host state and the thread culture.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using MiveZo.Core.Models;
using MiveZo.LWBrain;
using Newtonsoft.Json.Linq;
using Plugins;
using Xunit;

namespace Plugin.Positouch.Tests
{
    [Collection("Positouch")]
    public class PositouchJobTests
    {
        /// <summary>
        /// Builds a one-unit order item that has no ItemId, so the plug-in must find the menu line
        /// by name (Fries comes back as 102, Lobster is refused). A price of 0 leaves the price to
        /// the POS menu, and any modifiers are appended to itemModifiers.
        /// </summary>
        static OrderItem Item(string name, OrderItem.TicketItemType type = OrderItem.TicketItemType.MenuItemType, decimal price = 0, params OrderItem[] modifiers)
        {
            var item = new OrderItem { Name = name, Type = type, ItemPrice = price, Quantity = 1 };
            item.itemModifiers.AddRange(modifiers);
            return item;
        }

        [Fact]
        public void IsRunning_FindsSpcwinAndReadsTheMenuExport()
        {
            using (var pos = new Pos())
            {
                // The first check finds the POS; after the POS is stopped the plug-in's own
                // IsRunning must turn false, so the result depends on the POS as it is at the time
                // of the call.
                Assert.True(pos.IsRunning());
                pos.Stand.Stop();
                Assert.False(pos.Plugin.IsRunning());
            }
        }

        [Fact]
        public void GetOpenTickets_ListsThePosChecksWithTotalsServersAndStatus()
        {
            using (var pos = new Pos())
            {
                var open = pos.Plugin.GetOpenTickets(false);

                // Display ids are table:check. The three checks come back in this order, and the
                // tests below use them by these ids.
                Assert.Equal(new[] { "12:1001", "14:1002", "20:1003" }, open.ticketSummaryList.Select(t => t.PosTicket.GetDisplayCheckID()));
                var first = open.openTicketDetails[0];
                Assert.Equal(TICKET_STATUS.VALID, first.x_status);
                // 33.48 with 2.48 tax is a 31.00 subtotal taxed at 8%; the reward test below
                // starts from these numbers.
                Assert.Equal(33.48m, first.total_amount);
                Assert.Equal(2.48m, first.total_tax);
                Assert.Equal(12.00m, first.order_items.Single(i => i.ItemId == "101").ItemPrice);
                Assert.Equal("Patio", open.openTicketDetails[1].ticket.GetDisplayTableName());
                // Check 14:1002 carries modifier 201 nested under its first item, not as a line of
                // its own.
                Assert.Equal("201", open.openTicketDetails[1].order_items[0].itemModifiers.Single().ItemId);
                // The third check is listed but NOT_READY; the patron test below uses it as the
                // check that must refuse a change.
                Assert.Equal(TICKET_STATUS.NOT_READY, open.openTicketDetails[2].x_status);
                // The logged-in users are drawn from the open tickets just read, as server names
                // in this order.
                Assert.Equal(new[] { "Ana Server", "Ben Bartender" }, pos.Plugin.GetLoggedInUsers(open).Select(u => u.UserName));
            }
        }

        [Fact]
        public void AssignThenRemovePatron_WritesAndDeletesTheHiddenNameLine()
        {
            using (var pos = new Pos())
            {
                var patron = new PatronTicket { patronId = "55", firstName = "Jo", lastName = "Doe" };
                // The patron is attached with server "7" to the check built from its display id.
                Assert.True(pos.Plugin.AssignPatronToTicket("7", pos.Ticket("12:1001"), patron, null));

                // The check is read back with the patron id so that the patron's name can be
                // matched.
                var assigned = pos.Details("12:1001", "55");
                Assert.Equal("Jo Doe", assigned.customer_name);
                // The name goes onto the check as item 10016 with Visible false, so it is on the
                // POS but not meant for the guest.
                Assert.False(assigned.order_items.Single(i => i.ItemId == "10016").Visible);

                Assert.True(pos.Plugin.RemovePatronFromTicket("7", pos.Ticket("12:1001"), "55", null));
                var cleared = pos.Details("12:1001", "55");
                // Compared after Trim, so a name left blank but padded still counts as cleared.
                Assert.Equal("", cleared.customer_name.Trim());
                Assert.DoesNotContain(cleared.order_items, i => i.ItemId == "10016");
                Assert.False(pos.Plugin.RemovePatronFromTicket("7", pos.Ticket("20:1003"), "55", null));   // open at a terminal: nothing sent, try later
            }
        }

        [Fact]
        public void AddItemToTicket_SendsMenuItemsWithModifiersAndRejectsUnknownOnes()
        {
            using (var pos = new Pos())
            {
                // IsRunning runs first here and wherever items are matched to the menu; the first
                // test's name gives it as the call that reads the menu export.
                Assert.True(pos.IsRunning());
                Assert.True(pos.Plugin.AddItemToTicket("7", pos.Ticket("12:1001"), Item("Fries", modifiers: new OrderItem { ItemId = "201" })));
                // An item whose name is not on the menu is refused with false instead of being
                // sent.
                Assert.False(pos.Plugin.AddItemToTicket("7", pos.Ticket("12:1001"), Item("Lobster")));

                var fries = pos.Details("12:1001").order_items.Single(i => i.ItemId == "102");
                // Fries was sent with price 0 and reads back at the menu price of 4.50, with its
                // modifier 201 kept under it.
                Assert.Equal(4.50m, fries.ItemPrice);
                Assert.Equal("201", fries.itemModifiers.Single().ItemId);
            }
        }

        [Fact]
        public void ApplyReward_LWBrainPutsItOnTheCheckAsAnOpenDollarDiscountThatLowersTheAmountDue()
        {
            using (var pos = new Pos())
            {
                // The plug-in is made the host's current plug-in before the BrainPosUtil calls
                // below.
                PluginManagerClass.Plugin = pos.Plugin;
                var reward = new PatronTicket { RewardAmount = 5m };
                Assert.True(BrainPosUtil.TryApplyRewardToTicket(reward, BrainPosUtil.GetOrderedTicketDetails("7", pos.Ticket("12:1001")), false));

                var details = BrainPosUtil.GetOrderedTicketDetails("7", pos.Ticket("12:1001"));
                var discount = details.order_items.Single(i => i.Type == OrderItem.TicketItemType.DiscountItemType);
                // The reward becomes discount 4 named "MiveZo Reward" with a negative price, so it
                // lowers the check instead of adding to it.
                Assert.Equal(("4", "MiveZo Reward", -5m), (discount.ItemId, discount.Name, discount.ItemPrice));
                // Worked: 31.00 - 5.00 = 26.00 taxed at 8% is 2.08, so 28.08 is due; the discount
                // lowers the taxed amount as well as the total.
                Assert.Equal(28.08m, details.total_amount_due);
            }
        }

        [Fact]
        public void AddPaymentToTicket_MapsTheTenderAndAFullPaymentClosesTheCheck()
        {
            using (var pos = new Pos())
            {
                var part = new PaymentItems { new PaymentItem { TenderType = "MiveZo", PaymentAmount = 10m } };
                // A 10.00 part payment with the close flag false leaves the check open with one
                // payment line.
                Assert.True(pos.Plugin.AddPaymentToTicket("7", pos.Ticket("12:1001"), part, false));
                var partly = pos.Details("12:1001");
                Assert.False(partly.closed);
                Assert.Equal(10m, partly.payment_items.Single().PaymentAmount);

                // 10.00 + 23.48 = 33.48, the whole check; the 2.00 tip is on top. With the close
                // flag true, the full payment closes the check.
                var rest = new PaymentItems { new PaymentItem { TenderType = "MiveZo", PaymentAmount = 23.48m, TipAmount = 2m } };
                Assert.True(pos.Plugin.AddPaymentToTicket("7", pos.Ticket("12:1001"), rest, true));
                var closed = pos.Details("12:1001");
                Assert.True(closed.closed);
                Assert.Equal(TICKET_STATUS.CLOSED, closed.x_status);   // a close file exists: no patron or payment goes to it
                // A closed check drops out of the open-ticket list on the next poll.
                Assert.DoesNotContain(pos.Plugin.GetOpenTickets(false).ticketSummaryList, t => t.PosTicket.GetDisplayCheckID() == "12:1001");
            }
        }

        [Fact]
        public void Amounts_AreWrittenAndReadWithAPointInAGermanCulture()
        {
            // The thread's culture is saved first so the finally block can put it back for the
            // tests that run after on the same thread.
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so any amount formatted or parsed with the
            // current culture would come out wrong in the checks below.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var pos = new Pos())
                {
                    Assert.True(pos.IsRunning());
                    var gift = Item("MiveZo Gift", price: 25m);
                    // The gift line names its menu id 901 and its own price of 25.
                    gift.ItemId = "901";
                    Assert.True(pos.Plugin.AddItemToTicket("7", pos.Ticket("12:1001"), gift));
                    // The discount is sent as a positive 5 and read back below as -5.
                    Assert.True(pos.Plugin.AddItemToTicket("7", pos.Ticket("12:1001"), Item("MiveZo Reward", OrderItem.TicketItemType.DiscountItemType, 5m)));
                    var payment = new PaymentItems { new PaymentItem { TenderType = "MiveZo", PaymentAmount = 10m } };
                    Assert.True(pos.Plugin.AddPaymentToTicket("7", pos.Ticket("12:1001"), payment, false));

                    var details = pos.Details("12:1001");
                    Assert.Equal((25m, -5m, 10m), (details.order_items.Single(i => i.ItemId == "901").ItemPrice,
                        details.order_items.Single(i => i.Type == OrderItem.TicketItemType.DiscountItemType).ItemPrice, details.payment_items.Single().PaymentAmount));
                    var fee = Item("MiveZo Fee", OrderItem.TicketItemType.ServiceChargeItemType);
                    // The fee price of 1.50 must be read from the menu with a point even under
                    // de-DE.
                    Assert.True(pos.Plugin.VerifyItem("7", ref fee));
                    Assert.Equal(1.50m, fee.ItemPrice);
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void CreateEmptyTicket_OpensACheckOnTheGiftingTableThatTakesTheGiftItem()
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.IsRunning());
                // A new check opens for server "7" and patron "55" and is ready at once.
                var created = pos.Plugin.CreateEmptyTicket("7", "55", null);

                Assert.Equal(TICKET_STATUS.VALID, created.x_status);
                // The new check gets table 999 and the next check number, 2001.
                Assert.Equal("999:2001", created.ticket.GetDisplayCheckID());
                var gift = new OrderItem { ItemId = "901", Name = "MiveZo Gift", ItemPrice = 25m, Quantity = 1, Type = OrderItem.TicketItemType.MenuItemType };
                Assert.True(pos.Plugin.AddItemToTicket("7", created.ticket, gift));
                // The check was empty, so the gift is its only line, at the 25 it was sent with.
                Assert.Equal(25m, pos.Details("999:2001").order_items.Single().ItemPrice);
            }
        }

        /// <summary>
        /// The price is a double because attribute arguments cannot be decimal; it is cast to
        /// decimal when the item is built.
        /// </summary>
        [Theory]
        [InlineData(OrderItem.TicketItemType.ServiceChargeItemType, 0, true)]  // the fee item: price taken from the menu
        [InlineData(OrderItem.TicketItemType.MenuItemType, 1.5, true)]
        [InlineData(OrderItem.TicketItemType.MenuItemType, 2.0, false)]        // price differs from the menu
        [InlineData(OrderItem.TicketItemType.DiscountItemType, 0, false)]
        public void VerifyItem_ChecksTheFeeItemAgainstTheMenu(OrderItem.TicketItemType type, double price, bool expected)
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.IsRunning());
                var item = Item("MiveZo Fee", type, (decimal)price);
                Assert.Equal(expected, pos.Plugin.VerifyItem("7", ref item));
                // Only a matched item has its id and price rewritten to the menu's 900 and 1.50,
                // so these are checked only when a match is expected.
                if (expected)
                    Assert.Equal(("900", 1.50m), (item.ItemId, item.ItemPrice));
            }
        }

        [Fact]
        public void ATicketThePosDoesNotHave_IsNotReadyAndTakesNoChanges()
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.IsRunning());
                // 12:9999 is not on the POS; it reads as NOT_READY, not as an error, and both
                // writes below are refused.
                Assert.Equal(TICKET_STATUS.NOT_READY, pos.Details("12:9999").x_status);
                Assert.False(pos.Plugin.AddItemToTicket("7", pos.Ticket("12:9999"), Item("Fries")));
                Assert.False(pos.Plugin.AssignPatronToTicket("7", pos.Ticket("12:9999"), new PatronTicket { patronId = "55" }, null));
            }
        }
    }

    [Collection("Positouch")]
    public class PositouchRuleTests
    {
        /// <summary>
        /// Text ids are table:check, or a bare check with no table; JSON ids take a
        /// parentCheckNumber as the table part and a tableName over the table number.
        /// </summary>
        [Theory]
        [InlineData("12:1001", "12:1001", "12")]
        [InlineData("1001", "1001", null)]
        [InlineData("{\"checkId\":\"1001\",\"tableNumber\":0,\"parentCheckNumber\":\"900\"}", "900:1001", "0")]
        [InlineData("{\"checkId\":\"1001\",\"tableNumber\":14,\"tableName\":\"Patio\"}", "14:1001", "Patio")]
        public void TicketIdentifier_ParsesTextAndJson(string id, string display, string table)
        {
            // A leading brace sends the id as a parsed JObject, anything else as the raw string,
            // so both input paths of GetTicketIdentifier are covered.
            var ticket = new PositouchController().GetTicketIdentifier(id.StartsWith("{") ? (object)JObject.Parse(id) : id);
            Assert.Equal(display, ticket.GetDisplayCheckID());
            Assert.Equal(table, ticket.GetDisplayTableName());
        }

        [Theory]
        [InlineData("{\"ServerNumber\":\"9\"}", true)]
        [InlineData("{\"RewardDiscountId\":\"5\"}", true)]
        [InlineData("{\"ServerNumber\":\"7\",\"TerminalNumber\":\"1\"}", false)]
        public void SettingsChanged_ComparesTheSettingsByTheirJsonNames(string json, bool changed)
        {
            using (var pos = new Pos())
                Assert.Equal(changed, pos.Plugin.SettingsChanged(json));
        }

        [Fact]
        public void GetTicketDetails_WithoutCheckId_TakesTheOnlyOpenCheckAsSplit()
        {
            // A minimal POS: no tax, one employee, one menu item and one check on table 12.
            const string seed = "<Positouch TaxRate='0'><Employee Number='7' Name='Ana'/><MenuItem ItemNumber='101' Description='Burger' Price1='12.00'/>" +
                                "<Check Number='1001' Table='12' Server='7'><Item Number='101'/></Check></Positouch>";
            using (var pos = new Pos(seed))
            {
                // The identifier names only table 12; the only open check there is taken and the
                // details are marked as split.
                var details = pos.Plugin.GetTicketDetails("7", pos.Plugin.GetTicketIdentifier(JObject.Parse("{\"tableNumber\":12}")), null);
                Assert.True(details.splitted);
                Assert.Equal("12:1001", details.ticket.GetDisplayCheckID());
            }
        }

        [Fact]
        public void Totals_ListTheServiceChargeAndUnitPrices()
        {
            // Worked: 3 × 10.00 = 30.00, taxed at 10% is 3.00, plus the 2.00 service charge
            // untaxed, gives 35.00.
            const string seed = "<Positouch TaxRate='0.10'><Employee Number='7' Name='Ana'/><MenuItem ItemNumber='101' Description='Burger' Price1='10.00'/>" +
                                "<Check Number='1001' Table='12' Server='7' ServiceCharge='2.00'><Item Number='101' Quantity='3'/></Check></Positouch>";
            using (var pos = new Pos(seed))
            {
                var details = pos.Details("12:1001");
                Assert.Equal(35.00m, details.total_amount);
                var charge = details.order_items.Single(i => i.Type == OrderItem.TicketItemType.ServiceChargeItemType);
                Assert.Equal(2.00m, charge.ItemPrice);
                // The burger line keeps the unit price 10.00 and quantity 3 instead of one line at
                // 30.00.
                Assert.Equal((10.00m, 3m), (details.order_items.Single(i => i.ItemId == "101").ItemPrice, details.order_items.Single(i => i.ItemId == "101").Quantity));
            }
        }

        [Fact]
        public void AddPaymentToTicket_ATenderThePosRejectsFails()
        {
            using (var pos = new Pos())
            {
                // A tender the POS does not accept makes the whole payment fail, and no payment
                // line is left on the check.
                var payment = new PaymentItems { new PaymentItem { TenderType = "Bitcoin", PaymentAmount = 5m } };
                Assert.False(pos.Plugin.AddPaymentToTicket("7", pos.Ticket("12:1001"), payment, false));
                Assert.Empty(pos.Details("12:1001").payment_items);
            }
        }
    }
}
