/*
 * Turns a raw VOID_REASON row into a typed record with an index and a Name. The Name is set up
 * through the data store and exposed through the base-class name hooks.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbVoidReason : DbRecordBase
    {
        public DbKey.VoidReasonID VoidReasonID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// The index is a short copied straight from the raw row with no range check.
        /// </summary>
        public short VoidReasonIndex;
        public DbStringEntry Name;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "VOID_REASON") return true;
            return false;
        }
               
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true;  }

        /// <summary>
        /// Like DbGMSReason, this Create takes its ID as an int. A source that is not VOID_REASON,
        /// null included, throws PartNotFound.
        /// </summary>
        internal static DbVoidReason Create(DataStoreClient ds, int voidReasonID, object source)
        {
            var item = new DbVoidReason();
            if (source is VOID_REASON)
            {
                var raw = (VOID_REASON)source;
                item.VoidReasonID = new DbKey.VoidReasonID(raw.VoidReasonID);
                item.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                item.VoidReasonIndex = raw.VoidReasonIndex;
                item.Name.Initialize(ds, raw.NameID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "VOID_REASON", RawFileType.VOID_REASON);
            }
            return item;
        }
    }
}
