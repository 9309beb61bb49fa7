/*
 * Holds one discount allocation detail row. It is a plain class, not a DbRecordBase, so it has no
 * object-number, name or key overrides. ReferencesFile matches DISCOUNT_ALLOC_DETAIL in any letter
 * case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbDiscountAllocationDetail
    {
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DISCOUNT_ALLOC_DETAIL")
            {
                return true;
            }
            return false;
        }

        public DbKey.DscntAllocDtlID DscntAllocDtlID = new DbKey.DscntAllocDtlID();
        public DbKey.CheckDetailID CheckDetailID = new DbKey.CheckDetailID(); //formerly ck_dtl_id
        public int DscntDetailLink;
        public int ItemDetailLink;
        public short SubItem;
        public bool IncludesMITax;
        public decimal Amount;
        public decimal InclusiveTax;
    }
}
