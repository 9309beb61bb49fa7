/*
 * Holds one HIERARCHY_UNIT row. Unlike the bare records, it overrides the base accessors, so
 * GetObjectNumber and GetName return this row's ObjectNumber and Name and both Supports checks
 * return true. ReferencesFile matches the table name in any case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbHierarchyUnit : DbRecordBase
    {
        public int ObjectNumber;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "HIERARCHY_UNIT")
            {
                return true;
            }

               return false;
        }

        /// <summary>
        /// Returns the ObjectNumber field as it stands, 0 until set.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        /// <summary>
        /// Returns true to say that GetObjectNumber gives a real value for this record.
        /// </summary>
        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Returns the Name field, which starts as a new DbStringEntry, so it is not null unless
        /// reassigned.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return Name;
        }

        /// <summary>
        /// Pairs with GetName: true because this record carries a Name.
        /// </summary>
        public override bool SupportsName()
        {
            return true;
        }

        public DbKey.HierUnitID HierUnitID = new DbKey.HierUnitID();
        public DbStringEntry Name = new DbStringEntry();
        public DbKey.RevCtrID RevCtrID = new DbKey.RevCtrID();
        public DbKey.PropertyID PropertyID = new DbKey.PropertyID();
    }
}
