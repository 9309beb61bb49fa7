namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Interface Service Layer (ISL) Options are deprecated and are no longer used.
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum IslOptions
    {
        /// <summary>
        /// Single bit 0x1, the only value defined.
        /// </summary>
        TBD	                			            = 0x00000001 
    }
}
