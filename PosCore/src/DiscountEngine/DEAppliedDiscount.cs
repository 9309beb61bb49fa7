using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DiscountEngine
{
    /// <summary>
    /// This class tries to mimic the Simphony C++ class 'TCheckTotals'.. Which
    /// assoicates a set of totals/discounts with a menu item
    /// </summary>
    public class DEAppliedDiscount
    {
        public DEDiscountAlgorithm DiscountReference;

        // This say what the new discount was made to look like
        public decimal DiscountedTotal;

        // Used to flag to the UI to display the trigger only discount.. To be removed..
        public bool TriggerOnly;

        public DEAppliedDiscount(DEDiscountAlgorithm discountReference,
            decimal discountedTotal)
        {
            this.DiscountReference = discountReference;
            // discountedTotal is stored as given, with no check of sign or range.
            this.DiscountedTotal = discountedTotal;
        }
    }	
}
