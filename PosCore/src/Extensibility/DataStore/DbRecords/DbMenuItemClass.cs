/*
 * Carries one menu item class row: pricing, printing, routing, KDS, tax, condiment and level
 * settings, most held as plain fields, plus 77 option flags read from a 78-position OptionBits.
 * Every flag property is a read-only view over one of the Bits fields, so flags change only
 * through those instances. The class exposes object number and name to DbRecordBase and matches
 * only the MENU_ITEM_CLASS table.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbMenuItemClass : DbRecordBase
    {
        public DbKey.MenuItemClassID MenuItemClassID = new DbKey.MenuItemClassID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Sized for 78 positions, which the properties below address as 1 through 78. Position 20
        /// is included in that size, but no property here reads it.
        /// </summary>
        public Bits OptionBits = new Bits(78);
        /// <summary>
        /// These are plain Boolean fields, not positions in OptionBits, so they are set directly.
        /// </summary>
        public Boolean TransDfltMain;
        public Boolean TransDfltSub;
        /// <summary>
        /// Unlike the other Bits fields, this one has no initializer, so it is null until something
        /// assigns it.
        /// </summary>
        public Bits DatabasePrintOptionBits;
        /// <summary>
        /// PrintGroup and PrivilegeGroup are 16-bit, which limits them to -32768 through 32767.
        /// </summary>
        public Int16 PrintGroup;
        public Int16 PrivilegeGroup;
        /// <summary>
        /// DscntItmzrIndex, SvcChgItmzrIndex and SlsItmzrIndex are indexes rather than keys or
        /// object numbers. SlsItmzrIndex is 16-bit, while the other two are int.
        /// </summary>
        public int DscntItmzrIndex;
        public int SvcChgItmzrIndex;
        public int Halo;
        /// <summary>
        /// CondimentOrderingType, CountEntryType, CountDisplayType and PricingCalculation are
        /// enum-typed, so each holds its enum's zero value until set.
        /// </summary>
        public CondimentOrderingType CondimentOrderingType;
        /// <summary>
        /// Fields ending in ObjNum refer to other records by object number, the kind of value those
        /// records return from GetObjectNumber, rather than by a DbKey.
        /// </summary>
        public int TaxClassObjNum;
        public Int16 SlsItmzrIndex;
        /// <summary>
        /// Three single-position masks, read by Member1, Required1 and Allowed1. Each is created
        /// with one position.
        /// </summary>
        public Bits MemberOfCondiments = new Bits(1);
        public Bits RequiredCondiments = new Bits(1);
        public Bits AllowedCondiments = new Bits(1);
        public DbStringEntry RefillDescriptor = new DbStringEntry();
        public Int16 MainMenuLvlIndex;
        public Int16 SubMenuLvlIndex;
        public int DefaultMasterGroupObjNum;
        public CountEntryType CountEntryType;
        public CountDisplayType CountDisplayType;
        public PricingCalculation PricingCalculation;
        public int RoutingGroupObjNum;
        public int KdsCourseNum;
        public int PrintClassObjNum;
        public int NextPage;
        public string NextPanel;
        /// <summary>
        /// CondimentPrefixType is a raw Int16, not an enum like CondimentOrderingType, so the type
        /// does not restrict its values.
        /// </summary>
        public Int16 CondimentPrefixType;
        public int DefaultOrderTypeIndex;
        public int KdsHighlightSchemeObjNum;
        /// <summary>
        /// MaxRefillCount sits beside RefillDescriptor and the RefillAllowed flag at position 72.
        /// This class enforces no bound on it.
        /// </summary>
        public int MaxRefillCount;
        public int PopupCondOrderPageObjNum;
        public int PopupCondEditPageObjNum;
        public int ServiceChargeGroupObjNum;

        /// <summary>
        /// Positions 1 through 19 map one-to-one onto the first nineteen properties, from Open to
        /// Name2OnTs.
        /// </summary>
        public Boolean Open
        {
            get { return (OptionBits.CheckBit(1)); }
        }

        public Boolean Cndmnt
        {
            get { return (OptionBits.CheckBit(2)); }
        }

        public Boolean Negative
        {
            get { return (OptionBits.CheckBit(3)); }
        }

        public Boolean IncSeat
        {
            get { return (OptionBits.CheckBit(4)); }
        }

        public Boolean RefReqd
        {
            get { return (OptionBits.CheckBit(5)); }
        }

        public Boolean ValdReqd
        {
            get { return (OptionBits.CheckBit(6)); }
        }

        public Boolean AllowItmDsc
        {
            get { return (OptionBits.CheckBit(7)); }
        }

        public Boolean AllowNonPriced
        {
            get { return (OptionBits.CheckBit(8)); }
        }

        public Boolean OvrrdPrintGrp
        {
            get { return (OptionBits.CheckBit(9)); }
        }

        public Boolean MapPriceToSublvl
        {
            get { return (OptionBits.CheckBit(10)); }
        }

        public Boolean PostToCovers
        {
            get { return (OptionBits.CheckBit(11)); }
        }

        public Boolean AutoSvc
        {
            get { return (OptionBits.CheckBit(12)); }
        }

        public Boolean PriceOnOrdr
        {
            get { return (OptionBits.CheckBit(13)); }
        }

        public Boolean DisableTransDtl
        {
            get { return (OptionBits.CheckBit(14)); }
        }

        public Boolean WeighedItem
        {
            get { return (OptionBits.CheckBit(15)); }
        }

        public Boolean CheckMiAvail
        {
            get { return (OptionBits.CheckBit(16)); }
        }

        /// <summary>
        /// Name1And2OnChk, Name2OnReq and Name2OnTs are separate positions (17, 18 and 19), so each
        /// can be set independently of the others.
        /// </summary>
        public Boolean Name1And2OnChk
        {
            get { return (OptionBits.CheckBit(17)); }
        }

        public Boolean Name2OnReq
        {
            get { return (OptionBits.CheckBit(18)); }
        }

        public Boolean Name2OnTs
        {
            get { return (OptionBits.CheckBit(19)); }
        }

        /// <summary>
        /// No property reads position 20, so from here on a property's position is one more than
        /// its place in the list. CndmntQty is the 20th property and reads position 21.
        /// </summary>
        public Boolean CndmntQty
        {
            get { return (OptionBits.CheckBit(21)); }
        }

        public Boolean PrintCndmntSep
        {
            get { return (OptionBits.CheckBit(22)); }
        }

        public Boolean ConsolCndmntPrice
        {
            get { return (OptionBits.CheckBit(23)); }
        }

        public Boolean LdsItem
        {
            get { return (OptionBits.CheckBit(24)); }
        }

        public Boolean RepeatLastRnd
        {
            get { return (OptionBits.CheckBit(25)); }
        }

        public Boolean RepeatMainLvl
        {
            get { return (OptionBits.CheckBit(26)); }
        }

        public Boolean RepeatSubLvl
        {
            get { return (OptionBits.CheckBit(27)); }
        }

        /// <summary>
        /// Enabling the prefix for the main level and for the sub level are separate positions, 28
        /// and 29. In the same way, the repeat flags above split the main and sub levels at
        /// positions 26 and 27.
        /// </summary>
        public Boolean EnableMlvlPrefix
        {
            get { return (OptionBits.CheckBit(28)); }
        }

        public Boolean EnableSlvlPrefix
        {
            get { return (OptionBits.CheckBit(29)); }
        }

        public Boolean SortCndmntsByPg
        {
            get { return (OptionBits.CheckBit(30)); }
        }

        public Boolean PromptForSeat
        {
            get { return (OptionBits.CheckBit(31)); }
        }

        public Boolean Name2OnHht
        {
            get { return (OptionBits.CheckBit(32)); }
        }

        public Boolean DontDownloadHht
        {
            get { return (OptionBits.CheckBit(33)); }
        }

        public Boolean BeverageItem
        {
            get { return (OptionBits.CheckBit(34)); }
        }

        public Boolean FixedPriceMeal
        {
            get { return (OptionBits.CheckBit(35)); }
        }

        public Boolean RepeatCourseFree
        {
            get { return (OptionBits.CheckBit(36)); }
        }

        public Boolean CourseParentPrtGrp
        {
            get { return (OptionBits.CheckBit(37)); }
        }

        public Boolean ItemShareable
        {
            get { return (OptionBits.CheckBit(38)); }
        }

        public Boolean DontAddToFAndB
        {
            get { return (OptionBits.CheckBit(39)); }
        }

        public Boolean ConsolCoursePrice
        {
            get { return (OptionBits.CheckBit(40)); }
        }

        public Boolean ConsolParentWCond
        {
            get { return (OptionBits.CheckBit(41)); }
        }

        public Boolean ConsolIdentParents
        {
            get { return (OptionBits.CheckBit(42)); }
        }

        public Boolean SendInChkdtlTmsMsg
        {
            get { return (OptionBits.CheckBit(43)); }
        }

        public Boolean StoredValue
        {
            get { return (OptionBits.CheckBit(44)); }
        }

        public Boolean KmsUseCourse
        {
            get { return (OptionBits.CheckBit(45)); }
        }

        public Boolean OverideParentKdsCourse
        {
            get { return (OptionBits.CheckBit(46)); }
        }

        public Boolean DontPrintOldPrice
        {
            get { return (OptionBits.CheckBit(47)); }
        }

        public Boolean NonRevenue
        {
            get { return (OptionBits.CheckBit(48)); }
        }

        public Boolean ParticipatesInMasterSwitching
        {
            get { return (OptionBits.CheckBit(49)); }
        }

        public Boolean IsAnonymousItem
        {
            get { return (OptionBits.CheckBit(50)); }
        }

        /// <summary>
        /// ItemMustBeComplete, PromptIfIncomplete and AllowIncompleteBasedOnRole are three separate
        /// positions: 51, 52 and 59.
        /// </summary>
        public Boolean ItemMustBeComplete
        {
            get { return (OptionBits.CheckBit(51)); }
        }

        public Boolean PromptIfIncomplete
        {
            get { return (OptionBits.CheckBit(52)); }
        }

        public Boolean RemoveOnSubsequentPress
        {
            get { return (OptionBits.CheckBit(53)); }
        }

        public Boolean CondimentEntryAssumesParentCount
        {
            get { return (OptionBits.CheckBit(54)); }
        }

        public Boolean DiscountAppliesToCondiments
        {
            get { return (OptionBits.CheckBit(55)); }
        }

        public Boolean AutoDiscountMeal
        {
            get { return (OptionBits.CheckBit(56)); }
        }

        public Boolean AddOrderDevicesToParents
        {
            get { return (OptionBits.CheckBit(57)); }
        }

        public Boolean OverideParentOrderDevices
        {
            get { return (OptionBits.CheckBit(58)); }
        }

        public Boolean AllowIncompleteBasedOnRole
        {
            get { return (OptionBits.CheckBit(59)); }
        }

        /// <summary>
        /// Placeholder (position 60) and HidePlaceholder (position 61) are independent positions,
        /// and nothing here ties one to the other.
        /// </summary>
        public Boolean Placeholder
        {
            get { return (OptionBits.CheckBit(60)); }
        }

        public Boolean HidePlaceholder
        {
            get { return (OptionBits.CheckBit(61)); }
        }

        public Boolean CountMenuItem
        {
            get { return (OptionBits.CheckBit(62)); }
        }

        /// <summary>
        /// Autofill at position 63 belongs to this class's OptionBits. It is unrelated to AutoFill
        /// on DbComboGroupMenuItem, which reads position 10 of that record's own bits.
        /// </summary>
        public Boolean Autofill
        {
            get { return (OptionBits.CheckBit(63)); }
        }

        public Boolean RentalDeposit
        {
            get { return (OptionBits.CheckBit(64)); }
        }

        public Boolean EnhancedPrefixSupport
        {
            get { return (OptionBits.CheckBit(65)); }
        }

        /// <summary>
        /// Name3OnOrderOutPut, Name3OnTs and Name3OnChk read positions 66 to 68, apart from the
        /// Name2 flags at 17 to 19 and 32. Name2OnOCB and Name3OnOCB follow at 70 and 71.
        /// </summary>
        public Boolean Name3OnOrderOutPut
        {
            get { return (OptionBits.CheckBit(66)); }
        }

        public Boolean Name3OnTs
        {
            get { return (OptionBits.CheckBit(67)); }
        }

        public Boolean Name3OnChk
        {
            get { return (OptionBits.CheckBit(68)); }
        }

        public Boolean PromptToLookUpDefinitionWithRepeat
        {
            get { return (OptionBits.CheckBit(69)); }
        }

        public Boolean Name2OnOCB
        {
            get { return (OptionBits.CheckBit(70)); }
        }

        public Boolean Name3OnOCB
        {
            get { return (OptionBits.CheckBit(71)); }
        }

        public Boolean RefillAllowed
        {
            get { return (OptionBits.CheckBit(72)); }
        }

        public Boolean DisableNavigation
        {
            get { return (OptionBits.CheckBit(73)); }
        }

        public Boolean PreventMenuItemsFromBeingHeld
        {
            get { return (OptionBits.CheckBit(74)); }
        }

        public Boolean KDSSortPriorityAboveNormal
        {
            get { return (OptionBits.CheckBit(75)); }
        }

        public Boolean PostCountToKdsReports
        {
            get { return (OptionBits.CheckBit(76)); }
        }

        public Boolean UseCondEffectivity
        {
            get { return (OptionBits.CheckBit(77)); }
        }

        /// <summary>
        /// Position 78 is the last one OptionBits was sized for. A flag at position 79 would exceed
        /// the size given at construction.
        /// </summary>
        public Boolean ForgiveItemInclTax
        {
            get { return (OptionBits.CheckBit(78)); }
        }

        /// <summary>
        /// Reads position 1 of MemberOfCondiments, which was created with one position, so this is
        /// the only position that mask was sized for.
        /// </summary>
        public Boolean Member1
        {
            get { return (MemberOfCondiments.CheckBit(1)); }
        }

        /// <summary>
        /// Follows the same pattern over RequiredCondiments; Allowed1 below does the same over
        /// AllowedCondiments.
        /// </summary>
        public Boolean Required1
        {
            get { return (RequiredCondiments.CheckBit(1)); }
        }

        public Boolean Allowed1
        {
            get { return (AllowedCondiments.CheckBit(1)); }
        }

        /// <summary>
        /// True only for MENU_ITEM_CLASS after upper-casing. Required condiment rows refer to a
        /// class by MenuItemClassID, but DbRequiredCondiment matches that table, not this class.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "MENU_ITEM_CLASS")
                return true;
            return false;
        }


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
    }
}
