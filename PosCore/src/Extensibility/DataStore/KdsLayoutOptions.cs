namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// KDS Layout Options are used during module initialization to manage layout programming behaviour.
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum KdsLayoutOptions
    {
        /// <summary>
        /// Single bit 0x1, the only value defined.
        /// </summary>
        TBD	                			            = 0x00000001
    }
}
