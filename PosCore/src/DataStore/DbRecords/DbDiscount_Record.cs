/*
 * Builds and holds the in-memory form of one discount definition. Create copies a raw DISCOUNT row
 * field by field. It then pulls the order-device, main and sub menu-level, itemizer,
 * trigger-group, award-group and effectivity rows from the DataStoreClient. Last, it calls
 * AfterCreate to turn the two exclusivity mask strings into 32-bit values held in longs. Callers
 * read configuration flags through properties that each test one bit of OptionBits, cap amounts
 * with ApplyLimit, and test pairs of discounts for conflicts with AreTransactionExclusive and
 * AreItemExclusive, which depend on those converted masks.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Data;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbDiscount : DbRecordBase
    {
        /// <summary>
        /// Typed key of this discount; the child-row lookups in Create use the dscntID argument
        /// rather than this value.
        /// </summary>
        public DbKey.DscntID DscntID;

        public DbKey.HierStrucID HierStrucID;

        /// <summary>
        /// Holds the option flags read by the boolean properties below; the 35-bit instance is only
        /// a default, and Create replaces it with a Bits built from the raw record.
        /// </summary>
        public Bits OptionBits = new Bits(35);

        public int ObjectNumber;

        /// <summary>
        /// Filled in place by Create through Initialize with the raw NameID, and returned by
        /// GetName.
        /// </summary>
        public DbStringEntry Name;

        /// <summary>
        /// Print options as stored in the database; PrintOptionBits combines them with OrderDevices
        /// on each read.
        /// </summary>
        public Bits DatabasePrintOptionBits;

        public int Nlu;

        /// <summary>
        /// The main and sub menu-level sets and DiscItemizers are filled in place by Create from
        /// their own tables.
        /// </summary>
        public MenuLevels MainLevels;

        public bool TransDfltMain;

        public int MainMenuLvlIndex;

        public MenuLevels SubLevels;

        public bool TransDfltSub;

        public int SubMenuLvlIndex;

        /// <summary>
        /// Percentage and Amount are copied unchanged from the raw row; Amount also serves as the
        /// cap in ApplyLimit when the Limit flag is set.
        /// </summary>
        public decimal Percentage;

        public decimal Amount;

        public int PrivilegeGrp;

        public int IconNumber;

        public DiscountItemizers DiscItemizers;

        public DbKey.EffectivityID EffectivityID;

        public DbKey.RvcGroupID RvcGroupID;

        /// <summary>
        /// Created here so Create can call Initialize on it without allocating one first.
        /// </summary>
        public OrderDevices OrderDevices = new OrderDevices();

        /// <summary>
        /// Numeric forms of the exclusivity mask strings. Both stay zero until
        /// ConvertExclusiveMasks runs, so before that only the Simple exclusivity flags can make
        /// two discounts exclusive.
        /// </summary>
        public long TransactionExclusivityMaskAsLong;

        public long ItemExclusivityMaskAsLong;

        public DiscountAutoActivitation ActivationType;

        public short Priority;

        public DiscountAutoRule RuleType;


        public int TriggerQuantity;

        public decimal TriggerTotal;

        public DiscountAutoAward AwardType;

        public int AwardCount;

        public int AwardMaxCount;

        /// <summary>
        /// Text masks as read from the raw row; ConvertExclusiveMaskToLong reads characters 0 to 31
        /// as bits from the highest down, so each must hold at least 32 characters.
        /// </summary>
        public string ItemExclusivityMask;

        public string TransactionExclusivityMask;

        public bool Imported;

        public bool Locked;

        public bool Enabled;

        public DateTime CreationDateTime;

        public int TriggerObjectNumber;

        public int AwardObjectNumber;

        public short MaxCountPerCheck;

        public int TaxClassObjNum;

        public int SluIndex;

        public int HhtSluIndex;

        public int TriggerMenuItemGroupObjNum;

        public int TriggerMenuItemGroupObjNum2;

        public int TriggerMenuItemGroupObjNum3;

        public int TriggerMenuItemGroupObjNum4;

        public int AwardMenuItemGroupObjNum;

        public DiscountAutoAwardAlgorithm AwardingAlgorithm;
        public enum AutoAwardAlgorithm
        {
            BestDealForMerchant,
        }

        public string RvcGroupMask;

        public DiscountAwardAllocation AwardAllocation;

        public int ChangeSetObjNum;

        public int RptGrpObjNum;

        public int TrggrCndmntMenuItmGrpObjNum;

        public decimal MinAmount;

        /// <summary>
        /// Create replaces both lists with new ones and fills them in the order the data store
        /// returns the group rows.
        /// </summary>
        public List<DbDiscountTriggerGroup> TriggerGroups = new List<DbDiscountTriggerGroup>();

        public List<DbDiscountAwardGroup> AwardGroups = new List<DbDiscountAwardGroup>();

        /// <summary>
        /// Keeps its default values when Create finds no effectivity row for EffectivityID.
        /// </summary>
        public DbEffectivity Effectivity = new DbEffectivity();

        /// <summary>
        /// Each flag property tests one bit of OptionBits at the position given by
        /// DISCOUNT.OptionBit. A few differ in name from their bit: ProrateItmzr reads ItmzrPrcntg,
        /// and AffectsCashManagement reads AffectsCashMngmnt.
        /// </summary>
        public bool Open { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.Open); } }
        public bool Amt { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.Amt); } }
        public bool ItmDsc { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.ItmDsc); } }
        public bool EmplMeal { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.EmplMeal); } }
        public bool RefReqd { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.RefReqd); } }
        public bool ValdReqd { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.ValdReqd); } }
        public bool Limit { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.Limit); } }
        public bool AssumeEntireAmt { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.AssumeEntireAmt); } }
        public bool SimpleItemExcl { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.SimpleItemExcl); } }
        public bool TenderReqd { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.TenderReqd); } }
        public bool SubtotalDiscountAffectAutoSvc { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.SubtotalDiscountAffectAutoSvc); } }
        public bool RefDhcChksum { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.RefDhcChksum); } }
        public bool NotWFilter { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.NotWFilter); } }
        public bool ProrateItmzr { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.ItmzrPrcntg); } }
        public bool Allocate { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.Allocate); } }
        public bool MaskPrintingForOt { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.MaskPrintingForOt); } }
        public bool SimpleTransExcl { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.SimpleTransExcl); } }
        public bool IsFinal { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.IsFinal); } }
        public bool AllowComboSideDiscount { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.AllowComboSideDiscount); } }
        public bool UsePriceInMiGrpDtl { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.UsePriceInMiGrpDtl); } }
        public bool UseWithReturnedItems { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.UseWithReturnedItems); } }
        public bool MenuItemToUseCheckOpenTime { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.MenuItemToUseCheckOpenTime); } }
        public bool SelectedChildMenuItemToIncludeParentMenuItem { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.SelectedChildMenuItemToIncludeParentMenuItem); } }
        public bool ItemDiscountAffectAutoSvc { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.ItemDiscountAffectAutoSvc); } }
        public bool LimitDiscountToValueOfDiscountableItem { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.LimitDiscountToValueOfDiscountableItem); } }
        public bool AffectsCashManagement { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.AffectsCashMngmnt); } }
        public bool AddToCashPullAccumulator { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.AddToCashPullAccumulator); } }
        public bool AllowHigherAwardTriggerAlsoAward { get { return OptionBits.CheckBit((int)DISCOUNT.OptionBit.AllowHigherAwardTriggerAlsoAward); } }

        /// <summary>
        /// Returns true when args names one of the eight tables that Create reads from. The
        /// comparison is made after upper-casing, so "discount_award_group" matches; args must not
        /// be null.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DISCOUNT") return true;
            if (args.ToUpper() == "DISCOUNT_ORDER_DEVICE") return true;
            if (args.ToUpper() == "DISCOUNT_MAIN_MENU_LEVEL") return true;
            if (args.ToUpper() == "DISCOUNT_SUB_MENU_LEVEL") return true;
            if (args.ToUpper() == "DISCOUNT_ITEMIZER_DISCOUNT") return true;
            if (args.ToUpper() == "DISCOUNT_TRIGGER_GROUP") return true;
            if (args.ToUpper() == "DISCOUNT_AWARD_GROUP") return true;
            if (args.ToUpper() == "EFFECTIVITY") return true;
            return false;
        }

        #region DbRecordBase members
        /// <summary>
        /// Return the object number associated with this record.
        /// </summary>
        public override int GetObjectNumber()
        {
            return this.ObjectNumber;
        }

        /// <summary>
        /// Does this record support an object number?
        /// </summary>
        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Return the name associated with this record.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return Name;
        }

        /// <summary>
        /// Does this record support a name?
        /// </summary>
        public override bool SupportsName()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Sets the automatic-discount fields to manual entry with no rule, award or awarding
        /// algorithm, so a discount built without Create starts as a plain manual discount; Create
        /// overwrites all four from the raw row.
        /// </summary>
        public DbDiscount()
        {
            ActivationType = DiscountAutoActivitation.ManuallyEnteredAndApplied;
            RuleType = DiscountAutoRule.None;
            AwardType = DiscountAutoAward.None;
            AwardingAlgorithm = DiscountAutoAwardAlgorithm.None;
        }

        /// <summary>
        /// Caps amount at the configured Amount when the Limit flag is set, keeping the sign of the
        /// amount passed in, and returns true only when it replaced the value. Example: with Amount
        /// 10 and amount -12.50, |-12.50| &gt; 10 and the sign is -1, so amount becomes 10 and then
        /// -10 because the signs differ. With amount 8 or Limit off, amount is untouched and the
        /// result is false.
        /// </summary>
        public bool ApplyLimit(ref decimal amount)
        {
            if (Limit && Math.Abs(amount) > Math.Abs(Amount))
            {
                // The sign of the input is captured before amount is overwritten, because it
                // decides whether the cap is flipped.
                int sign = Math.Sign(amount);
                amount = Amount;
                // Amount may itself be negative, so the cap is flipped whenever its sign differs
                // from the input's; with Amount 0 the result is 0.
                if (Math.Sign(amount) != sign)
                {
                    amount = -amount;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Two discounts are transaction exclusive when either has SimpleTransExcl set or their
        /// transaction masks share any set bit; a null partner is never exclusive. Example: masks
        /// 0xC0000000 and 0x80000000 share the top bit, so the result is true. The mask test relies
        /// on ConvertExclusiveMasks having run on both records.
        /// </summary>
        public bool AreTransactionExclusive(DbDiscount discount2)
        {
            if (discount2 == null)
            {
                return false;
            }

            if (SimpleTransExcl || discount2.SimpleTransExcl)
            {
                return true;
            }

            if ((TransactionExclusivityMaskAsLong & discount2.TransactionExclusivityMaskAsLong) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Follows the same rules as AreTransactionExclusive, applied to SimpleItemExcl and the
        /// item exclusivity masks.
        /// </summary>
        public bool AreItemExclusive(DbDiscount discount2)
        {
            if (discount2 == null)
            {
                return false;
            }

            if (SimpleItemExcl || discount2.SimpleItemExcl)
            {
                return true;
            }

            if ((ItemExclusivityMaskAsLong & discount2.ItemExclusivityMaskAsLong) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Computed on each read from DatabasePrintOptionBits and the order devices loaded in
        /// Create, so it reflects later changes to either.
        /// </summary>
        public string PrintOptionBits
        {
            get
            {
                return SetPrintOptionBits.Set(DatabasePrintOptionBits, OrderDevices);
            }
        }

        /// <summary>
        /// Must run after both mask strings are set; Create does this through AfterCreate as its
        /// last step.
        /// </summary>
        public void ConvertExclusiveMasks()
        {
            ConvertExclusiveMaskToLong(ItemExclusivityMask, ref ItemExclusivityMaskAsLong);
            ConvertExclusiveMaskToLong(TransactionExclusivityMask, ref TransactionExclusivityMaskAsLong);
        }

        /// <summary>
        /// Parses the first 32 characters of bits. Character i being '1' sets bit 31 - i of result;
        /// any other character counts as zero, and characters past 32 are ignored. Example: "1010"
        /// followed by 28 zeros gives 0x80000000 + 0x20000000 = 0xA0000000. The result is rebuilt
        /// from zero on each call and lies between 0 and 0xFFFFFFFF. bits must be non-null with at
        /// least 32 characters, or the indexer throws.
        /// </summary>
        public void ConvertExclusiveMaskToLong(string bits, ref long result)
        {
            result = 0;
            for (int i = 0; i < 32; i++)
            {
                if (bits[i] == '1') // Load leftmost bits first
                {
                    // The shift works on an unsigned 32-bit value, so the top bit adds 2147483648
                    // rather than a negative number.
                    result += 0x80000000U >> i;
                }
            }
        }

        #region Create

        /// <summary>
        /// Post-copy step that converts the exclusivity masks once both strings are loaded.
        /// </summary>
        internal void AfterCreate()
        {
            ConvertExclusiveMasks();
        }

        /// <summary>
        /// True only for the total price threshold, quantity threshold and combination pricing rule
        /// types; any other RuleType, including None, gives false.
        /// </summary>
        internal bool SupportsMultipleGroups
        {
            get
            {
                return RuleType == DiscountAutoRule.TotalPriceThreshold || RuleType == DiscountAutoRule.QuantityThreshold || RuleType == DiscountAutoRule.CombinationPricing;
            }
        }

        /// <summary>
        /// Builds a discount from source, which must be a raw DISCOUNT record; otherwise a
        /// DataStoreFailedException with PartNotFound is thrown before any child lookup. Child rows
        /// are fetched by the dscntID argument, which is expected to match the raw record's
        /// DscntID. The method ends with AfterCreate so that the exclusivity checks can use the
        /// masks.
        /// </summary>
        internal static DbDiscount Create(DataStoreClient ds, int dscntID, object source)
        {
            DbDiscount dbDiscount = new DbDiscount();
            DISCOUNT rawDiscount;
            if (source is Elmetor.PosCore.DataStore.RawRecords.DISCOUNT)
            {
                rawDiscount = (DISCOUNT)source;
                dbDiscount.DscntID = new DbKey.DscntID(rawDiscount.DscntID);
                dbDiscount.HierStrucID = new DbKey.HierStrucID(rawDiscount.HierStrucID);
                dbDiscount.ObjectNumber = rawDiscount.ObjectNumber;
                dbDiscount.Name.Initialize(ds, rawDiscount.NameID);
                dbDiscount.OptionBits = new Bits(rawDiscount.OptionBits);
                dbDiscount.DatabasePrintOptionBits = new Bits(rawDiscount.PrintOptionBits);
                dbDiscount.Nlu = rawDiscount.Nlu;
                dbDiscount.TransDfltMain = rawDiscount.TransDfltMain;
                dbDiscount.MainMenuLvlIndex = rawDiscount.MainMenuLvlIndex;
                dbDiscount.TransDfltSub = rawDiscount.TransDfltSub;
                dbDiscount.SubMenuLvlIndex = rawDiscount.SubMenuLvlIndex;
                dbDiscount.Percentage = rawDiscount.Percentage;
                dbDiscount.Amount = rawDiscount.Amount;
                dbDiscount.PrivilegeGrp = rawDiscount.PrivilegeGrp;
                dbDiscount.IconNumber = rawDiscount.IconNumber;
                dbDiscount.EffectivityID = new DbKey.EffectivityID(rawDiscount.EffectivityID);
                dbDiscount.RvcGroupID = new DbKey.RvcGroupID(rawDiscount.RvcGroupID);

                //Auto Discount Fields
                dbDiscount.ActivationType = (DiscountAutoActivitation)rawDiscount.ActivationType;
                dbDiscount.Priority = rawDiscount.Priority;

                // The rule, award, activation, algorithm and allocation values are cast straight
                // from the raw integers, so values outside the enums pass through as unnamed enum
                // values.
                dbDiscount.RuleType = (DiscountAutoRule)rawDiscount.RuleType;
                dbDiscount.TriggerQuantity = rawDiscount.TriggerQuantity;
                dbDiscount.TriggerTotal = rawDiscount.TriggerTotal;

                dbDiscount.AwardType = (DiscountAutoAward)rawDiscount.AwardType;
                dbDiscount.AwardCount = rawDiscount.AwardCount;
                dbDiscount.AwardMaxCount = rawDiscount.AwardMaxCount;

                // The mask strings are stored as read; AfterCreate fills their numeric forms at
                // the end of this method.
                dbDiscount.ItemExclusivityMask = rawDiscount.ItemExclusivityMask;
                dbDiscount.TransactionExclusivityMask = rawDiscount.TransactionExclusivityMask;

                dbDiscount.Imported = rawDiscount.Imported;
                dbDiscount.Locked = rawDiscount.Locked;
                dbDiscount.Enabled = rawDiscount.Enabled;
                dbDiscount.CreationDateTime = rawDiscount.CreationDateTime;

                dbDiscount.TriggerObjectNumber = rawDiscount.TriggerObjectNumber;
                dbDiscount.AwardObjectNumber = rawDiscount.AwardObjectNumber;
                dbDiscount.MaxCountPerCheck = rawDiscount.MaxCountPerCheck;

                dbDiscount.TaxClassObjNum = rawDiscount.TaxClassObjNum;

                dbDiscount.SluIndex = rawDiscount.SluIndex;
                dbDiscount.HhtSluIndex = rawDiscount.HhtSluIndex;

                dbDiscount.TriggerMenuItemGroupObjNum = rawDiscount.TriggerMenuItemGroupObjNum;
                dbDiscount.TriggerMenuItemGroupObjNum2 = rawDiscount.TriggerMenuItemGroupObjNum2;
                dbDiscount.TriggerMenuItemGroupObjNum3 = rawDiscount.TriggerMenuItemGroupObjNum3;
                dbDiscount.TriggerMenuItemGroupObjNum4 = rawDiscount.TriggerMenuItemGroupObjNum4;
                dbDiscount.AwardMenuItemGroupObjNum = rawDiscount.AwardMenuItemGroupObjNum;
                dbDiscount.AwardingAlgorithm = (DiscountAutoAwardAlgorithm)rawDiscount.AwardingAlgorithm;
                dbDiscount.RvcGroupMask = rawDiscount.RvcGroupMask;
                dbDiscount.AwardAllocation = (DiscountAwardAllocation)rawDiscount.AwardAllocation;

                dbDiscount.ChangeSetObjNum = rawDiscount.ChangeSetObjNum;
                dbDiscount.RptGrpObjNum = rawDiscount.RptGrpObjNum;

                dbDiscount.TrggrCndmntMenuItmGrpObjNum = rawDiscount.TrggrCndmntMenuItmGrpObjNum;

                dbDiscount.MinAmount = rawDiscount.MinAmount;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "DISCOUNT", RawFileType.DISCOUNT);
            }

            // Order devices, menu levels and itemizers are handed to objects that fill themselves
            // from the rows, with this discount passed as the owner.
            List<DISCOUNT_ORDER_DEVICE> disc_order_device = ds.Find_DISCOUNT_ORDER_DEVICE_List_By_DscntID(dscntID);

            dbDiscount.OrderDevices.Initialize(ds, dbDiscount, disc_order_device);

            List<DISCOUNT_MAIN_MENU_LEVEL> disc_main_menu_level = ds.Find_DISCOUNT_MAIN_MENU_LEVEL_List_By_DscntID(dscntID);
             
            dbDiscount.MainLevels.Initialize(ds, dbDiscount, disc_main_menu_level);

            List<DISCOUNT_SUB_MENU_LEVEL> disc_sub_menu_level = ds.Find_DISCOUNT_SUB_MENU_LEVEL_List_By_DscntID(dscntID);
            dbDiscount.SubLevels.Initialize(ds, dbDiscount, disc_sub_menu_level);

            List<DISCOUNT_ITEMIZER_DISCOUNT> disc_itemizer_discounts = ds.Find_DISCOUNT_ITEMIZER_DISCOUNT_List_By_DscntID(dscntID);

            dbDiscount.DiscItemizers.Initialize(ds, dbDiscount, disc_itemizer_discounts);

            List<DISCOUNT_TRIGGER_GROUP> disc_trigger_group = ds.Find_DISCOUNT_TRIGGER_GROUP_List_By_DscntID(dscntID);
            // Each trigger row becomes a new DbDiscountTriggerGroup, added to the list before its
            // fields are copied. OrderNum is copied as stored, and the list keeps the data store's
            // order.
            dbDiscount.TriggerGroups = new List<DbDiscountTriggerGroup>();
            foreach (DISCOUNT_TRIGGER_GROUP rawTriggerGroup in disc_trigger_group)
            {
                DbDiscountTriggerGroup dbTriggerGroup = new DbDiscountTriggerGroup();
                dbDiscount.TriggerGroups.Add(dbTriggerGroup);

                dbTriggerGroup.DscntTrgGrpID = new DbKey.DscntTrgGrpID(rawTriggerGroup.DscntTrgGrpID);
                dbTriggerGroup.DscntID = new DbKey.DscntID(rawTriggerGroup.DscntID);
                dbTriggerGroup.HierStrucID = new DbKey.HierStrucID(rawTriggerGroup.HierStrucID);
                dbTriggerGroup.MIGroupObjNum = rawTriggerGroup.MIGroupObjNum;
                dbTriggerGroup.CndmntMIGroupObjNum = rawTriggerGroup.CndmntMIGroupObjNum;
                dbTriggerGroup.Quantity = rawTriggerGroup.Quantity;
                dbTriggerGroup.Total = rawTriggerGroup.Total;
                dbTriggerGroup.OrderNum = rawTriggerGroup.OrderNum;
                
            }

            List<DISCOUNT_AWARD_GROUP> disc_award_group = ds.Find_DISCOUNT_AWARD_GROUP_List_By_DscntID(dscntID);
            // Award groups follow the same pattern: the list is rebuilt and each row is copied
            // into a new DbDiscountAwardGroup.
            dbDiscount.AwardGroups = new List<DbDiscountAwardGroup>();
            foreach (DISCOUNT_AWARD_GROUP rawAwardGroup in disc_award_group)
            {
                DbDiscountAwardGroup dbAwardGroup = new DbDiscountAwardGroup();
                dbDiscount.AwardGroups.Add(dbAwardGroup);

                dbAwardGroup.DscntAwardGrpID = new DbKey.DscntAwardGrpID(rawAwardGroup.DscntAwardGrpID);
                dbAwardGroup.DscntID = new DbKey.DscntID(rawAwardGroup.DscntID);
                dbAwardGroup.HierStrucID = new DbKey.HierStrucID(rawAwardGroup.HierStrucID);
                dbAwardGroup.MIGroupObjNum = rawAwardGroup.MIGroupObjNum;
                dbAwardGroup.AwardType = rawAwardGroup.AwardType;
                dbAwardGroup.Percentage = rawAwardGroup.Percentage;
                dbAwardGroup.Amount = rawAwardGroup.Amount;
                dbAwardGroup.Count = rawAwardGroup.Count;
                dbAwardGroup.MaxCount = rawAwardGroup.MaxCount;
                dbAwardGroup.OrderNum = rawAwardGroup.OrderNum;
            }

            // Looks up the effectivity by the key just copied; when none is found, Effectivity
            // keeps its default values.
            EFFECTIVITY disc_effectivity = ds.Find_EFFECTIVITY_By_EffectivityID((long)dbDiscount.EffectivityID);

            if (disc_effectivity != null)
            {
                dbDiscount.Effectivity.EffectivityID = new DbKey.EffectivityID(disc_effectivity.EffectivityID);
                dbDiscount.Effectivity.HierStrucID = new DbKey.HierStrucID(disc_effectivity.HierStrucID);
                dbDiscount.Effectivity.StartDateTime = disc_effectivity.StartDateTime;
                dbDiscount.Effectivity.EndDateTime = disc_effectivity.EndDateTime;
                dbDiscount.Effectivity.ActiveStartTime = disc_effectivity.ActiveStartTime;
                dbDiscount.Effectivity.ActiveEndTime = disc_effectivity.ActiveEndTime;
                dbDiscount.Effectivity.RecurrenceDayOfWeek = disc_effectivity.RecurrenceDayOfWeek;
            }

            // Must come after the mask strings are copied, because it parses them.
            dbDiscount.AfterCreate();

            return dbDiscount;
        }
        #endregion
    }
}
