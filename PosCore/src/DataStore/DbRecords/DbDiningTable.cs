/*
 * Builds a dining-table record from a raw DINING_TABLE row and attaches its preference and
 * mergeable assignment rows, which it looks up through the DataStoreClient. Create checks the
 * source type first, copies the scalar fields and wraps the IDs in DbKey types. It then fills the
 * two child lists, preferences first. ReferencesFile answers true for the main file and for both
 * child files, the same three files Create reads.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiningTable : DbRecordBase
    {
        /// <summary>
        /// Matches a file name without regard to case against the three raw files this record draws
        /// on, so "gms_tbl_mergeable_assign" upper-cases to a match and returns true. args must not
        /// be null, because ToUpper is called on it.
        /// </summary>
        static public bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DINING_TABLE") { return true; }
            if (args.ToUpper() == "GMS_TBL_PREF_ASSIGN") { return true; }
            if (args.ToUpper() == "GMS_TBL_MERGEABLE_ASSIGN") { return true; }
            return false;
        }

        // Attributes
        public DbKey.DiningTableID DiningTableID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        public int DiningTableClassNum;

        // children
        public List<DbGMSTablePreferenceAssignment> PreferenceAssignments = new List<DbGMSTablePreferenceAssignment>();
        public List<DbGMSTableMergeableAssignment> MergeableAssignments = new List<DbGMSTableMergeableAssignment>();

        public override int GetObjectNumber() { return this.ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        public override DbStringEntry GetName() { return this.Name; }
        public override bool SupportsName() { return true; }

        /// <summary>
        /// Throws DataStoreFailedException with PartNotFound when source is not a
        /// RawRecords.DINING_TABLE, and null fails the same check; this happens before any child
        /// lookup. The child lookups use the diningTableID argument rather than raw.DiningTableID,
        /// so callers must pass the ID of the same row they pass as source.
        /// </summary>
        internal static DbDiningTable Create(DataStoreClient ds, int diningTableID, object source)
        {
            DbDiningTable result = new DbDiningTable();
            if (source is RawRecords.DINING_TABLE)
            {
                RawRecords.DINING_TABLE raw = (RawRecords.DINING_TABLE)source;
                result.DiningTableID = new DbKey.DiningTableID(raw.DiningTableID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.ObjectNumber = raw.ObjectNumber;
                // Name is bound to the row's NameID through the store instead of taking text from
                // the raw row.
                result.Name.Initialize(ds, raw.NameID);
                result.DiningTableClassNum = raw.DiningTableClassNum;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "DINING_TABLE", RawFileType.DINING_TABLE); }

            // When the ID has no assignment rows, the list stays empty; otherwise each row is
            // mapped field by field into a new child.
            List<RawRecords.GMS_TBL_PREF_ASSIGN> cPreferenceAssignments = ds.Find_GMS_TBL_PREF_ASSIGN_List_By_DiningTableID(diningTableID);
            result.PreferenceAssignments = new List<DbGMSTablePreferenceAssignment>();
            foreach (RawRecords.GMS_TBL_PREF_ASSIGN rawchild in cPreferenceAssignments)
            {
                DbGMSTablePreferenceAssignment dbChild = new DbGMSTablePreferenceAssignment();
                result.PreferenceAssignments.Add(dbChild);
                dbChild.PreferenceAssignID = new DbKey.PreferenceAssignID(rawchild.PreferenceAssignID);
                dbChild.HierStrucID = new DbKey.HierStrucID(rawchild.HierStrucID);
                dbChild.ObjectNumber = rawchild.ObjectNumber;
                dbChild.DiningTableID = new DbKey.DiningTableID(rawchild.DiningTableID);
                dbChild.PreferenceAttrDefID = rawchild.PreferenceAttrDefID;
                dbChild.PreferenceAttrObjNum = rawchild.PreferenceAttrObjNum;
            }
            // Mergeable partners are held as MergeableTableObjNum, an object number rather than a
            // DbKey.
            List<RawRecords.GMS_TBL_MERGEABLE_ASSIGN> cMergeableAssignments = ds.Find_GMS_TBL_MERGEABLE_ASSIGN_List_By_DiningTableID(diningTableID);
            result.MergeableAssignments = new List<DbGMSTableMergeableAssignment>();
            foreach (RawRecords.GMS_TBL_MERGEABLE_ASSIGN rawchild in cMergeableAssignments)
            {
                DbGMSTableMergeableAssignment dbChild = new DbGMSTableMergeableAssignment();
                result.MergeableAssignments.Add(dbChild);
                dbChild.MergeableAssignID = new DbKey.MergeableAssignID(rawchild.MergeableAssignID);
                dbChild.HierStrucID = new DbKey.HierStrucID(rawchild.HierStrucID);
                dbChild.ObjectNumber = rawchild.ObjectNumber;
                dbChild.DiningTableID = new DbKey.DiningTableID(rawchild.DiningTableID);
                dbChild.MergeableTableObjNum = rawchild.MergeableTableObjNum;
            }
            return result;
        }
    }
}
