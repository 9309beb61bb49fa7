/*
 * Copies one DISCOUNT_ALLOC_DETAIL raw row into a typed record of how much of a discount falls on
 * an item line of a check, including the tax counted inside that amount. The class stands alone
 * rather than deriving from DbRecordBase, so it has no object-number or name accessors. Create
 * copies the row or throws on the wrong type.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiscountAllocationDetail
    {
        public DscntAllocDtlID DscntAllocDtlID;
        public CheckDetailID CheckDetailID;
        /// <summary>
        /// Both links are plain ints copied as stored, not wrapped in key types like the ID fields.
        /// </summary>
        public int DscntDetailLink;
        public int ItemDetailLink;
        public short SubItem;
        public Boolean IncludesMITax;
        public decimal Amount;
        public decimal InclusiveTax;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DISCOUNT_ALLOC_DETAIL") return true;
            return false;
        }

        internal static DbDiscountAllocationDetail Create(DataStoreClient ds, long dscntAllocDtlID, object source)
        {
            DbDiscountAllocationDetail result = new DbDiscountAllocationDetail();
            if (source is DISCOUNT_ALLOC_DETAIL)
            {
                DISCOUNT_ALLOC_DETAIL row = (DISCOUNT_ALLOC_DETAIL)source;
                result.DscntAllocDtlID = new DscntAllocDtlID(row.DscntAllocDtlID);
                result.CheckDetailID = new CheckDetailID(row.CheckDetailID);
                result.DscntDetailLink = row.DscntDetailLink;
                result.ItemDetailLink = row.ItemDetailLink;
                result.SubItem = row.SubItem;
                result.IncludesMITax = row.IncludesMITax;
                // Amount and InclusiveTax are copied as separate decimals. Nothing here derives
                // one from the other or from IncludesMITax.
                result.Amount = row.Amount;
                result.InclusiveTax = row.InclusiveTax;
            }
            else
            {
                // Reached for null and for any other type, since the is-test fails for both.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "DISCOUNT_ALLOC_DETAIL", RawFileType.DISCOUNT_ALLOC_DETAIL);
            }

            return result;
        }
    }
}
