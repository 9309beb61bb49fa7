namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Menu Item definition Options are used to determine the quoting and transaction processing behaviour of Menu Item Definitions.
    /// Derived from Part #9160.021
    /// </summary>
    ///
    public enum MenuItemDefinitionOptions
    {
        /// <summary>
        /// Bit flags, so both can be set at once, giving 3.
        /// </summary>
        CheckAvailability			                = 0x00000001,
        OutOfMenuItem				                = 0x00000002
    }
}
