using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.DiscountEngine
{
    /// <summary>
    /// Combination pricing: active only when the check holds at least one eligible item for every
    /// configured trigger group. Each round takes one unused item per group and awards the discount
    /// to that set.
    /// </summary>
    public class DECombinationPricing : DEDiscountAlgorithm
    {
        List<DEAlgorithmMenuItemReference> m_ApplicableMenuItems;
        List<MISetEntry> m_Triggers;
        private bool  m_ActiveForTransaction;

        public DECombinationPricing()
          : base()
        {
        }

        /// <summary>
        /// Rebuilds all per-transaction state. Collects up to four fixed trigger groups plus the
        /// listed trigger groups, then matches check items against them.
        /// </summary>
        public override void Initialize(DataStoreClient ds)
        {
            m_ActiveForTransaction = false;

            m_Triggers = new List<MISetEntry>();

            m_ApplicableMenuItems = new List<DEAlgorithmMenuItemReference>();

            // Builds the internal data structures
            AddTriggerMISet(ds, Definition.TriggerMenuItemGroupObjNum);
            // A zero object number or an unknown group adds no trigger. The count of triggers is
            // the count of groups that resolved.
            AddTriggerMISet(ds, Definition.TriggerMenuItemGroupObjNum2);
            AddTriggerMISet(ds, Definition.TriggerMenuItemGroupObjNum3);
            AddTriggerMISet(ds, Definition.TriggerMenuItemGroupObjNum4);

            foreach (DbDiscountTriggerGroup triggerGrp in Definition.TriggerGroups)
            {
                AddTriggerMISet(ds, triggerGrp.MIGroupObjNum);
            }

            //  Trigger menu items (if any) must be setup
            //   (Note: 3.x allows Pricing-only Comb. Pricing when all trigger items are blank)
            if (m_Triggers.Count == 0)
            {
                return;
            }

            int i = 0;
            for (; i < Transaction.MenuItems.Count; i++)
            {
                DETransactionMenuItem miRef = Transaction.MenuItems[i];

                // Partial items are never made applicable.
                if (!miRef.PartialItem)
                {
                    DEAlgorithmMenuItemReference displayRef = null;

                    for (int j = 0; j < m_Triggers.Count; j++)
                    {
                        if (Definition.AllowComboSideDiscount ||
                            !miRef.DetailPtr.IsComboMealMainOrSide)
                        {

                            // Combo mains or sides are skipped unless combo side discounts are
                            // allowed, and the discount must be effective for the item.
                            if (DEDatabase.DiscountEffectiveForMenuItem(miRef.DetailPtr, Definition))
                            {
                                DbMenuItemGroup miGroup = m_Triggers[j].MiGroup;
                                decimal miPrice = 0.0M;

                                // The item's sub-menu level must be enabled in the definition's
                                // SubLevels bits.
                                if (Definition.SubLevels.CheckBit(miRef.DetailPtr.SubMenuLvlIndex) &&
                                    DEDatabase.MenuItemInMenuItemGroup(
                                        miRef.DetailPtr, miGroup, ref miPrice))
                                {
                                    // One reference per check item, even when it sits in several
                                    // groups. The price taken is the one from the first matching
                                    // group.
                                    if (displayRef == null)
                                    {
                                        displayRef = new DEAlgorithmMenuItemReference(Definition, miRef, miGroup, m_Triggers.Count);
                                        displayRef.PromotionPriceOrPercent = miPrice;
                                        // InTriggerList holds one flag per trigger, in the same
                                        // order as m_Triggers, so indexes line up with
                                        // triggerIndex.
                                        displayRef.InTriggerList = new List<bool>(m_Triggers.Count);
                                        for (int count = 0; count < m_Triggers.Count; count++)
                                        {
                                            displayRef.InTriggerList.Add(false);
                                        }
                                    }

                                    displayRef.InTriggerList[j] = true;

                                    // TriggerCount counts matching items per group. It is used
                                    // only to test for zero below.
                                    m_Triggers[j].TriggerCount++;
                                }
                            }
                        }
                    }

                    if (displayRef != null)
                    {
                        m_ApplicableMenuItems.Add(displayRef);
                    }
                }
            }

            for (i = 0; i < m_Triggers.Count; i++)
            {
                // If any group has no matching item the discount stays inactive for this
                // transaction.
                if (m_Triggers[i].TriggerCount == 0)
                {
                    // Not all trigger items were found in the transaction
                    return;
                }
            }

            m_ActiveForTransaction = true;
        }

		public override DiscountUsability CheckIfValid()
		{
			if (!m_ActiveForTransaction)
			{
				return DiscountUsability.UnableToFindAnItemForEachTriggerSpecified;
			}
			return CheckAwardConfiguration();
		}

		/// <summary>
		/// Adds a trigger for a menu item group object number. Zero means unused and adds nothing.
		/// </summary>
		public void AddTriggerMISet(DataStoreClient ds, int menuItemGroupObjNum)
        {
            if (menuItemGroupObjNum == 0)
            {
                return;
            }

            DbMenuItemGroup miSet = ds.ReadMenuItemGroupByNum(menuItemGroupObjNum);

            if (miSet != null)
            {
                MISetEntry tmpEntry = new MISetEntry();
                tmpEntry.MiGroup = miSet;
                tmpEntry.MenuItemRefPtr = null;
                tmpEntry.TriggerCount = 0;
                m_Triggers.Add(tmpEntry);
            }
        }

        public override void PostInitialize()
        {
            DumpConfiguration("Combination Pricing", 0);
            DumpList("APPLICATION ITEMS", m_ApplicableMenuItems);
        }
       
        /// <summary>
        /// This makes call to apply at checkin
        /// </summary>
        public override void Run(DERunType runType)
        {
            // Cleared first, so an early return reports that nothing was applied.
            base.DiscountWasApplied = false;

            // This may not happen!
            if (!m_ActiveForTransaction)
            {
                return;
            }

            // Reset the 'Applied' flags
            List<DEAlgorithmMenuItemReference> refList = new List<DEAlgorithmMenuItemReference>();
            foreach (DEAlgorithmMenuItemReference miRef in m_ApplicableMenuItems)
            {
                // Every reference is reset on each run, so items used in a previous run can be
                // used again.
                miRef.AwardApplied = false;

                // Ignore Items with Item-Exclusive discounts
                if (!miRef.MenuItemPtr.HasDiscountThatIsItemExclusive(this))
                {
                    refList.Add(miRef);
                }
            }

            if (refList.Count == 0)
            {
                return;
            }

            // Sort first by PLU, than add the # of triggers
            if (refList.Count > 1)
            {
                // The sort order decides which item each group picks first, since matching takes
                // the first unused match in the list.
                refList.Sort(0, refList.Count,
                    new SortingMiRefDescending(DiscountAwardAllocation.ParentOnly));
            }

            int applyCount = 0;
            bool foundMissingItemGroup = false;
            int j = 0;

            // Each pass builds one full set, one item per trigger, and applies the award. The loop
            // stops when a set can't be completed or the max count is reached.
            while (!foundMissingItemGroup)
            {
                // Reset which MI's we locked into (as part of a trigger)
                for (j = 0; j < m_Triggers.Count; j++)
                {
                    m_Triggers[j].MenuItemRefPtr = null;
                }

                // For each list, go to the first available selection, until we are all
                // done.
                bool foundAllItemGroup = false;

                j = 0;
                while (j < m_Triggers.Count)
                {
                    // Only the first unused item in the sort order is taken for each trigger.
                    // Taking it marks it used, so no item can serve two triggers or two sets.
                    foreach (DEAlgorithmMenuItemReference algorithMi in refList)
                    {
                        if (MenuItemInTrigger(algorithMi, j))
                        {
                            algorithMi.AwardApplied = true;
                            m_Triggers[j].MenuItemRefPtr = algorithMi;
                            foundAllItemGroup = true;
                            break;
                        }
                    }

                    // foundAllItemGroup is never reset between triggers, so this break fires only
                    // when the first trigger finds nothing. A later gap is caught by the null
                    // check below.
                    if (!foundAllItemGroup)
                    {
                        break;
                    }

                    j++;
                }

                foundMissingItemGroup = false;

                for (j = 0; j < m_Triggers.Count; j++)
                {
                    if (m_Triggers[j].MenuItemRefPtr == null)
                    {
                        foundMissingItemGroup = true;
                        break;
                    }
                }

                // We found one of the trigger menu item groups was not found
                if (foundMissingItemGroup)
                {
                    // Trigger not found in transaction
                    break;
                }
                else
                {
                    // apply awards
                    DiscountAutoAward awardType = Definition.AwardType;

                    switch (awardType)
                    {
                        case DiscountAutoAward.AmountOff:
                            // Only the amount award changes prices here. Percent-off and price
                            // substitution do nothing in this algorithm.
                            ApplyAmountOffTriggeredItems();
                            break;
                        case DiscountAutoAward.PercentOff:
                        case DiscountAutoAward.AmountSubstitution:
                            break;
                    }

                    // Are we going to bust out of the loop
                    applyCount++;
                    // An AwardMaxCount of 0 means no limit on the number of sets.
                    if (Definition.AwardMaxCount != 0 && applyCount >= Definition.AwardMaxCount)
                    {
                        break;
                    }
                }
            }

            // Check to see if we have over-discounted
            this.CheckToLimitDiscount(Transaction.MenuItems, AwardAmount);
        }

        /// <summary>
        /// See if the trigger has the specified condition met
        /// </summary>
        private bool MenuItemInTrigger(DEAlgorithmMenuItemReference miRef, int triggerIndex)
        {
            // Already used
            if (miRef.AwardApplied)
            {
                return false;
            }

            // Mark that this item has an Item-Exclusive Manual Discount on the menu item, so skip it
            if (miRef.MenuItemPtr.HasDiscountThatIsItemExclusive(this))
            {
                return false;
            }

            // Not in the correct trigger
            if (!miRef.InTriggerList[triggerIndex])
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Go thru all of the triggers, add up their total; than prorate the awad amount
        /// </summary>
        private void ApplyAmountOffTriggeredItems()
        {
            int i = 0;
            decimal triggerTotal = 0.0M;
            for (i = 0; i < m_Triggers.Count; i++)
            {
                DETransactionMenuItem miRef =
                    m_Triggers[i].MenuItemRefPtr.MenuItemPtr;

                decimal tmpTotal =
                    miRef.GetSalesLessDiscountsIgnoringAttachedCondiments();

                triggerTotal += tmpTotal;
            }

            // Total will not become negative
            decimal discountTotal = AwardAmount;
            // If the award is at least the set's total, nothing is applied, so the items never go
            // negative.
            if (Math.Abs(triggerTotal) <=
                Math.Abs(discountTotal))
            {
                return;
            }

            // Figure out the sign to apply, the stash it in
            decimal newTotal = Math.Abs(triggerTotal) - Math.Abs(discountTotal);

            // Keeps the sign of the original total. A negative total of -20 with an award of 5
            // gives -15.
            if (Math.Sign(newTotal) != Math.Sign(triggerTotal))
            {
                newTotal = -newTotal;
            }

            // Go thru and generate a list to pass onto the math routine
            List<decimal> tmpOriginal = new List<decimal>();
            for (i = 0; i < m_Triggers.Count; i++)
            {
                DETransactionMenuItem menuItem = m_Triggers[i].MenuItemRefPtr.MenuItemPtr;
                tmpOriginal.Add(menuItem.GetSalesLessDiscountsIgnoringAttachedCondiments());
            }

            // Now prorate the change amongst the triggers
            List<decimal> tmpProrated;
            // The prorated values are the new totals for each trigger item, not amounts off, and
            // their order matches m_Triggers.
            MathUtils.Prorate(newTotal,
                tmpOriginal, out tmpProrated, DecimalPlaces);

            // Start to place the discounts back onto the trigger menu items
            for (i = 0; i < m_Triggers.Count; i++)
            {
                DETransactionMenuItem tmpRef =
                    m_Triggers[i].MenuItemRefPtr.MenuItemPtr;

                decimal proRatedDiscount = tmpProrated[i];

                // For combination pricing, AddAppliedDiscount puts the whole value on the parent
                // item only.
                m_Triggers[i].MenuItemRefPtr.AddAppliedDiscount(this, proRatedDiscount);
            }
            base.DiscountWasApplied = true;
        }

        /// <summary>
        /// Trigger container
        /// </summary>
        private class MISetEntry
        {
            /// <summary>
            /// One trigger group. MenuItemRefPtr holds the item locked in for the current set, or
            /// null.
            /// </summary>
            public DbMenuItemGroup MiGroup;
            public int TriggerCount;
            public DEAlgorithmMenuItemReference MenuItemRefPtr;
        }
    }
}
