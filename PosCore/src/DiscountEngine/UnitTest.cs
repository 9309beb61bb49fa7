/*
 * Holds the discount engine's input types and static helpers for discount definitions. The
 * definition's own trigger and award fields count as the group with order number 1, and the
 * entries in its TriggerGroups and AwardGroups lists are extra groups. The helpers build such
 * groups, read their menu item groups through a DataStoreClient into dictionaries keyed by order
 * number, answer whether quantity, total or count limits are set, and check award settings.
 * CheckIfValid checks the order-1 award group first and then each listed award group, and returns
 * the first result that is not Ok.
 */
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DiscountEngine
{
    /// <summary>
    /// Structure holding test data
    /// </summary>
    class UnitTestCouponData
    {
        /// <summary>
        /// Both fields are set only by the constructor, which pairs a discount detail with the
        /// discount record it belongs to.
        /// </summary>
        internal DbDiscountDetail DiscountDetail;
        internal DbDiscount Discount;

        internal UnitTestCouponData(DbDiscountDetail discountDetail, DbDiscount discount)
        {
            this.DiscountDetail = discountDetail;
            this.Discount = discount;
        }
    }

    /// <summary>
    /// A plain container of public fields for the discount processor. The only value given here is
    /// the MaxTimeToRun default of 500; every other field keeps its type default until the caller
    /// fills it.
    /// </summary>
    public class DEProcessorInput
    {
        #region Member variables
        public CheckDetail CheckDetail;
        public DbRvcConfiguration RvcConfig;
        public DbRevenueCenterParameter RvcParm;
        public DataStoreClient DS;
        public long LangId;
        public int DecimalPlaces;

        public int ActiveMainLevel;
        public int ActiveSubLevel;

        // LayawayContext
        public bool ReturnedOrDirectVoidedItemsOnly;

        public int MaxTimeToRun = 500;

        public List<DbDiscount> AutoDiscounts;

        /// <summary>
        /// Internal, so only code in this assembly can supply test coupons.
        /// </summary>
        internal List<UnitTestCouponData> UnitTestCoupons;

        #endregion

        public System.Globalization.CultureInfo DEProcCultureInfo;
        public  Elmetor.PosCore.DataStore.DbRecords.GuestCheck Check;
    } // class DEProcessingInput

    public class MultipleGroupsManager
    {
        /// <summary>
        /// The data store passed to the constructor. The static methods below take their own
        /// DataStoreClient and do not read this field.
        /// </summary>
        public DataStoreClient m_DS;
        public MultipleGroupsManager(DataStoreClient DS)
        {
            m_DS = DS;
        }

        /// <summary>
        /// Chooses the branch taken in GetMIGroupsInDictionary. Any value outside these three
        /// returns an empty dictionary.
        /// </summary>
        public enum ReadGroupType
        {
            TriggerMIGroups = 1,
            TriggerCndGroups = 2,
            AwardMIGroups = 3,
        };

        /// <summary>
        /// This routine returns a list of trigger condiments groupIDs (nums). 
        /// The records found will be orders in Dictionary and will be ordered by their primary keys
        /// </summary>
        public static List<int> GetTriggerCndGroupIDList(DbDiscount dscDefi)
        {
            // The definition's own condiment group number comes first if it is nonzero, followed
            // by each listed trigger group's nonzero condiment number in list order. Repeats are
            // kept. For example, an own value of 12 and list values 0 and 7 give [12, 7].
            List<int> aIntList = new List<int>(); ;
            if (dscDefi.TrggrCndmntMenuItmGrpObjNum != 0)
            {
                aIntList.Add(dscDefi.TrggrCndmntMenuItmGrpObjNum);
            }

            foreach (DbDiscountTriggerGroup triggerGroup in dscDefi.TriggerGroups)
            {
                // Reading the condiment MI Group
                if (triggerGroup.CndmntMIGroupObjNum != 0)
                {
                    aIntList.Add(triggerGroup.CndmntMIGroupObjNum);
                }
            }
            return aIntList;
        }
        /// <summary>
        /// This routine returns a dictionary of either trigger condiments groups or trigger groups or award groups
        /// (depending on whether reading the trgCnd or trgMi or award groups, flag that is passed) 
        /// stored the pnly Trigger Menu Item Group and the multiple Condiment groups. The records found will be 
        /// orders in Dictionary and will be ordered by their primary keys
        /// </summary>
        public static Dictionary<short, DbMenuItemGroup> GetMIGroupsInDictionary(DataStoreClient DS, DbDiscount dscDefi, ReadGroupType ReadType)
        {
            // The group found from the definition's own field is stored under key 1 and each
            // listed group under its OrderNum. Dictionary.Add throws if a key repeats, so list
            // OrderNums must differ from each other and from 1 whenever the own group was found.
            Dictionary<short, DbMenuItemGroup> aDic = new Dictionary<short, DbMenuItemGroup>();
            if (ReadType == ReadGroupType.TriggerMIGroups)
            {
                if (dscDefi.TriggerMenuItemGroupObjNum != 0)
                {
                    DbMenuItemGroup trgMIGrp = DS.ReadMenuItemGroupByNum(dscDefi.TriggerMenuItemGroupObjNum);
                    if (trgMIGrp != null)
                    {
                        aDic.Add(1, trgMIGrp);
                    }
                }

                foreach (DbDiscountTriggerGroup triggerGroup in dscDefi.TriggerGroups)
                {
                    // List entries are not checked for a zero object number the way the
                    // definition's own field is. Only groups the store actually returns (non-null)
                    // are added.
                    DbMenuItemGroup miGroup= DS.ReadMenuItemGroupByNum(triggerGroup.MIGroupObjNum);
                    {
                        if (miGroup != null)
                        {
                            aDic.Add(triggerGroup.OrderNum, miGroup);
                        }
                    }
                }
            }
            else if (ReadType == ReadGroupType.TriggerCndGroups )
            {
                if (dscDefi.TrggrCndmntMenuItmGrpObjNum != 0)
                {
                    DbMenuItemGroup dbCndMIGrp = DS.ReadMenuItemGroupByNum(dscDefi.TrggrCndmntMenuItmGrpObjNum);
                    if (dbCndMIGrp != null)
                    {
                        aDic.Add(1, dbCndMIGrp);
                    }
                }

                foreach (DbDiscountTriggerGroup triggerGroup in dscDefi.TriggerGroups)
                {
                    DbMenuItemGroup cndMiGrp = DS.ReadMenuItemGroupByNum(triggerGroup.CndmntMIGroupObjNum);
                    {
                        if (cndMiGrp != null)
                        {
                            aDic.Add(triggerGroup.OrderNum, cndMiGrp);
                        }
                    }
                }
            }
            else if (ReadType == ReadGroupType.AwardMIGroups)
            {
                if (dscDefi.AwardMenuItemGroupObjNum != 0)
                {
                    DbMenuItemGroup awardMIGrp = DS.ReadMenuItemGroupByNum(dscDefi.AwardMenuItemGroupObjNum);
                    if (awardMIGrp != null)
                    {
                        aDic.Add(1, awardMIGrp);
                    }
                }

                foreach (DbDiscountAwardGroup awardGroup in dscDefi.AwardGroups)
                {
                    DbMenuItemGroup miGroup = DS.ReadMenuItemGroupByNum(awardGroup.MIGroupObjNum);
                    {
                        if (miGroup != null)
                        {
                            aDic.Add(awardGroup.OrderNum, miGroup);
                        }
                    }
                }
            }
            return aDic; 
        }


        /// <summary>
        /// Creates a trigger group from trigger members given discount definition
        /// </summary>
        public static DbDiscountTriggerGroup GetFirstTriggerGroup(DbDiscount dscDefi)
        {
            // Copies the definition's own trigger fields into a new group with OrderNum 1. Callers
            // can then handle it like a listed trigger group. The new group is not added to
            // TriggerGroups.
            DbDiscountTriggerGroup triggerGroup = new DbDiscountTriggerGroup();

            triggerGroup.DscntID = dscDefi.DscntID;
            triggerGroup.HierStrucID = dscDefi.HierStrucID;

            triggerGroup.MIGroupObjNum = dscDefi.TriggerMenuItemGroupObjNum;
            triggerGroup.CndmntMIGroupObjNum = dscDefi.TrggrCndmntMenuItmGrpObjNum;

            triggerGroup.Quantity = dscDefi.TriggerQuantity; ;
            triggerGroup.Total = dscDefi.TriggerTotal;
            triggerGroup.OrderNum = 1;

            return triggerGroup;
        }


        /// <summary>
        /// Creates a Award Group from Award memnbers given discount definition
        /// </summary>
        public static DbDiscountAwardGroup GetFirstAwardGroup(DbDiscount dscDefi)
        {
            // Copies the definition's own award fields into a new award group with OrderNum 1.
            // AwardType is narrowed to short, and AwardCount and AwardMaxCount map to Count and
            // MaxCount.
            DbDiscountAwardGroup dcAG = new DbDiscountAwardGroup();

            dcAG.DscntID = dscDefi.DscntID;
            dcAG.HierStrucID = dscDefi.HierStrucID;
            dcAG.MIGroupObjNum = dscDefi.AwardMenuItemGroupObjNum;
            dcAG.AwardType = (short)dscDefi.AwardType;
            dcAG.Percentage = dscDefi.Percentage;
            dcAG.Amount = dscDefi.Amount;
            dcAG.Count = dscDefi.AwardCount;
            dcAG.MaxCount = dscDefi.AwardMaxCount;
            dcAG.OrderNum = 1;
            return dcAG;
        }


        /// <summary>
        /// Checks whether trigger quantity is defined.
        /// </summary>
        public static bool TriggerQuantityDefined(DbDiscount dscDefi)
        {
            // The result is true only when the definition's own TriggerQuantity is positive and
            // every listed trigger group has a nonzero Quantity. For example, an own value of 2
            // with groups of 3 and 0 gives false. With an empty list, the own value alone decides.
            bool qtyDefined = false;
            if (dscDefi.TriggerQuantity > 0)
            {
                qtyDefined = true;
            }
            foreach (DbDiscountTriggerGroup trgGroup in dscDefi.TriggerGroups)
            {
                if (qtyDefined == false || trgGroup.Quantity == 0)
                {
                    qtyDefined = false;
                    break;
                }
            }
            return qtyDefined;
        }

        /// <summary>
        /// Checks whether trigger total is defined.
        /// </summary>
        public static bool TriggerTotalDefined(DbDiscount dscDefi)
        {
            // Unlike the quantity check, one nonzero total is enough. The own TriggerTotal being
            // nonzero, or any listed group having a nonzero Total, gives true. For example, own 0
            // with group totals 0 and 5 gives true.
            bool TotalDefined = false;
            if (dscDefi.TriggerTotal != (decimal)0)
            {
                TotalDefined = true;
            }
            foreach (DbDiscountTriggerGroup trgGroup in dscDefi.TriggerGroups)
            {
                if (TotalDefined || trgGroup.Total != 0)
                {
                    TotalDefined = true;
                    break;
                }
            }
            return TotalDefined;
        }


        /// <summary>
        /// Checks whether Award count is defined.
        /// </summary>
        public static bool AwardCountDefined(DbDiscount dscDefi)
        {
            // The result is true when the own AwardCount is positive or any listed award group has
            // a positive Count. For example, own 0 with group counts 0 and 1 gives true.
            bool TotalDefined = false;
            if (dscDefi.AwardCount >0)
            {
                TotalDefined = true;
            }
            foreach (DbDiscountAwardGroup desc in dscDefi.AwardGroups)
            {
                if (TotalDefined || desc.Count > 0)
                {
                    TotalDefined = true;
                    break;
                }
            }
            return TotalDefined;
        }

        public static DiscountUsability CheckIfValid(DbDiscount dscDefi)
        {
			DiscountUsability isValid = DiscountUsability.Ok;

            // The award group built from the definition's own fields is checked first. The listed
            // groups are checked only if it passes, and the loop stops at the first failure, so
            // that failure is what gets returned.
            DbDiscountAwardGroup dscAwardGroup = GetFirstAwardGroup(dscDefi);
            isValid = CheckAwardConfiguration(dscAwardGroup, dscDefi.UsePriceInMiGrpDtl);

            if (isValid == DiscountUsability.Ok)
            {
                foreach (DbDiscountAwardGroup dscAG in dscDefi.AwardGroups)
                {
                    isValid = CheckAwardConfiguration(dscAG, dscDefi.UsePriceInMiGrpDtl);
                    if (isValid != DiscountUsability.Ok)
                    {
                        break;
                    }
                }
            }
            return isValid;
        }

        #region Private Methods
        #region Check Award Configuration
        /// <summary>
        /// A percent-off award with a zero percentage, or an amount-off award with a zero amount,
        /// is rejected unless bUsePriceInMiGrpDtl is true. Substitution and any other award type
        /// always pass.
        /// </summary>
        private static DiscountUsability CheckAwardConfiguration(DbDiscountAwardGroup disAward, bool bUsePriceInMiGrpDtl)
        {
            decimal awardOffAmount = disAward.Amount;

            // AwardType is stored as a short and cast back to the enum here. A value that matches
            // no named member falls to the default case and passes.
            switch ((DiscountAutoAward)disAward.AwardType)
            {
                case DiscountAutoAward.PercentOff:
                    {
                        if (disAward.Percentage == decimal.Zero && !bUsePriceInMiGrpDtl)
                        {
                            return DiscountUsability.AwardPercentIs0;
                        }
                        break;
                    }
                case DiscountAutoAward.AmountOff:
                    {
                        if (awardOffAmount == decimal.Zero && !bUsePriceInMiGrpDtl)
                        {
                            return DiscountUsability.AwardOffAmountIs0;
                        }
                        break;
                    }

                case DiscountAutoAward.AmountSubstitution:
                default:
                    {
                        break;
                    }

            }
            return DiscountUsability.Ok;
        }
        #endregion
        #endregion

    }


}
