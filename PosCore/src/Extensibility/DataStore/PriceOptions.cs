namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Price Options.
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum PriceOptions
    {
        /// <summary>
        /// Single bit 0x1, the only value defined.
        /// </summary>
        TBD	                			            = 0x00000001
    }
}
