/*
 * Applies a total-price-threshold discount, given only when every trigger group's usable items
 * reach the group's Total by absolute sales. Initialize picks the sort order and collects trigger
 * and award containers. When the threshold is met, Run either spreads a fixed amount over each
 * award group's items or awards them one by one. It then limits the discount against the whole
 * transaction.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DETotalPriceThreshold : DEDiscountAlgorithm 
    {
        private IComparer<DEAlgorithmMenuItemReference> mSortComparer;

        public DETotalPriceThreshold ()
	    {
	    }

        public override void Initialize (DataStoreClient ds)
        {
            // Descending order awards the highest-value items first; BestDealForMerchant switches
            // to ascending so the cheapest come first.
            mSortComparer = new SortingMiRefDescending(Definition.AwardAllocation);
            if (Definition.AwardingAlgorithm == DiscountAutoAwardAlgorithm.BestDealForMerchant)
            {
                mSortComparer = new SortingMiRefAscending(Definition.AwardAllocation);
            }
            m_TriggerGroupContainerList = new List<TriggerGroupItemsContainer>();
            m_AwardGroupContainerList = new List<AwardGroupItemsContainer>();

            if (CollectTriggerItems())
            {
                if (m_TriggerGroupContainerList.Count > 0)
                {
                    CollectAwardItems(false, false);
                }
            }
        }
        
        /// <summary>
        /// Checks run in a fixed order, so a definition with several problems reports only the
        /// first.
        /// </summary>
        public override DiscountUsability CheckIfValid()
        {
            if (m_TriggerGroupContainerList.Count == 0)
            {
                return (DiscountUsability.NoTriggerMenuItems);
            }
            if (m_AwardGroupContainerList.Count == 0)
            {
                return (DiscountUsability.NoAwardMenuItems);
            }
            if (!MultipleGroupsManager.TriggerTotalDefined(this.Definition))
            {
                return DiscountUsability.TriggerTotalIs0;
            }

            return MultipleGroupsManager.CheckIfValid(Definition);
        }
        public override void PostInitialize()
        {
            DumpConfiguration("Total Price Threshold");
            DumpList("TRIGGER ITEMS", m_TriggerGroupContainerList);
            DumpList("AWARD ITEMS", m_AwardGroupContainerList);
        }

        public override void Run(DERunType runType)
        {
            // match each of the potential menu item
            DiscountWasApplied = false;
            if (SalesThresholdMet())
            {
                foreach (AwardGroupItemsContainer container in m_AwardGroupContainerList)
                {
                    // Sorting matters only when MaxCount caps the group below its item count;
                    // otherwise every item is visited anyway.
                    if (container.AwardGroup.MaxCount > 0 && container.AwardGroup.MaxCount < container.MenuItemRefList.Count)
                    {
                        // Only sort the list if we need to.
                        container.MenuItemRefList.Sort(0, container.MenuItemRefList.Count, mSortComparer);
                    }
                    // Award type 2 without ItmDsc spreads the group's Amount over its items; every
                    // other combination awards items individually.
                    if (container.AwardGroup.AwardType == 2 &&
                        Definition.ItmDsc == false)
                    {
                        ApplyAmountOffTransaction(container.MenuItemRefList, container.AwardGroup.Amount);
                    }
                    else
                    {
                        ApplyItemAward(container.MenuItemRefList, container.AwardGroup);
                    }
                }
                CheckToLimitDiscount(Transaction.MenuItems, AwardAmount);
            }
        }
        /// <summary>
        /// Sums ParentAndAllCondiments totals whatever the definition's allocation, comparing
        /// magnitudes. Example: with Total 20 and items of 12 and 9, the sum reaches 21, stops
        /// early and passes. A group with no usable items totals 0 and fails unless its Total is 0
        /// or less.
        /// </summary>
        private bool SalesThresholdMet()
        {
            // Add up all the sales for the Sales Items
            foreach (TriggerGroupItemsContainer container in m_TriggerGroupContainerList)
            {
                decimal total = 0;

                foreach (DEAlgorithmMenuItemReference iTrigger in container.MenuItemRefList)
                {
                    if (iTrigger.MenuItemPtr.HasDiscountThatIsItemExclusive(this) == false)
                    {
                        total += iTrigger.GetCurrentSalesTotal(DiscountAwardAllocation.ParentAndAllCondiments);
                        if ( Math.Abs(total) >= container.Group.Total )
                            break;  // Early Out
                    }
                }
                if ( Math.Abs(total) < container.Group.Total )
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Only items ApplyAwardToItem accepts count toward MaxCount. A MaxCount of 0 or less
        /// leaves the group unlimited.
        /// </summary>
        private void ApplyItemAward(List<DEAlgorithmMenuItemReference> miRefList, DbDiscountAwardGroup disAward)
        {
            int count = 0;
            foreach (DEAlgorithmMenuItemReference miRef in miRefList)
            {
                if (miRef.MenuItemPtr.HasDiscountThatIsItemExclusive(this) == false)
                {
                    if (ApplyAwardToItem(miRef, disAward))
                    {
                        count++;
                    }
                    if (disAward.MaxCount > 0 && count >= disAward.MaxCount)
                    {
                        break;
                    }
                }
            }
        }

        #region Amounf Off Transaction
        /// <summary>
        /// The second loop must skip the same items as the first so that valueIndex points at each
        /// item's own share.
        /// </summary>
        private void ApplyAmountOffTransaction(
            List<DEAlgorithmMenuItemReference> miRefList, 
            decimal dAwardAmount)
        {
            // create a list of sales values
            List<decimal> SaleValues = new List<decimal>();
            List<decimal> DiscountValues = new List<decimal>();
            foreach (DEAlgorithmMenuItemReference miRef in miRefList)
            {
                if (!miRef.MenuItemPtr.HasDiscountThatIsItemExclusive(this))
                {
                    SaleValues.Add(miRef.GetCurrentSalesTotal(Definition.AwardAllocation));
                }
            }
            // DiscountValues is read with the same index as SaleValues.
            MathUtils.Prorate(dAwardAmount, SaleValues, out DiscountValues, base.DecimalPlaces);

            // do we need to limit the discount to the value of the discountable item?
            // make sure we always use an absolute value
            int valueIndex = 0;
            for (int i = 0; i < miRefList.Count; i++)
            {
                DETransactionMenuItem item = miRefList[i].MenuItemPtr;
                if (!item.HasDiscountThatIsItemExclusive(this))
                {
                    // The share's sign follows the item's original total, so a negative item gets
                    // a negative discount.
                    decimal total = (item.OriginalTotal >= 0) ? DiscountValues[valueIndex] : -DiscountValues[valueIndex];

                    // make sure we always use an absolute value
                    if (Math.Abs(total) > Math.Abs(SaleValues[valueIndex]))
                    {
                        if (Definition.LimitDiscountToValueOfDiscountableItem)
                        {
                            total = SaleValues[valueIndex];
                        }
                        else
                        {
                            // this algorithm runs before before award limiting.
                            // Now that we are using a more sophisticated discount 
                            // distribution, it made sense to always use the same
                            // negative values, it didn't make sense to just return
                            // a negative. Now we skip applaying the discount
                            // and return.
                            Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("  {0} - discount wasn't applied as it is larger than the Item/Award", Definition.Name));
                            return;
                        }
                    }
                    valueIndex++;

                    miRefList[i].AddAppliedDiscount(this, total);
                    DiscountWasApplied = true;
                }
            }
        }
        #endregion
    }
}
