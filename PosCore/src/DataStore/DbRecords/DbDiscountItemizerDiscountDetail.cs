/*
 * Maps one DSCNT_ITMZR_DSCNT_DTL raw row to a join record that pairs a discount detail with a
 * discount itemizer, each held as a typed key. ReferencesFile matches the table name in any letter
 * case. Create copies the three IDs or throws when source is of another type.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiscountItemizerDiscountDetail
    {
        public DscntItmzrDscntDtlID DscntItmzrDscntDtlID;
        public DscntDtlID DscntDtlID;
        public DscntItmzrID DscntItmzrID;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DSCNT_ITMZR_DSCNT_DTL") return true;
            return false;
        }

        /// <summary>
        /// Only the row in source supplies values, and all three are wrapped in their own key
        /// types.
        /// </summary>
        internal static DbDiscountItemizerDiscountDetail Create(DataStoreClient ds, long dscntItmzrDscntDtlID, object source)
        {
            DbDiscountItemizerDiscountDetail result = new DbDiscountItemizerDiscountDetail();
            if (source is DSCNT_ITMZR_DSCNT_DTL)
            {
                DSCNT_ITMZR_DSCNT_DTL row = (DSCNT_ITMZR_DSCNT_DTL)source;
                result.DscntItmzrDscntDtlID = new DscntItmzrDscntDtlID(row.DscntItmzrDscntDtlID);
                result.DscntDtlID = new DscntDtlID(row.DscntDtlID);
                result.DscntItmzrID = new DscntItmzrID(row.DscntItmzrID);
            }
            else
            {
                // Reached for null and for any other type, since the is-test fails for both.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "DSCNT_ITMZR_DSCNT_DTL", RawFileType.DSCNT_ITMZR_DSCNT_DTL);
            }

            return result;
        }
    }
}
