/*
 * Tests of the POS plug-in controller against the simulated POS in PosFixture, where f.Pos holds
 * the checks and menu and f.Plugin is the controller under test. Each test opens its own check
 * through NewCheck and works with it by number, or by "check:seat", through GetTicketIdentifier.
 * The fixture is shared across the collection, so check numbers come from a static counter and
 * never repeat between tests. The tests cover reading checks, splitting a check by seat and
 * sharing its tax, patron naming, adding and removing items, payments and rewards, menu
 * verification and parsing ticket ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MiveZo.Core.Models;
using Plugins;
using PosCyviza;
using Xunit;

namespace Plugin.Cyviza.Tests
{
    /// <summary>
    /// The fixture, with its POS and plug-in, is shared by every test in this collection, and tests
    /// in the collection do not run in parallel.
    /// </summary>
    [Collection("CyviZa POS")]
    public class CyvizaPluginTests
    {
        readonly PosFixture f;
        /// <summary>
        /// The counter is static because xUnit creates a new class instance for every test; it is
        /// incremented before use, so the first check is 5001.
        /// </summary>
        static int nextCheck = 5000;

        public CyvizaPluginTests(PosFixture fixture) { f = fixture; }

        // A fresh open check on the POS: a burger with extra cheese and two lemonades (20.50 before 8% tax), server Ann Lee (7).
        Check NewCheck(params Seat[] seats)
        {
            // With no seats given, the check gets a single seat, number 1.
            var c = new Check { Number = ++nextCheck, Table = 30, Server = 7, Persons = seats.Length > 0 ? seats.ToList() : new List<Seat> { new Seat { Number = 1 } } };
            c.Lines.Add(new Line { Kind = "ITEM", Id = 101, Name = "Burger", Price = 12.50m, Person = 1 });
            c.Lines.Add(new Line { Kind = "MODIFIER", Id = 201, Name = "Extra Cheese", Level = 1, Price = 1.00m, Person = 1 });
            // The lemonades go to seat 2 only when there are at least two seats. The goods total
            // 12.50 + 1.00 + 2 × 3.50 = 20.50.
            c.Lines.Add(new Line { Kind = "ITEM", Id = 103, Name = "Lemonade", Price = 3.50m, Quantity = 2, Person = seats.Length > 1 ? 2 : 1 });
            f.Pos.Checks.Add(c);
            return c;
        }

        /// <summary>
        /// The id is either a check number or "check:seat".
        /// </summary>
        IPosTicket Ticket(string id) => f.Plugin.GetTicketIdentifier(id);

        [Fact]
        public void IsRunning_AnswersFromServiceStatus()
        {
            Assert.True(f.Plugin.IsRunning());
        }

        [Fact]
        public void Dispose_BeforeTheUpdateTaskStarted()
        {
            // A domain of its own has fresh statics: a plug-in whose settings never loaded, so no update task ran.
            var domain = AppDomain.CreateDomain("cyviza-dispose", null, AppDomain.CurrentDomain.SetupInformation);
            // An exception thrown inside the other domain fails the test, and the domain is
            // unloaded even when that happens.
            try { domain.DoCallBack(() => new CyviZaController().Dispose()); }
            finally { AppDomain.Unload(domain); }
        }

        [Fact]
        public void GetOpenTickets_ListsOpenChecksWithServer()
        {
            var open = NewCheck();
            var closed = NewCheck();
            // The check is closed after it was added; the plug-in must read the POS at query time
            // and leave it out.
            closed.Closed = DateTime.Now;

            var tickets = f.Plugin.GetOpenTickets(true).ticketSummaryList;

            // Single also checks that the open check is listed exactly once; the server's name
            // comes from staff id 7.
            var t = tickets.Single(x => x.PosTicket.GetDisplayCheckID() == open.Number.ToString());
            Assert.Equal("Ann Lee", t.UserName);
            Assert.Equal("7", t.UserId);
            Assert.Equal("30", t.PosTicket.tableName);
            Assert.DoesNotContain(tickets, x => x.PosTicket.GetDisplayCheckID() == closed.Number.ToString());
        }

        [Fact]
        public void GetTicketDetails_NestsModifiersAndAddsTax()
        {
            var c = NewCheck();

            var td = f.Plugin.GetTicketDetails("7", Ticket(c.Number.ToString()));

            Assert.Equal(TICKET_STATUS.VALID, td.x_status);
            Assert.False(td.splitted);
            // The modifier is nested under the burger and is not listed as a line of its own.
            Assert.Equal(new[] { "Burger", "Lemonade" }, td.order_items.Select(i => i.Name));
            Assert.Equal("Extra Cheese", td.order_items[0].itemModifiers.Single().Name);
            // The tax is 8% of 20.50, which is 1.64, and the total is 20.50 + 1.64 = 22.14.
            Assert.Equal(1.64m, td.total_tax);
            Assert.Equal(22.14m, td.total_amount);
            Assert.Equal(22.14m, td.total_amount_due);
            Assert.Equal("Ann Lee", td.server_name);
        }

        [Fact]
        public void GetTicketDetails_SplitsSeatsAndSharesTax()
        {
            var c = NewCheck(new Seat { Number = 1, Name = "Kim" }, new Seat { Number = 2, Name = "Lou" });

            var td = f.Plugin.GetTicketDetails("7", Ticket(c.Number.ToString()));

            Assert.True(td.splitted);
            Assert.Equal(2, td.splitNestedTickets.Count);
            // Seat 1 has 13.50 of 20.50 goods, seat 2 7.00; the seat taxes add up to the check's 1.64.
            Assert.Equal(1.64m, td.splitNestedTickets.Sum(s => s.total_tax));
            // Seat 2 totals 7.00 + 0.56 = 7.56.
            Assert.Equal(7.56m, td.splitNestedTickets[1].total_amount);
            Assert.Equal(22.14m, td.total_amount);

            // A 2.00 reward on seat 1 lowers the check tax to 1.48 but not seat 1's share (1.08);
            // the last seat takes the rest, 0.40.
            Assert.True(f.Plugin.AddPaymentToTicket("7", Ticket(c.Number + ":1"), new PaymentItem { TenderType = "MiveZo Reward", PaymentAmount = 2.00m }, false));
            // The check tax becomes (20.50 − 2.00) × 0.08 = 1.48, and 1.48 − 1.08 = 0.40.
            Assert.Equal(0.40m, f.Plugin.GetTicketDetails("7", Ticket(c.Number + ":2")).total_tax);
        }

        [Fact]
        public void GetTicketDetails_MapsPosReplies()
        {
            var closed = NewCheck();
            closed.Closed = DateTime.Now;

            // An unknown check number comes back marked INVALID, not as an exception.
            Assert.Equal(TICKET_STATUS.INVALID, f.Plugin.GetTicketDetails("7", Ticket("999999")).x_status);
            Assert.True(f.Plugin.GetTicketDetails("7", Ticket(closed.Number.ToString())).closed);
        }

        [Fact]
        public void AssignAndRemovePatron_NameTheSeatAndCheck()
        {
            var c = NewCheck();
            var ticket = Ticket(c.Number + ":1");
            ticket.tableName = "30";
            var patron = new PatronTicket { patronId = "p1", firstName = "Dana", lastName = "Cole" };

            // Assigning writes the patron's full name onto both the check and the seat.
            Assert.True(f.Plugin.AssignPatronToTicket("7", ticket, patron, new Dictionary<string, dynamic>()));
            Assert.Equal("Dana Cole", c.Name);
            Assert.Equal("Dana Cole", c.Persons.Single().Name);

            Assert.True(f.Plugin.RemovePatronFromTicket("7", ticket, "p1", new Dictionary<string, dynamic>()));
            // Removing the patron clears both names to an empty string, not null.
            Assert.Equal("", c.Name);
            Assert.Equal("", c.Persons.Single().Name);

            // The POS refuses the import on a closed check.
            c.Closed = DateTime.Now;
            Assert.False(f.Plugin.RemovePatronFromTicket("7", ticket, "p1", new Dictionary<string, dynamic>()));
        }

        [Fact]
        public void AddAndRemoveItem_ImportOrdersOnTheCheck()
        {
            var c = NewCheck();
            var ticket = Ticket(c.Number + ":1");
            var item = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "Fries", Quantity = 2 };
            item.itemModifiers.Add(new OrderItem { Type = OrderItem.TicketItemType.ItemModifier, Name = "No Onions", Quantity = 2 });

            Assert.True(f.Plugin.AddItemToTicket("7", ticket, item));
            // No price was given, so the 4.00 on the line comes from the POS side.
            Assert.Contains(c.Lines, l => l.Kind == "ITEM" && l.Name == "Fries" && l.Quantity == 2 && l.Price == 4.00m);
            Assert.Contains(c.Lines, l => l.Kind == "MODIFIER" && l.Name == "No Onions" && l.Level == 1);

            Assert.True(f.Plugin.RemoveItemFromTicket("7", ticket, item));
            // Removing the item also takes its modifier line off the check.
            Assert.DoesNotContain(c.Lines, l => l.Name == "Fries" || l.Name == "No Onions");

            var fee = new OrderItem { Type = OrderItem.TicketItemType.ServiceChargeItemType, Name = "MiveZo Fee", ItemPrice = 0.99m, Quantity = 1 };
            Assert.True(f.Plugin.AddItemToTicket("7", ticket, fee));
            Assert.True(f.Plugin.RemoveItemFromTicket("7", ticket, fee));
            // Only the net of the charge lines is checked, so the removal may leave them out or
            // leave lines that cancel each other.
            Assert.Equal(0m, c.Lines.Where(l => l.Kind == "CHARGE").Sum(l => l.Price * l.Quantity));
        }

        [Fact]
        public void AddItem_FailsOnAClosedCheck()
        {
            var c = NewCheck();
            c.Closed = DateTime.Now;
            var item = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "Fries", Quantity = 1 };

            Assert.False(f.Plugin.AddItemToTicket("7", Ticket(c.Number + ":1"), item));
        }

        [Fact]
        public void RewardPayment_IsADiscountReadBackAsPayment()
        {
            var c = NewCheck();
            var ticket = Ticket(c.Number + ":1");

            Assert.True(f.Plugin.AddPaymentToTicket("7", ticket, new PaymentItem { TenderType = "MiveZo Reward", PaymentAmount = 5.00m }, false));
            // A reward goes onto the check as a negative discount line.
            Assert.Contains(c.Lines, l => l.Kind == "DISCOUNT" && l.Price == -5.00m);

            var td = f.Plugin.GetTicketDetails("7", ticket);
            // Reading the check back turns that discount into the check's one payment, under the
            // reward tender.
            var reward = td.payment_items.Single();
            Assert.Equal("MiveZo Reward", reward.TenderType);
            Assert.Equal(5.00m, reward.PaymentAmount);
        }

        [Fact]
        public void Payment_InFullClosesTheCheck()
        {
            var c = NewCheck();
            var ticket = Ticket(c.Number + ":1");

            // A payment of the whole 22.14 with the close flag set leaves the check closed, and
            // the tip is kept apart from the amount.
            Assert.True(f.Plugin.AddPaymentToTicket("7", ticket, new PaymentItem { TenderType = "MiveZo", PaymentAmount = 22.14m, TipAmount = 3.00m }, true));

            var td = f.Plugin.GetTicketDetails("7", ticket);
            Assert.True(td.closed);
            var p = td.payment_items.Single();
            Assert.Equal(22.14m, p.PaymentAmount);
            Assert.Equal(3.00m, p.TipAmount);
        }

        [Theory]
        [InlineData(OrderItem.TicketItemType.MenuItemType, "burger", 0, true)]
        [InlineData(OrderItem.TicketItemType.MenuItemType, "Burger", 11.00, false)]
        [InlineData(OrderItem.TicketItemType.ServiceChargeItemType, "MiveZo Fee", 0.99, true)]
        [InlineData(OrderItem.TicketItemType.ServiceChargeItemType, "MiveZo Fee", 80.00, false)]
        [InlineData(OrderItem.TicketItemType.DiscountItemType, "Happy Hour", 0, true)]
        [InlineData(OrderItem.TicketItemType.ItemModifier, "Extra Cheese", 0, false)]
        [InlineData(OrderItem.TicketItemType.MenuItemType, "Pizza", 0, false)]
        public void VerifyItem_MatchesTheCachedMenu(OrderItem.TicketItemType type, string name, double price, bool expected)
        {
            // The price is passed as a double because attribute arguments cannot be decimal. In
            // these cases a lowercase name still matches, a price of 0 passes, and a price that
            // differs from the menu's fails.
            var item = new OrderItem { Type = type, Name = name, ItemPrice = (decimal)price, Quantity = 1 };
            Assert.Equal(expected, f.Plugin.VerifyItem("7", ref item));
        }

        [Fact]
        public void VerifyItem_KeepsTheMenuWhenTheMenuListIsRefused()
        {
            // The next menu-list request is refused once, and a forced update is started.
            f.Pos.MenuListRefusals = 1;
            CyviZaController.ForceConfigUpdate = true;
            // Polls up to 100 × 100 ms until the update clears the flag.
            for (int i = 0; i < 100 && CyviZaController.ForceConfigUpdate; i++)
                Thread.Sleep(100);

            var item = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "Burger", Quantity = 1 };
            // The refusal was used up, yet the burger still verifies, so the cached menu was kept.
            Assert.Equal(0, f.Pos.MenuListRefusals);
            Assert.True(f.Plugin.VerifyItem("7", ref item));
        }

        [Fact]
        public void GetLoggedInUsers_ListsStaff()
        {
            var users = f.Plugin.GetLoggedInUsers(null);
            Assert.Contains(users, u => u.UserId == "8" && u.FirstName == "Bob" && u.UserName == "Bob R");
        }

        [Theory]
        [InlineData("12:3", "12:3")]
        [InlineData("12", "12")]
        [InlineData("12:0", "12")]
        [InlineData("", "-1")]
        [InlineData("x:1", "-1")]
        public void TicketId_ParsesCheckAndSeat(string id, string display)
        {
            // Seat 0 means the whole check, so "12:0" displays as "12"; an empty or non-numeric
            // check number displays as "-1".
            Assert.Equal(display, f.Plugin.GetTicketIdentifier(id).GetDisplayCheckID());
        }
    }
}
