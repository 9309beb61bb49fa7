/*
 * Maps one CHECK_DETAIL_TAX raw row to a typed record that ties a check detail to a tax by number.
 * ReferencesFile answers whether a table name belongs to this record, and Create either performs
 * the copy or throws.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCheckDetailTax : DbRecordBase
    {
        public CheckDetailTaxID CheckDetailTaxID;
        public long CheckDetailID;
        public int TaxID;

        /// <summary>
        /// The argument is upper-cased before comparing, so the table name matches in any letter
        /// case.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHECK_DETAIL_TAX") return true;
            return false;
        }

        internal static DbCheckDetailTax Create(DataStoreClient ds, long checkDetailTaxID, object source)
        {
            DbCheckDetailTax result = new DbCheckDetailTax();
            if (source is CHECK_DETAIL_TAX)
            {
                CHECK_DETAIL_TAX row = (CHECK_DETAIL_TAX)source;
                result.CheckDetailTaxID = new CheckDetailTaxID(row.CheckDetailTaxID);
                result.CheckDetailID = row.CheckDetailID;
                result.TaxID = row.TaxID;
            }
            else
            {
                // Reached when source is null or of any other type, since the type test fails for
                // both.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CHECK_DETAIL_TAX", RawFileType.CHECK_DETAIL_TAX);
            }

            return result;
        }
    }
}
