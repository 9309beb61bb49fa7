namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum ComboAlgorithm
    {
        /// <summary>
        /// None is 0, the default value of the enum type.
        /// </summary>
        None = 0,
        BestDealForCustomer = 1,
        BestDealForMerchant = 2
    }
}
