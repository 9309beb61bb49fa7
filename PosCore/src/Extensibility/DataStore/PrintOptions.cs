namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Print Options are used during module initialization to manage print behaviour such as language and image branding.
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum PrintOptions
    {
        /// <summary>
        /// Single bit 0x1, the only value defined.
        /// </summary>
        TBD	                			            = 0x00000001
    }
}
