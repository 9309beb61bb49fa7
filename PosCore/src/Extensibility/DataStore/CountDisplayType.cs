namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum CountDisplayType
    {
        /// <summary>
        /// ShowEnteredAmount is 0, so it is the default for an unset field.
        /// </summary>
        ShowEnteredAmount   = 0,
        ShowSalesCount      = 1    
    }
}
