/*
 * Turns a raw HIERARCHY_STRUCTURE row into a typed record whose ID fields are wrapped in DbKey
 * types, and reports whether a file name refers to that table. Create fills it, and it accepts
 * only a raw row of that type.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    using Elmetor.PosCore.DataStore.RawRecords;
    using System;
    using Elmetor.PosCore.DataStore;

    public class DbHierarchyStructure : DbRecordBase
    {
        public DbKey.HierStrucID HierStrucID;
        public DbKey.HierID HierID;
        public DbKey.HierUnitID HierUnitID;
        public DbKey.HierStrucID ParentHierStrucID;
        public DateTime CHANGETIME;
        public string HierOptionBits;
        public int ZoneType;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "HIERARCHY_STRUCTURE") return true;
            return false;
        }

        /// <summary>
        /// ParentHierStrucID uses the same key type as HierStrucID, so a record can be matched to
        /// its parent by comparing the two keys.
        /// </summary>
        internal static DbHierarchyStructure Create(DataStoreClient ds, long hierStrucID, object source)
        {
            DbHierarchyStructure retObj = new DbHierarchyStructure();

            if (source is HIERARCHY_STRUCTURE)
            {                
                var t = (HIERARCHY_STRUCTURE)source;
                retObj.HierStrucID = new DbKey.HierStrucID(t.HierStrucID);
                retObj.HierID = new DbKey.HierID(t.HierID);
                retObj.HierUnitID = new DbKey.HierUnitID(t.HierUnitID);
                retObj.ParentHierStrucID = new DbKey.HierStrucID(t.ParentHierStrucID);
                retObj.CHANGETIME = t.CHANGETIME;
                retObj.HierOptionBits = t.HierOptionBits;
                retObj.ZoneType = t.ZoneType;
            }
            else
            {
                // A source of any other type, null included, throws PartNotFound for the hierarchy
                // structure file instead of returning an empty record.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "HIERARCHY_STRUCTURE", RawFileType.HIERARCHY_STRUCTURE);
            }
            return retObj;
        }
    }
}
