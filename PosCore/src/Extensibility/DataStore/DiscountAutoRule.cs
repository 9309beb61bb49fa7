/*
 * Numbers automatic discount rules 0 to 5, with None at 0.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum DiscountAutoRule
    {
        None                    = 0,
        ItemPriceSubstitution   = 1,
        /// <summary>
        /// Declared ahead of QuantityThreshold but numbered 3, so Enum.GetValues, which sorts by
        /// value, returns QuantityThreshold first.
        /// </summary>
        TotalPriceThreshold     = 3,
        QuantityThreshold       = 2,
        CombinationPricing      = 4,
        SalesPrice              = 5
    }
}
