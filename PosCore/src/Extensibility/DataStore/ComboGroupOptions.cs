namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum ComboGroupOptions
    {
        /// <summary>
        /// Flag values are single bits, so both can be set at once; 3 means Discountable and
        /// AlternatePriceIsSidePrice.
        /// </summary>
        Discountable = 0x00000001,
        AlternatePriceIsSidePrice = 0x00000002
    }
}
