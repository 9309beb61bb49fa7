/*
 * Holds one discount line: its definition, tax class, amounts and the till and employee links. It
 * can be filled field by field, or loaded from a stored discount detail through the data store.
 * FixupDiscountSigns then makes the signs of Total and Count opposite to those of the values they
 * are compared with.
 */
using System;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.Driver;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DiscountInfo
    {
        public String Reference = String.Empty;
        public DbDiscount Def;
        public DbTaxClass Taxes;
        public bool NLU;
        public bool Void;
        public bool Return;
        public int VoidDetailLink;
        public DbKey.TillDetailID TillId;
        public DbKey.EmployeeID EmplMealId;   // empl meal id
        public long EmployeeMealObjectNumber;   // empl meal id
        public Decimal Percent;
        public Decimal Total;
        public Decimal CouponTotal;
        public int Count;
        public int Seat;
        public int TillSessionID;
        public int DrawerNumber;
        public int ChangeDrawerNumber;
        public int OwnerDetailLink;  // Points to the detail this detail is associated with
        public DbKey.EmployeeID AuthorizingEmployeeId;

        public DiscountInfo()
        {
        }

        public DiscountInfo(DbDiscountDetail dscDtl, DataStoreClient ds)
        {
            // If no definition is found, Def and Taxes stay null, but the detail's count, amounts
            // and IDs are still copied.
            DbDiscount def = ds.ReadDiscountByID(dscDtl.DscntID);

            if (def != null)
            {
                Initialize(def, ds);
            }

            Count = dscDtl.SalesCount;
            Percent = dscDtl.Percentage;
            TillId = dscDtl.TillDetailID;
            Total = dscDtl.Total;
            EmplMealId = dscDtl.EmployeeMealID;
            EmployeeMealObjectNumber = dscDtl.EmployeeMealObjectNumber;
            TillSessionID = dscDtl.TillSessionID;
        }

        public void Initialize(DbDiscount def, DataStoreClient ds)
        {
            Def = def;
            Taxes = ds.ReadTaxClassByNum(def.TaxClassObjNum);

            // A missing tax class is replaced by an empty DbTaxClass, so Taxes is never null once
            // Initialize has run.
            if (Taxes == null)
            {
                Taxes = new DbTaxClass();
            }
        }

        public void FixupDiscountSigns(decimal discountAmount)
        {
            // do the signing of discount here, instead in the sql query itself
            if (System.Math.Sign(discountAmount) == System.Math.Sign(Total)) Total = -Total;
            // The Count test uses Total after it may have been flipped. Example: amount 5, Total
            // 5, Count -2 gives Total -5, then Count 2. Zero signs match only zero.
            if (System.Math.Sign(Total) == System.Math.Sign(Count)) Count = -Count;
            Percent = System.Math.Abs(Percent);
        }
    }
}
