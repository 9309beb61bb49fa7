/*
 * Turns a raw GMS_REASON row into a typed record whose Name is a string entry set up through the
 * data store and exposed through the base-class name hooks.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbGMSReason : DbRecordBase
    {
        public DbKey.GMSReasonDescID GMSReasonDescID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// The index is copied as a short straight from the raw row, with no range check.
        /// </summary>
        public short GMSReasonIndex;
        public DbStringEntry Name;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "GMS_REASON") return true;
            return false;
        }
        
        /// <summary>
        /// This returns the DbStringEntry itself, and SupportsName returning true marks it as
        /// usable.
        /// </summary>
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true;  }


        /// <summary>
        /// This Create takes its ID as an int, unlike the long IDs taken by most Create methods
        /// here. A source that is not GMS_REASON, null included, throws PartNotFound.
        /// </summary>
        internal static DbGMSReason Create(DataStoreClient ds, int gMSReasonDescID, object source)
        {
            var item = new DbGMSReason();
            if (source is GMS_REASON)
            {
                var raw = (GMS_REASON)source;
                item.GMSReasonDescID = new DbKey.GMSReasonDescID(raw.GMSReasonDescID);
                item.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                item.GMSReasonIndex = raw.GMSReasonIndex;
                item.Name.Initialize(ds, raw.NameID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_REASON", RawFileType.GMS_REASON);
            }
            return item;
        }        
    }
}
