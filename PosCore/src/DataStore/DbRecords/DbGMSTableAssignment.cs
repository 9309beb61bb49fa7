/*
 * Maps two kinds of dining-table assignment rows into records. GMS_TBL_PREF_ASSIGN links a table
 * to a preference attribute, and GMS_TBL_MERGEABLE_ASSIGN links a table to another table by object
 * number. Each Create checks the source type, copies the columns while wrapping IDs in DbKey
 * values, and otherwise throws DataStoreFailedException. Both classes expose an object number, but
 * neither overrides GetName or SupportsName.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbGMSTablePreferenceAssignment : DbRecordBase
    {
        public DbKey.PreferenceAssignID PreferenceAssignID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        /// <summary>
        /// The table this assignment belongs to, held as a typed key.
        /// </summary>
        public DbKey.DiningTableID DiningTableID;
        /// <summary>
        /// The attribute is referenced twice: as a raw long definition ID not wrapped in a DbKey,
        /// and as an object number. Create copies both without checking that they agree.
        /// </summary>
        public long PreferenceAttrDefID;
        public int PreferenceAttrObjNum;

        public static bool ReferencesFile (String args)
        {
            if (args.ToUpper () == "GMS_TBL_PREF_ASSIGN") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        
        internal static DbGMSTablePreferenceAssignment Create (DataStoreClient ds, long preferenceAssignID, object source)
        {
            DbGMSTablePreferenceAssignment record = new DbGMSTablePreferenceAssignment ();

            if (source is GMS_TBL_PREF_ASSIGN)
            {
                GMS_TBL_PREF_ASSIGN _tempSource = (GMS_TBL_PREF_ASSIGN)source;

                record.PreferenceAssignID = new DbKey.PreferenceAssignID (_tempSource.PreferenceAssignID);
                record.HierStrucID = new DbKey.HierStrucID (_tempSource.HierStrucID);
                record.ObjectNumber = _tempSource.ObjectNumber;
                record.DiningTableID = new DbKey.DiningTableID (_tempSource.DiningTableID);
                record.PreferenceAttrDefID = _tempSource.PreferenceAttrDefID;
                record.PreferenceAttrObjNum = _tempSource.PreferenceAttrObjNum;

            }
            else
            {
                throw new DataStoreFailedException (DataStoreStatus.PartNotFound, "GMS_TBL_PREF_ASSIGN", RawFileType.GMS_TBL_PREF_ASSIGN);
            }

            return record;
        }

    }

    public class DbGMSTableMergeableAssignment : DbRecordBase
    {
        public DbKey.MergeableAssignID MergeableAssignID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbKey.DiningTableID DiningTableID;
        /// <summary>
        /// The other table is held only by object number, while the owning table uses a
        /// DiningTableID key, so the two sides of the pair are referenced differently.
        /// </summary>
        public int MergeableTableObjNum;

        /// <summary>
        /// Only GMS_TBL_MERGEABLE_ASSIGN matches, after upper-casing the argument.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "GMS_TBL_MERGEABLE_ASSIGN") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        
        internal static DbGMSTableMergeableAssignment Create(DataStoreClient ds, long mergeableAssignID, object source)
        {
            DbGMSTableMergeableAssignment record = new DbGMSTableMergeableAssignment();

            if (source is GMS_TBL_MERGEABLE_ASSIGN)
            {
                GMS_TBL_MERGEABLE_ASSIGN _tempSource = (GMS_TBL_MERGEABLE_ASSIGN)source;

                record.MergeableAssignID = new DbKey.MergeableAssignID(_tempSource.MergeableAssignID);
                record.HierStrucID = new DbKey.HierStrucID(_tempSource.HierStrucID);
                record.ObjectNumber = _tempSource.ObjectNumber;
                record.DiningTableID = new DbKey.DiningTableID(_tempSource.DiningTableID);
                record.MergeableTableObjNum = _tempSource.MergeableTableObjNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_TBL_MERGEABLE_ASSIGN", RawFileType.GMS_TBL_MERGEABLE_ASSIGN);
            }

            return record;
        }
    }
}
