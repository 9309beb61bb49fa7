using System;
using System.Linq;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Plugins;
using Plugins.ResPosApi;
using Xunit;

namespace Plugin.ResPos.Tests
{
    [Collection("ResPos POS")]
    public class ResPosTests
    {
        readonly ResPosFixture f;

        public ResPosTests(ResPosFixture fixture) { f = fixture; }

        // A fresh open check of Ann Lee (7) at table 12, posted on the POS: a burger with extra cheese and a lemonade
        // (17.00, 8% tax 1.36, 18.36 due); its number.
        string NewCheck()
        {
            var gc = new ResPosAPI_GuestCheck { CheckEmployeeObjectNum = 7, CheckTableObjectNum = 12, CheckID = "" };
            var items = new[] { Item(101, 201), Item(103) };
            var r = f.Pos.Call("PostTransaction", new object[] { gc, items, new ResPosAPI_ComboMeal[0], new ResPosAPI_SvcCharge(), new ResPosAPI_Discount(), new ResPosAPI_TmedDetailItem(), new ResPosAPI_TotalsResponse() });
            return ((ResPosAPI_GuestCheck)r[0]).CheckNum.ToString();
        }

        static ResPosAPI_MenuItem Item(int objNum, params int[] condiments) => new ResPosAPI_MenuItem
        {
            MenuItem = new ResPosAPI_MenuItemDefinition { MiObjectNum = objNum },
            Condiments = condiments.Select(c => new ResPosAPI_MenuItemDefinition { MiObjectNum = c }).ToArray()
        };

        IPosTicket T(string num) => f.Plugin.GetTicketIdentifier(num);

        TicketDetails Details(string num) => f.Plugin.GetTicketDetails("1", T(num));

        bool Assign(string num) => f.Plugin.AssignPatronToTicket("17", T(num), new PatronTicket { firstName = "Pat", lastName = "Ron" }, null);

        [Fact]
        public void InitSettings_SucceedsWithItsStaticsInitialised()
        {
            Assert.True(f.Initialised);
            Assert.Equal("127.0.0.1", f.Plugin.GetProxyIP());
            Assert.Equal(8001, f.Plugin.GetProxyPort());
        }

        [Theory]
        [InlineData(PosControllerConstants.PosFeature.UsesTicketAssignment, true)]
        [InlineData(PosControllerConstants.PosFeature.CanAddServiceCharge, true)]
        [InlineData(PosControllerConstants.PosFeature.CanCreateOrder, true)]
        [InlineData(PosControllerConstants.PosFeature.EcPortalSignalRProxy, true)]
        [InlineData(PosControllerConstants.PosFeature.UsesCustomerMapping, false)]
        public void HasPosFeature_DeclaresWhatTheHostReads(PosControllerConstants.PosFeature feature, bool expected)
        {
            Assert.Equal(expected, f.Plugin.HasPosFeature(feature));
        }

        [Theory]
        [InlineData("{\"ProxyIP\":\"127.0.0.1\"}", false)]
        [InlineData("{\"ProxyIP\":\"127.0.0.2\"}", true)]
        [InlineData("{\"ProxyPort\":8002}", true)]
        [InlineData("{\"Other\":\"x\"}", false)]
        public void SettingsChanged_ComparesEachKeyPresent(string json, bool expected)
        {
            Assert.Equal(expected, f.Plugin.SettingsChanged(json));
        }

        [Theory]
        [InlineData("12-1001", "12", "1001", "12-1001")]
        [InlineData("1001", null, "1001", "1001")]
        [InlineData("A-B-C", "A", "B", "A-B")]
        public void GetTicketIdentifier_ParsesTableAndCheck(string id, string table, string check, string display)
        {
            var t = f.Plugin.GetTicketIdentifier(id);
            Assert.Equal(table, t.tableName);
            Assert.Equal(check, t.GetDisplayCheckID());
            Assert.Equal(display, t.GetDisplayTableName());
        }

        [Fact]
        public void GetTicketIdentifier_ReadsAJsonTicket()
        {
            dynamic json = JsonConvert.DeserializeObject("{\"checkId\":\"1001\",\"tableName\":\"12\",\"CreateTime\":1000}");
            IPosTicket t = f.Plugin.GetTicketIdentifier(json);
            Assert.Equal("1001", t.GetDisplayCheckID());
            Assert.Equal("12", t.tableName);
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1, DateTimeKind.Utc), t.createdTime);
        }

        // The poll: each open check with its server (an employee logged in), table name and check name.
        [Fact]
        public void GetOpenTickets_ListsEachOpenCheckWithItsServerTableAndName()
        {
            var num = NewCheck();
            Assign(num);

            var t = f.Plugin.GetOpenTickets(true).ticketSummaryList.Single(x => x.PosTicket.GetDisplayCheckID() == num);

            Assert.Equal("7", t.UserId);
            Assert.Equal("Ann Lee", t.UserName);
            Assert.Equal("Patio 12", t.PosTicket.tableName);
            Assert.Equal("Pat Ron", t.customer_name);
        }

        // Assignment writes the patron's name as the check's name; the details read it back with the items (condiments
        // under their item), server, table and totals.
        [Fact]
        public void AssignPatronToTicket_NamesTheCheck_AndItsDetailsCarryIt()
        {
            var num = NewCheck();

            Assert.True(Assign(num));

            var d = Details(num);
            Assert.Equal(TICKET_STATUS.VALID, d.x_status);
            Assert.Equal("Pat Ron", d.customer_name);
            Assert.Equal(new[] { "Burger", "Lemonade" }, d.order_items.Select(i => i.Name));
            Assert.Equal("Extra Cheese", d.order_items[0].itemModifiers.Single().Name);
            Assert.Equal("Ann Lee", d.server_name);
            Assert.Equal("Patio 12", d.ticket.tableName);
            Assert.Equal(18.36m, d.total_amount);
            Assert.False(d.closed);
        }

        // Clearing writes the *num* placeholder, which reads as no name.
        [Fact]
        public void RemovePatronFromTicket_LeavesACheckWithNoName()
        {
            var num = NewCheck();
            Assign(num);

            Assert.True(f.Plugin.RemovePatronFromTicket("1", T(num), "p1", null));

            Assert.True(string.IsNullOrWhiteSpace(Details(num).customer_name));
        }

        // A reorder posts each unit of the item on the check.
        [Fact]
        public void AddItemToTicket_PostsEachUnitOnTheCheck()
        {
            var num = NewCheck();

            Assert.True(f.Plugin.AddItemToTicket("1", T(num), new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, ItemId = "102", Name = "Fries", Quantity = 2 }));

            var d = Details(num);
            Assert.Equal(2, d.order_items.Where(i => i.Name == "Fries").Sum(i => i.Quantity));
            Assert.Equal(27.00m, d.total_amount); // 25.00 + 2.00 tax
        }

        // A check discount takes its amount off the check; removing it puts the amount back.
        [Fact]
        public void AddItemToTicket_CheckDiscount_TakesItOff_AndRemovingItPutsItBack()
        {
            var num = NewCheck();
            OrderItem Reward() => new OrderItem { Type = OrderItem.TicketItemType.DiscountItemType, Name = "MiveZo Reward", ItemPrice = 5m, Quantity = 1 };

            Assert.True(f.Plugin.AddItemToTicket("1", T(num), Reward()));
            Assert.Equal(12.96m, Details(num).total_amount); // 12.00 + 0.96 tax

            Assert.True(f.Plugin.RemoveItemFromTicket("1", T(num), Reward()));
            Assert.Equal(18.36m, Details(num).total_amount);

            // Each unit of a quantity is taken back, every one with the same amount.
            var twice = Reward();
            twice.Quantity = 2;
            Assert.True(f.Plugin.AddItemToTicket("1", T(num), Reward()));
            Assert.True(f.Plugin.AddItemToTicket("1", T(num), Reward()));
            Assert.True(f.Plugin.RemoveItemFromTicket("1", T(num), twice));
            Assert.Equal(18.36m, Details(num).total_amount);
        }

        // A reward is a payment in the reward tender (its partial payment); the check stays open with the rest due.
        [Fact]
        public void AddPaymentToTicket_RewardTender_PaysPartAndLeavesTheCheckOpen()
        {
            var num = NewCheck();

            Assert.True(f.Plugin.AddPaymentToTicket("1", T(num), new PaymentItem { TenderType = "MiveZo Reward", PaymentAmount = 5m }, false));

            var d = Details(num);
            Assert.Contains(d.payment_items, p => p.TenderType == "MiveZo Reward");
            Assert.Equal(13.36m, d.total_amount_due);
            Assert.False(d.closed);
        }

        // The patron's payment: the tip goes on first as the tip service charge, then the payment with it closes the check.
        [Fact]
        public void AddPaymentToTicket_WithTip_ChargesTheTipAndClosesTheCheck()
        {
            var num = NewCheck();

            Assert.True(f.Plugin.AddPaymentToTicket("1", T(num), new PaymentItem { TenderType = "MiveZo", PaymentAmount = 18.36m, TipAmount = 3m }, true));

            var d = Details(num);
            Assert.True(d.closed);
            Assert.Equal(0m, d.total_amount_due);
            Assert.Contains(d.order_items, i => i.Name == "CHARGED TIP" && i.ItemPrice == 3m);
            Assert.DoesNotContain(f.Plugin.GetOpenTickets(true).ticketSummaryList, x => x.PosTicket.GetDisplayCheckID() == num);
        }

        // Asked to close, a payment that leaves a balance reports failure (the payment itself stands).
        [Fact]
        public void AddPaymentToTicket_CloseWithABalanceLeft_Fails()
        {
            var num = NewCheck();

            Assert.False(f.Plugin.AddPaymentToTicket("1", T(num), new PaymentItem { TenderType = "MiveZo", PaymentAmount = 10m }, true));

            Assert.Equal(8.36m, Details(num).total_amount_due);
        }

        [Fact]
        public void CreateEmptyTicket_OpensACheckWithTheItemAtItsPrice()
        {
            var d = f.Plugin.CreateEmptyTicket("1", "p1", new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, ItemId = "9001", Name = "MiveZo Gift", ItemPrice = 25m, Quantity = 1 });

            Assert.Equal(TICKET_STATUS.VALID, d.x_status);
            Assert.Equal("MiveZo Gift", d.order_items.Single().Name);
            Assert.Equal(27.00m, d.total_amount); // 25.00 + 2.00 tax
            Assert.Equal("Max Manager", d.server_name);
        }

        // The fee item is verified against its service charge definition (0.99): another amount does not match.
        [Theory]
        [InlineData(0.99, true)]
        [InlineData(1.50, false)]
        public void VerifyItem_MatchesTheFeeAgainstItsServiceCharge(decimal price, bool expected)
        {
            var fee = new OrderItem { Type = OrderItem.TicketItemType.ServiceChargeItemType, Name = "MiveZo Fee", ItemPrice = price, Quantity = 1 };

            Assert.Equal(expected, f.Plugin.VerifyItem("1", ref fee));
            if (expected) Assert.Equal("501", fee.ItemId);
        }

        // The logged-in users are the employees with an id.
        [Fact]
        public void GetLoggedInUsers_ListsTheEmployeesWithAnId()
        {
            var users = f.Plugin.GetLoggedInUsers(null);

            Assert.Equal(new[] { "Max Manager", "Ann Lee" }, users.Select(u => u.FirstName + " " + u.LastName));
            Assert.Equal("17", users.Single(u => u.EmpId == 7).UserId);
        }

        // A check the POS does not have reads as INVALID, for the ticket asked about (the host reports it by that ticket).
        [Fact]
        public void GetTicketDetails_OfACheckThePosDoesNotHave_IsInvalid()
        {
            var t = T("9999");

            var d = f.Plugin.GetTicketDetails("1", t);

            Assert.Equal(TICKET_STATUS.INVALID, d.x_status);
            Assert.Same(t, d.ticket);
        }
    }
}
