namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    public enum PricingCalculation
    {
        /// <summary>
        /// 0 is the default, so an unset field bases the price on the entered count.
        /// </summary>
        BaseOnEnteredCount = 0,
        BaseOnSalesCount = 1    
    }
}
