/*
 * Holds one tax row for a check detail. ReferencesFile matches only CHECK_DETAIL_TAX, in any
 * letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbCheckDetailTax : DbRecordBase
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHECK_DETAIL_TAX")
            {
                return true;
            }
            return false;
        }

        public DbKey.CheckDetailTaxID CheckDetailTaxID = new DbKey.CheckDetailTaxID();//formerly ck_dtl_tx_id
        public long CheckDetailID;
        /// <summary>
        /// Held as a plain int, not as a DbKey type.
        /// </summary>
        public int TaxID; //formerly int_tax_id
    }

}
