namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// CondimentSet Condiment Options are used to calculate Menu Item quotes and process transactions
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum CondimentSetCondimentOptions
    {
        /// <summary>
        /// Single bit 0x1, so it can be combined with other option bits in one stored mask.
        /// </summary>
        PersistOnPlain                      		= 0x00000001
    }
}
