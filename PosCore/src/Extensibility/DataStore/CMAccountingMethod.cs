namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum CMAccountingMethod 
    {
        /// <summary>
        /// Zero is the default of an uninitialized field, so unset data reads as None.
        /// </summary>
        None = 0,
        Till = 1,
        ServerBank = 2,
    }
}
