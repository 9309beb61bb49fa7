/*
 * Copies one PMS_TOTAL_DETAIL raw row into a typed record that holds a total for a check detail at
 * a given index. The class does not derive from DbRecordBase. ReferencesFile matches the table
 * name in any case, and Create copies the row or throws when source is of another type.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPmsTotalDetail
    {
        public PmsTtlDtlID PmsTtlDtlID;
        public CheckDetailID CheckDetailID;
        /// <summary>
        /// PmsTtlIndex keeps the row's short type, and Total keeps its decimal value exactly as
        /// stored.
        /// </summary>
        public short PmsTtlIndex;
        public decimal Total;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PMS_TOTAL_DETAIL") return true;
            return false;
        }

        internal static DbPmsTotalDetail Create(DataStoreClient ds, long pmsTtlDtlID, object source)
        {
            DbPmsTotalDetail result = new DbPmsTotalDetail();
            if (source is PMS_TOTAL_DETAIL)
            {
                PMS_TOTAL_DETAIL row = (PMS_TOTAL_DETAIL)source;
                result.PmsTtlDtlID = new PmsTtlDtlID(row.PmsTtlDtlID);
                result.CheckDetailID = new CheckDetailID(row.CheckDetailID);
                result.PmsTtlIndex = row.PmsTtlIndex;
                result.Total = row.Total;
            }
            else
            {
                // Reached for null and for any other type, since the is-test fails for both.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "PMS_TOTAL_DETAIL", RawFileType.PMS_TOTAL_DETAIL);
            }

            return result;
        }
    }
}
