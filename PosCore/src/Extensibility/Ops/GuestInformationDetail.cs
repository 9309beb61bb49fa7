using PosDB = Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using DbKey = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides detail about guest information stored on the check.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class GuestInformationDetail
    {
        /// <summary>
        ///     Gets a unique identifier for this detail item.
        /// </summary>
        public abstract DbKey.GuestInfoDtlID GuestInfoDtlID { get; }
        /// <summary>
        ///     Gets the link to the detail item that this guest information is associated with.
        /// </summary>
        public abstract DbKey.CheckDetailID CheckDetailID { get; }
        /// <summary>
        ///     Gets the guest information identifier.
        /// </summary>
        public abstract DbKey.GuestInfoID GuestInfoID { get; }
    }
}
