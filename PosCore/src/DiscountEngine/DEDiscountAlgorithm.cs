/*
 * Holds the shared logic for automatic discount algorithms. Create picks the subclass for the
 * definition's rule type and fills in the definition, language and culture. The caller must then
 * set DS and Transaction, and the subclass must create both container lists, before the collection
 * helpers run. CollectTriggerItems and CollectAwardItems read menu item groups through DS and scan
 * Transaction.MenuItems to fill those containers. ApplyAwardToItem turns an award into a per-item
 * amount with GetDiscountAmount and records it on the item, and CheckToLimitDiscount later scales
 * back a percent discount whose total passes its cap.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Common;
using CAObjectList;
using CAReBateChk;

namespace Elmetor.PosCore.DiscountEngine
{
    /// <summary>
    /// Pairs one trigger group with references to the transaction items that match it.
    /// CollectTriggerItems replaces Group and MenuItemRefList but does not touch TransacMIList.
    /// </summary>
    public class TriggerGroupItemsContainer
    {
        public DbDiscountTriggerGroup Group;
        public List<DEAlgorithmMenuItemReference> MenuItemRefList;
        public List<DETransactionMenuItem> TransacMIList;
        public TriggerGroupItemsContainer() 
        {
            Group = new DbDiscountTriggerGroup();
            MenuItemRefList = new List<DEAlgorithmMenuItemReference>();
            TransacMIList = new List<DETransactionMenuItem>();
        }
    }


    /// <summary>
    /// Pairs one award group with references to the transaction items it may discount.
    /// CollectAwardItems sets AwardGroup and MenuItemRefList, and sorts that list first when the
    /// group's MaxCount is smaller than the number of matches.
    /// </summary>
    public class AwardGroupItemsContainer
    {
        public DbDiscountAwardGroup AwardGroup;
        public List<DEAlgorithmMenuItemReference> MenuItemRefList;
        public List<DETransactionMenuItem> TransacMIList;
        public int AwardedCount;
        public AwardGroupItemsContainer()
        {
            AwardGroup = new DbDiscountAwardGroup();
            MenuItemRefList = new List<DEAlgorithmMenuItemReference>();
            TransacMIList = new List<DETransactionMenuItem>();
        }
    }

    public abstract class DEDiscountAlgorithm
    {
        public enum DERunType
        {
            CheckingIfApplicable, 
            RunningPermutations, 
            FinalCalculation 
        }
        /// <summary>
        /// Create does not set this, so the caller must assign it before any collection helper
        /// runs, because each of them reads menu item groups through it.
        /// </summary>
        public DataStoreClient DS;
        /// <summary>
        /// Source of AwardAmount, AwardPercentage and IsOverride. Only Create assigns it, so an
        /// instance built with the bare constructor has it null.
        /// </summary>
        private DEDscDef mDiscountDef;
        public DbDiscount Definition;
        public DEDscRunTimeData RunTimeData;
        /// <summary>
        /// Null after Create. DiscountCanCurrentlyRun and both collection helpers dereference it,
        /// so it must be set first.
        /// </summary>
        public DETransaction Transaction;
        public DELogger Logger;
        /// <summary>
        /// Set by either ApplyAwardToItem overload once a nonzero discount is recorded. Both
        /// CheckToLimitDiscount overloads do nothing until it is true.
        /// </summary>
        public bool DiscountWasApplied;
        /// <summary>
        /// configuration for number of decimal places in currency
        /// </summary>
        public  int DecimalPlaces;
        public int RevCtrID;
        protected long LangId;
        protected System.Globalization.CultureInfo DECultureInfo;

        /// <summary>
        /// The base class never creates either container list. A subclass must create them before
        /// calling CollectTriggerItems or CollectAwardItems, which only append to them.
        /// </summary>
        protected List<TriggerGroupItemsContainer> m_TriggerGroupContainerList;
        protected List<AwardGroupItemsContainer> m_AwardGroupContainerList;

        /// <summary>
        /// Flat list of award item references across every award group. CollectAwardItems(bool,
        /// bool) replaces it on each call.
        /// </summary>
        protected List<DEAlgorithmMenuItemReference> m_AwardsMenuItems;

        /// <summary>
        /// Read from the wrapper rather than from Definition, so the amount follows the wrapper's
        /// values.
        /// </summary>
        internal decimal AwardAmount
        {
            get
            {
                return mDiscountDef.AwardAmount; 
            }

        }
        internal decimal AwardPercentage
        {
            get
            {
                return mDiscountDef.AwardPercentage;
            }
        }


        public DEDiscountAlgorithm()
        {
            Definition = new DbDiscount();
            RunTimeData = new DEDscRunTimeData();
            Transaction = null;
            DiscountWasApplied = false;
        }
        /// <summary>
        /// Creates the algorithm that matches the discount's rule type.
        /// </summary>
        /// <param name="discount">discount definition</param>
        /// <param name="langId">language id</param>
        /// <param name="culInfo">culture used for formatting</param>
        /// <returns>the algorithm, or null if the rule type is not supported</returns>
        public static DEDiscountAlgorithm Create(DEDscDef discount, long langId, System.Globalization.CultureInfo culInfo)
        {
            DEDiscountAlgorithm algorithm = null;
            // Covers only the five rule types below. Any other value leaves algorithm null.
            switch (discount.def.RuleType)
            {
                case DiscountAutoRule.ItemPriceSubstitution:
                    algorithm = new DEItemPriceSubsitution();
                    break;
                case DiscountAutoRule.TotalPriceThreshold:
                    algorithm = new DETotalPriceThreshold();
                    break;
                case DiscountAutoRule.QuantityThreshold:
                    algorithm = new DEQuantityThreshold();
                    break;
                case DiscountAutoRule.CombinationPricing:
                    algorithm = new DECombinationPricing();
                    break;
                case DiscountAutoRule.SalesPrice:
                    algorithm = new DESalesPrice();
                    break;
            }
            // Returns before any field is set, so the caller must check for null.
            if (algorithm == null)
            {
                return null;
            }
            algorithm.mDiscountDef = discount;
            algorithm.Definition = discount.def;
            algorithm.Transaction = null;
            algorithm.LangId = langId;
            algorithm.DECultureInfo = culInfo;
            return algorithm;
        }

        /// <summary>
        /// This function checks the discount definition and checks for the following:
        /// 1) Is the Percentage 0?
        /// 2) Is the Amount 0?
        /// </summary>
        /// <returns>the indicator of the discount usability</returns>
        public DiscountUsability CheckAwardConfiguration()
        {
            decimal amt = AwardAmount;
            // A zero percent or zero amount is accepted when UsePriceInMiGrpDtl is set, because
            // GetDiscountAmount then takes the value from each item's group price. Example:
            // percent off at 0 with that flag set returns Ok. AmountSubstitution is never rejected
            // here.
            switch (Definition.AwardType)
            {
                case DiscountAutoAward.PercentOff:
                    if (AwardPercentage == 0 && false == Definition.UsePriceInMiGrpDtl)
                    {
                        return DiscountUsability.AwardPercentIs0;
                    }
                    break;
                case DiscountAutoAward.AmountOff:
                    if (amt == 0 && false == Definition.UsePriceInMiGrpDtl)
                    {
                        return DiscountUsability.AwardOffAmountIs0;
                    }
                    break;
                case DiscountAutoAward.AmountSubstitution:
                    break;
                default:
                    break;
            }
            return DiscountUsability.Ok;
        }

        public string CurrencyToString(decimal data, int decimalPlaces)
        {
            return MathUtils.CurrencyToString(data, DecimalPlaces, DECultureInfo.NumberFormat);
        }

        public bool DiscountCanCurrentlyRun()
        {
           
            // SimpleTransExcl means this discount runs only while no other discount has been
            // applied to the transaction.
            if (Definition.SimpleTransExcl && Transaction.AnyDiscountsApplied())
            {
                return false;
            }

            // check for any discounts that exclude the current discount being evaluated
            if ((Transaction.CurrentAppliedDiscountMask & Definition.TransactionExclusivityMaskAsLong) != 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Accepts either a list of transaction items or a list of algorithm item references. The
        /// limit applies only to a transaction-level percent-off discount with Limit set, and only
        /// after something was applied.
        /// </summary>
        protected void CheckToLimitDiscount(object miList, decimal limitAmount)
        {
            if ((DiscountWasApplied) && (Definition.ItmDsc == false) && (Definition.AwardType == DiscountAutoAward.PercentOff) && Definition.Limit)
            {
                ApplyLimit(miList, limitAmount);
            }
        }

        /// <summary>
        /// Gathers every listed item whose most recent applied discount belongs to this algorithm
        /// and sums those totals. If the absolute sum exceeds limitAmount, it passes the excess,
        /// carrying the sign of the sum, to MathUtils.Prorate along with the per-item totals. It
        /// then subtracts the i-th returned share from the i-th discount.
        /// </summary>
        private void ApplyLimit(object listMi, decimal limitAmount)
        {
            decimal totalDiscounted = 0;

            List<DEAppliedDiscount> discountsApplied = new List<DEAppliedDiscount>();
            List<decimal> listThatReceivedDiscounts = new List<decimal>();

            // Only the list type that was actually passed gives a non-null cast. Any other object
            // leaves both null, so nothing is collected and nothing changes.
            List<DETransactionMenuItem> transMi = listMi as List<DETransactionMenuItem>;
            List<DEAlgorithmMenuItemReference> algMi = listMi as List<DEAlgorithmMenuItemReference>;
            if (transMi != null)
            {
                foreach (DETransactionMenuItem mi in transMi)
                {
                    int miCnt = mi.AppliedDiscounts.Count;
                    // Only the last applied discount is checked, so an item where another discount
                    // was applied after this one is left out of the limit.
                    if (miCnt > 0 && mi.AppliedDiscounts[miCnt - 1].DiscountReference == this)
                    {
                        DEAppliedDiscount discount = mi.AppliedDiscounts[miCnt - 1];
                        discountsApplied.Add(discount);
                        totalDiscounted += discount.DiscountedTotal;
                        listThatReceivedDiscounts.Add(discount.DiscountedTotal);
                    }
                }
            }
            if (algMi != null)
            {
                foreach (DEAlgorithmMenuItemReference miRef in algMi)
                {
                    DETransactionMenuItem mi = miRef.MenuItemPtr;
                    int miCnt = mi.AppliedDiscounts.Count;
                    if (miCnt > 0 && mi.AppliedDiscounts[miCnt - 1].DiscountReference == this)
                    {
                        DEAppliedDiscount discount = mi.AppliedDiscounts[miCnt - 1];
                        discountsApplied.Add(discount);
                        totalDiscounted += discount.DiscountedTotal;
                        listThatReceivedDiscounts.Add(discount.DiscountedTotal);
                    }
                }
            }


            // Compares magnitudes because return items carry negative totals. Example: totals -6
            // and -4 give -10; with a limit of 8 the excess passed is (10 - 8) * -1 = -2.
            if (Math.Abs(totalDiscounted) > limitAmount)
            {
                List<decimal> proratedDiscounts;
                MathUtils.Prorate((Math.Abs(totalDiscounted) - limitAmount) * Math.Sign(totalDiscounted), listThatReceivedDiscounts, out proratedDiscounts, DecimalPlaces);

                for (int index = 0; index < discountsApplied.Count; index++)
                {
                    discountsApplied[index].DiscountedTotal -= proratedDiscounts[index];
                }
            }
        }


        /// <summary>
        /// Limits each award group separately, using that group's Amount as the cap instead of the
        /// definition's.
        /// </summary>
        public void CheckToLimitDiscount(List<AwardGroupItemsContainer> AwardList)
        {
            foreach(AwardGroupItemsContainer container in AwardList)
            {
                if ((DiscountWasApplied) && (Definition.ItmDsc == false) && (container.AwardGroup.AwardType == (int)DiscountAutoAward.PercentOff) && Definition.Limit)
                {
                    ApplyLimit(container.MenuItemRefList, container.AwardGroup.Amount);
                }
            }
           
        }


        /// <summary>
        /// Uses the definition-level award type, amount and percentage. A zero result records
        /// nothing and leaves DiscountWasApplied unchanged.
        /// </summary>
        public bool ApplyAwardToItem(DEAlgorithmMenuItemReference miRef)
        {
            decimal localCurrentSalesTotal = miRef.GetCurrentSalesTotal(Definition.AwardAllocation);
            decimal discount = GetDiscountAmount(miRef, localCurrentSalesTotal, Definition.AwardType, AwardAmount, AwardPercentage);

            if (discount != 0)
            {
                miRef.AddAppliedDiscount(this, discount);
                DiscountWasApplied = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as the overload above, but the award type, amount and percentage come from the
        /// given award group.
        /// </summary>
        public bool ApplyAwardToItem(DEAlgorithmMenuItemReference miRef, DbDiscountAwardGroup awardGroup)
        {
            decimal localCurrentSalesTotal = miRef.GetCurrentSalesTotal(Definition.AwardAllocation);
            decimal discount = GetDiscountAmount(miRef, localCurrentSalesTotal, (DiscountAutoAward)awardGroup.AwardType, awardGroup.Amount, awardGroup.Percentage);

            if (discount != 0)
            {
                miRef.AddAppliedDiscount(this, discount);
                DiscountWasApplied = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works out the discount for one item from its current sales total. When
        /// UsePriceInMiGrpDtl is set, the item's group price replaces the amount, or becomes the
        /// percent once divided by 100. The amount is negated for return items, whose OriginalTotal
        /// is negative.
        /// </summary>
        public decimal GetDiscountAmount(DEAlgorithmMenuItemReference miRef, decimal currentSalesTotal, DiscountAutoAward awardType, decimal awardAmount, decimal awardPercent)
        {
            // A zero total always yields no discount, whatever the award type.
            if (currentSalesTotal == 0)
            {
                return 0;  
            }

            DETransactionMenuItem mi = miRef.MenuItemPtr;

            if (Definition.UsePriceInMiGrpDtl == true)
            {
                awardAmount = miRef.PromotionPriceOrPercent;
            }

            // Negate the award for return items.
            awardAmount = (mi.OriginalTotal >= 0 ? awardAmount : -awardAmount);

            decimal discountedTotal = 0;
            switch (awardType)
            {
                    
                // Example: total 10.00 and percent 0.15 give 1.50 after rounding. With the group
                // value 20 the percent becomes 0.20 and gives 2.00. Definition.ApplyLimit may then
                // adjust the result.
                case DiscountAutoAward.PercentOff:
                    if (Definition.UsePriceInMiGrpDtl == true)
                    {
                        awardPercent = (miRef.PromotionPriceOrPercent / 100);
                    }                   
                    discountedTotal = CurrencyUtil.RoundCurrency(currentSalesTotal * awardPercent, DecimalPlaces);
					Definition.ApplyLimit(ref discountedTotal);
                    break;

                // Capped at the item's total. Example: award 3.00 on a 5.00 item gives 3.00. Award
                // 3.00 on a 2.00 item gives 2.00.
                case DiscountAutoAward.AmountOff:
                    if (miRef.MenuItemPtr.DecimalPercent != 0)
                    {
                        awardAmount = AdjustAwardForDecimalQuantity(mi, awardAmount);
                    }
                    discountedTotal = (Math.Abs(awardAmount) < Math.Abs(currentSalesTotal)) ? awardAmount : currentSalesTotal;
                    break;

                // The discount is whatever brings the item down to the award price. Example: total
                // 5.00 and award 3.00 give 2.00. An award equal to or above the total gives 0, so
                // nothing is recorded.
                case DiscountAutoAward.AmountSubstitution:
                    if (mi.DecimalPercent != 0)
                    {
                        awardAmount = AdjustAwardForDecimalQuantity(mi, awardAmount);
                    }
                    if (Math.Abs(awardAmount) < Math.Abs(currentSalesTotal))
                    {
                        discountedTotal = currentSalesTotal - awardAmount;
                    }
                    break;
            }

            return discountedTotal;
        }

        /// <summary>
        /// Scales a fixed award by the item's decimal quantity share. Example: award 4.00 and
        /// DecimalPercent 0.5 give 2.00, rounded to DecimalPlaces.
        /// </summary>
        private decimal AdjustAwardForDecimalQuantity(DETransactionMenuItem mi, decimal awardAmount)
        {
            // Modify the award for decimal quantity.
            awardAmount *= mi.DecimalPercent;
            awardAmount = CurrencyUtil.RoundCurrency(awardAmount, DecimalPlaces);
            return awardAmount;
        }
        public string GetDiscountName()
        {
            return Definition.Name.GetText(LangId);
        }
        /// <summary>
        /// Initialize the algorithm. Note that all menu item groups that have not been pre-initialized
        /// in the transaction that are required by this discount algorithm will be
        /// initialized at this point.
        /// </summary>
        public abstract void Initialize(DataStoreClient ds);


        /// <summary>
        /// Once the transaction is set, we can collect all the trigger object needed for processing
        /// </summary>
        public abstract void PostInitialize();

        /// <summary>
        /// Checks to see if the discount can possibly be valid before doing expensive checks.
        /// </summary>
        /// <returns>the indicator of the discount usability</returns>
        public abstract DiscountUsability CheckIfValid();

        /// <summary>
        /// Run the discount algorithm
        /// </summary>
        public abstract void Run(DERunType runType);

        
        /// <summary>
        /// This is used to collect all of the trigger items into lists that will be used throught the 
        /// discount engine.
        /// </summary>
        protected bool CollectTriggerItems()
        {
            // Collects the first trigger group from MultipleGroupsManager, then each group in
            // Definition.TriggerGroups. It stops at the first failure, and containers added before
            // that stay in the list.
            if (!CollectTriggerItems(MultipleGroupsManager.GetFirstTriggerGroup(Definition)))
            {
                return false;
            }

            foreach (DbDiscountTriggerGroup triggerGroup in Definition.TriggerGroups)
            {
                if (!CollectTriggerItems(triggerGroup))
                {
                    return false;
                }
            }

            return true;
        }

        protected bool CollectTriggerItems(DbDiscountTriggerGroup triggerGroup)
        {
            // Object number 0 means no group is set. This counts as success and adds no container.
            if (triggerGroup.MIGroupObjNum == 0)
            {
                return true;
            }

            TriggerGroupItemsContainer container = new TriggerGroupItemsContainer();
            List<DEAlgorithmMenuItemReference> miRefs;

            DbMenuItemGroup miGroup = DS.ReadMenuItemGroupByNum(triggerGroup.MIGroupObjNum);

            // A group number that can't be read fails the whole collection.
            if (miGroup == null)
            {
                return false;
            }
            miRefs = new List<DEAlgorithmMenuItemReference>(Transaction.MenuItems.Count);
            foreach (DETransactionMenuItem mi in Transaction.MenuItems)
            {
                // Partial items never count toward a quantity threshold.
                if ((Definition.RuleType == DiscountAutoRule.QuantityThreshold) && (mi.PartialItem))
                {
                    continue;
                }

                // Re-read for every item. When it comes back null, only the item itself has to
                // match; otherwise one of its condiments not modified by the "no" prefix must also
                // match.
                DbMenuItemGroup condMiGroup = DS.ReadMenuItemGroupByNum(triggerGroup.CndmntMIGroupObjNum);

                decimal promoPrice = 0;

                // if a "Condiment MI Group is defined in the discount then 
                // check the Menu Item and its condiments for trigger group match 
                if (DEDatabase.MenuItemAndCondimentInTriggerMenuItemGroup(mi.DetailPtr, Definition, miGroup, condMiGroup, ref promoPrice))
                {
                    DEAlgorithmMenuItemReference miRef = new DEAlgorithmMenuItemReference(Definition, mi, miGroup);
                    miRef.PromotionPriceOrPercent = promoPrice;

                    // For quantity thresholds with combo side discounts allowed, a combo-meal part
                    // is kept only when its side id is 0. Items outside a combo are always kept.
                    if (Definition.RuleType == DiscountAutoRule.QuantityThreshold)
                    {
                        if (Definition.AllowComboSideDiscount)
                        {
                            if ((false == mi.DetailPtr.IsPartOfComboMeal) || (mi.DetailPtr.ComboMealSideId == 0))
                            {
                                miRefs.Add(miRef);
                            }
                        }
                        else
                        {
                            miRefs.Add(miRef);
                        }
                    }
                    else
                    {
                        miRefs.Add(miRef);
                    }
                }
            }

            // The container is added even when no item matched, so the trigger list keeps one
            // entry per configured group.
            container.Group = triggerGroup;
            container.MenuItemRefList = miRefs;

            m_TriggerGroupContainerList.Add(container);

            return true;
        }

        /// <summary>
        /// Collect all of the award items of every award group of the discount.
        /// </summary>
        /// <param name="skipPartial">skip partial items</param>
        /// <param name="supportComboMeals">apply the combo meal rules</param>
        protected void CollectAwardItems(bool skipPartial, bool supportComboMeals)
        {
            // With an override, the wrapper's percentage and amount are written into each award
            // group object itself before its items are collected.
            DbDiscountAwardGroup awardGroup = MultipleGroupsManager.GetFirstAwardGroup(Definition);

            if (mDiscountDef.IsOverride)
            {
                awardGroup.Percentage = AwardPercentage;
                awardGroup.Amount = AwardAmount;
            }

            m_AwardsMenuItems = new List<DEAlgorithmMenuItemReference>();
            
            CollectAwardItems(awardGroup, skipPartial, supportComboMeals);
            foreach (DbDiscountAwardGroup group in Definition.AwardGroups)
            {
                if (mDiscountDef.IsOverride)
                {
                    group.Percentage = AwardPercentage;
                    group.Amount = AwardAmount;
                }
                CollectAwardItems(group, skipPartial, supportComboMeals);
            }
        }

        protected void CollectAwardItems(DbDiscountAwardGroup awardGroup, bool skipPartial, bool supportComboMeals)
        {
            // A null group, or a menu item group that can't be read, is skipped silently, unlike
            // the trigger case, which fails.
            if (awardGroup == null)
            {
                return;
            }
            AwardGroupItemsContainer container = new AwardGroupItemsContainer();

            List<DEAlgorithmMenuItemReference> miRefs;

            DbMenuItemGroup miGroup = DS.ReadMenuItemGroupByNum(awardGroup.MIGroupObjNum);

            if (miGroup == null)
            {
                return;
            }
            miRefs = new List<DEAlgorithmMenuItemReference>(Transaction.MenuItems.Count);
            foreach (DETransactionMenuItem mi in Transaction.MenuItems)
            {
                if (true == skipPartial && true == mi.PartialItem)
                {
                    continue;
                }

                decimal itemPrice = 0;

                // The item's sub-menu level must have its bit set in SubLevels, and the item must
                // belong to the award menu item group.
                if ((Definition.SubLevels.CheckBit(mi.DetailPtr.SubMenuLvlIndex)) && 
                    (DEDatabase.MenuItemInMenuItemGroup(mi.DetailPtr, miGroup, ref itemPrice)))
                {
                    DEAlgorithmMenuItemReference miRef = new DEAlgorithmMenuItemReference(Definition, mi, miGroup);
                    miRef.PromotionPriceOrPercent = itemPrice;
                    // When combo rules apply, combo-meal sides are left out while side discounts
                    // are allowed. Any item whose current sales total is 0 is never added.
                    if (supportComboMeals)
                    {
                        if (Definition.AllowComboSideDiscount && mi.DetailPtr.IsPartOfComboMeal && (mi.DetailPtr.ComboMealSideId > 0))
                        {

                        }
                        else 
                        { 
                            if (miRef.GetCurrentSalesTotal(Definition.AwardAllocation) == 0)
                            {
                                if (mi.DetailPtr.IsPartOfComboMeal || Definition.AllowComboSideDiscount)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                miRefs.Add(miRef);
                                m_AwardsMenuItems.Add(miRef);
                            }
                        }
                    }
                    else
                    {
                        miRefs.Add(miRef);
                        m_AwardsMenuItems.Add(miRef);
                    }
                }
            }

            // An empty match list adds no container, so award containers exist only for groups
            // with items.
            if (miRefs.Count == 0)
            {
                return;
            }
            // Sorted only when MaxCount caps the group below the number of matches, so the
            // SortingMiRefDescending order decides which items come first.
            if (awardGroup.MaxCount > 0 && awardGroup.MaxCount < miRefs.Count)
            {
                miRefs.Sort(0, miRefs.Count, new SortingMiRefDescending(Definition.AwardAllocation));
            }

            container.AwardGroup = awardGroup;
            container.MenuItemRefList = miRefs;
            m_AwardGroupContainerList.Add(container);
        }

        #region Debugging
 
        /// <summary>
        /// Writes nothing unless DELogger.LogAny is true. The percentage is formatted with 2
        /// decimal places.
        /// </summary>
        public void DumpConfiguration(string discountType, long options = 0)
        {
            if (DELogger.LogAny() == false)
            {
                return;
            }

            Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("   DISCOUNT {0} ", Definition.Name.GetText(LangId)));
            Logger.Write(DELogger.DE_LOG_LIGHT, "      CONFIGURATION");
            Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("         [Definition] Type: {0}, Act Type {1}, Rule Type {2}, Priority {3}, Trans XMask {4}, Item XMask {5}", discountType, Definition.ActivationType, Definition.RuleType, Definition.Priority, Definition.TransactionExclusivityMask, Definition.ItemExclusivityMask));
            Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("         [Trigger] GroupID {0}, Quantity {1}, Total {2}", Definition.TriggerMenuItemGroupObjNum, Definition.TriggerQuantity, CurrencyToString(Definition.TriggerTotal, DecimalPlaces)));


            string awardType = "None";
            if (Definition.AwardType == DiscountAutoAward.PercentOff)
            {
                awardType = "Percent Off";
            }
            else if (Definition.AwardType == DiscountAutoAward.AmountOff)
            {
                awardType = "Amount Off";
            }
            else if (Definition.AwardType == DiscountAutoAward.AmountSubstitution)
            {
                awardType = "Amount Substitution";
            }
            Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("         [Award] GroupID {0}, Type {1}, AMT {2}/ PCNT {3}, Count {4}, Max Count {5}", Definition.AwardMenuItemGroupObjNum, awardType, CurrencyToString(AwardAmount, DecimalPlaces), CurrencyToString(AwardPercentage, 2), Definition.AwardCount, Definition.AwardMaxCount));

            Logger.WriteNewline(DELogger.DE_LOG_LIGHT);            
        }
        public void DumpList(string message, List<DEAlgorithmMenuItemReference> items)
        {
            if (DELogger.LogAny() == false)
            {
                return;
            }

            Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("      {0}", message));

            foreach (DEAlgorithmMenuItemReference miref in items)
            {
                DETransactionMenuItem mi = miref.MenuItemPtr;

                // Always logs the parent-only total, whatever the definition's AwardAllocation is.
                decimal salesTotal = miref.GetCurrentSalesTotal(DiscountAwardAllocation.ParentOnly);
                Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("         [{0} {1}] {2}", mi.GetNumber(), mi.DetailPtr.Name.GetText(0), CurrencyToString(salesTotal, DecimalPlaces)));
            }
            Logger.WriteNewline(DELogger.DE_LOG_LIGHT);
        }

        

        /// <summary>
        /// Logs every item reference of every trigger container as one flat list under a single
        /// message.
        /// </summary>
        public void DumpList(string message, List<TriggerGroupItemsContainer> items)
        {
            if (DELogger.LogAny() == false)
            {
                return;
            }

            Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("      {0}", message));

            foreach (TriggerGroupItemsContainer container in items)
            {
                foreach (DEAlgorithmMenuItemReference miref in container.MenuItemRefList)
                {
                    DETransactionMenuItem mi = miref.MenuItemPtr;

                    decimal salesTotal = miref.GetCurrentSalesTotal(DiscountAwardAllocation.ParentOnly);
                    Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("         [{0} {1}] {2}", mi.GetNumber(), mi.DetailPtr.Name.GetText(0), CurrencyToString(salesTotal, DecimalPlaces)));
                }
            }

            Logger.WriteNewline(DELogger.DE_LOG_LIGHT);
        }

        /// <summary>
        /// Same as the trigger version, but for award containers.
        /// </summary>
        public void DumpList(string message, List<AwardGroupItemsContainer> items)
        {
            if (DELogger.LogAny() == false)
            {
                return;
            }

            Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("      {0}", message));

            foreach (AwardGroupItemsContainer container in items)
            {
                foreach (DEAlgorithmMenuItemReference miref in container.MenuItemRefList)
                {
                    DETransactionMenuItem mi = miref.MenuItemPtr;

                    decimal salesTotal = miref.GetCurrentSalesTotal(DiscountAwardAllocation.ParentOnly);
                    Logger.Write(DELogger.DE_LOG_LIGHT, String.Format("         [{0} {1}] {2}", mi.GetNumber(), mi.DetailPtr.Name.GetText(0), CurrencyToString(salesTotal, DecimalPlaces)));
                }
            }
            Logger.WriteNewline(DELogger.DE_LOG_LIGHT);
        }

        #endregion
    }
}
