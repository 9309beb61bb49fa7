/*
 * Runs the Aloha controller against an in-process AlohaPos served on a loopback socket. Each test
 * builds a POS from the seed file and starts a server on a port the OS picks. It then writes that
 * port into the venue's plug-in settings and initialises a fresh controller, which must report the
 * POS running. Tests act through the controller and read back through Details, or through Raw,
 * which asks the POS object directly. Disposing stops the server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json.Linq;
using Plugins;
using PosAloha;
using Xunit;
using static MiveZo.Core.Models.OrderItem;

namespace Plugin.Aloha.Tests
{
    /// <summary>The plug-in keeps its settings and socket in static fields, so its tests run one at a time.</summary>
    [CollectionDefinition("Aloha plug-in")]
    public class AlohaCollection { }

    /// <summary>
    /// Each test gets a fresh POS stand-in (seeded from stubs/PosAloha/seed.json) on a free loopback port and a controller
    /// initialised from stubs/PosAloha/venue.json pointed at that port, logged in through IsRunning.
    /// </summary>
    [Collection("Aloha plug-in")]
    public sealed class AlohaControllerTests : IDisposable
    {
        /// <summary>
        /// Climbs four folders up from the test output folder, so the stub files are read from
        /// there rather than from the output.
        /// </summary>
        static readonly string StubDir = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "stubs", "PosAloha");

        readonly AlohaPos pos;
        readonly AlohaPosServer server;
        readonly AlohaController aloha = new AlohaController();

        public AlohaControllerTests()
        {
            pos = new AlohaPos(File.ReadAllText(Path.Combine(StubDir, "seed.json")));
            // Port 0 lets the OS choose a free port, and server.Port reports the one chosen.
            server = new AlohaPosServer(pos, IPAddress.Loopback, 0);
            server.Start();
            var venue = JObject.Parse(File.ReadAllText(Path.Combine(StubDir, "venue.json")));
            var venueSettings = (JObject)venue["venue_settings"];
            // The plug-in settings are a JSON string inside the venue JSON, so they are parsed,
            // edited and written back as a string.
            var pluginSettings = JObject.Parse((string)venueSettings["pos_plugin_settings"]);
            pluginSettings["AlohaSocketPort"] = server.Port;
            pluginSettings["SendTimeout"] = 2;
            venueSettings["pos_plugin_settings"] = pluginSettings.ToString();
            var settings = MiveZoSettings.InitSettings(venue.ToString());
            // These asserts run in the constructor, so a failed setup fails every test in the
            // class.
            Assert.True(aloha.InitSettings(settings));
            Assert.True(aloha.IsRunning());
        }

        public void Dispose() => server.Dispose();

        /// <summary>
        /// Takes the "table:check" form, so "5:345" is table 5, check 345, displayed as "5345".
        /// </summary>
        IPosTicket Ticket(string id) => aloha.GetTicketIdentifier(id);
        TicketDetails Details(string id) => aloha.GetTicketDetails("", Ticket(id), "p1");
        /// <summary>
        /// Raw goes straight to the POS object as terminal 1. Tests can see lines the controller
        /// hides or log the terminal out behind its back.
        /// </summary>
        JToken Raw(string function, int checkId = 0) => pos.Handle(new JObject { ["Function"] = function, ["TermId"] = 1, ["Order"] = new JObject { ["CheckId"] = checkId } });
        /// <summary>
        /// Invariant formatting keeps the decimal point a dot on any machine. Quantity 2 prints "2"
        /// and price 2.75 prints "2.75", giving "2.75x2".
        /// </summary>
        static string Line(OrderItem i) => FormattableString.Invariant($"{i.Type} {i.Name} {i.ItemPrice:0.00}x{i.Quantity:0.##}");

        [Fact]
        public void IsRunning_is_false_when_the_POS_cannot_be_reached()
        {
            // The server is stopped before a second controller is asked, so its IsRunning must
            // reach for a closed port.
            server.Dispose();
            var other = new AlohaController();
            Assert.False(other.IsRunning());
        }

        [Theory]
        [InlineData(PosControllerConstants.PosFeature.UsesTicketAssignment, true)]
        [InlineData(PosControllerConstants.PosFeature.CanCreateOrder, true)]
        [InlineData(PosControllerConstants.PosFeature.CanVerifyItem, false)]
        public void HasPosFeature_answers_the_names_the_host_reads(PosControllerConstants.PosFeature feature, bool expected)
        {
            Assert.Equal(expected, aloha.HasPosFeature(feature));
        }

        [Fact]
        public void GetOpenTickets_lists_every_open_check_of_every_table()
        {
            var tickets = aloha.GetOpenTickets().ticketSummaryList;

            // Each display ID is table ID followed by check ID, so table 14 holds two checks, 6346
            // and 6347, listed in that order.
            Assert.Equal(new[] { "5345 Table 12 Alice", "6346 Table 14 Bob", "6347 Table 14 Bob" },
                tickets.Select(t => $"{t.PosTicket.GetDisplayCheckID()} {t.PosTicket.tableName} {t.UserName}"));
            // The seed gives the first check a create time more than 30 minutes old.
            Assert.True(tickets[0].PosTicket.createdTime < DateTime.Now.AddMinutes(-30));
        }

        [Fact]
        public void GetTicketDetails_nests_modifiers_and_reads_the_totals()
        {
            var details = Details("5:345");

            Assert.Equal(TICKET_STATUS.VALID, details.x_status);
            Assert.Equal(new[] { "MenuItemType Burger 12.50x1", "MenuItemType Cola 2.75x2" }, details.order_items.Select(Line));
            Assert.Equal("Extra Cheese", details.order_items[0].itemModifiers.Single().Name);
            Assert.Equal((1.52m, 20.52m, 20.52m), (details.total_tax, details.total_amount, details.total_amount_due));
            Assert.Equal(("Table 12", "Alice"), (details.ticket.tableName, details.server_name));
        }

        [Theory]
        [InlineData("6:347", TICKET_STATUS.VALID_EMPTY_ITEMS)]
        [InlineData("9:999", TICKET_STATUS.CLOSED)]   // the POS answers 01C: "closed or not exist"
        public void GetTicketDetails_maps_the_POS_answer_to_a_status(string id, TICKET_STATUS expected)
        {
            // An empty check is VALID_EMPTY_ITEMS, and a check the POS does not know reads as
            // CLOSED, the same as a closed one.
            Assert.Equal(expected, Details(id).x_status);
        }

        [Fact]
        public void AssignPatron_adds_a_hidden_name_line_once_and_RemovePatron_unassigns_it()
        {
            var patron = new PatronTicket { patronId = "p1", firstName = "Jane", lastName = "Doe", patronFoodAllergy = "peanuts" };

            Assert.True(aloha.AssignPatronToTicket("", Ticket("6:346"), patron, null));
            // A second assign for the same patron must still succeed without adding a second name
            // line.
            Assert.True(aloha.AssignPatronToTicket("", Ticket("6:346"), patron, null));
            Assert.True(aloha.RemovePatronFromTicket("", Ticket("6:346"), "p1", null));

            // The POS itself shows one name line from the two assigns, and unassigning adds an
            // UNASSIGNED line rather than deleting it. Details shows neither, so the controller
            // filters these lines out.
            var names = Raw("checkdetails", 346)[0].Select(r => (string)r["LongName"]).ToList();
            Assert.Equal(new[] { "Fries", "== EC Jane Doe ==", "== EC UNASSIGNED ==" }, names);
            Assert.Equal(new[] { "Fries" }, Details("6:346").order_items.Select(i => i.Name));
        }

        [Fact]
        public void AssignPatron_fails_for_a_ticket_the_POS_does_not_have()
        {
            Assert.False(aloha.AssignPatronToTicket("", Ticket("9:999"), new PatronTicket { patronId = "p1", firstName = "Jane" }, null));
        }

        [Theory]
        [InlineData(TicketItemType.MenuItemType, "1002", 0, "MenuItemType Fries 4.00x1")]
        [InlineData(TicketItemType.ServiceChargeItemType, null, 1.50, "ServiceChargeItemType MiveZo Fee 1.50x1")]
        [InlineData(TicketItemType.DiscountItemType, null, 3, "DiscountItemType MiveZo Reward -3.00x1")]
        public void AddItemToTicket_adds_menu_items_the_fee_and_the_reward_comp(TicketItemType type, string itemId, double price, string expected)
        {
            // The fee and the reward carry no ItemId; the controller puts them on the check under
            // its own names, and the reward reads back at a negative price.
            Assert.True(aloha.AddItemToTicket("", Ticket("6:346"), new OrderItem { Type = type, ItemId = itemId, ItemPrice = (decimal)price, Quantity = 1 }));

            // The new line is expected last on the check.
            Assert.Equal(expected, Line(Details("6:346").order_items.Last()));
        }

        [Fact]
        public void AddItemToTicket_fails_on_an_item_the_POS_rejects()
        {
            Assert.False(aloha.AddItemToTicket("", Ticket("6:346"), new OrderItem { ItemId = "4242", Quantity = 1 }));
        }

        [Fact]
        public void AddItemToTicket_logs_in_again_when_the_terminal_was_logged_out()
        {
            // Logs terminal 1 out at the POS, so the add below succeeds only if the controller
            // logs in again; two lines means Fries plus the new item.
            Raw("logout");

            Assert.True(aloha.AddItemToTicket("", Ticket("6:346"), new OrderItem { ItemId = "1003", Quantity = 1 }));
            Assert.Equal(2, Details("6:346").order_items.Count);
        }

        [Fact]
        public void AddPayment_with_close_pays_the_balance_and_closes_the_check()
        {
            var due = Details("6:346").total_amount_due;

            // Tender "20" is sent, yet the payment reads back with tender type "MiveZo", and the
            // closed check drops off the open list.
            Assert.True(aloha.AddPaymentToTicket("", Ticket("6:346"), new PaymentItem { TenderType = "20", PaymentAmount = due }, true));

            var details = Details("6:346");
            Assert.True(details.closed);
            Assert.Equal(("MiveZo", due, 0m), (details.payment_items.Single().TenderType, details.payment_items.Single().PaymentAmount, details.total_amount_due));
            Assert.DoesNotContain(aloha.GetOpenTickets().ticketSummaryList, t => t.PosTicket.GetDisplayCheckID() == "6346");
        }

        [Fact]
        public void AddPayment_with_close_orders_pending_items_before_closing()
        {
            // Check 5:345 must close even though it holds items; per the test name, these are
            // pending until ordered.
            var due = Details("5:345").total_amount_due;

            Assert.True(aloha.AddPaymentToTicket("", Ticket("5:345"), new PaymentItem { TenderType = "20", PaymentAmount = due }, true));
            Assert.True(Details("5:345").closed);
        }

        [Fact]
        public void AddPayment_fails_when_the_POS_refuses_the_amount()
        {
            // An amount far over the balance is refused, and the check stays open.
            Assert.False(aloha.AddPaymentToTicket("", Ticket("6:346"), new PaymentItem { TenderType = "20", PaymentAmount = 1000m }, true));
            Assert.False(Details("6:346").closed);
        }

        [Fact]
        public void CreateEmptyTicket_opens_a_new_check_that_takes_items()
        {
            // With a null item the new check opens empty, as 7348 on Table 15 under the manager;
            // "7:348" then addresses it for reading back.
            var created = aloha.CreateEmptyTicket(aloha.GetManagerId(), "p1", null);

            Assert.Equal(("7348", "Table 15", "MiveZo Manager"), (created.ticket.GetDisplayCheckID(), created.ticket.tableName, created.server_name));
            Assert.True(aloha.AddItemToTicket("", created.ticket, new OrderItem { ItemId = "800020", ItemPrice = 25m, Quantity = 1 }));
            Assert.Equal(27.00m, Details("7:348").total_amount);
        }

        [Theory]
        [InlineData("12:345", "12345")]
        [InlineData("345", "345")]
        [InlineData("{\"checkId\":345,\"tableId\":5,\"tableNum\":12,\"tableName\":\"Table 12\"}", "5345")]
        public void GetTicketIdentifier_parses_the_string_and_the_cloud_forms(string id, string display)
        {
            // A JObject is the cloud form, and its display ID joins tableId and checkId; a string
            // without a colon keeps only the check ID.
            object ticket = id.StartsWith("{") ? (object)JObject.Parse(id) : id;
            Assert.Equal(display, aloha.GetTicketIdentifier(ticket).GetDisplayCheckID());
        }
    }
}
