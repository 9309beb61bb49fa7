/*
 * Checks the Dalbelio POS plugin against a shared fixture that holds both the plugin and the
 * in-memory POS it talks to. Each test reads or changes that POS directly, then checks what the
 * plugin reports or does. Tests that need a ticket of their own build it with NewTicket, which
 * draws every id from one static counter and adds the check under a lock on the fixture's POS.
 * Other tests read tickets, users and menu entries the fixture already holds, such as ticket 1002
 * and users 1 and 7. A test that changes the POS version restores it in a finally block so later
 * tests see the usual value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MiveZo.Core.Models;
using Newtonsoft.Json.Linq;
using Plugins;
using Plugins.DalbelioVC;
using PosDalbelio;
using Xunit;
using static Plugins.PosControllerConstants;

namespace Plugin.Dalbelio.Tests
{
    /// <summary>
    /// Puts these tests in the "Dalbelio POS" xUnit collection, so they run one after another
    /// rather than in parallel with each other; they share the fixture's POS and the static id
    /// counter.
    /// </summary>
    [Collection("Dalbelio POS")]
    public class DalbelioPluginTests
    {
        /// <summary>
        /// The fixture outlives each test, so tickets and customers a test adds stay in the POS for
        /// the tests that run after it.
        /// </summary>
        readonly PosFixture f;
        /// <summary>
        /// Ticket ids and line ids both come from this counter through ++nextId, so the first
        /// ticket made in a run gets 90001; this keeps them apart from the four-digit ids the tests
        /// look up.
        /// </summary>
        static int nextId = 90000;

        /// <summary>
        /// xUnit passes in the collection's shared fixture.
        /// </summary>
        public DalbelioPluginTests(PosFixture fixture) { f = fixture; }

        // A fresh open ticket on the POS for server Sam (7): a medium burger (12.50) and two sodas (2 x 2.50) on seat 1,
        // 17.50 before 8% tax (1.40), 18.90 in all.
        DalbelioPos.Check NewTicket(string table = "30")
        {
            // With a fresh counter the ticket is 90001 and its two lines take 90002 and 90003,
            // because the lines are numbered after the ticket inside the same initializer.
            var t = new DalbelioPos.Check { Id = ++nextId, Table = table, User = 7, Created = DateTime.Now.AddMinutes(-5) };
            // A single seat with index 1; the soda line states Qty 2 at the unit price, while the
            // burger line carries the one choice "601".
            t.Seats.Add(new DalbelioPos.Seat
            {
                Index = 1,
                Items =
                {
                    new DalbelioPos.Line { LineId = ++nextId, Menu = "101", Price = 12.50m, Choices = { "601" } },
                    new DalbelioPos.Line { LineId = ++nextId, Menu = "103", Price = 2.50m, Qty = 2 }
                }
            });
            // The Tickets list is shared with the plugin through the fixture, so it is changed
            // under the same lock on f.Pos that the other tests take.
            lock (f.Pos) f.Pos.Tickets.Add(t);
            return t;
        }

        /// <summary>
        /// Goes through the plugin's own identifier parsing, so every call on a test ticket uses
        /// the same IPosTicket form the host would pass.
        /// </summary>
        IPosTicket Ticket(DalbelioPos.Check t) => f.Plugin.GetTicketIdentifier(t.Id.ToString());

        /// <summary>
        /// Only the patron id and names are set; the mapping and assignment tests need nothing
        /// more.
        /// </summary>
        static PatronTicket Patron(string id, string first, string last) => new PatronTicket { patronId = id, firstName = first, lastName = last };

        [Fact]
        public void IsRunning_AnswersFromGetVersion()
        {
            Assert.True(f.Plugin.IsRunning());
        }

        /// <summary>
        /// Each row pairs a feature with the answer the plugin must give; only service charges and
        /// MustIncludeItemWithCreate are declared unsupported.
        /// </summary>
        [Theory]
        [InlineData(PosFeature.GetLoggedInUserList, true)]
        [InlineData(PosFeature.UsesCustomerMapping, true)]
        [InlineData(PosFeature.UsesTicketAssignment, true)]
        [InlineData(PosFeature.CanVerifyItem, true)]
        [InlineData(PosFeature.CanAddMenuItem, true)]
        [InlineData(PosFeature.CanCreateOrder, true)]
        [InlineData(PosFeature.CanAddServiceCharge, false)]
        [InlineData(PosFeature.MustIncludeItemWithCreate, false)]
        public void HasPosFeature_DeclaresWhatTheControllerDoes(PosFeature feature, bool expected)
        {
            Assert.Equal(expected, f.Plugin.HasPosFeature(feature));
        }

        /// <summary>
        /// The first row repeats values the plugin already has and must report no change; each
        /// other row changes one setting and must report a change.
        /// </summary>
        [Theory]
        [InlineData("{\"ManagerId\":1,\"BrainIPorHost\":\"127.0.0.1\"}", false)]
        [InlineData("{\"BrainPort\":85}", true)]
        [InlineData("{\"BrainIPorHost\":\"localhost\"}", true)]
        [InlineData("{\"VirtualClientMaxMessageSize\":1000}", true)]
        public void SettingsChanged_ComparesEachSetting(string json, bool expected)
        {
            Assert.Equal(expected, f.Plugin.SettingsChanged(json));
        }

        [Fact]
        public void GetLoggedInUsers_ListsActiveClockedInStaff()
        {
            // Passing null means the plugin gets no open-ticket list to draw users from.
            var users = f.Plugin.GetLoggedInUsers(null);

            // Sorted before comparing, so the test does not depend on the order the plugin returns
            // users in.
            Assert.Equal(new[] { "1", "7" }, users.Select(u => u.UserId).OrderBy(x => x));
            var sam = users.Single(u => u.UserId == "7");
            Assert.Equal(("Sam", "J", "Server", "sam"), (sam.FirstName, sam.MiddleName, sam.LastName, sam.UserName));
        }

        [Fact]
        public void GetOpenTickets_KeepsOpenStatusesAndNamesOnlyMiveZoCustomers()
        {
            // A check with no seats or lines still has to appear as open.
            var empty = new DalbelioPos.Check { Id = ++nextId, Table = "31", User = 7, Created = DateTime.Now };
            var paid = NewTicket();
            // One cash payment of 18.90 equals the ticket's full total, so the ticket counts as
            // paid; it is left out here and listed only when closed tickets are asked for, at the
            // end of the test.
            paid.Transactions.Add(new DalbelioPos.Transaction { Id = ++nextId, Tender = "Cash", Amount = 18.90m });
            var ours = NewTicket();
            var theirs = NewTicket();
            lock (f.Pos)
            {
                f.Pos.Tickets.Add(empty);
                // The notes value "MIVEZO" is what sets 801 apart from 802, whose name the plugin
                // must not report.
                f.Pos.Customers.Add(new DalbelioPos.Customer { Id = "801", First = "Pat", Last = "Ron", Notes = "MIVEZO" });
                f.Pos.Customers.Add(new DalbelioPos.Customer { Id = "802", First = "Walk", Last = "In", Notes = "regular" });
                // The customers are linked inside the lock, together with the list changes above.
                ours.Customer = "801";
                theirs.Customer = "802";
            }

            // false asks for open tickets only.
            var tickets = f.Plugin.GetOpenTickets(false).ticketSummaryList;
            // SingleOrDefault also fails the test if a ticket shows up twice.
            OpenTicket Listed(DalbelioPos.Check t) => tickets.SingleOrDefault(x => x.PosTicket.GetDisplayCheckID() == t.Id.ToString());

            Assert.NotNull(Listed(empty));
            Assert.Null(Listed(paid));
            // Ticket 1003, which the fixture holds, must not be among the open tickets.
            Assert.DoesNotContain(tickets, x => x.PosTicket.GetDisplayCheckID() == "1003");
            Assert.Equal(("Pat Ron", "801"), (Listed(ours).customer_name, Listed(ours).pos_customer_id));
            Assert.Null(Listed(theirs).customer_name);
            // UserName joins user 7's first and last names, "Sam" and "Server".
            Assert.Equal(("7", "Sam Server", "30"), (Listed(ours).UserId, Listed(ours).UserName, Listed(ours).PosTicket.tableName));
            Assert.Contains(f.Plugin.GetOpenTickets(true).ticketSummaryList, x => x.PosTicket.GetDisplayCheckID() == paid.Id.ToString());
        }

        [Fact]
        public void GetTicketDetails_ReadsSeatsChoicesDiscountsAndTotals()
        {
            // "p-1" is handed back unchanged as the details' patron_id.
            var td = f.Plugin.GetTicketDetails("7", f.Plugin.GetTicketIdentifier("1002"), "p-1");

            Assert.Equal(TICKET_STATUS.VALID, td.x_status);
            // The raw table is "14"; the display form adds the seat after a colon.
            Assert.Equal(("14", "14:2"), (td.ticket.tableName, td.ticket.GetDisplayTableName()));
            // Menu lines are keyed as item:seat, e.g. "101:2" for menu 101 on seat 2, while the
            // discount "31" has no seat part.
            Assert.Equal(new[] { "102:1", "101:2", "31" }, td.order_items.Select(i => i.ItemId));
            var burger = td.order_items[1];
            Assert.Equal(new[] { "Well done", "Cheese" }, burger.itemModifiers.Select(m => m.Name));
            Assert.All(burger.itemModifiers, m => Assert.Equal(OrderItem.TicketItemType.ItemModifier, m.Type));
            // The discount is reported as a negative price.
            Assert.Equal((OrderItem.TicketItemType.DiscountItemType, -1.75m), (td.order_items[2].Type, td.order_items[2].ItemPrice));
            // 17.01 is 15.75 plus the 1.26 tax, which is 8% of 15.75; with no payments the amount
            // due equals the total.
            Assert.Equal((1.26m, 17.01m, 17.01m), (td.total_tax, td.total_amount, td.total_amount_due));
            Assert.Equal(("Sam Server", "7", "p-1"), (td.server_name, td.server_id, td.patron_id));
            Assert.False(td.closed);
        }

        [Fact]
        public void GetTicketDetails_TicketThePosDoesNotHaveIsInvalid()
        {
            // An id the POS lacks gives INVALID rather than an exception.
            Assert.Equal(TICKET_STATUS.INVALID, f.Plugin.GetTicketDetails("7", f.Plugin.GetTicketIdentifier("4242")).x_status);
        }

        [Fact]
        public void Patron_MappedAssignedAndRemoved()
        {
            var t = NewTicket();
            // Returns the id of the POS customer made for patron p-42; the lookup below must give
            // back the same id.
            string customerId = f.Plugin.CreateCustomerMapping("7", Patron("p-42", "Ada", "Lovelace"));

            Assert.Equal(customerId, f.Plugin.GetCustomerMapping("7", "p-42"));
            Assert.True(f.Plugin.AssignPatronToTicket("7", Ticket(t), Patron("p-42", "Ada", "Lovelace"), null));
            var td = f.Plugin.GetTicketDetails("7", Ticket(t));
            Assert.Equal((customerId, "Ada", "Lovelace"), (td.pos_customer_id, td.first_name, td.last_name));

            // A renamed patron keeps the same POS customer, renamed.
            Assert.Equal(customerId, f.Plugin.CreateCustomerMapping("7", Patron("p-42", "Ada", "King")));
            // The rename made through a second CreateCustomerMapping shows in the ticket's
            // details.
            Assert.Equal("King", f.Plugin.GetTicketDetails("7", Ticket(t)).last_name);

            Assert.True(f.Plugin.RemovePatronFromTicket("7", Ticket(t), "p-42", null));
            // Removing the patron clears the Customer field on the POS check itself.
            Assert.Null(t.Customer);
        }

        [Fact]
        public void AssignAndRemovePatron_LeaveAnotherCustomerInPlace()
        {
            var t = NewTicket();
            lock (f.Pos)
            {
                // Ticket t starts with customer 803, which is not the mapping of patron p-43.
                f.Pos.Customers.Add(new DalbelioPos.Customer { Id = "803", First = "Other", Last = "Guest" });
                t.Customer = "803";
            }
            f.Plugin.CreateCustomerMapping("7", Patron("p-43", "Bo", "Diddley"));

            Assert.True(f.Plugin.AssignPatronToTicket("7", Ticket(t), Patron("p-43", "Bo", "Diddley"), null));
            Assert.True(f.Plugin.RemovePatronFromTicket("7", Ticket(t), "p-43", null));
            // Assign and remove both report success, yet customer 803 is still on the check, so
            // neither call touched a customer that is not the patron's.
            Assert.Equal("803", t.Customer);
        }

        [Fact]
        public void AddItemToTicket_ReorderRepeatsTheLineWithItsChoices()
        {
            var t = NewTicket();
            // The item is asked for twice by menu id 101, with choice 601.
            var item = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, ItemId = "101", Name = "Burger", Quantity = 2, ItemPrice = 12.50m };
            item.itemModifiers.Add(new OrderItem { Type = OrderItem.TicketItemType.ItemModifier, ItemId = "601", Name = "Medium", Quantity = 1 });

            Assert.True(f.Plugin.AddItemToTicket("7", Ticket(t), item));

            var burgers = t.Seats[0].Items.Where(l => l.Menu == "101").ToList();
            // The ticket's one burger plus the two units asked for gives three lines, and each
            // keeps choice 601.
            Assert.Equal(3, burgers.Count);
            Assert.All(burgers, l => Assert.Equal(new[] { "601" }, l.Choices));
        }

        [Fact]
        public void AddItemToTicket_ReorderByNameAddsOneUnitPerRepeat()
        {
            var t = NewTicket();
            // There is no ItemId, so the plugin has to find the menu entry by the name "Burger".
            var item = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "Burger", Quantity = 2 };
            item.itemModifiers.Add(new OrderItem { Type = OrderItem.TicketItemType.ItemModifier, ItemId = "601", Name = "Medium", Quantity = 1 });

            Assert.True(f.Plugin.AddItemToTicket("7", Ticket(t), item));

            // The ticket's burger counts one unit, so a sum of 3 means each of the two repeats
            // added one unit.
            Assert.Equal(3m, t.Seats[0].Items.Where(l => l.Menu == "101").Sum(l => l.Qty));
        }

        [Fact]
        public void AddItemToTicket_AddsFromTheMenuByNameOrRefuses()
        {
            var t = NewTicket();

            // Lowercase "fries" is still found on the menu; "Lobster" is not on it, and a quantity
            // of 0.5 is refused.
            Assert.True(f.Plugin.AddItemToTicket("7", Ticket(t), new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "fries", Quantity = 1 }));
            Assert.False(f.Plugin.AddItemToTicket("7", Ticket(t), new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "Lobster", Quantity = 1 }));
            Assert.False(f.Plugin.AddItemToTicket("7", Ticket(t), new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "Fries", Quantity = 0.5m }));

            var fries = t.Seats[0].Items.Single(l => l.Menu == "102");
            // Only one fries line exists, so neither refused call added anything; the line takes
            // its price of 4.00 from the menu.
            Assert.Equal((1m, 4.00m), (fries.Qty, fries.Price));
        }

        [Fact]
        public void RemoveItemFromTicket_VoidsTheLineOfThatQuantity()
        {
            var t = NewTicket();

            // The soda line holds Qty 2, so a removal of 1 does not match it and nothing is
            // voided.
            Assert.False(f.Plugin.RemoveItemFromTicket("7", Ticket(t), new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, ItemId = "103", Name = "Soda", Quantity = 1 }));
            Assert.True(f.Plugin.RemoveItemFromTicket("7", Ticket(t), new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, ItemId = "103", Name = "Soda", Quantity = 2 }));

            // After the removal of 2, only the burger line is left.
            Assert.Equal(new[] { "101" }, t.Seats[0].Items.Select(l => l.Menu));
        }

        [Fact]
        public void AddPaymentToTicket_PaysAndClosesWhenPaidInFull()
        {
            var t = NewTicket();

            // 10 is less than the 18.90 total, so the ticket stays open and Closed keeps
            // DateTime.MinValue.
            Assert.True(f.Plugin.AddPaymentToTicket("7", Ticket(t), new PaymentItem { TenderType = "MiveZo", PaymentAmount = 10m, TipAmount = 1m, RefNumber = "r1" }, true));
            Assert.Equal(DateTime.MinValue, t.Closed);
            // The tender name matches regardless of case; 10 + 8.90 pays the 18.90 in full.
            Assert.True(f.Plugin.AddPaymentToTicket("7", Ticket(t), new PaymentItem { TenderType = "mivezo", PaymentAmount = 8.90m }, true));

            var td = f.Plugin.GetTicketDetails("7", Ticket(t));
            Assert.True(td.closed);
            Assert.Equal(new[] { 10m, 8.90m }, td.payment_items.Select(p => p.PaymentAmount));
            // The 1.00 tip is reported on its own and does not count toward the amount paid.
            Assert.Equal((1m, 0m), (td.tipAmount, td.total_amount_due));
        }

        [Fact]
        public void AddPaymentToTicket_RefusesAnUnknownTenderOrAnOverpayment()
        {
            var t = NewTicket();

            // An unknown tender is refused before any transaction is written.
            Assert.False(f.Plugin.AddPaymentToTicket("7", Ticket(t), new PaymentItem { TenderType = "Wampum", PaymentAmount = 5m }, true));
            Assert.Empty(t.Transactions);
            // 20 is more than the 18.90 due, so the payment is refused and the ticket stays open.
            Assert.False(f.Plugin.AddPaymentToTicket("7", Ticket(t), new PaymentItem { TenderType = "MiveZo", PaymentAmount = 20m }, true));
            Assert.Equal(DateTime.MinValue, t.Closed);
        }

        [Fact]
        public void AddPaymentToTicket_OldServerChecksForATipTransactionBeforeSqlServer()
        {
            // Servers up to 3.6.8.8185 take the tip through sp_addTip, but only on a ticket that already has a
            // "tip" transaction besides others; this one has none, so no SQL Server is asked (there is none here).
            var t = NewTicket();
            // Set under the lock like the other shared POS changes; the finally block puts back
            // the usual version.
            lock (f.Pos) f.Pos.Version = "3.6.8.8000";
            try
            {
                Assert.True(f.Plugin.AddPaymentToTicket("7", Ticket(t), new PaymentItem { TenderType = "MiveZo", PaymentAmount = 5m, TipAmount = 2m }, false));
                // The tip is stored on the payment's own transaction.
                Assert.Equal(2m, t.Transactions.Single().Tip);
            }
            finally
            {
                lock (f.Pos) f.Pos.Version = "4.1.2.9000";
            }
        }

        [Theory]
        [InlineData(OrderItem.TicketItemType.MenuItemType, "soda", true, 2.50)]
        [InlineData(OrderItem.TicketItemType.MenuItemType, "Lobster", false, 0)]
        [InlineData(OrderItem.TicketItemType.DiscountItemType, "Happy Hour", true, 0)]
        [InlineData(OrderItem.TicketItemType.ServiceChargeItemType, "MiveZo Fee", false, 0.75)]
        public void VerifyItem_ChecksTheMenuAndDiscounts(OrderItem.TicketItemType type, string name, bool expected, double price)
        {
            // Only the service charge row starts with a price (0.75); the others start at 0.
            var item = new OrderItem { Type = type, Name = name, Quantity = 1, ItemPrice = type == OrderItem.TicketItemType.ServiceChargeItemType ? 0.75m : 0m };

            Assert.Equal(expected, f.Plugin.VerifyItem("1", ref item));
            // Attribute arguments cannot be decimal, so prices arrive as double and are cast; the
            // row values show the menu price filled in for soda and the service charge price left
            // at 0.75.
            Assert.Equal((decimal)price, item.ItemPrice);
            // A verified discount also gets its POS id and percentage written back into the item.
            if (type == OrderItem.TicketItemType.DiscountItemType)
                Assert.Equal(("31", 0.90m), (item.ItemId, item.ItemPercent));
        }

        [Fact]
        public void CreateEmptyTicket_OpensATicketForTheUser()
        {
            // Opens a ticket for user 7 with patron p-9 and no further options.
            var td = f.Plugin.CreateEmptyTicket("7", "p-9", null);

            // Finds the POS check whose id matches the new ticket's display id.
            var t = f.Pos.Tickets.Single(x => x.Id.ToString() == td.ticket.GetDisplayCheckID());
            Assert.Equal((7, "p-9", "7", "1001"), (t.User, td.patron_id, td.server_id, td.venue_id));
            Assert.Contains(f.Plugin.GetOpenTickets(false).ticketSummaryList, x => x.PosTicket.GetDisplayCheckID() == t.Id.ToString());
        }

        [Theory]
        [InlineData("42", "42", 1, "42", null)]
        [InlineData("42:3", "42", 3, "42", "3")]
        public void ItemExtensions_SplitCompositeKeys(string key, string item, int seat, string table, string seatName)
        {
            // A key without a colon gives seat 1 and a null seat name; "42:3" splits into item 42
            // and seat 3.
            Assert.Equal((item, seat, table, seatName), (key.IndexItem(), key.SeatIndex(), key.TableItem(), key.SeatItem()));
            Assert.Equal(seatName != null, ItemExtensions.IsCombined(key, ':'));
        }

        [Fact]
        public void GetTicketIdentifier_ReadsStringsAndCloudObjects()
        {
            // CreateTime is read as milliseconds since the Unix epoch: 86400000 ms is one day, so
            // the time is 1970-01-02 00:00 UTC.
            var fromCloud = f.Plugin.GetTicketIdentifier(JObject.Parse("{\"checkId\":\"1002\",\"tableName\":\"14\",\"seatName\":\"2\",\"CreateTime\":86400000}"));

            Assert.Equal(("1002", "14:2"), (fromCloud.GetDisplayCheckID(), fromCloud.GetDisplayTableName()));
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), fromCloud.createdTime);
            Assert.Equal("1002", f.Plugin.GetTicketIdentifier("1002").GetDisplayCheckID());
        }

        [Theory]
        [InlineData("0", CalculatedTicketStatus.Created)]
        [InlineData("4", CalculatedTicketStatus.PartiallyPaid)]
        public void ToStatus_ReadsTheNumber(string status, CalculatedTicketStatus expected)
        {
            // Status strings and enum values convert both ways, so each row also checks the round
            // trip.
            Assert.Equal(expected, status.ToStatus());
            Assert.Equal(status, expected.ToNumberString());
        }

        [Fact]
        public void PluginSettings_DefaultToTheLocalVirtualClient()
        {
            // An empty settings string falls back to the default Virtual Client address.
            Assert.Equal("http://127.0.0.1:84/VirtualClient", PluginSettings.LoadSettings("").BrainAPI.ToString());
        }
    }
}
