/*
 * Holds one menu item class record converted from its raw MENU_ITEM_CLASS form and exposes its
 * packed option bits as named boolean properties. Create copies each raw field, rebuilds the bit
 * arrays as Bits objects, casts numeric codes to enums and resolves name strings through the data
 * store, and it throws for any other kind of source. The option accessors, the condiment checks
 * and the combo-meal test read only this in-memory state. GetPrintClass goes back to the data
 * store for the linked print class. The DbRecordBase overrides report the object number and name
 * to shared record code.
 */
using System;

using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.EmployeeManagement;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Every field is public and writable, so callers can change a record after Create has built
    /// it.
    /// </summary>
    public class DbMenuItemClass : DbRecordBase
    {
        public DbKey.MenuItemClassID MenuItemClassID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Starts as a 78-bit set, matching the highest position the option accessors test, so a
        /// record not built by Create still has a set to read; Create replaces it with the raw
        /// option bits.
        /// </summary>
        public Bits OptionBits = new Bits(78);
        public bool TransDfltMain;
        public bool TransDfltSub;
        /// <summary>
        /// Unlike OptionBits this field has no initializer, so it stays null until Create sets it
        /// from the raw print option bits.
        /// </summary>
        public Bits DatabasePrintOptionBits;
        public short PrintGroup;
        public short PrivilegeGroup;
        public int DscntItmzrIndex ;
        public int SvcChgItmzrIndex ;
        public int Halo;
        public CondimentOrderingType CondimentOrderingType;
        public int TaxClassObjNum;
        public short SlsItmzrIndex;
        public short MainMenuLvlIndex;
        public short SubMenuLvlIndex;
        public int DefaultMasterGroupObjNum;
        public CountEntryType CountEntryType;
        public CountDisplayType CountDisplayType;
        public PricingCalculation PricingCalculation;
        /// <summary>
        /// The three condiment sets start one bit wide and are replaced by Create. Member1,
        /// Required1 and Allowed1 read only position 1 of them, while AnyRequiredCondiments and
        /// AnyAllowedCondiments look at every bit.
        /// </summary>
        public Bits MemberOfCondiments = new Bits(1);
        public Bits RequiredCondiments = new Bits(1);
        public Bits AllowedCondiments = new Bits(1);
        public int RoutingGroupObjNum;
        public int KdsCourseNum;
        public int PrintClassObjNum;
        public int NextPage;
        public string NextPanel;
        /// <summary>
        /// Kept as the raw short; PrefixType casts it to PrefixCategory on each read, so a code
        /// outside the enum passes through unchanged.
        /// </summary>
        public short CondimentPrefixType;
        public int DefaultOrderTypeIndex;
        public int KdsHighlightSchemeObjNum;
        public int MaxRefillCount;
        public DbStringEntry RefillDescriptor;
        public int PopupCondOrderPageObjNum;
        public int PopupCondEditPageObjNum;
        public int ServiceChargeGroupObjNum;

        public PrefixCategory PrefixType
        {
            get { return (PrefixCategory)CondimentPrefixType; }
        }

        /// <summary>
        /// Any category other than NOT_A_PREFIX marks this class as a condiment prefix.
        /// </summary>
        public bool IsACondimentPrefix
        {
            get { return PrefixType != PrefixCategory.NOT_A_PREFIX; }
        }

        public bool AnyRequiredCondiments()
        {
            return RequiredCondiments.AnyBitsSet;
        }

        public bool AnyAllowedCondiments()
        {
            return AllowedCondiments.AnyBitsSet;
        }

        /// <summary>
        /// True only when the weighed (position 15), open (position 1) and condiment (position 2)
        /// options are all clear; for example, a class with only position 15 set gives false.
        /// </summary>
        public bool CanBeUsedInComboMeal
        {
            get { return !this.WeighedItem && !this.Open && !this.Cndmnt; }
        }

        /// <summary>
        /// Performs a new data store read on every call, looking up the print class by the given
        /// revenue center and this class's PrintClassObjNum; nothing is cached here.
        /// </summary>
        public DbPrintClass GetPrintClass(DataStoreClient ds, int rvcID)
        {
            return ds.ReadPrintClassByNum(rvcID, this.PrintClassObjNum);
        }

        /// <summary>
        /// Each accessor tests one fixed position of OptionBits, so changing a number changes which
        /// stored option that property reports. Position 20 has no property in this list.
        /// </summary>
        public bool Open { get { return OptionBits.CheckBit(1); } }
        public bool Cndmnt { get { return OptionBits.CheckBit(2); } }
        public bool Negative { get { return OptionBits.CheckBit(3); } }
        public bool IncSeat { get { return OptionBits.CheckBit(4); } }
        public bool RefReqd { get { return OptionBits.CheckBit(5); } }
        public bool ValdReqd { get { return OptionBits.CheckBit(6); } }
        public bool AllowItmDsc { get { return OptionBits.CheckBit(7); } }
        public bool AllowNonPriced { get { return OptionBits.CheckBit(8); } }
        public bool OvrrdPrintGrp { get { return OptionBits.CheckBit(9); } }
        public bool MapPriceToSublvl { get { return OptionBits.CheckBit(10);  } }
        public bool PostToCovers { get { return OptionBits.CheckBit(11); } }
        public bool AutoSvc { get { return OptionBits.CheckBit(12); } }
        public bool PriceOnOrdr { get { return OptionBits.CheckBit(13); } }
        public bool DisableTransDtl { get { return OptionBits.CheckBit(14); } }
        public bool WeighedItem { get { return OptionBits.CheckBit(15); } }
        public bool CheckMiAvail { get { return OptionBits.CheckBit(16); } }
        public bool Name1And2OnChk { get { return OptionBits.CheckBit(17); } }
        public bool Name2OnReq { get { return OptionBits.CheckBit(18); } }
        public bool Name2OnTs { get { return OptionBits.CheckBit(19); } }
        public bool CndmntQty { get { return OptionBits.CheckBit(21); } }
        public bool PrintCndmntSep { get { return OptionBits.CheckBit(22); } }
        public bool ConsolCndmntPrice { get { return OptionBits.CheckBit(23); } }
        public bool LdsItem { get { return OptionBits.CheckBit(24); } }
        public bool RepeatLastRnd { get { return OptionBits.CheckBit(25); } }
        public bool KeepMainLevelWithRepeatRounds { get { return OptionBits.CheckBit(26); } }
        public bool KeepSubLevelWithRepeatRounds { get { return OptionBits.CheckBit(27); } }
        public bool EnableMlvlPrefix { get { return OptionBits.CheckBit(28); } }
        public bool EnableSlvlPrefix { get { return OptionBits.CheckBit(29); } }
        public bool SortCndmntsByPg { get { return OptionBits.CheckBit(30); } }
        public bool PromptForSeat { get { return OptionBits.CheckBit(31); } }
        public bool Name2OnHht { get { return OptionBits.CheckBit(32); } }
        public bool DontDownloadHht { get { return OptionBits.CheckBit(33); } }
        public bool BeverageItem { get { return OptionBits.CheckBit(34); } }
        public bool FixedPriceMeal { get { return OptionBits.CheckBit(35); } }
        public bool RepeatCourseFree { get { return OptionBits.CheckBit(36); } }
        public bool CourseParentPrtGrp { get { return OptionBits.CheckBit(37); } }
        public bool ItemShareable { get { return OptionBits.CheckBit(38); } }
        public bool DontAddToFAndB { get { return OptionBits.CheckBit(39); } }

        /// <summary>
        /// These accessors continue the same scheme up to position 78, the size OptionBits is given
        /// by default.
        /// </summary>
        public bool ConsolCoursePrice { get {return OptionBits.CheckBit(40); } }
        public bool ConsolParentWCond { get { return OptionBits.CheckBit(41); } }
        public bool ConsolIdentParents { get { return OptionBits.CheckBit(42); } }
        public bool SendInChkdtlTmsMsg { get { return OptionBits.CheckBit(43); } }
        public bool StoredValue { get { return OptionBits.CheckBit(44); } }
        public bool KmsUseCourse { get { return OptionBits.CheckBit(45); } }
        public bool OverideParentKdsCourse { get { return OptionBits.CheckBit(46); } }
        public bool DontPrintOldPrice { get { return OptionBits.CheckBit(47); } }
        public bool NonRevenue { get { return OptionBits.CheckBit(48); } }
        public bool ParticipatesInMasterSwitching { get { return OptionBits.CheckBit(49); } }
        public bool IsAnonymousItem { get { return OptionBits.CheckBit(50); } }
        public bool ItemMustBeComplete { get { return OptionBits.CheckBit(51); } }
        public bool PromptIfIncomplete { get { return OptionBits.CheckBit(52); } }
        public bool RemoveOnSubsequentPress { get { return OptionBits.CheckBit(53); } }
        public bool CondimentEntryAssumesParentCount { get { return OptionBits.CheckBit(54); } }
        public bool DiscountAppliesToCondiments { get { return OptionBits.CheckBit(55); } }
        public bool AutoDiscountMeal { get { return OptionBits.CheckBit(56); } }
        public bool AddOrderDevicesToParents { get { return OptionBits.CheckBit(57); } }
        public bool OverideParentOrderDevices { get { return OptionBits.CheckBit(58); } }
        public bool AllowIncompleteBasedOnRole { get { return OptionBits.CheckBit(59); } }
        public bool Placeholder { get { return OptionBits.CheckBit(60); } }
        public bool HidePlaceholder { get { return OptionBits.CheckBit(61); } }
        public bool CountMenuItem { get { return OptionBits.CheckBit(62); } }
        public bool Autofill { get { return OptionBits.CheckBit(63); } }
        public bool RentalDeposit { get { return OptionBits.CheckBit(64); } }
        public bool EnhancedPrefixSupport { get { return OptionBits.CheckBit(65); } }
        public bool Name3OnOrderOutPut { get { return OptionBits.CheckBit(66); } }
        public bool Name3OnTs { get { return OptionBits.CheckBit(67); } }
        public bool Name3OnChk { get { return OptionBits.CheckBit(68); } }
        public bool PromptToLookUpDefinitionWithRepeat { get { return OptionBits.CheckBit(69); } }
        public bool Name2OnOCB { get { return OptionBits.CheckBit(70); } }
        public bool Name3OnOCB { get { return OptionBits.CheckBit(71); } }
        public bool RefillAllowed { get { return OptionBits.CheckBit(72); } }
        public bool DisableNavigation { get { return OptionBits.CheckBit(73); } }
        public bool PreventMenuItemsFromBeingHeld { get { return OptionBits.CheckBit(74); } }
        public bool KDSSortPriorityAboveNormal { get { return OptionBits.CheckBit(75); } }
        public bool PostCountToKdsReports { get { return OptionBits.CheckBit(76); } }
        public bool UseCondEffectivity { get { return OptionBits.CheckBit(77); } }
        public bool ForgiveItemInclTax { get { return OptionBits.CheckBit(78); } }

        public bool Member1 { get { return MemberOfCondiments.CheckBit(1); } }
        public bool Required1 { get { return RequiredCondiments.CheckBit(1); } }
        public bool Allowed1 { get { return AllowedCondiments.CheckBit(1); } }

        /// <summary>
        /// Compares case-insensitively by upper-casing the argument, so "menu_item_class" and
        /// "Menu_Item_Class" both return true and any other text returns false; a null argument
        /// throws from ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_CLASS")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// These overrides tell DbRecordBase callers that this record has both an object number and
        /// a name, and return ObjectNumber and Name as stored.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }

        internal static DbMenuItemClass Create(DataStoreClient ds, int menuItemClassID, object source)
        {
            DbMenuItemClass dbType = new DbMenuItemClass();

            // A null source also fails this type test and so reaches the throw below; the key
            // fields are taken from the raw record itself.
            if (source is Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_CLASS)
            {
                Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_CLASS raw
                    = (Elmetor.PosCore.DataStore.RawRecords.MENU_ITEM_CLASS)source;
                // The ID fields are wrapped in their DbKey types rather than stored as plain
                // numbers.
                dbType.MenuItemClassID = new DbKey.MenuItemClassID(raw.MenuItemClassID);
                dbType.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dbType.ObjectNumber = raw.ObjectNumber;
                // Name and RefillDescriptor are not copied as text; each is initialized from its
                // string ID through the data store.
                dbType.Name.Initialize(ds, raw.NameID);
                // Each raw bit array is wrapped in a new Bits object, replacing the default-sized
                // set from the field initializer.
                dbType.OptionBits = new Bits(raw.OptionBits);
                dbType.TransDfltMain = raw.TransDfltMain;
                dbType.TransDfltSub = raw.TransDfltSub;
                dbType.DatabasePrintOptionBits = new Bits(raw.PrintOptionBits);
                dbType.PrintGroup = raw.PrintGroup;
                dbType.PrivilegeGroup = raw.PrivilegeGroup;
                dbType.DscntItmzrIndex = raw.DscntItmzrIndex;
                dbType.SvcChgItmzrIndex = raw.SvcChgItmzrIndex;
                dbType.Halo = raw.Halo;
                // Numeric codes are cast straight to their enums, so a value with no matching
                // member is kept without error.
                dbType.CondimentOrderingType = (CondimentOrderingType)raw.CondimentOrderingType;
                dbType.TaxClassObjNum = raw.TaxClassObjNum;
                dbType.SlsItmzrIndex = raw.SlsItmzrIndex;
                dbType.MainMenuLvlIndex = raw.MainMenuLvlIndex;
                dbType.SubMenuLvlIndex = raw.SubMenuLvlIndex;
                dbType.DefaultMasterGroupObjNum = raw.DefaultMasterGroupObjNum;
                dbType.CountEntryType = (CountEntryType)raw.CountEntryType;
                dbType.CountDisplayType = (CountDisplayType)raw.CountDisplayType;
                dbType.PricingCalculation = (PricingCalculation)raw.PricingCalculation;
                dbType.MemberOfCondiments = new Bits(raw.MemberOfCondiments);
                dbType.RequiredCondiments = new Bits(raw.RequiredCondiments);
                dbType.AllowedCondiments = new Bits(raw.AllowedCondiments);
                dbType.RoutingGroupObjNum = raw.RoutingGroupObjNum;
                dbType.KdsCourseNum = raw.KdsCourseNum;
                dbType.PrintClassObjNum = raw.PrintClassObjNum;
                dbType.NextPage = raw.NextPage;
                dbType.NextPanel = raw.NextPanel;                        
                dbType.CondimentPrefixType = raw.CondimentPrefixType;
                dbType.DefaultOrderTypeIndex = raw.DefaultOrderTypeIndex;
                dbType.KdsHighlightSchemeObjNum = raw.KdsHighlightSchemeObjNum;
                dbType.MaxRefillCount = raw.MaxRefillCount;
                dbType.RefillDescriptor.Initialize(ds, raw.RefillDescriptorID);
                dbType.PopupCondOrderPageObjNum = raw.PopupCondOrderPageObjNum;
                dbType.PopupCondEditPageObjNum = raw.PopupCondEditPageObjNum;
                dbType.ServiceChargeGroupObjNum = raw.ServiceChargeGroupObjNum;
            }
            else
            {
                // Throws rather than returning a partly filled record, reporting PartNotFound
                // against the MENU_ITEM_CLASS file type.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound, 
                    "MENU_ITEM_CLASS", 
                    RawFileType.MENU_ITEM_CLASS);
            }

            return dbType;
        }

    }
}
