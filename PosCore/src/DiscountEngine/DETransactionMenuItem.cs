/*
 * Represents one ordered item in the discount engine: its menu detail, its original discountable
 * total, child items such as condiments and combo sides, and the discounts applied so far, in
 * order. Algorithms call HasDiscountThatIsItemExclusive before applying, then append entries and
 * read totals net of them. The static helpers decide from a discount's award allocation whether it
 * reaches the parent, the condiments or the combo sides.
 */
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DETransactionMenuItem
    {
        public DbMenuItemDetail DetailPtr;                                         // Reference item definition
        public decimal OriginalTotal;                                              // value of the menu item (discountable sales total) 
        internal decimal DecimalPercent;                                           // This is the percentage value set on the menu item.
        public int AbsOriginalCount;
        public bool PartialItem;
        public bool IgnoreParent;
        public List<DEAppliedDiscount> AppliedDiscounts = new List<DEAppliedDiscount>();						// Discounts that have applied, allowing greater than 1 discount per item
        public List<DETransactionMenuItem> ChildItems = new List<DETransactionMenuItem>();
       
        /// <summary>
        /// The total and the absolute count are value copies taken at construction.
        /// </summary>
        public DETransactionMenuItem(DbMenuItemDetail dtl)
        {
            this.DetailPtr = dtl;
            this.OriginalTotal = dtl.Total;
            this.AbsOriginalCount = dtl.AbsoluteSalesCount;
        }

        public long GetNumber()
        {
            return DetailPtr.MiObjNum;
        }
        public decimal GetOriginalSalesTotal()
        {
            return OriginalTotal;
        }

        /// <summary>
        /// Blocks dsc in three cases: the last entry is final; any entry exists and dsc or the last
        /// entry uses simple item exclusivity; or any entry's mask shares a bit with dsc's.
        /// Example: masks 5 and 4 share a bit and block, while 5 and 2 do not. Trigger-only entries
        /// count too.
        /// </summary>
        public bool HasDiscountThatIsItemExclusive(DEDiscountAlgorithm dsc)
        {
            int count = this.AppliedDiscounts.Count;

            if (count > 0 && this.AppliedDiscounts[count-1].DiscountReference.Definition.IsFinal)
            {
                return true;
            }

            if (count > 0)
            {
                if (dsc.Definition.SimpleItemExcl)
                {
                    return true;
                }

                if (this.AppliedDiscounts[count - 1].DiscountReference.Definition.SimpleItemExcl)
                {
                    return true;
                }
            }

            long dcExclMask = dsc.Definition.ItemExclusivityMaskAsLong;

            for (int i = 0; i < count; i++)
            {
                if (((this.AppliedDiscounts[i].DiscountReference.Definition.ItemExclusivityMaskAsLong) & dcExclMask) != 0)
                {
                    return true;
                }
            }
            
            return false;
        }

        public void AddAppliedDiscount(DEDiscountAlgorithm reference, decimal total)
        {
            DEAppliedDiscount appliedDiscount = new DEAppliedDiscount(reference, total);
            this.AppliedDiscounts.Add(appliedDiscount);
        }
               

        /// <summary>
        /// Only CondimentsOnly keeps a discount off the parent.
        /// </summary>
        public static bool DiscountAppliesToParent(DiscountAwardAllocation awardApplication)
        {
            return (awardApplication != DiscountAwardAllocation.CondimentsOnly);
        }

        /// <summary>
        /// UseMenuItemProgramming defers to the item's own condiment flag; any other allocation is
        /// read directly.
        /// </summary>
        public static bool DiscountAppliesToParentOnly(DbDiscount discount, DbMenuItemDetail DetailPtr)
        {
            bool returnValue;
            if (discount.AwardAllocation == DiscountAwardAllocation.UseMenuItemProgramming)
            {
                returnValue = !DetailPtr.DiscountAppliesToCondiments;
            }
            else
            {
                returnValue = discount.AwardAllocation == DiscountAwardAllocation.ParentOnly;
            }
            return returnValue;
        }

        public static bool DiscountAppliesToParentAndCondiments(DbDiscount discount, DbMenuItemDetail DetailPtr)
        {
            bool returnValue;
            if (discount.AwardAllocation == DiscountAwardAllocation.UseMenuItemProgramming)
            {
                returnValue = DetailPtr.DiscountAppliesToCondiments;
            }
            else
            {
                returnValue = (discount.AwardAllocation == DiscountAwardAllocation.ParentAndSelectedCondiment) ||
                              (discount.AwardAllocation == DiscountAwardAllocation.ParentAndAllCondiments);
            }
            return returnValue;
        }

        /// <summary>
        /// This follows the same rule as DiscountAppliesToParentAndCondiments, but is false
        /// whenever combo-side discounts are not allowed.
        /// </summary>
        public static bool DiscountAppliesToParentAndComboSidesAndCondiments(DbDiscount discount, DbMenuItemDetail DetailPtr)
        {
            if (!discount.AllowComboSideDiscount)
            {
                return false;
            }
            bool returnValue;
            if (discount.AwardAllocation == DiscountAwardAllocation.UseMenuItemProgramming)
            {
                returnValue = DetailPtr.DiscountAppliesToCondiments;
            }
            else
            {
                returnValue = (discount.AwardAllocation == DiscountAwardAllocation.ParentAndSelectedCondiment) ||
                              (discount.AwardAllocation == DiscountAwardAllocation.ParentAndAllCondiments);
            }
            return returnValue;
        }
        
        public static bool DiscountAppliesToParentAndComboSidesOnly(DbDiscount discount, DbMenuItemDetail DetailPtr)
        {
            if (!discount.AllowComboSideDiscount)
            {
                return false;
            }
            
            return DiscountAppliesToParentOnly(discount, DetailPtr);
        }

        /// <summary>
        /// Any allocation except ParentOnly reaches condiments, CondimentsOnly included.
        /// </summary>
        public static bool DiscountAppliesToCondiments(DiscountAwardAllocation awardApplication, DbMenuItemDetail DetailPtr)
        {
            bool returnValue;
            if (awardApplication == DiscountAwardAllocation.UseMenuItemProgramming)
            {
                returnValue = DetailPtr.DiscountAppliesToCondiments;
            }
            else
            {
                returnValue = (awardApplication != DiscountAwardAllocation.ParentOnly);
            }
            return returnValue;
        }

        /// <summary>
        /// A zero-value TriggerOnly entry changes no totals but makes the item count as discounted
        /// for exclusivity checks and AnyDiscountsApplied.
        /// </summary>
        public void AddBogusDiscountToTrigger(DEDiscountAlgorithm reference)
        {
            var bogusDisc = new DEAppliedDiscount(reference, 0);
            bogusDisc.TriggerOnly = true;
            AppliedDiscounts.Add(bogusDisc);
        }
        // Get Total Sales less the discounts applied.
        public decimal GetSalesLessDiscountsIgnoringAttachedCondiments()
        {
            // Example: an original 10.00 with entries of 2.00 and 0 gives 8.00.
            decimal total = GetOriginalSalesTotal();

            for (int i = 0; i < AppliedDiscounts.Count; i++)
            {
                total -= AppliedDiscounts[i].DiscountedTotal;
            }

            return total;
        }

        // get the discount that has been applied to the item
        public decimal GetCurrentDiscountedTotal()
        {
            decimal total = 0;

            for (int i = 0; i < AppliedDiscounts.Count; i++)
            {
                total += AppliedDiscounts[i].DiscountedTotal;
            }

            return total;
        }

        internal bool HasExcludedCondiment(List<DbMenuItemGroupDetail> menuItemGroupDetail)
        {
            // True if any condiment child is contained in an Exclude detail; non-condiment
            // children are ignored.
            foreach (DETransactionMenuItem child in this.ChildItems)
            {
                if (child.DetailPtr.IsACondiment)
                {
                    foreach (DbMenuItemGroupDetail detail in menuItemGroupDetail)
                    {
                        if (detail.Exclude && detail.Contains(child.DetailPtr))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        // Check if the condiment child is included based on the EMC
        internal static bool CondimentIncluded(List<DbMenuItemGroupDetail> menuItemGroupDetail, DETransactionMenuItem condiment)
        {
            // A condiment is included unless an Exclude detail contains it, so an empty list
            // includes every condiment.
            foreach (DbMenuItemGroupDetail detail in menuItemGroupDetail)
            {
                if (detail.Exclude && detail.Contains(condiment.DetailPtr))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
