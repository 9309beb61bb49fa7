/*
 * Holds one ADD_TRANSFER_REVENUE_CENTER row as a plain index plus key objects. The static
 * ReferencesFile lets a caller check whether a table name belongs to this record type.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbAddTransferRevenueCenter : DbRecordBase
    {
        public int XferIndex;

        /// <summary>
        /// Upper-cases args before comparing, so "add_transfer_revenue_center" also returns true; a
        /// null args throws NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "ADD_TRANSFER_REVENUE_CENTER")
            {
                return true;
            }

               return false;
        }

        /// <summary>
        /// Each key field starts as a new default key object, so none is null before it is filled.
        /// </summary>
        public DbKey.AddTransRevCtrID AddTransRevCtrID = new DbKey.AddTransRevCtrID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.RevCtrID RevCtrID = new DbKey.RevCtrID();
    }
}
