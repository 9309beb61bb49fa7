/*
 * Holds one PMS total row for a check detail: a decimal Total at PmsTtlIndex. It is a plain class,
 * not a DbRecordBase, and ReferencesFile matches PMS_TOTAL_DETAIL in any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbPmsTotalDetail
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PMS_TOTAL_DETAIL")
            {
                return true;
            }
            return false;
        }

        public DbKey.PmsTtlDtlID PmsTtlDtlID = new DbKey.PmsTtlDtlID();
        public DbKey.CheckDetailID CheckDetailID = new DbKey.CheckDetailID();
        public short PmsTtlIndex;
        public decimal Total;
    }
}
