using System.Collections.Generic;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json.Linq;
using Plugins;
using Xunit;
using static MiveZo.Core.Models.OrderItem;

namespace MiveZo.LWBrain.Tests
{
    /// <summary>Test double of a running POS with the given features; it adds items until its add limit, creates a check
    /// with no items, reads every check back as valid and records adds, removals and assignments.</summary>
    public class TicketPos : RunningPos, IPosController
    {
        public PosControllerConstants.PosFeature[] Features = new PosControllerConstants.PosFeature[0];
        public int AddLimit = int.MaxValue, Added, Removed, Assigned;
        public List<OpenTicket> Open = new List<OpenTicket>();

        bool IPosController.HasPosFeature(PosControllerConstants.PosFeature feature) => System.Array.IndexOf(Features, feature) >= 0;
        bool IPosController.AddItemToTicket(string userId, IPosTicket ticket, OrderItem item) => Added < AddLimit && ++Added > 0;
        bool IPosController.RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item) => ++Removed > 0;
        TicketDetails IPosController.CreateEmptyTicket(string userId, string patronId, OrderItem item) => Details(ticket: null);
        TicketDetails IPosController.GetTicketDetails(string userId, IPosTicket ticket, string patronId) => Details(ticket);
        OpenTickets IPosController.GetOpenTickets(bool ShowAll) => new OpenTickets { ticketSummaryList = new List<OpenTicket>(Open) };
        bool IPosController.AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, object> arguments) => ++Assigned > 0;

        static TicketDetails Details(IPosTicket ticket) => new TicketDetails { ticket = ticket ?? new TestTicket(), x_status = TICKET_STATUS.VALID };
    }

    [Collection("LWBrain state")]
    public class TicketChangeTests
    {
        // Reordering 2 more burgers when the POS takes only the first: the unit already added is removed again.
        [Fact]
        public void A_reorder_that_fails_part_way_leaves_no_part_of_it_on_the_check()
        {
            var pos = new TicketPos { AddLimit = 1 };
            PluginManagerClass.Plugin = pos;
            var t = new TicketDetails { ticket = new TestTicket() };
            t.order_items.Add(new OrderItem { Type = TicketItemType.MenuItemType, ItemId = "B", Name = "Burger", ItemPrice = 10, Quantity = 2, NetPrice = 20 });
            var quickpay = JObject.FromObject(new { order_string = "[{\"id\":\"B\",\"NAME\":\"Burger (2)\",\"Quantity\":2,\"PRICE_LESS_TICKET_DISCOUNTS\":20,\"Reordered\":2}]" });

            Assert.False(BrainPosUtil.UpdatePatronTicket(quickpay, t));
            Assert.Equal((1, 1), (pos.Added, pos.Removed));
        }

        // A plug-in whose new check never shows the gift item, whether it takes the item with the create (atomic) or adds
        // it after: the gifting order is reported as failed.
        [Theory]
        [InlineData(PosControllerConstants.PosFeature.MustIncludeItemWithCreate)]
        [InlineData(PosControllerConstants.PosFeature.CanAddMenuItem)]
        public void A_gifting_order_without_the_gift_item_is_not_returned(PosControllerConstants.PosFeature addFeature)
        {
            PluginManagerClass.Plugin = new TicketPos { Features = new[] { PosControllerConstants.PosFeature.CanCreateOrder, addFeature } };
            Utilities.GiftingSettings = new MiveZoGiftingSettings { GiftingItemId = "9001", GiftingItemName = "Gift" };

            Assert.Null(BrainPosUtil.TryCreateGiftingOrder(new PatronTicket { patronId = "p1", venue_quickpay_id = "q1", GiftAmount = 5 }));
        }

        // A search for a tax line on a check that holds only a burger finds nothing.
        [Fact]
        public void A_search_for_another_item_type_does_not_match_the_first_line()
        {
            var t = new TicketDetails { ticket = new TestTicket() };
            t.order_items.Add(new OrderItem { Type = TicketItemType.MenuItemType, ItemId = "B", Name = "Burger", ItemPrice = 10, Quantity = 1 });

            Assert.Null(BrainPosUtil.FindItemInTicket(t, new OrderItem { Type = TicketItemType.Tax, Name = "State tax" }, false));
        }

        // A search for a payment by description passes over a payment that has none and finds the gift card after it.
        [Fact]
        public void A_payment_search_by_description_skips_a_payment_without_one()
        {
            var t = new TicketDetails { ticket = new TestTicket() };
            t.payment_items.Add(new PaymentItem { Description = null, PaymentAmount = 4 });
            t.payment_items.Add(new PaymentItem { Description = "Gift card", PaymentAmount = 5 });
            var payment = new PaymentItem { Description = "Gift" };

            Assert.Equal((true, 5m), (BrainPosUtil.FindPaymentInTicket(t, ref payment), payment.PaymentAmount));
        }
    }
}
