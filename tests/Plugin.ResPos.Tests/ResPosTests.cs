extern alias Pos;
using System;
using System.Linq;
using System.Web.Services.Protocols;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Plugins;
using Plugins.ResPosApi;
using Xunit;
using PosCheck = Pos::PosResPos.Check;
using PosLine = Pos::PosResPos.Line;

namespace Plugin.ResPos.Tests
{
    [Collection("ResPos POS")]
    public class ResPosTests
    {
        readonly ResPosFixture f;

        public ResPosTests(ResPosFixture fixture) { f = fixture; }

        // A fresh open check: burger 12.50 and lemonade 3.50 (16.00, 8% tax 1.28, 17.28 due), server Ann Lee (7).
        PosCheck NewCheck(bool openOnTerminal = false)
        {
            int n = f.Pos.Checks.Max(x => x.seq) + 1;
            var c = new PosCheck { seq = n, num = n, employee = 7, table = 12, open_on_terminal = openOnTerminal };
            c.lines.Add(new PosLine { type = "M", obj_num = 101, name = "Burger", amount = 12.50m });
            c.lines.Add(new PosLine { type = "M", obj_num = 103, name = "Lemonade", amount = 3.50m });
            f.Pos.Checks.Add(c);
            return c;
        }

        static ResPosAPI_GuestCheck Guest(PosCheck c) => new ResPosAPI_GuestCheck { CheckSeq = c.seq, CheckNum = c.num, CheckEmployeeObjectNum = 7, CheckID = "" };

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

        // The poll reads the open checks from the web service, then looks up each server, check name and table
        // through the native SQL library; without it (not on Linux) the list comes back empty and the client is
        // dropped, so IsRunning reports false once and then builds a new client.
        [Fact]
        public void GetOpenTickets_CallsTheServiceThenStopsAtTheSqlLookups()
        {
            NewCheck();
            int before; lock (f.Server.Calls) before = f.Server.Calls.Count(c => c == "GetOpenChecks");

            var tickets = f.Plugin.GetOpenTickets(true);

            lock (f.Server.Calls) Assert.True(f.Server.Calls.Count(c => c == "GetOpenChecks") > before);
            Assert.Empty(tickets.ticketSummaryList);
            Assert.False(f.Plugin.IsRunning());
            Assert.True(f.Plugin.IsRunning());
        }

        // Reading a ticket first resolves its check number to a sequence through SQL; without it the ticket counts
        // as one the POS does not have.
        [Fact]
        public void GetTicketDetails_WithoutTheSqlLibrary_IsInvalid()
        {
            var c = NewCheck();
            var td = f.Plugin.GetTicketDetails("7", f.Plugin.GetTicketIdentifier(c.num.ToString()));
            Assert.Equal(TICKET_STATUS.INVALID, td.x_status);
        }

        // Payment, patron assignment and item additions find the check through SQL first; without it nothing is posted.
        [Fact]
        public void WritePaths_WithoutTheSqlLibrary_PostNothing()
        {
            var c = NewCheck();
            var t = f.Plugin.GetTicketIdentifier(c.num.ToString());

            Assert.False(f.Plugin.AssignPatronToTicket("7", t, new PatronTicket { firstName = "Pat", lastName = "Ron" }, null));
            Assert.False(f.Plugin.AddPaymentToTicket("7", t, new PaymentItem { TenderType = "MiveZo", PaymentAmount = 17.28m }, true));
            Assert.Null(f.Plugin.CreateEmptyTicket("7", "p1", new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, ItemId = "101", Quantity = 1 }));
            Assert.Equal("", c.id);
            Assert.Equal(2, c.lines.Count);
            Assert.False(c.closed);
        }

        // The plug-in's web-service client (the generated proxy and its completed types) against the POS.
        [Fact]
        public void Proxy_GetOpenChecks_ReturnsOpenChecksWithTotalDue()
        {
            var c = NewCheck();
            var checks = new ResPosAPI_CheckSummary[0];

            new ResPosApiWebService().GetOpenChecks(0, ref checks);

            var s = checks.Single(x => x.CheckSeq == c.seq);
            Assert.Equal("17.28", s.CheckTotalDue);
            Assert.Equal(7, s.CheckEmployeeObjectNum);
            Assert.Equal(12, s.CheckTableObjectNum);
        }

        [Fact]
        public void Proxy_AddToExistingCheck_PostsItemServiceChargeAndCheckName()
        {
            var c = NewCheck();
            var gc = Guest(c);
            gc.CheckID = "Pat Ron";
            var items = new[] { new ResPosAPI_MenuItem { MenuItem = new ResPosAPI_MenuItemDefinition { MiObjectNum = 102, MiOverridePrice = "0.00" }, Condiments = new ResPosAPI_MenuItemDefinition[0] } };
            var combos = new ResPosAPI_ComboMeal[0];
            var svc = new ResPosAPI_SvcCharge { SvcChgObjectNum = 501, SvcChgAmountOrPercent = "0.99", SvcChgReference = "" };
            var disc = new ResPosAPI_Discount();
            var tmed = new ResPosAPI_TmedDetailItem();
            var totals = new ResPosAPI_TotalsResponse();

            new ResPosApiWebService().AddToExistingCheck(ref gc, ref items, ref combos, ref svc, ref disc, ref tmed, ref totals);

            // 16.00 + fries 4.00 = 20.00, tax 1.60, fee 0.99
            Assert.Equal("20.00", totals.TotalsSubTotal);
            Assert.Equal("0.99", totals.TotalsOtherTotals);
            Assert.Equal("22.59", totals.TotalsTotalDue);
            Assert.Equal("Pat Ron", c.id);
        }

        [Fact]
        public void Proxy_PostTransaction_CreatesACheckAndReturnsItsNumber()
        {
            var gc = new ResPosAPI_GuestCheck { CheckEmployeeObjectNum = 7, CheckID = "", pCheckInfoLines = new[] { "" } };
            var items = new[] { new ResPosAPI_MenuItem { MenuItem = new ResPosAPI_MenuItemDefinition { MiObjectNum = 103, MiOverridePrice = "3.50" }, Condiments = new ResPosAPI_MenuItemDefinition[0] } };
            var combos = new ResPosAPI_ComboMeal[0];
            var svc = new ResPosAPI_SvcCharge();
            var disc = new ResPosAPI_Discount();
            var tmed = new ResPosAPI_TmedDetailItem();
            var totals = new ResPosAPI_TotalsResponse();

            new ResPosApiWebService().PostTransaction(ref gc, ref items, ref combos, ref svc, ref disc, ref tmed, ref totals);

            Assert.NotEqual(0, gc.CheckNum);
            Assert.Contains(f.Pos.Checks, x => x.num == gc.CheckNum && !x.closed);
            Assert.Equal("3.78", totals.TotalsTotalDue);
        }

        [Fact]
        public void Proxy_AddPaymentBySeat_PaysAndClosesTheCheck()
        {
            var c = NewCheck();
            var gc = Guest(c);
            var pay = new[] { new ResPosAPI_SeatPayment { SeatNum = 0, pSeatPayments = new[] { new ResPosAPI_TmedDetailItemEx {
                TmedObjectNum = 901, TmedReference = "r1",
                TmedEPayment = new ResPosAPI_EPayment { PaymentCommand = EPaymentDirective.NO_E_PAYMENT, BaseAmount = "17.28", CashBackAmount = "0.00" } } } } };
            var lines = new[] { "" };
            var seats = new ResPosAPI_SeatSummary[0];
            var vouchers = new ResPosAPI_SeatTmedVoucher[0];

            new ResPosApiWebService().AddPaymentBySeat(ref gc, ref pay, ref lines, ref seats, ref vouchers);

            Assert.Equal("0.00", seats[0].SeatTotals.TotalsTotalDue);
            Assert.True(c.closed);
        }

        // The controller treats a fault saying "Call open on system" as a check busy on a terminal.
        [Fact]
        public void Proxy_CheckOpenOnTerminal_FaultsWithTheTextTheControllerLooksFor()
        {
            var c = NewCheck(openOnTerminal: true);
            var gc = Guest(c);
            var items = new ResPosAPI_MenuItem[0];
            var combos = new ResPosAPI_ComboMeal[0];
            var svc = new ResPosAPI_SvcCharge();
            var disc = new ResPosAPI_Discount();
            var tmed = new ResPosAPI_TmedDetailItem();
            var totals = new ResPosAPI_TotalsResponse();

            var e = Assert.Throws<SoapException>(() => new ResPosApiWebService().AddToExistingCheck(ref gc, ref items, ref combos, ref svc, ref disc, ref tmed, ref totals));
            Assert.Contains("Call open on system", e.Message);
        }
    }
}
