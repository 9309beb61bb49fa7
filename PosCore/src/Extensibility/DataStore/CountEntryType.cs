namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum CountEntryType 
    {
        /// <summary>
        /// WholeNumber is 0, so it is the default for an unset field.
        /// </summary>
        WholeNumber         = 0,
        Single              = 1,
        /// <summary>
        /// DecimalRoundUp (2) and DecimalSetTo1 (3) are separate ways of handling decimal entries.
        /// </summary>
        DecimalRoundUp      = 2,
        DecimalSetTo1       = 3    
    }
}
