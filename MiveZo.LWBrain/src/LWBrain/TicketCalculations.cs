/*
 * Holds four mutable decimal ticket totals; every field starts at zero.
 */
namespace MiveZo.LWBrain
{
    public class TicketCalculations
    {
        public decimal subtotal;
        public decimal totaltax;
        public decimal discounts;
        public decimal charges;
    }
}
