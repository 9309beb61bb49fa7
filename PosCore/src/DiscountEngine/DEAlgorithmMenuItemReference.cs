using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.DiscountEngine
{
    // NOTE: This should be modified to be a model set/reference.. but for now ok
    public class DEAlgorithmMenuItemReference
    {
        // Two types
        //   Menu Items with a Condiment HEAVY
        //    - menu items on a condiment list
        public DETransactionMenuItem MenuItemPtr;

        # region Members used by the algorithms

        // Set to true when the reference is processed
        public bool AwardApplied;

        // Internal storage ONLY - indicates the promotion/percent info
        internal decimal PromotionPriceOrPercent;

        // For some reason this variable is need, I don't know why! It is set
        // but never read!
        public bool IsAward;

        // Controls if any of the memmber of this menu item's discount exclued items
        // Level
        internal List<DETransactionMenuItem> mChildItems;

        /// <summary>
        /// One flag per combination trigger, indexed in trigger order. Empty when built with the
        /// three-argument constructor.
        /// </summary>
        public List<bool> InTriggerList;

        #endregion

        /// <summary>
        /// Controls which condiments will be included
        /// </summary>
        internal List<DETransactionMenuItem> ChildItems
        {
            get
            {
                // NOTE: We only store the child items when necessary!
                if (mChildItems == null)
                {
                    return MenuItemPtr.ChildItems;
                }
                else
                {
                    return mChildItems;
                }
            }
        }

        public DEAlgorithmMenuItemReference(DbDiscount discount,
            DETransactionMenuItem mi, DbMenuItemGroup miGroup)
        {
            MenuItemPtr = mi;
            SaveCondiments(discount, miGroup);
            InTriggerList = new List<bool>();
        }

        public DEAlgorithmMenuItemReference(DbDiscount discount,
            DETransactionMenuItem mi, DbMenuItemGroup miGroup, int count)
        {
            MenuItemPtr = mi;
            SaveCondiments(discount, miGroup);
            // The count sets only capacity. The list is still empty and the caller must add the
            // flags.
            InTriggerList = new List<bool>(count);
        }

        /// <summary>
        /// Stores a filtered child list only when a group with detail exists and the item has
        /// children. Otherwise ChildItems falls back to all children.
        /// </summary>
        internal void SaveCondiments(DbDiscount discount, DbMenuItemGroup miGroup)
        {
            // If there is no condiment group to track, than dont' do this. Not
            // storing the list speeds up the performance
            if (miGroup == null || miGroup.Detail == null ||
                this.MenuItemPtr.ChildItems.Count == 0)
            {
                return;
            }

            mChildItems = new List<DETransactionMenuItem>();

            foreach (DETransactionMenuItem childItem in this.MenuItemPtr.ChildItems)
            {
                // Handles combo sides
                if (discount.AllowComboSideDiscount || !childItem.DetailPtr.IsPartOfComboMeal)
                {
                    // Taking as condiments, either all condiments when there is no
                    // condiment calc group,  or s specific list of condiments.
                    if (childItem.DetailPtr.IsComboMealMainOrSide ||
                        DETransactionMenuItem.CondimentIncluded(miGroup.Detail, childItem))
                    {
                        mChildItems.Add(childItem);
                    }
                }
            }
        }

        /// <summary>
        /// This replicates the TCheckTotals::GetCurrentSalesTotal() function
        /// </summary>
        public decimal GetCurrentSalesTotal(DiscountAwardAllocation awardApplication)
        {
            decimal itemTotal = 0.0M;

            // This makes it become a condiment only discount anticipated should
            // first apply.
            if (!MenuItemPtr.IgnoreParent &&
                awardApplication != DiscountAwardAllocation.CondimentsOnly)
            {
                itemTotal = MenuItemPtr.GetSalesLessDiscountsIgnoringAttachedCondiments();
            }

            // Children that are not condiments are always counted. Condiments count only when
            // included.
            bool includeCondiments =
                MenuItemPtr.IgnoreParent ||
                DETransactionMenuItem.DiscountAppliesToCondiments(
                    awardApplication, this.MenuItemPtr.DetailPtr);

            foreach (DETransactionMenuItem tmpMenuItemPtr in ChildItems)
            {
                if (includeCondiments || !tmpMenuItemPtr.DetailPtr.IsACondiment)
                {
                    itemTotal += tmpMenuItemPtr.GetSalesLessDiscountsIgnoringAttachedCondiments();
                }
            }

            return itemTotal;
        }

        // Handles the case where we have special combo item, we need to be able
        // to add it all down the line..
        public void AddAppliedDiscount(DEDiscountAlgorithm reference, decimal total)
        {
            // If its FDI, than only add it to the parent, else use the specific
            // rules. Note that FDI will only add the discount to the top menu!
            if (reference.Definition.RuleType == DiscountAutoRule.CombinationPricing)
            {
                MenuItemPtr.AddAppliedDiscount(reference, total);
                return;
            }

            // Combo - get this out of the way first
            if (DETransactionMenuItem.DiscountAppliesToParentAndComboSidesAndCondiments(reference.Definition, MenuItemPtr.DetailPtr))
            {
                ApplyDiscountToParentAndComboSidesAndCondiments(reference, total);
                return;
            }
            if (DETransactionMenuItem.DiscountAppliesToParentAndComboSidesOnly(reference.Definition, MenuItemPtr.DetailPtr))
            {
                ApplyDiscountToParentAndComboSides(reference, total);
                return;
            }

            // Keep going, if it has condiments, then see if this
            if (DETransactionMenuItem.DiscountAppliesToParentAndCondiments(reference.Definition, MenuItemPtr.DetailPtr) &&
                ChildItems.Count > 0)
            {
                // we have condiments than apply it to the parent menu item and the condiments
                ApplyDiscountToParentAndCondiments(reference, total);
                return;
            }

            // Simple
            if (DETransactionMenuItem.DiscountAppliesToParent(reference.Definition.AwardAllocation))
            {
                MenuItemPtr.AddAppliedDiscount(reference, total);
                return;
            }

            // Last case, condiments only
            ApplyDiscountToCondimentsOnly(reference, total);
        }

        /// <summary>
        /// Adds a zero holder on the parent, then spreads the amount over condiments that have a
        /// non-zero total.
        /// </summary>
        private void ApplyDiscountToCondimentsOnly(DEDiscountAlgorithm reference, decimal total)
        {
            // With no children nothing is recorded, not even the holder.
            if (ChildItems.Count > 0)
            {
                // add the holder
                DEAppliedDiscount objNumHolder = new DEAppliedDiscount(reference, 0.0M);
                MenuItemPtr.AppliedDiscounts.Add(objNumHolder);

                List<DETransactionMenuItem> refPointers = new List<DETransactionMenuItem>();

                foreach (DETransactionMenuItem condimentToAvertPtr in ChildItems)
                {
                    // FIX: Except and ignore the condiment if its parent had a promotion
                    // total applied to it.. C doesn't have this problem bc doing a
                    // straight backwards calc.
                    if (condimentToAvertPtr.DetailPtr.IsACondiment &&
                        condimentToAvertPtr.GetSalesLessDiscountsIgnoringAttachedCondiments() != 0.0M)
                    {
                        refPointers.Add(condimentToAvertPtr);
                    }
                }

                // All found, now prorate the total amongst them
                ProrateDiscountAcrossMenuItemList(reference, total, refPointers);
            }
        }

        // Applies the discount to the parent and any condiments
        private void ApplyDiscountToParentAndCondiments(DEDiscountAlgorithm reference,
            decimal total)
        {
            // Apply to the parent first

            // Build a list of the children that the discount can be applied to
            List<DETransactionMenuItem> childList = new List<DETransactionMenuItem>();

            // Apply to the parent
            childList.Add(MenuItemPtr);

            // Apply to the condiments
            foreach (DETransactionMenuItem condimentToAvertPtr in ChildItems)
            {
                // FIX: Except and ignore the condiment if its parent had a promotion
                // total applied to it.. C doesn't have this problem bc doing a
                // straight backwards calc.
                if (condimentToAvertPtr.DetailPtr.IsACondiment &&
                    condimentToAvertPtr.GetSalesLessDiscountsIgnoringAttachedCondiments() != 0.0M)
                {
                    childList.Add(condimentToAvertPtr);
                }
            }

            // Now prorate the list and apply
            ProrateDiscountAcrossMenuItemList(reference, total, childList);
        }

        // Applies the discount to the parent and any condiments
        private void ApplyDiscountToParentAndComboSidesAndCondiments(
            DEDiscountAlgorithm reference, decimal total)
        {
            // Apply to the parent first

            // Build a list of the children that the discount can be applied to
            List<DETransactionMenuItem> childList = new List<DETransactionMenuItem>();

            // Apply to the parent
            childList.Add(MenuItemPtr);

            // Apply to the condiments
            foreach (DETransactionMenuItem condimentToAvertPtr in MenuItemPtr.ChildItems)
            {
                // FIX: Except and ignore the condiment if its parent had a promotion
                // total applied to it.. C doesn't have this problem bc doing a
                // straight backwards calc.
                if (!condimentToAvertPtr.DetailPtr.IsACondiment ||
                    condimentToAvertPtr.GetSalesLessDiscountsIgnoringAttachedCondiments() != 0.0M)
                {
                    childList.Add(condimentToAvertPtr);
                }
            }

            // Now prorate the list and apply
            ProrateDiscountAcrossMenuItemList(reference, total, childList);
        }

        // Applies the discount to the parent and any condiments
        private void ApplyDiscountToParentAndComboSides(DEDiscountAlgorithm reference,
            decimal total)
        {
            // Apply to the parent first

            // Build a list of the children that the discount can be applied to
            List<DETransactionMenuItem> childList = new List<DETransactionMenuItem>();

            // Apply to the parent
            childList.Add(MenuItemPtr);

            // Apply to the condiments
            foreach (DETransactionMenuItem condimentToAvertPtr in MenuItemPtr.ChildItems)
            {
                // FIX: Except and ignore the condiment if its parent had a promotion
                // total applied to it.. C doesn't have this problem bc doing a
                // straight backwards calc.
                if (condimentToAvertPtr.DetailPtr.IsComboMealMainOrSide)
                {
                    childList.Add(condimentToAvertPtr);
                }
            }

            // Now prorate the list and apply
            ProrateDiscountAcrossMenuItemList(reference, total, childList);
        }

        /// <summary>
        /// This prorates the amount over the entire list, evening across all
        /// </summary>
        private void ProrateDiscountAcrossMenuItemList(DEDiscountAlgorithm reference,
            decimal total, List<DETransactionMenuItem> list)
        {
            // Nothing
            if (list.Count == 0)
            {
                return;
            }

            //  FIX: The rounding problem, specifically with Combination Pricing & 
			//		Defaults & Second Pricing puts the second pricing off... everything else is spot on...

            // If there is only one, we want to assign the single value to it
            if (list.Count == 1)
            {
                DEAppliedDiscount tmpDiscount = new DEAppliedDiscount(reference, total);
                list[0].AppliedDiscounts.Add(tmpDiscount);
                return;
            }

            // Build a list of the prices in the original order
            List<decimal> originalPriceList = new List<decimal>(list.Count);
            foreach (DETransactionMenuItem tmpMenuItem in list)
            {
                originalPriceList.Add(tmpMenuItem.GetSalesLessDiscountsIgnoringAttachedCondiments());
            }

            // Get back the prorated list of prices
            List<decimal> proratedPriceList = null;
            // The prorated list is in the same order as list, and the index below depends on that.
            MathUtils.Prorate(total, originalPriceList, out proratedPriceList, reference.DecimalPlaces);

            // go thru and apply the discount
            int i = 0;
            foreach (DETransactionMenuItem tmpMenuItem in list)
            {
                DEAppliedDiscount tmpDiscount = new DEAppliedDiscount(reference,
                    proratedPriceList[i++]);

                tmpMenuItem.AppliedDiscounts.Add(tmpDiscount);
            }

            return;
        }
    }
}
