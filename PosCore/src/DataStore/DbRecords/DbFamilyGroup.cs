/*
 * Holds one family group row and builds it from a raw FAMILY_GROUP record. Create rejects any
 * other source type with a PartNotFound exception. It then wraps the ids in DbKey types, copies
 * the object number and report group, and sets up Name from the raw NameID with the data store
 * client. The overrides expose ObjectNumber and Name through DbRecordBase, so code that only holds
 * the base type can read them.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbFamilyGroup : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.FamGrpID FamGrpID;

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
        /// MajGrpID sits among the fields, but it is a typed key. Create fills it from the raw
        /// MajGrpID, which links this family group to a major group record.
        /// </summary>
        public DbKey.MajGrpID MajGrpID;
        public int ReportGroup;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            // Matching is case-insensitive through ToUpper, so "family_group" returns true. A null
            // argument throws.
            if (args.ToUpper() == "FAMILY_GROUP")
                return true;
            else
                return false;
        }

        //──────────────────────────────────────────────────────
        // Interface Implementation
        //──────────────────────────────────────────────────────
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbFamilyGroup Create(DataStoreClient ds, int famGrpID, object source)
        {
            DbFamilyGroup record = new DbFamilyGroup();
            // Null or a record of another type fails this test and ends in the PartNotFound
            // exception, never in a half-built record.
            if (source is RawRecords.FAMILY_GROUP) {
                RawRecords.FAMILY_GROUP rawRecord = (RawRecords.FAMILY_GROUP)source;
                record.FamGrpID = new DbKey.FamGrpID(rawRecord.FamGrpID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.ObjectNumber = rawRecord.ObjectNumber;
                // Name is not set from a string. Its Initialize receives the data store client
                // together with the raw NameID, so Name depends on ds at creation.
                record.Name.Initialize(ds, rawRecord.NameID);
                record.MajGrpID = new DbKey.MajGrpID(rawRecord.MajGrpID);
                record.ReportGroup = rawRecord.ReportGroup;
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "FAMILY_GROUP", RawFileType.FAMILY_GROUP);
            return record;
        }

    }
}
