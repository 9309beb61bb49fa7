/*
 * Applies a quantity-threshold discount. Each pass claims a set number of unused items from every
 * trigger group, then awards up to a set count of items from each award group, and passes repeat
 * while an award group is filled. The AwardApplied flag on each item reference is the shared
 * state. MarkAwardApplied copies it to the other group list by transaction item, so an item
 * claimed as a trigger is not also picked as an award in the same run. Triggers that earned an
 * award get a zero-value trigger-only entry.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DEQuantityThreshold : DEDiscountAlgorithm
    {
        /// <summary>
        /// Award items are collected only when trigger collection succeeds and finds a group;
        /// otherwise the award list stays empty.
        /// </summary>
        public override void Initialize(DataStoreClient ds)
        {
            m_TriggerGroupContainerList = new List<TriggerGroupItemsContainer>();
            m_AwardGroupContainerList = new List<AwardGroupItemsContainer>();

            if (CollectTriggerItems())
            {
                if (m_TriggerGroupContainerList.Count > 0)
                {
                    CollectAwardItems(true, true);
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order, so a definition with several problems reports only the
        /// first.
        /// </summary>
        public override DiscountUsability CheckIfValid()
        {
            if (!MultipleGroupsManager.TriggerQuantityDefined(this.Definition))
            {
                return DiscountUsability.TriggerQuantityIs0;
            }

            if (!MultipleGroupsManager.AwardCountDefined(this.Definition))
            {
                return DiscountUsability.AwardCountIs0;
            }

            if (m_TriggerGroupContainerList.Count == 0)
            {
                return DiscountUsability.NoTriggerMenuItems;
            }
            if (m_AwardGroupContainerList.Count == 0)
            {
                return DiscountUsability.NoAwardMenuItems;
            }

            return MultipleGroupsManager.CheckIfValid(Definition);
        }
        public override void PostInitialize()
        {
            DumpConfiguration("Quantity Threshold");
            DumpList("TRIGGER ITEMS", m_TriggerGroupContainerList);
            DumpList("AWARD ITEMS", m_AwardGroupContainerList);
        }

        public override void Run(DERunType runType)
        {
            // Flags and AwardedCount are reset so state left by an earlier Run does not carry
            // over.
            this.DiscountWasApplied = false;

            foreach (TriggerGroupItemsContainer container in m_TriggerGroupContainerList)
            {
                InitializeMenuItems(container.MenuItemRefList);
            }

            foreach (AwardGroupItemsContainer container in m_AwardGroupContainerList)
            {
                InitializeMenuItems(container.MenuItemRefList);
                container.AwardedCount = 0;
            }

            // Trigger items that also appear among the award items are flagged IsAward before
            // sorting, so the descending comparer uses them as triggers last.
            if (Definition.AllowHigherAwardTriggerAlsoAward)
            {
                MarkTriggerAsAwardIfItsAnAward(m_TriggerGroupContainerList);
            }

            SortTriggersAndAwards();

            List<DEAlgorithmMenuItemReference> triggers = new List<DEAlgorithmMenuItemReference>();
            int runCount = 0;

            // Example with the default descending order: a trigger group needing 2 holds items
            // worth 10, 8 and 6, and an award group with Count 1 holds 5 and 3. Pass one claims 10
            // and 8 and awards 5, filling Count. Pass two finds only 6, falls short and ends the
            // loop.
            while (EnoughItemsForAnAward(triggers))
            {
                bool possiblyMoreAwards = false;
                // If no award item took the discount, this pass's triggers keep AwardApplied but
                // get no trigger-only entry.
                if (!ApplyAward(ref possiblyMoreAwards))
                {
                    break;
                }
                runCount++;
                MarkTriggers(triggers);

                // The loop stops unless some award group reached its full Count this pass.
                if (!possiblyMoreAwards)
                {
                    break;
                }
            }
            CheckToLimitDiscount(m_AwardGroupContainerList);
        }

        /// <summary>
        /// Triggers are always sorted descending by absolute sales total. Award items use the same
        /// order, or ascending for BestDealForMerchant so the cheapest items are awarded first.
        /// </summary>
        private void SortTriggersAndAwards()
        {
            IComparer<DEAlgorithmMenuItemReference> comparer = new SortingMiRefDescending(Definition.AwardAllocation);

            foreach (TriggerGroupItemsContainer container in m_TriggerGroupContainerList)
            {
                container.MenuItemRefList.Sort(0, container.MenuItemRefList.Count, comparer);
            }
            if (Definition.AwardingAlgorithm == DiscountAutoAwardAlgorithm.BestDealForMerchant)
            {
                comparer = new SortingMiRefAscending(Definition.AwardAllocation);
            }
            foreach (AwardGroupItemsContainer container in m_AwardGroupContainerList)
            {
                container.MenuItemRefList.Sort(0, container.MenuItemRefList.Count, comparer);
            }
        }
        /// <summary>
        /// Claims unused, non-excluded items with a nonzero total in sorted order until each
        /// group's Quantity is reached. Each claimed item is marked here and in the award lists.
        /// Returns false at the first group that falls short, leaving items claimed earlier in the
        /// call marked. With no trigger groups the buffer stays empty and the result is false.
        /// </summary>
        public bool EnoughItemsForAnAward(List<DEAlgorithmMenuItemReference> triggers)
        {
            triggers.Clear();

            foreach (TriggerGroupItemsContainer container in m_TriggerGroupContainerList)
            {
                int qty = 0;
                foreach (DEAlgorithmMenuItemReference item in container.MenuItemRefList)
                {
                    if (item.AwardApplied == false &&
                        item.MenuItemPtr.HasDiscountThatIsItemExclusive(this) == false &&
                        item.GetCurrentSalesTotal(Definition.AwardAllocation) != 0)
                    {
                        qty++;
                        item.AwardApplied = true;
                        triggers.Add(item);
                        this.MarkAwardApplied(m_AwardGroupContainerList, item);
                        if (qty >= container.Group.Quantity)
                        {
                            break;
                        }
                    }
                }
                if (qty < container.Group.Quantity)
                {
                    return false;
                }
            }
            return triggers.Count > 0;
        }

        /// <summary>
        /// Skips a group with no award definition, a Count of 0, or a positive MaxCount already
        /// reached. A MaxCount of 0 or less sets no pass limit. Only items ApplyAwardToItem accepts
        /// are counted.
        /// </summary>
        public bool ApplyAward(ref bool possiblyMoreAwards)
        {
            possiblyMoreAwards = false;
            bool awardApplied = false;

            foreach (AwardGroupItemsContainer container in m_AwardGroupContainerList)
            {
                if (container.AwardGroup != null && container.AwardGroup.Count != 0 &&
                    (container.AwardGroup.MaxCount <= 0 || container.AwardedCount < container.AwardGroup.MaxCount))
                {
                    int count = 0;

                    foreach (DEAlgorithmMenuItemReference item in container.MenuItemRefList)
                    {
                        if (item.AwardApplied == false &&
                            item.MenuItemPtr.HasDiscountThatIsItemExclusive(this) == false &&
                            item.GetCurrentSalesTotal(Definition.AwardAllocation) != 0 &&
                            ApplyAwardToItem(item, container.AwardGroup))
                        {
                            item.AwardApplied = true;
                            this.MarkAwardApplied(m_TriggerGroupContainerList, item);

                            awardApplied = true;
                            count++;
                            // Once any group fills its Count, the flag stays true for the rest of
                            // the pass.
                            if (!possiblyMoreAwards)
                            {
                                possiblyMoreAwards = (count >= container.AwardGroup.Count);
                            }
                            if (count >= container.AwardGroup.Count)
                            {
                                break;
                            }
                        }
                    }
                    if (count > 0)
                    {
                        // AwardedCount counts passes in which the group awarded anything, not
                        // items awarded. With MaxCount 2, the group is skipped from the third pass
                        // on.
                        container.AwardedCount++;
                    }
                }
            }
            return awardApplied;
        }
        /// <summary>
        /// The zero-value TriggerOnly entry references this discount, so exclusivity checks and
        /// RollbackDiscount see it like any applied discount.
        /// </summary>
        private void MarkTriggers(List<DEAlgorithmMenuItemReference> triggers)
        {
            foreach (DEAlgorithmMenuItemReference item in triggers)
            {
                item.MenuItemPtr.AddBogusDiscountToTrigger(this);
            }
        }
        private void InitializeMenuItems(List<DEAlgorithmMenuItemReference> list)
        {
            foreach (DEAlgorithmMenuItemReference item in list)
            {
                item.AwardApplied = false;
            }
        }
        private void MarkAwardApplied(List<TriggerGroupItemsContainer> list, DEAlgorithmMenuItemReference refCurrent)
        {
            foreach (TriggerGroupItemsContainer container in list)
            {
                MarkAwardApplied(refCurrent, container.MenuItemRefList);
            }
        }
        private void MarkAwardApplied(List<AwardGroupItemsContainer> list, DEAlgorithmMenuItemReference refCurrent)
        {
            foreach (AwardGroupItemsContainer container in list)
            {
                MarkAwardApplied(refCurrent, container.MenuItemRefList);
            }
        }
        
        /// <summary>
        /// Matches by shared transaction item, not by reference record, and marks only the first
        /// match.
        /// </summary>
        private static void MarkAwardApplied(DEAlgorithmMenuItemReference refCurrent, List<DEAlgorithmMenuItemReference> listMiRef)
        {
            //for each item in the trigger item list, compare it to our current award
            foreach (DEAlgorithmMenuItemReference item in listMiRef)
            {
                if (item.MenuItemPtr == refCurrent.MenuItemPtr)
                {
                    item.AwardApplied = true;
                    break;
                }
            }
        }
        private void MarkTriggerAsAwardIfItsAnAward(List<TriggerGroupItemsContainer> list)
        {
            foreach (TriggerGroupItemsContainer container in list)
            {
                MarkTriggerAsAwardIfItsAnAward(container.MenuItemRefList);
            }
        }
        /// <summary>
        /// The IsAward flag set here is what SortingMiRefDescending reads.
        /// </summary>
        private void MarkTriggerAsAwardIfItsAnAward(List<DEAlgorithmMenuItemReference> listMiRef)
        {
            //for each item in the trigger item list, compare it to our current award
            foreach (DEAlgorithmMenuItemReference miRef in listMiRef)
            {
                if (m_AwardsMenuItems.Exists(x => (x.MenuItemPtr == miRef.MenuItemPtr)))
                {
                    miRef.IsAward = true;
                }
            }
        }

    }
}
