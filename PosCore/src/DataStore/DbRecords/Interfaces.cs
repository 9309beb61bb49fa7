using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// A collection of integer bits that have logical significance, but should
    /// be interpreted according the implementing type.
    /// </summary>
    public interface IBits
    {
        /// <summary>
        /// Positions are counted from 0 up to Count. What happens outside that range depends on the
        /// implementing type.
        /// </summary>
        bool CheckBit(int position);
        void SetBit(int position);
        /// <summary>
        /// This returns a bool, presumably the bit's state after toggling, although the exact
        /// meaning is left to the implementer.
        /// </summary>
        bool ToggleBit(int position);
        void ResetBit(int position);
        void SetAll();
        void ResetAll();
        byte[] GetBytes();

        // Properties
        bool Valid { get; }
        int Count { get; }
        bool AnyBitsSet { get; }
        bool AnyBitsClear { get; }
    }

    /// <summary>
    /// This returns success as a bool, and bEncryptedData must be assigned even when it fails,
    /// because it is an out parameter.
    /// </summary>
    public delegate bool DataEncryptorDelegate(byte[] bPlainData, out byte[] bEncryptedData);
}
