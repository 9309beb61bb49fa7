using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.DataStore.DbRecords;
using SimphonyUtilities.Common;
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DiscountEngine
{
    /// <summary>
    /// Price-substitution discount: each qualifying trigger item is handed to ApplyAwardToItem,
    /// with the number of awards capped by AwardMaxCount (times TriggerQuantity when several items
    /// make one trigger).
    /// </summary>
    public class DEItemPriceSubsitution : DEDiscountAlgorithm
    {
        private List<DEAlgorithmMenuItemReference> m_ApplicableMenuItems;
        private List<DEAlgorithmMenuItemReference> m_TriggersFound;

        public DEItemPriceSubsitution()
        {
        }

        /// <summary>
        /// Collects the transaction menu items that match the trigger groups of the discount definition
        /// </summary>
        /// <param name="ds">Data store</param>
        public override void Initialize(DataStoreClient ds)
        {
            // List of items that match triggerObjNum
            // These are the grist for the calculations
            m_ApplicableMenuItems = new List<DEAlgorithmMenuItemReference>(this.Transaction.MenuItems.Count);
            // The condiment group may come back null; it is passed on as is, and only a missing
            // trigger group stops collection.
            DbMenuItemGroup triggerGroup = ds.ReadMenuItemGroupByNum(Definition.TriggerMenuItemGroupObjNum);
            DbMenuItemGroup triggerCGroup = ds.ReadMenuItemGroupByNum(Definition.TrggrCndmntMenuItmGrpObjNum);
            // With no trigger group the list stays empty and m_TriggersFound is left null, so
            // RunMultipleCount must not be reached in that state.
            if (triggerGroup == null)
                return;

            for (int i = 0; i < this.Transaction.MenuItems.Count; i++)
            {
                DETransactionMenuItem detMi = this.Transaction.MenuItems[i];
                decimal promotionPrice;

                // Reset per item so a price from an earlier item never carries into one that does
                // not match.
                promotionPrice = 0;
                // Only items rung at a sub level enabled in the definition's SubLevels bit set are
                // considered.
                if (Definition.SubLevels.CheckBit(detMi.DetailPtr.SubMenuLvlIndex))
                {
                    if (DEDatabase.MenuItemAndCondimentInTriggerMenuItemGroup(detMi.DetailPtr, Definition, triggerGroup, triggerCGroup, ref promotionPrice))
                    {
                        DEAlgorithmMenuItemReference miRef = new DEAlgorithmMenuItemReference(this.Definition, detMi, triggerGroup);
                        // The promotion price found by the group lookup is stored on the reference
                        // for the award to use.
                        miRef.PromotionPriceOrPercent = promotionPrice;
                        m_ApplicableMenuItems.Add(miRef);
                    }
                }
            }

            // The order only matters when items are grouped into triggers or awards are capped;
            // otherwise the check order is kept.
            if (Definition.TriggerQuantity > 1 || Definition.AwardMaxCount >= 1)
            {
                m_ApplicableMenuItems.Sort(0, m_ApplicableMenuItems.Count, new SortingMiRefDescending(Definition.AwardAllocation));
            }

            // Sized to the applicable count because a pass can never collect more triggers than
            // there are applicable items.
            m_TriggersFound = new List<DEAlgorithmMenuItemReference>(m_ApplicableMenuItems.Count);
        }

        #region Check If Valid
        public override DiscountUsability CheckIfValid()
        {
            return CheckAwardConfiguration();
        }
        #endregion

        #region Post Initialize
        public override void PostInitialize()
        {
            DumpConfiguration("Item Price Subsitution", 0);
            DumpList("APPLICABLE ITEMS", m_ApplicableMenuItems);
        }
        #endregion

        #region Run
        public override void Run(DERunType runType)
        {
            this.DiscountWasApplied = false;

            // Need to make sure this is sorted for those algorithms that may be searching for only the
            // X most/least expensive item; this may not have been sorted in "Initialize" because the
            // item count wasn't = 1
            if (Definition.AwardMaxCount >= 1)
            {
                m_ApplicableMenuItems.Sort(0, m_ApplicableMenuItems.Count, new SortingMiRefDescending(Definition.AwardAllocation));
            }

            if (Definition.TriggerQuantity <= 1)
            {
                RunSingleCount();
            }
            else
            {
                RunMultipleCount();
            }
            // The limit is checked against all applicable items after either path, whether or not
            // anything was awarded.
            CheckToLimitDiscount(m_ApplicableMenuItems, AwardAmount);
        }
        #endregion

        #region Run Single Count
        private void RunSingleCount()
        {
            int triggerPassCount = 0;
            // Items with an item-exclusive discount are skipped and do not count toward the cap.
            foreach (DEAlgorithmMenuItemReference miRef in m_ApplicableMenuItems)
            {
                if (!miRef.MenuItemPtr.HasDiscountThatIsItemExclusive(this) && ApplyAwardToItem(miRef))
                {
                    triggerPassCount += 1;
                    // AwardMaxCount of 0 means no cap; for example a cap of 2 awards the first two
                    // items in sort order and stops.
                    if (Definition.AwardMaxCount > 0 && triggerPassCount >= Definition.AwardMaxCount)
                        break;
                }
            }
        }
        #endregion

        #region Run Multiple Count
        private void RunMultipleCount()
        {
            int triggerPassCount = 0;
            int itemRefIndex;
            // Awards allowed across all passes; e.g. AwardMaxCount 3 and TriggerQuantity 2 allow
            // 6. When AwardMaxCount is 0 this is 0, which means no limit.
            int applicableCount = Definition.AwardMaxCount * Definition.TriggerQuantity;
            bool exitProc = false;
            itemRefIndex = 0;

            while (!exitProc && itemRefIndex < m_ApplicableMenuItems.Count)
            {
                /*
                 * Okay - the order of m_ApplicableMenuItems has already been sorted.  Now we need to pull off 
                 * N menu items to search for the the trigger.  We keep collecting menu items from the sorted
                 * list until we find the count of item we need for the trigger.
                 * 
                 * Then we go through each menu item to apply the award.
                 * 
                 * We start collecting menu items into the trigger list using BOTH the factor to sort by and the 
                 * total quiantity in the check.  If we've collected to many, we remove the last one which also
                 * removes the extra quantity from the check.  We do this checking against the sort factor to make
                 * sure we actually pull off that last menu item for the quantity in the check.
                 * 
                 * Eg.  Quantity is 2.  We get 5 diet cokes.  On the 3rd one (the first one we actually want to 
                 * use for the comparison - we search the sort list to make sure we won't cut off an item of this 
                 * same price.  If there's no other item, we're safe and we remove the third one from the list!  
                 */

                // store the the trigger count to examine them for the award

                m_TriggersFound.Clear();
                // itemRefIndex is not reset between passes, so every item is looked at in exactly
                // one pass and the loop always ends.
                for (; m_TriggersFound.Count < Definition.TriggerQuantity && itemRefIndex < m_ApplicableMenuItems.Count; itemRefIndex++)
                {
                    DEAlgorithmMenuItemReference miRef = m_ApplicableMenuItems[itemRefIndex];
                    // Items already at a zero sales total are not counted, so an item that has
                    // been fully discounted cannot fill a trigger slot again.
                    if (!miRef.MenuItemPtr.HasDiscountThatIsItemExclusive(this) && miRef.GetCurrentSalesTotal(Definition.AwardAllocation) != decimal.Zero)
                        m_TriggersFound.Add(miRef);
                }

                // A last pass with fewer than TriggerQuantity items gets no award; e.g. 5 items
                // with quantity 2 award 4 and leave the fifth.
                if (m_TriggersFound.Count >= Definition.TriggerQuantity)
                {
                    for (int x = 0; x < m_TriggersFound.Count; x++)
                    {
                        // Exclusivity is checked again here because applying an award to an
                        // earlier item in this pass may have changed it.
                        if (!m_TriggersFound[x].MenuItemPtr.HasDiscountThatIsItemExclusive(this) && ApplyAwardToItem(m_TriggersFound[x]))
                        {
                            triggerPassCount += 1;
                            if (applicableCount > 0 && triggerPassCount >= applicableCount)
                            {
                                exitProc = true;
                                break;
                            }
                        }
                    }
                }
                // else there are no items coming out of that group that apply!
            }
        }
        #endregion
    }
}
