/*
 * Holds one HIERARCHY_STRUCTURE row. Through ParentHierStrucID, a row can point at another row's
 * structure key. ReferencesFile matches the table name regardless of case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbHierarchyStructure : DbRecordBase
    {
        public DateTime CHANGETIME;
        public string HierOptionBits;
        public int ZoneType;

        /// <summary>
        /// Returns true only when args upper-cases to HIERARCHY_STRUCTURE; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "HIERARCHY_STRUCTURE")
            {
                return true;
            }

               return false;
        }

        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.HierID HierID = new DbKey.HierID();
        public DbKey.HierUnitID HierUnitID = new DbKey.HierUnitID();
        /// <summary>
        /// Has the same key type as HierStrucID, so it holds another row's structure key rather
        /// than a different kind of ID; it starts as a default key.
        /// </summary>
        public DbKey.HierStrucID ParentHierStrucID = new DbKey.HierStrucID();
    }
}
