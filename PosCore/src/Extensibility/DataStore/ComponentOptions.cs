namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Component Options are used to determine quoting and transaction processing behaviour of components.
    /// Derived from Part #9160.021
    /// </summary>
    public enum ComponentOptions
    {
       /// <summary>
       /// Single bit 0x1, so it is tested with a bitwise AND against the stored options.
       /// </summary>
       DisplayAll                           		= 0x00000001,
    }
}
