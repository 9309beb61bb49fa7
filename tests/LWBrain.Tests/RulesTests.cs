using System;
using System.Linq;
using System.Reflection;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Xunit;
using static MiveZo.Core.MiveZoSettings;
using static MiveZo.Core.Models.OrderItem;

namespace MiveZo.LWBrain.Tests
{
    [Collection("LWBrain state")]
    public class RulesTests : IDisposable
    {
        readonly MiveZoSettings saved = Utilities.GlobalSettings;

        public RulesTests()
        {
            var s = MiveZoSettings.Load(new MiveZoSettings());
            s.ServiceChargeName = "EC Fee";
            s.venue_ec_charge_enabled = true;
            s.venue_ec_charge = 75; // cents
            s.PosTaxRate = 10;      // percent
            s.UseMiveZoCalculation = true;
            Utilities.GlobalSettings = s;
        }

        public void Dispose() => Utilities.GlobalSettings = saved;

        // A 10.00 burger with 1.00 tax and a 10 % ticket discount; the EC fee is 0.75 and taxed at 10 % before the taxes stage.
        [Theory]
        [InlineData("DISCOUNTS,CHARGES,TAXES,EC_FEE", "NONE", 0, false, 0, 10.00, 1.00)]
        [InlineData("EC_FEE,DISCOUNTS,CHARGES,TAXES", "NONE", 0, false, 0, 10.00, 1.08)] // fee and its tax count before the discount
        [InlineData("DISCOUNTS,CHARGES,TAXES,EC_FEE", "FIXED", 2, false, 0, 12.00, 1.00)]
        [InlineData("DISCOUNTS,CHARGES,TAXES,EC_FEE", "PERCENT", 10, false, 0, 10.90, 1.00)] // 10 % of the discounted 9.00
        [InlineData("DISCOUNTS,CHARGES,TAXES,EC_FEE", "NONE", 0, true, 0, 10.75, 1.00)]     // the fee already on the ticket is due
        [InlineData("DISCOUNTS,CHARGES,TAXES,EC_FEE", "NONE", 0, false, 4, 6.00, 1.00)]     // payments lower the amount due
        [InlineData("DISCOUNTS,CHARGES,TAXES,EC_FEE", "NONE", 0, false, 0, 9.90, 1.00, "B")] // 10 % off the burger itself lowers its price and its tax
        [InlineData("DISCOUNTS,CHARGES,TAXES,EC_FEE", "NONE", 0, true, 0, 10.75, 1.00, null, null)] // a charge line with no name is a plain charge
        public void CalculateTicketSummary_applies_the_stages_in_the_venue_order(string order, string feeType, decimal fee, bool ecFeeOnTicket, decimal paid, decimal due, decimal tax, string discountParent = null, string feeLineName = "EC Fee")
        {
            var s = Utilities.GlobalSettings;
            s.PosOrder = order.Split(',').Select(x => (PosStage)Enum.Parse(typeof(PosStage), x)).ToList();
            s.PosServiceFeeType = (FeeType)Enum.Parse(typeof(FeeType), feeType);
            s.PosServiceFee = fee;
            s.PosServiceFeeName = "Svc";
            var t = new TicketDetails { ticket = new TestTicket(), total_tax = 1.00m };
            t.order_items.Add(new OrderItem { Type = TicketItemType.MenuItemType, ItemId = "B", Name = "Burger", ItemPrice = 10.00m, Quantity = 1, TotalTax = 1.00m });
            t.order_items.Add(new OrderItem { Type = TicketItemType.DiscountItemType, ItemId = "D", Name = "Happy hour", ItemPercent = 0.10m, Quantity = 1, ParentItemId = discountParent });
            if (ecFeeOnTicket)
                t.order_items.Add(new OrderItem { Type = TicketItemType.ServiceChargeItemType, ItemId = "F", Name = feeLineName, ItemPrice = 0.75m, Quantity = 1 });
            if (paid > 0)
                t.payment_items.Add(new PaymentItem { PaymentAmount = paid });

            BrainPosUtil.CalculateTicketSummary(ref t);

            Assert.Equal((due, tax), (t.total_amount_due, t.total_tax));
            Assert.Equal(due, t.pos_reported_amount_due);
            Assert.Equal(feeType != "NONE", t.order_items.Any(i => i.Name == "Svc"));
        }

        // The cloud's temporary quick-pay states count as ACTIVE; the others are kept as sent.
        [Theory]
        [InlineData("TEMPORARY_PROCESSING", "ACTIVE")]
        [InlineData("INVALID_OLD_TICKET", "ACTIVE")]
        [InlineData("CHECKED_IN", "CHECKED_IN")]
        [InlineData("PAID", "PAID")]
        public void Cloud_patron_status_maps_to_the_cached_status(string cloud, string cached)
        {
            dynamic patron = JsonConvert.DeserializeObject($"{{\"id\":\"p1\",\"first_name\":\"Ann\",\"last_name\":\"Lee\",\"quickpay\":{{\"id\":\"q1\",\"status\":\"{cloud}\"}}}}");
            var convert = typeof(PatronTicketManager).GetMethod("convertDynamicToPatronTicket", BindingFlags.NonPublic | BindingFlags.Instance);
            var t = (PatronTicket)convert.Invoke(new PatronTicketManager(), new object[] { patron });
            Assert.Equal((cached, "Ann Lee", "q1"), (t.quickpay_status, t.customer_name, t.venue_quickpay_id));
        }

        // Events are served only for an active venue with a cloud address that is not a new install (status 6).
        [Theory]
        [InlineData(true, 2, true)]
        [InlineData(true, 3, true)]
        [InlineData(false, 2, false)]
        [InlineData(true, 6, false)]
        public void Events_are_served_only_for_a_valid_venue(bool active, int status, bool valid)
        {
            Utilities.GlobalSettings.Active = active;
            Utilities.GlobalSettings.VenueStatusId = status;
            Assert.Equal(valid, BrainPosUtil.IsVenueValid());
        }
    }
}
