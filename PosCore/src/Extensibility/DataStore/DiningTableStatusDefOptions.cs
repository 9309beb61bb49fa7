namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// DiningTableStatusDefOptions are used to alter the display of Table Statuses.
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum DiningTableStatusDefOptions
    {
        /// <summary>
        /// Single-bit flags, so 3 means both StretchImage and ShowTextHorizontally.
        /// </summary>
        StretchImage                        		= 0x00000001,
        ShowTextHorizontally                		= 0x00000002
    }
}
