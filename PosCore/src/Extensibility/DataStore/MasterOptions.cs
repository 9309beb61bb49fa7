namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Master Options are used to determine the quoting and transaction processing behaviour of Master Menu Items.
    /// Type property is by Hierarchy (one, some, or all) to help determine which masters can be across menu item definitions
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum MasterOptions
    {
        /// <summary>
        /// Single bit 0x1, tested with a bitwise AND against the stored mask.
        /// </summary>
        DisableDisplayOrEditInPmc	                = 0x00000001,
    }
}
