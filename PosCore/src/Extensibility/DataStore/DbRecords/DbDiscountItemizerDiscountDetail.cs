/*
 * Holds one row that joins a discount detail to a discount itemizer through three DbKey fields. It
 * is a plain class, not a DbRecordBase, and ReferencesFile matches only DSCNT_ITMZR_DSCNT_DTL in
 * any letter case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbDiscountItemizerDiscountDetail
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DSCNT_ITMZR_DSCNT_DTL")
            {
                return true;
            }
            return false;
        }

        public DbKey.DscntItmzrDscntDtlID DscntItmzrDscntDtlID = new DbKey.DscntItmzrDscntDtlID();//formerly dsctz_dsct_dtl_id
        public DbKey.DscntDtlID DscntDtlID = new DbKey.DscntDtlID();
        public DbKey.DscntItmzrID DscntItmzrID = new DbKey.DscntItmzrID(); //formerly dsc_off_typ_id
      

        
    }
}
