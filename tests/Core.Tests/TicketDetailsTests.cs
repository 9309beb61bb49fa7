/*
 * Tests for the order-line lists and ticket model: merging like lines and their modifiers,
 * matching a line against a pattern, building the sync payload with rounded amounts, and splitting
 * the customer name. Lines are built by small helpers and compared as one rendered string, so each
 * expectation also fixes the order of the output lines. The constructor sets the shared global
 * rounding mode that the payload amounts depend on. The "Core state" collection keeps these tests
 * from running in parallel with other tests in that collection.
 */
using System;
using System.Linq;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static MiveZo.Core.Models.OrderItem;

namespace MiveZo.Core.Tests
{
    [Collection("Core state")]
    public class TicketDetailsTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so every test starts with half-to-even rounding;
        /// the payload test expects 10.005 to become 10.00, which half away from zero would round
        /// to 10.01.
        /// </summary>
        public TicketDetailsTests() => Utilities.GlobalSettings.PosRounding = DecimalExtensions.RoundMethod.MID_EVEN;

        /// <summary>
        /// Each modifier is changed in place: it becomes an ItemModifier whose parent is this item,
        /// and it is nested in itemModifiers instead of standing as a line of its own.
        /// </summary>
        static OrderItem Item(string id, string name, decimal price, params OrderItem[] modifiers)
        {
            var item = new OrderItem { ItemId = id, Name = name, ItemPrice = price, Quantity = 1 };
            foreach (var m in modifiers)
            {
                m.Type = TicketItemType.ItemModifier;
                m.ParentItemId = id;
                item.itemModifiers.Add(m);
            }
            return item;
        }

        /// <summary>
        /// Each call builds new objects, so two calls give two equal but separate burger lines for
        /// the merge to combine.
        /// </summary>
        static OrderItem Burger() => Item("B", "Burger", 10.00m, Item("C", "Cheese", 1.00m));

        /// <summary>
        /// Renders each line as "Name xQuantity NetPrice" in the invariant culture, so the decimal
        /// point does not depend on the machine; a null name prints as nothing, giving " x1 1.00".
        /// </summary>
        static string Lines(OrderItems items) => string.Join(", ", items.Select(i => FormattableString.Invariant($"{i.Name} x{i.Quantity} {i.NetPrice}")));

        [Fact]
        public void GetFlattenedItemList_merges_like_lines_with_their_modifiers()
        {
            // The discount is added first but is expected last, so the flattened list puts menu
            // items ahead of discount lines.
            var discount = new OrderItem { Type = TicketItemType.DiscountItemType, ItemId = "D", Name = "Happy hour", ItemPrice = -2.00m };
            var items = new OrderItems { discount, Burger(), Item("K", "Coke", 2.50m), Burger() };

            // The two burgers merge into 2 × 10.00 = 20.00, and the cheese nested under each
            // burger merges into 2 × 1.00 = 2.00.
            Assert.Equal("Burger x2 20.00, Cheese x2 2.00, Coke x1 2.50, Happy hour x1 -2.00", Lines(items.GetFlattenedItemList()));
            // a line with no name stays a menu item
            Assert.Equal(" x1 1.00", Lines(new OrderItems { Item("N", null, 1.00m) }.GetFlattenedItemList()));
        }

        [Fact]
        public void GetFlattenedItemList_leaves_the_source_list_as_it_was()
        {
            var burger = new OrderItem { ItemId = "B", Name = "Burger", ItemPrice = 10.00m };
            // Here the modifiers are separate lines linked only by ParentItemId, not nested under
            // the burger.
            var items = new OrderItems { burger, new OrderItem { Type = TicketItemType.ItemModifier, ItemId = "C", ParentItemId = "B", Name = "Cheese", ItemPrice = 1.00m },
                                         new OrderItem { Type = TicketItemType.ItemModifier, ItemId = "C", ParentItemId = "B", Name = "Cheese", ItemPrice = 1.00m } };

            Assert.Equal("Burger x1 10.00, Cheese x2 2.00", Lines(items.GetFlattenedItemList()));
            // A second call must give the same result, so the first call cannot have changed the
            // list it read.
            Assert.Equal("Burger x1 10.00, Cheese x2 2.00", Lines(items.GetFlattenedItemList()));
            // Flattening must not nest the loose cheese lines under the source burger.
            Assert.Empty(burger.itemModifiers);
        }

        [Fact]
        public void A_pattern_without_quantity_matches_a_line_of_any_count()
        {
            var pattern = new OrderItem { Name = "Burger" };
            var items = new OrderItems { new OrderItem { ItemId = "B", Name = "Burger", ItemPrice = 10.00m, Quantity = 3 } };

            // The pattern carries only a name; once it matches, the ref argument comes back with
            // the found line's quantity of 3.
            Assert.True(items.findMatchingItem(ref pattern));
            Assert.Equal(3, pattern.Quantity);
            // Consolidation ignores the count, and like lines without one add up one by one.
            var lines = new OrderItems { new OrderItem { ItemId = "K", Name = "Coke", ItemPrice = 2.50m }, new OrderItem { ItemId = "K", Name = "Coke", ItemPrice = 2.50m }, new OrderItem { ItemId = "K", Name = "Coke", ItemPrice = 2.50m } };
            // Three one-unit lines consolidate to 3 × 2.50 = 7.50.
            Assert.Equal("Coke x3 7.50", Lines(lines.GetConsolidatedItemList()));
        }

        [Fact]
        public void GetSyncCollection_builds_the_cloud_payload()
        {
            // The totals and the payment carry extra decimals so the payload's rounding shows; the
            // discount is a percentage with index 3.
            var ticket = new TicketDetails
            {
                order_items = { Burger(), new OrderItem { Type = TicketItemType.DiscountItemType, ItemId = "D", Name = "Staff", ItemPercent = 0.1m, index = 3 } },
                payment_items = { new PaymentItem { TenderType = "MiveZo", PaymentAmount = 10.005m, TipAmount = 1.999m } },
                total_amount = 22.499m, total_amount_due = 12.4949m, total_tax = 1.835m, server_name = "Ann", patron_id = "p9",
            };

            // The payload is serialized and parsed back, so the assertions read the JSON field
            // names that are sent, not the CLR properties.
            var payload = JObject.Parse(JsonConvert.SerializeObject(ticket.GetSyncCollection("v1")));

            // pos_customer_id is expected as "0" even though the ticket sets none.
            Assert.Equal(("v1", "p9", "0", "Ann"), ((string)payload["venue_id"], (string)payload["patron_id"], (string)payload["pos_customer_id"], (string)payload["employee"]));
            // Under half-to-even rounding, 22.499 becomes 22.50, 12.4949 becomes 12.49, and 1.835
            // becomes 1.84.
            Assert.Equal(("22.50", "12.49", "1.84"), ((string)payload["totalAmount"], (string)payload["totalAmountDue"], (string)payload["totalSalesTax"]));
            var burger = payload["order_string"][0];
            // A top-level item sends an empty parent_item_id rather than null, and its type goes
            // out as the enum name.
            Assert.Equal(("Burger", "10.00", "1", "", "MenuItemType"), ((string)burger["item_name"], (string)burger["item_price"], (string)burger["item_quantity"], (string)burger["parent_item_id"], (string)burger["type"]));
            var staff = payload["order_string"][1];
            // ItemPercent 0.1 is sent as the text "10.0%", and the index is sent as a string.
            Assert.Equal(("10.0%", "3", "DiscountItemType"), ((string)staff["item_percent"], (string)staff["order_item_index"], (string)staff["type"]));
            // The payment goes under cashPayments, rounded to 10.00 with a 1.999 tip rounded to
            // 2.00.
            Assert.Equal((10.00m, 2.00m), ((decimal)payload["cashPayments"][0]["PaymentAmount"], (decimal)payload["cashPayments"][0]["TipAmount"]));
        }

        [Fact]
        public void GetSyncCollection_sends_nothing_for_a_ticket_without_items()
        {
            // A ticket without order items yields null, not an empty payload.
            Assert.Null(new TicketDetails().GetSyncCollection("v1"));
        }

        [Theory]
        [InlineData("Mary Ann Smith", "Mary", "Ann Smith")]
        public void Customer_name_is_split_and_joined(string name, string first, string last)
        {
            // Starting with another name means the later assignment has to replace first and last
            // names that are already set.
            var ticket = new TicketDetails { customer_name = "Old Name" };

            ticket.customer_name = name;

            // The name is split at its first space only, so "Mary Ann Smith" gives "Mary" and "Ann
            // Smith", and customer_name reads back the joined form.
            Assert.Equal((first, last, name), (ticket.first_name, ticket.last_name, ticket.customer_name));
        }
    }
}
