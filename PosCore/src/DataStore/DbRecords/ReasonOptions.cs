using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// This enumeration contains the set of currently-supported reason options
    /// </summary>
    public enum ReasonOptions
    {
        /// <summary>
        /// The values are single bits, so one option word can hold both flags, for example 0x0003.
        /// New options should use the next free bit, 0x0004.
        /// </summary>
        UseForVoidReturns		= 0x0001,
        UseForWaste				= 0x0002
    }
}
