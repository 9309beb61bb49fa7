/*
 * Holds one REVENUE_CENTER_GROUP_RVC row made only of keys, pairing a revenue center group with a
 * revenue center. ReferencesFile matches the table name in any case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRevenueCenterGroupRvc : DbRecordBase
    {
        /// <summary>
        /// Mixed-case input matches after upper-casing; null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "REVENUE_CENTER_GROUP_RVC")
            {
                return true;
            }

               return false;
        }

        public DbKey.RvcGroupRvcID RvcGroupRvcID = new DbKey.RvcGroupRvcID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.RvcGroupID RvcGroupID = new DbKey.RvcGroupID();
        public DbKey.RevCtrID RevCtrID = new DbKey.RevCtrID();
    }
}
