/*
 * Holds one menu item line of a check, built from two raw sources. MENU_ITEM_DETAIL supplies the
 * item-specific columns and CHECK_DETAIL supplies the columns every check line shares, each copied
 * by its own Read overload into disjoint fields, so either can run first. Option flags up to bit
 * 78, plus one print flag, are kept as bit sets and exposed through read-only properties that each
 * test a single bit, so those properties change whenever a Read replaces the sets. AuthEmployeeID,
 * Condiments, TextDetail and TestDetail are not assigned by either Read and keep whatever the
 * constructor or other code gave them. ReferencesFile maps a table name onto this type regardless
 * of case.
 */
using System;

using Elmetor.Analytics.Utilities;
using Elmetor.PosCore.CheckServices;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbMenuItemDetail : CheckDetailItem
    {
        /// <summary>
        /// Starts as a default key, so it is not null before Read; the MENU_ITEM_DETAIL overload
        /// replaces it with a key built from the raw value.
        /// </summary>
        public DbKey.MenuItemDtlID  MenuItemDtlID = new DbKey.MenuItemDtlID();
        public long                 MenuItemDefID;
        public long                 MenuItemPriceID;
        /// <summary>
        /// Neither Read overload assigns this field, so it stays 0 unless set elsewhere.
        /// </summary>
        public long                 AuthEmployeeID;
        public short                NluIndex;
        public long                 NluNumber;
        /// <summary>
        /// The 78 matches the highest bit read below, by ForgiveItemInclTax. Read swaps this set
        /// for one built from the stored bits.
        /// </summary>
        public Bits                 OptionBits = new Bits( 78 );
        /// <summary>
        /// Only the TBD property reads this set, at bit 1.
        /// </summary>
        public Bits                 PrintOptionBits = new Bits( 1 );
        public short                MainMenuLvlIndex;
        public short                SubMenuLvlIndex;
        public int                  DscntItmzrID;
        public int                  SvcChgItmzrID;
        public short                SlsItmzrIndex;
        public short                PrintGroup;
        public int                  PrivilegeLevel;
        public int                  RecipeNameID;
        public int                  SluIndex;
        public int                  VoidReasonID;
        public decimal              PrepCost;
        public decimal              Surcharge;
        public decimal              Weight;
        public int                  PrepTime;
        public bool                 IsDefault;
        public decimal              RelativeCount;
        public int                  DefaultCount;
        public string               TaxRates;
        /// <summary>
        /// Eight fixed pairs of object number and level, numbered 1 to 8, are each copied as a byte
        /// from the raw record. HasMoreCustomeLevels is another byte copied alongside them.
        /// </summary>
        public byte                 CustomLevelObjNum1;
        public byte                 CustomLevel1;
        public byte                 CustomLevelObjNum2;
        public byte                 CustomLevel2;
        public byte                 CustomLevelObjNum3;
        public byte                 CustomLevel3;
        public byte                 CustomLevelObjNum4;
        public byte                 CustomLevel4;
        public byte                 CustomLevelObjNum5;
        public byte                 CustomLevel5;
        public byte                 CustomLevelObjNum6;
        public byte                 CustomLevel6;
        public byte                 CustomLevelObjNum7;
        public byte                 CustomLevel7;
        public byte                 CustomLevelObjNum8;
        public byte                 CustomLevel8;
        public byte                 HasMoreCustomeLevels;
        /// <summary>
        /// Created empty here and never replaced by either Read, so it starts non-null but holds
        /// only what other code adds to it.
        /// </summary>
        public DbCondimentList      Condiments = new DbCondimentList();
        public int                  ComboGroupObjNum;
        public short                ComboNum;
        public short                ComboSideNum;
        public short                ComboMealSize;
        public int                  ComboSideID;
        public int                  ComboGroupSideObjNum;
        public short                CondimentPrefixType;
        /// <summary>
        /// Starts as a default key; the MENU_ITEM_DETAIL overload rebuilds it from the raw
        /// OrderTypeId.
        /// </summary>
        public DbKey.OrdTypeID      OrderTypeId = new DbKey.OrdTypeID();
        public decimal              TareWeight;
        public int                  RefillDetailID;
        public int                  DefSequenceNum;
        /// <summary>
        /// Also created here and not filled by either Read.
        /// </summary>
        public DbTextDetail         TextDetail = new DbTextDetail();
        /// <summary>
        /// Both times stay at DateTime.MinValue, the default for a DateTime field, until the
        /// MENU_ITEM_DETAIL overload copies the raw values.
        /// </summary>
        public DateTime             AutoFireTime;
        public DateTime             OrderDeviceSentTime;
        /// <summary>
        /// Left null by the constructor and by both Read overloads.
        /// </summary>
        public DbMenuItemDetail     TestDetail;

        public DbMenuItemDetail()
        {
        }

        /// <summary>
        /// The accessors below read single bits, with indices starting at 1 and running up to 78.
        /// </summary>
        public bool Open
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool Cndmnt
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool Negative
        {
            get { return OptionBits.CheckBit(3);}
        }

        public bool IncSeat
        {
            get { return OptionBits.CheckBit(4);}
        }

        public bool RefReqd
        {
            get { return OptionBits.CheckBit(5);}
        }

        public bool ValdReqd
        {
            get { return OptionBits.CheckBit(6);}
        }

        public bool AllowItmDsc
        {
            get { return OptionBits.CheckBit(7);}
        }

        public bool AllowNonPriced
        {
            get { return OptionBits.CheckBit(8);}
        }

        public bool OvrrdPrintGrp
        {
            get { return OptionBits.CheckBit(9);}
        }

        public bool MapPriceToSublvl
        {
            get { return OptionBits.CheckBit(10);}
        }

        public bool PostToCovers
        {
            get { return OptionBits.CheckBit(11);}
        }

        public bool AutoSvc
        {
            get { return OptionBits.CheckBit(12);}
        }

        public bool PriceOnOrdr
        {
            get { return OptionBits.CheckBit(13);}
        }

        public bool DisableTransDtl
        {
            get { return OptionBits.CheckBit(14);}
        }

        public bool WeighedItem
        {
            get { return OptionBits.CheckBit(15);}
        }

        public bool CheckMiAvail
        {
            get { return OptionBits.CheckBit(16);}
        }

        public bool Name1And2OnChk
        {
            get { return OptionBits.CheckBit(17);}
        }

        public bool Name2OnReq
        {
            get { return OptionBits.CheckBit(18);}
        }

        public bool Name2OnTs
        {
            get { return OptionBits.CheckBit(19);}
        }

        /// <summary>
        /// Index 21 follows 19 directly; bit 20 has no property in this class.
        /// </summary>
        public bool CndmntQty
        {
            get { return OptionBits.CheckBit(21);}
        }

        public bool PrintCndmntSep
        {
            get { return OptionBits.CheckBit(22);}
        }

        public bool ConsolCndmntPrice
        {
            get { return OptionBits.CheckBit(23);}
        }

        public bool LdsItem
        {
            get { return OptionBits.CheckBit(24);}
        }

        public bool RepeatLastRnd
        {
            get { return OptionBits.CheckBit(25);}
        }

        public bool RepeatMainLvl
        {
            get { return OptionBits.CheckBit(26);}
        }

        public bool RepeatSubLvl
        {
            get { return OptionBits.CheckBit(27);}
        }

        public bool EnableMlvlPrefix
        {
            get { return OptionBits.CheckBit(28);}
        }

        public bool EnableSlvlPrefix
        {
            get { return OptionBits.CheckBit(29);}
        }

        public bool SortCndmntsByPg
        {
            get { return OptionBits.CheckBit(30);}
        }

        public bool PromptForSeat
        {
            get { return OptionBits.CheckBit(31);}
        }

        public bool Name2OnHht
        {
            get { return OptionBits.CheckBit(32);}
        }

        public bool DontDownloadHht
        {
            get { return OptionBits.CheckBit(33);}
        }

        public bool BeverageItem
        {
            get { return OptionBits.CheckBit(34);}
        }

        public bool FixedPriceMeal
        {
            get { return OptionBits.CheckBit(35);}
        }

        public bool RepeatCourseFree
        {
            get { return OptionBits.CheckBit(36);}
        }

        public bool CourseParentPrtGrp
        {
            get { return OptionBits.CheckBit(37);}
        }

        public bool ItemShareable
        {
            get { return OptionBits.CheckBit(38);}
        }

        public bool DontAddToFAndB
        {
            get { return OptionBits.CheckBit(39);}
        }

        public bool ConsolCoursePrice
        {
            get { return OptionBits.CheckBit(40);}
        }

        public bool ConsolParentWCond
        {
            get { return OptionBits.CheckBit(41);}
        }

        public bool ConsolIdentParents
        {
            get { return OptionBits.CheckBit(42);}
        }

        public bool SendInChkdtlTmsMsg
        {
            get { return OptionBits.CheckBit(43);}
        }

        public bool StoredValue
        {
            get { return OptionBits.CheckBit(44);}
        }

        public bool KmsUseCourse
        {
            get { return OptionBits.CheckBit(45);}
        }

        public bool OverideParentKdsCourse
        {
            get { return OptionBits.CheckBit(46);}
        }

        public bool DontPrintOldPrice
        {
            get { return OptionBits.CheckBit(47);}
        }

        public bool NonRevenue
        {
            get { return OptionBits.CheckBit(48); }
        }

        public bool ParticipatesInMasterSwitching
        {
            get { return OptionBits.CheckBit(49); }
        }

        public bool IsAnonymousItem
        {
            get { return OptionBits.CheckBit(50); }
        }

        public bool ItemMustBeComplete
        {
            get { return OptionBits.CheckBit(51); }
        }

        public bool PromptIfIncomplete
        {
            get { return OptionBits.CheckBit(52); }
        }

        public bool RemoveOnSubsequentPress
        {
            get { return OptionBits.CheckBit(53); }
        }

        public bool CondimentEntryAssumesParentCount
        {
            get { return OptionBits.CheckBit(54); }
        }

        public bool DiscountAppliesToCondiments
        {
            get { return OptionBits.CheckBit(55); }
        }

        public bool AutoDiscountMeal
        {
            get { return OptionBits.CheckBit(56); }
        }

        public bool AddOrderDevicesToParents
        {
            get { return OptionBits.CheckBit(57); }
        }

        public bool OverideParentOrderDevices
        {
            get { return OptionBits.CheckBit(58); }
        }

        public bool AllowIncompleteBasedOnRole
        {
            get { return OptionBits.CheckBit(59); }
        }

        public bool Placeholder
        {
            get { return OptionBits.CheckBit(60); }
        }

        public bool HidePlaceholder
        {
            get { return OptionBits.CheckBit(61); }
        }

        public bool CountMenuItem
        {
            get { return OptionBits.CheckBit(62); }
        }

        public bool Autofill
        {
            get { return OptionBits.CheckBit(63); }
        }

        public bool RentalDeposit
        {
            get { return OptionBits.CheckBit(64); }
        }

        public bool EnhancedPrefixSupport
        {
            get { return OptionBits.CheckBit(65); }
        }

        public bool Name3OnOrderOutPut
        {
            get { return OptionBits.CheckBit(66); }
        }

        public bool Name3OnTs
        {
            get { return OptionBits.CheckBit(67); }
        }

        public bool Name3OnChk
        {
            get { return OptionBits.CheckBit(68); }
        }

        public bool PromptToLookUpDefinitionWithRepeat
        {
            get { return OptionBits.CheckBit(69); }
        }

        public bool Name2OnOCB
        {
            get { return OptionBits.CheckBit(70); }
        }

        public bool Name3OnOCB
        {
            get { return OptionBits.CheckBit(71); }
        }

        public bool RefillAllowed
        {
            get { return OptionBits.CheckBit(72); }
        }

        public bool DisableNavigation
        {
            get { return OptionBits.CheckBit(73); }
        }
        public bool PreventMenuItemsFromBeingHeld 
        {
            get { return OptionBits.CheckBit(74); }
        }
        public bool KDSSortPriorityAboveNormal 
        {
            get { return OptionBits.CheckBit(75); }
        }
        public bool PostCountToKdsReports 
        {
            get { return OptionBits.CheckBit(76); }
        }
        public bool UseCondEffectivity 
        {
            get { return OptionBits.CheckBit(77); }
        }
        /// <summary>
        /// Bit 78 is the top index read, the same number passed to the default Bits set.
        /// </summary>
        public bool ForgiveItemInclTax
        {
            get { return OptionBits.CheckBit(78); }
        }      

        #region PrintOptions
        public bool TBD
        {
            get { return PrintOptionBits.CheckBit(1); }
        }
        #endregion

        /// <summary>
        /// Copies the item-specific columns. MenuItemDtlID, OrderTypeId and both bit sets are
        /// rebuilt as new objects, while everything else is a direct copy. The order of assignments
        /// does not matter, because none reads another field of this object. AuthEmployeeID,
        /// Condiments, TextDetail, TestDetail and the inherited check-line fields are left as they
        /// were.
        /// </summary>
        internal void Read(DataStoreClient ds, MENU_ITEM_DETAIL rawRecord) 
        {
            MenuItemDefID = rawRecord.MenuItemDefID; 
            MenuItemPriceID = rawRecord.MenuItemPriceID; 
            // After this assignment every option property reflects the stored bits rather than the
            // default set created at declaration.
            OptionBits = new Bits(rawRecord.OptionBits); 
            NluIndex = rawRecord.NluIndex; 
            NluNumber = rawRecord.NluNumber; 
            PrintOptionBits = new Bits(rawRecord.PrintOptionBits);
            MainMenuLvlIndex = rawRecord.MainMenuLvlIndex; 
            SubMenuLvlIndex = rawRecord.SubMenuLvlIndex; 
            DscntItmzrID = rawRecord.DscntItmzrID; 
            SvcChgItmzrID = rawRecord.SvcChgItmzrID; 
            SlsItmzrIndex = rawRecord.SlsItmzrIndex; 
            PrintGroup = rawRecord.PrintGroup; 
            PrivilegeLevel = rawRecord.PrivilegeLevel; 
            RecipeNameID = rawRecord.RecipeNameID; 
            SluIndex = rawRecord.SluIndex; 
            VoidReasonID = rawRecord.VoidReasonID; 
            PrepCost = rawRecord.PrepCost; 
            Surcharge = rawRecord.Surcharge; 
            Weight = rawRecord.Weight; 
            PrepTime = rawRecord.PrepTime; 
            IsDefault = rawRecord.IsDefault; 
            RelativeCount = rawRecord.RelativeCount; 
            DefaultCount = rawRecord.DefaultCount; 
            TaxRates = rawRecord.TaxRates; 
            // The custom level pairs are copied pair by pair, object number first, each into the
            // field with the same name.
            CustomLevelObjNum1 = rawRecord.CustomLevelObjNum1; 
            CustomLevel1 = rawRecord.CustomLevel1; 
            CustomLevelObjNum2 = rawRecord.CustomLevelObjNum2; 
            CustomLevel2 = rawRecord.CustomLevel2; 
            CustomLevelObjNum3 = rawRecord.CustomLevelObjNum3; 
            CustomLevel3 = rawRecord.CustomLevel3; 
            CustomLevelObjNum4 = rawRecord.CustomLevelObjNum4; 
            CustomLevel4 = rawRecord.CustomLevel4; 
            CustomLevelObjNum5 = rawRecord.CustomLevelObjNum5; 
            CustomLevel5 = rawRecord.CustomLevel5; 
            CustomLevelObjNum6 = rawRecord.CustomLevelObjNum6; 
            CustomLevel6 = rawRecord.CustomLevel6; 
            CustomLevelObjNum7 = rawRecord.CustomLevelObjNum7; 
            CustomLevel7 = rawRecord.CustomLevel7; 
            CustomLevelObjNum8 = rawRecord.CustomLevelObjNum8; 
            CustomLevel8 = rawRecord.CustomLevel8; 
            HasMoreCustomeLevels = rawRecord.HasMoreCustomeLevels; 
            // This key is assigned late in the list, which is harmless since no earlier step
            // depends on it.
            MenuItemDtlID = new DbKey.MenuItemDtlID(rawRecord.MenuItemDtlID); 
            ComboGroupObjNum = rawRecord.ComboGroupObjNum; 
            ComboNum = rawRecord.ComboNum; 
            ComboSideNum = rawRecord.ComboSideNum; 
            ComboMealSize = rawRecord.ComboMealSize; 
            ComboSideID = rawRecord.ComboSideID; 
            ComboGroupSideObjNum = rawRecord.ComboGroupSideObjNum; 
            CondimentPrefixType = rawRecord.CondimentPrefixType;
            // The raw OrderTypeId is wrapped in a new key object, matching how the other DbKey
            // fields are handled.
            OrderTypeId = new DbKey.OrdTypeID(rawRecord.OrderTypeId); 
            TareWeight = rawRecord.TareWeight; 
            RefillDetailID = rawRecord.RefillDetailID; 
            DefSequenceNum = rawRecord.DefSequenceNum; 
            AutoFireTime = rawRecord.AutoFireTime; 
            OrderDeviceSentTime = rawRecord.OrderDeviceSentTime; 
        }

        /// <summary>
        /// Populates only the inherited CheckDetailItem fields. Combine it with the
        /// MENU_ITEM_DETAIL overload for a complete record, in either order, because their targets
        /// do not overlap.
        /// </summary>
        internal void Read(DataStoreClient ds, CHECK_DETAIL rawRecord) 
        {
            // CheckID and CheckDetailID are rebuilt as key objects; the remaining fields are plain
            // copies.
            CheckID = new DbKey.CheckID(rawRecord.CheckID); 
            DetailIndex = rawRecord.DetailIndex; 
            DetailType = rawRecord.DetailType; 
            Status = rawRecord.Status; 
            Seat = rawRecord.Seat; 
            RevCtrID = rawRecord.RevCtrID; 
            EmployeeID = rawRecord.EmployeeID; 
            SalesCount = rawRecord.SalesCount; 
            Total = rawRecord.Total; 
            VoidLink = rawRecord.VoidLink; 
            Numerator = rawRecord.Numerator; 
            Denominator = rawRecord.Denominator; 
            StoredValueCardID = rawRecord.StoredValueCardID; 
            StoredValueCardType = rawRecord.StoredValueCardType; 
            DetailPostingTime = rawRecord.DetailPostingTime; 
            DetailLink = rawRecord.DetailLink; 
            TaxForgivenTotal = rawRecord.TaxForgivenTotal; 
            ParentDetailLink = rawRecord.ParentDetailLink; 
            RoundNumber = rawRecord.RoundNumber; 
            CheckDetailID = new DbKey.CheckDetailID(rawRecord.CheckDetailID); 
            KdsDetailLink = rawRecord.KdsDetailLink; 
            KdsOrderID = rawRecord.KdsOrderID; 
            GuestCount = rawRecord.GuestCount; 
            ObjectNumber = rawRecord.ObjectNumber; 
            OwnerDetailLink = rawRecord.OwnerDetailLink; 
        }

        /// <summary>
        /// Matches the whole upper-cased string, so "Menu_Item_Detail" returns true while
        /// "MENU_ITEM" returns false. A null args throws NullReferenceException at ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_DETAIL")
                return true;
            return false;
        }
    }
}
