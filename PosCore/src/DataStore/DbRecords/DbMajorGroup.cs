/*
 * Holds one major group row and builds it from a raw MAJOR_GROUP record. Create accepts only that
 * raw type and throws PartNotFound for anything else. It wraps the ids in DbKey types, copies the
 * object number and report group, and sets up Name from the raw NameID through the data store
 * client. The overrides make ObjectNumber and Name readable through DbRecordBase.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbMajorGroup : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.MajGrpID MajGrpID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.HierStrucID HierStrucID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Copied as a plain int, not wrapped in a DbKey type.
        /// </summary>
        public int ReportGroup;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // Case-insensitive through ToUpper, so "major_group" returns true. A null args throws
            // instead of returning false.
            if (args.ToUpper() == "MAJOR_GROUP")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Interface Implementation
        //──────────────────────────────────────────────────────
        public override int GetObjectNumber() { return ObjectNumber; }
        /// <summary>
        /// Both Supports methods return true for this record, so base-type callers can rely on
        /// GetObjectNumber and GetName here.
        /// </summary>
        public override bool SupportsObjectNumber() { return true; }
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbMajorGroup Create(DataStoreClient ds, int majGrpID, object source)
        {
            DbMajorGroup record = new DbMajorGroup();
            // A null source fails this type test as well and raises the same PartNotFound
            // exception as a mismatched record.
            if (source is RawRecords.MAJOR_GROUP) {
                RawRecords.MAJOR_GROUP rawRecord = (RawRecords.MAJOR_GROUP)source;
                record.MajGrpID = new DbKey.MajGrpID(rawRecord.MajGrpID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.ObjectNumber = rawRecord.ObjectNumber;
                // Name is set up from the raw NameID with the data store client, not copied as
                // text. Create therefore needs a usable ds.
                record.Name.Initialize(ds, rawRecord.NameID);
                record.ReportGroup = rawRecord.ReportGroup;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "MAJOR_GROUP", RawFileType.MAJOR_GROUP);
            return record;
        }

    }
}
