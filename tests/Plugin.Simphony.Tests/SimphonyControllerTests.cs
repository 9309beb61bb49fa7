/*
 * Runs each plug-in operation against the fixture's SOAP POS and asserts both the plug-in's answer
 * and, through f.PosCheck, the POS's own check. Checks persist across tests in the collection.
 * Tests that change a check therefore open a fresh one with f.NewCheck, while read-only tests use
 * the seeded checks 1201 and 1203. A second class checks how ticket identifiers are built, printed
 * and compared.
 */
using System;
using System.Linq;
using MiveZo.Core.Models;
using Newtonsoft.Json.Linq;
using Plugins;
using Xunit;
using static Plugins.PosControllerConstants;

namespace Plugin.Simphony.Tests
{
    /// <summary>The plug-in's jobs, each through its own code against the POS stand-in's SOAP service.</summary>
    [Collection("Simphony POS")]
    public class SimphonyControllerTests
    {
        readonly PosFixture f;
        readonly SimphonyController plugin;
        /// <summary>
        /// plugin is the fixture's single shared instance, not a new one per test class.
        /// </summary>
        public SimphonyControllerTests(PosFixture f) { this.f = f; plugin = f.Plugin; }

        /// <summary>
        /// Quantity defaults to 1 and price to 0, so VerifyItem and AddItemToTicket see a zero
        /// price unless one is given.
        /// </summary>
        static OrderItem Item(OrderItem.TicketItemType type, string name, decimal qty = 1, decimal price = 0) =>
            new OrderItem { Type = type, Name = name, Quantity = qty, ItemPrice = price };

        /// <summary>
        /// Passes patron "patron-1", the same id RemovePatronFromTicket is given below.
        /// </summary>
        TicketDetails Details(IPosTicket t) => plugin.GetTicketDetails("1", t, "patron-1");

        [Fact]
        public void Connects_and_reads_the_version()
        {
            Assert.True(plugin.IsRunning());
        }

        [Fact]
        public void Poll_lists_the_open_checks_with_server_and_table()
        {
            var open = plugin.GetOpenTickets(false).ticketSummaryList;
            // Compares against the POS's live list under its lock, not a fixed list, because other
            // tests open and close checks. The sorted sets must match exactly, so every open check
            // is listed and no closed one is.
            lock (f.Pos.Sync)
                Assert.Equal(f.Pos.Checks.Where(c => !c.Closed).Select(c => c.CheckNum.ToString()).OrderBy(x => x),
                             open.Select(o => o.PosTicket.GetDisplayCheckID()).OrderBy(x => x));
            var first = open.Single(o => o.PosTicket.GetDisplayCheckID() == "1201");
            Assert.Equal("Sam Server", first.UserName);
            Assert.Equal("102", first.UserId);
            Assert.Equal("Table 12", first.PosTicket.tableName);
            // Seeded check 1203 has no table, which reads back as null rather than an empty
            // string.
            Assert.Null(open.Single(o => o.PosTicket.GetDisplayCheckID() == "1203").PosTicket.tableName);
        }

        [Fact]
        public void Details_carry_items_totals_and_server()
        {
            var d = Details(new SimphonyTicketIdentifier("1201"));
            // NetPrice is the line total: Lager at 2 units totals 12.00, which Verify_item below
            // reports as 6.00 each.
            Assert.Equal(new[] { "Burger:1:12.50", "Lager:2:12.00" }, d.order_items.Select(i => $"{i.Name}:{i.Quantity}:{i.NetPrice:0.00}"));
            // 12.50 + 12.00 = 24.50 net; 8% of that is 1.96, giving 26.46. Nothing is paid, so the
            // amount due equals the total.
            Assert.Equal(1.96m, d.total_tax);
            Assert.Equal(26.46m, d.total_amount);
            Assert.Equal(26.46m, d.total_amount_due);
            Assert.Equal("Sam Server", d.server_name);
            Assert.Equal("102", d.server_id);
            Assert.Equal("Table 12", d.ticket.tableName);
            Assert.False(d.closed);
        }

        [Fact]
        public void Assign_writes_the_patron_into_the_check_and_clear_reads_back_empty()
        {
            var t = f.NewCheck(1001);
            Assert.True(plugin.AssignPatronToTicket("1", t, new PatronTicket { firstName = "Ada", lastName = "Lovelace" }, null));
            // The patron's name is stored in the POS check's CheckID field.
            Assert.Equal("Ada Lovelace", f.PosCheck(t).CheckID);
            Assert.Equal("Ada Lovelace", Details(t).customer_name);

            Assert.True(plugin.RemovePatronFromTicket("1", t, "patron-1", null));
            // Clearing writes the check number with a leading minus and " unassigned" into
            // CheckID.
            Assert.Equal($"-{t.checkId} unassigned", f.PosCheck(t).CheckID);
            Assert.Equal("", Details(t).customer_name.Trim());   // Core joins first and last name
        }

        [Fact]
        public void Reorder_adds_a_menu_item_and_removal_voids_it()
        {
            var t = f.NewCheck(1001);
            // Asked for as "fries" and read back as "Fries", so the name match ignores case.
            Assert.True(plugin.AddItemToTicket("1", t, Item(OrderItem.TicketItemType.MenuItemType, "fries", 2)));
            var fries = Details(t).order_items.Single(i => i.Name == "Fries");
            Assert.Equal(2, fries.Quantity);
            // Two units at 4.00 make an 8.00 line total.
            Assert.Equal(8.00m, fries.NetPrice);

            Assert.True(plugin.RemoveItemFromTicket("1", t, Item(OrderItem.TicketItemType.MenuItemType, "Fries", 2)));
            var d = Details(t);
            Assert.DoesNotContain(d.order_items, i => i.Name == "Fries");
            Assert.Equal(13.50m, d.total_amount);           // 12.50 + 8% tax
            // After the void, the plug-in's amount due agrees with the figure the POS itself
            // reports.
            Assert.Equal(d.pos_reported_amount_due, d.total_amount_due);
        }

        [Fact]
        public void Fee_is_verified_then_added_as_a_service_charge()
        {
            var t = f.NewCheck(1001);
            var fee = Item(OrderItem.TicketItemType.ServiceChargeItemType, "expck reward club fee", 1, 0.75m);
            // VerifyItem takes the item by ref and may change its fields. The verified item is
            // what gets added.
            Assert.True(plugin.VerifyItem("1", ref fee));
            Assert.True(plugin.AddItemToTicket("1", t, fee));
            var d = Details(t);
            var line = d.order_items.Single(i => i.Type == OrderItem.TicketItemType.ServiceChargeItemType);
            Assert.Equal(0.75m, line.NetPrice);
            Assert.Equal(14.25m, d.total_amount_due);       // 12.50 + 1.00 tax + 0.75 fee
        }

        [Fact]
        public void Discount_is_added_and_removal_cancels_it()
        {
            var t = f.NewCheck(1001);
            Assert.True(plugin.AddItemToTicket("1", t, Item(OrderItem.TicketItemType.DiscountItemType, "Happy Hour")));
            var d = Details(t);
            // Happy Hour is a fixed 2.00 off. 12.50 − 2.00 = 10.50 is then taxed at 8%.
            Assert.Equal(-2.00m, d.order_items.Single(i => i.Type == OrderItem.TicketItemType.DiscountItemType).ItemPrice);
            Assert.Equal(11.34m, d.total_amount_due);       // 10.50 + 0.84 tax

            Assert.True(plugin.RemoveItemFromTicket("1", t, Item(OrderItem.TicketItemType.DiscountItemType, "Happy Hour")));
            Assert.DoesNotContain(Details(t).order_items, i => i.Type == OrderItem.TicketItemType.DiscountItemType);
        }

        [Fact]
        public void Payment_of_the_balance_closes_the_check_and_it_is_then_read_from_closed_checks()
        {
            var t = f.NewCheck(1001);
            // 13.50 is the whole balance; the 2.00 tip is on top and is read back as tipAmount,
            // not as part of the payment amount.
            var pay = new PaymentItem { TenderType = "MiveZo", PaymentAmount = 13.50m, TipAmount = 2.00m, RefNumber = "qp-1", CreateTime = DateTime.Now };
            Assert.True(plugin.AddPaymentToTicket("1", t, pay, true));
            Assert.True(f.PosCheck(t).Closed);
            var d = Details(t);
            Assert.True(d.closed);
            Assert.Equal(0m, d.total_amount_due);
            Assert.Equal(2.00m, d.tipAmount);
            var p = d.payment_items.Single();
            Assert.Equal("MiveZo", p.TenderType);
            Assert.Equal(13.50m, p.PaymentAmount);
            // Once closed, the check drops out of the open-ticket poll.
            Assert.DoesNotContain(plugin.GetOpenTickets(false).ticketSummaryList, o => o.PosTicket.GetDisplayCheckID() == t.checkId);
        }

        [Theory]
        [InlineData("ExpressReward", 5.00, false, true, 8.50)]   // reward tender, check stays open
        [InlineData("MiveZo", 5.00, true, false, 8.50)]          // close asked but balance left: posted, reported false
        [InlineData("No Such Tender", 5.00, false, false, 13.50)] // tender the POS lacks: nothing posted
        public void Payment_rules(string tender, decimal amount, bool close, bool expected, decimal dueAfter)
        {
            var t = f.NewCheck(1001);
            var pay = new PaymentItem { TenderType = tender, PaymentAmount = amount, RefNumber = "r", CreateTime = DateTime.Now };
            // The return value and the balance are checked separately. A close that fails still
            // leaves 13.50 − 5.00 = 8.50 due, while an unknown tender leaves all 13.50.
            Assert.Equal(expected, plugin.AddPaymentToTicket("1", t, pay, close));
            Assert.Equal(dueAfter, Details(t).total_amount_due);
        }

        [Fact]
        public void Create_empty_ticket_opens_a_check_for_the_manager_that_takes_the_gift_item()
        {
            // No item is passed, so the check is opened empty for user "1".
            var created = plugin.CreateEmptyTicket("1", "patron-9", null);
            Assert.Equal(TICKET_STATUS.VALID, created.x_status);
            var check = f.PosCheck(created.ticket);
            Assert.Equal(101, check.EmployeeObjectNum);      // employee ID 1 mapped to its object number
            var gift = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, ItemId = "9001", Name = "MiveZo Gift", ItemPrice = 20m, Quantity = 1 };
            Assert.True(plugin.AddItemToTicket("1", created.ticket, gift));
            var line = Details(created.ticket).order_items.Single();
            // The gift line keeps the ItemId and the 20.00 price it was added with.
            Assert.Equal(("9001", 20m), (line.ItemId, line.ItemPrice));
        }

        [Fact]
        public void Create_empty_ticket_for_an_unknown_user_is_an_error()
        {
            // "77" maps to no POS employee, so creation reports ERROR instead of throwing.
            Assert.Equal(TICKET_STATUS.ERROR, plugin.CreateEmptyTicket("77", "patron-9", null).x_status);
        }

        [Fact]
        public void A_ticket_the_POS_does_not_have_reads_empty_and_takes_no_changes()
        {
            var t = new SimphonyTicketIdentifier("9999");
            var d = Details(t);
            // A check number the POS lacks still yields details that carry the asked-for number,
            // with no items.
            Assert.Empty(d.order_items);
            Assert.Equal("9999", d.ticket.GetDisplayCheckID());
            Assert.False(plugin.AddItemToTicket("1", t, Item(OrderItem.TicketItemType.MenuItemType, "Fries")));
            Assert.False(plugin.AssignPatronToTicket("1", t, new PatronTicket { firstName = "A", lastName = "B" }, null));
        }

        [Fact]
        public void A_check_open_on_another_workstation_cannot_be_picked_up()
        {
            // Counting lines before and after shows the refused add posted nothing at all.
            var before = f.PosCheck(new SimphonyTicketIdentifier("1203")).Lines.Count;
            Assert.False(plugin.AddItemToTicket("1", new SimphonyTicketIdentifier("1203"), Item(OrderItem.TicketItemType.MenuItemType, "Fries")));
            Assert.Equal(before, f.PosCheck(new SimphonyTicketIdentifier("1203")).Lines.Count);
        }

        [Theory]
        [InlineData(OrderItem.TicketItemType.MenuItemType, "Lager", 2, 0, true, 6.00)]      // POS line total copied back as the unit price
        [InlineData(OrderItem.TicketItemType.MenuItemType, "Caviar", 1, 0, false, 0)]
        [InlineData(OrderItem.TicketItemType.ServiceChargeItemType, "Gratuity", 1, 0, true, 0)] // percentage-only charge: percent kept in ItemPercent, not the price
        [InlineData(OrderItem.TicketItemType.DiscountItemType, "Happy Hour", 1, 3.00, false, 3.00)] // fixed 2.00 discount asked for 3.00
        [InlineData(OrderItem.TicketItemType.ItemModifier, "Extra Cheese", 1, 0, false, 0)]
        public void Verify_item(OrderItem.TicketItemType type, string name, int qty, double price, bool ok, double priceAfter)
        {
            // InlineData cannot hold decimal constants, so prices arrive as double and are
            // converted here.
            var item = Item(type, name, qty, (decimal)price);
            Assert.Equal(ok, plugin.VerifyItem("1", ref item));
            Assert.Equal((decimal)priceAfter, item.ItemPrice);
        }

        [Fact]
        public void Logged_in_users_are_the_POS_employees_by_object_number()
        {
            // UserId is the employee's object number, listed in the order 101 then 102.
            Assert.Equal(new[] { "101:Mia Manager", "102:Sam Server" }, plugin.GetLoggedInUsers(null).Select(u => $"{u.UserId}:{u.UserName}"));
        }

        [Theory]
        [InlineData(PosFeature.UsesTicketAssignment, true)]
        [InlineData(PosFeature.REMOVE_PATRON_TICKET_ASSIGNMENT, true)]
        [InlineData(PosFeature.CanCreateOrder, true)]
        [InlineData(PosFeature.CanUseCcGifting, true)]
        [InlineData(PosFeature.MustIncludeItemWithCreate, false)]
        [InlineData(PosFeature.UsesCustomerMapping, false)]
        public void Declares_the_features_the_host_reads(PosFeature feature, bool has)
        {
            Assert.Equal(has, plugin.HasPosFeature(feature));
        }

        [Theory]
        [InlineData("{\"ManagerId\":\"1\"}", false)]
        [InlineData("{\"ManagerId\":\"5\"}", true)]
        [InlineData("{\"RevenueCenterId\":3}", true)]
        [InlineData("{\"SimphonyHost\":\"127.0.0.1\"}", false)]
        public void Settings_changes_are_seen_under_the_settings_names(string json, bool changed)
        {
            Assert.Equal(changed, plugin.SettingsChanged(json));
        }
    }

    /// <summary>The identifier LWBrain builds from what the cloud sends back (through the shared plug-in: disposing any
    /// instance, also by its finalizer, drops the plug-in's static client).</summary>
    [Collection("Simphony POS")]
    public class SimphonyTicketIdentifierTests
    {
        readonly SimphonyController plugin;
        /// <summary>
        /// Uses the fixture's instance rather than creating one, so no extra instance can be
        /// disposed and drop the shared client.
        /// </summary>
        public SimphonyTicketIdentifierTests(PosFixture f) { plugin = f.Plugin; }

        [Fact]
        public void Is_built_from_a_string_a_json_value_or_a_json_ticket()
        {
            Assert.Equal("1201", plugin.GetTicketIdentifier("1201").GetDisplayCheckID());
            // A JValue holding the string gives the same identifier as the plain string.
            Assert.Equal("1201", plugin.GetTicketIdentifier(new JValue("1201")).GetDisplayCheckID());
            var t = (SimphonyTicketIdentifier)plugin.GetTicketIdentifier(JObject.Parse("{\"checkId\":\"1201\",\"tableName\":\"Table 12\",\"seatName\":\"1\",\"CreateTime\":1000}"));
            // CreateTime is read as milliseconds after the Unix epoch, so 1000 becomes one second
            // past it. The display table name joins table and seat with a colon.
            Assert.Equal(("1201", "Table 12", "Table 12:1", new DateTime(1970, 1, 1, 0, 0, 1)), (t.checkId, t.tableName, t.GetDisplayTableName(), t.createdTime));
        }

        [Fact]
        public void Prints_as_its_check_number_so_the_unassigned_marker_compares_back()
        {
            var a = new SimphonyTicketIdentifier("1201") { tableName = "Table 12", createdTime = DateTime.Now };
            Assert.Equal("1201", a.ToString());
            // Identifiers with the same check number, table and time compare equal; a different
            // check number makes them unequal.
            Assert.Equal(a, new SimphonyTicketIdentifier("1201") { tableName = "Table 12", createdTime = a.createdTime });
            Assert.NotEqual(a, new SimphonyTicketIdentifier("1202") { tableName = "Table 12", createdTime = a.createdTime });
        }
    }
}
