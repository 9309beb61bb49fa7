using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.PosConfig;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.RawRecords.Enumerations;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    [DebuggerDisplay("Detail Name={Name.ToString()}, Master={MiDefMasterId}, ObjectNum = {MiObjNum}, HF = {HoldAndFireStatus}, DetailLink = {DetailLink}, VoidLink = {VoidLink}")]
    public class DbMenuItemDetail : CheckDetailItem
    {
        #region field declaration

        public int MiDefSeq;
        public int MiDefMasterId;
        public int MiObjNum;
        public int MiMajorGrpID;
        public int MiFamilyGrpID;
        public short NluIndex;
        public long NluNumber;
        public short MainMenuLvlIndex;
        public short SubMenuLvlIndex;

        public DbKey.DscntItmzrID DscntItmzrID;
        public DbKey.SvcChgItmzrID SvcChgItmzrID;
        public short SlsItmzrIndex;
        public short PrintGroup;
        public int PrivilegeLevel;
        public int RecipeNameID;
        public int KdsCourseNum;
        public DbKey.VoidReasonID VoidReasonID;
        public long VoidReasonIndex;
        public decimal PrepCost;
        public decimal ItemWeight;
        public decimal TareWeight;
        public decimal WeighedItemsUnitPrice;
        public int PrepTime;
        public short ComboMealSize;
        public short ComboMealNumber;
        public int ComboMealGroupNumber;
        public int ComboMealAltGroupNumber;
        public short ComboMealSideNumber;
        public int ComboMealSideId;
        public decimal ComboMealSidePrepCost;
        public int ServiceChargeGrpNum;
        public DbKey.OrdTypeID OrderTypeID;
        //NOTE: The above is poorly designed.
        //We need the DbKey.OrderTypeId when we're reading it from a store db but...
        //We need the RvcOrderType when we're not reading it from a store db (from the configuration db or some other source)
        //So we'll use both of them; upon reading the record from the store db, we'll save the DbKey.
        //Then we can lookup the DbOrderType and store the reference in our OrderType variable
        //But when we save it again later, we'll use whatever's there, if the ID's don't change.
        public RvcOrderType OrderType;
        
        public string ExpandedName;
        public string ExpandedName1;
        public bool AutoComboOnTheFly;
        private bool mExpandedNameIsName2;
        private bool mExpandedNameIsName3;
        private int mExpandedNameLangId;
        TimeSpan _timedFireTimeSpan = TimeSpan.Zero;
        private DateTime _autoFireTime = DateTime.MinValue;
        public DateTime OrderDeviceSentTime;
        public int RefillDetailId;

        // used by the backend only.  We need to leave it in memory until
        // CGW has a chance to scan it back out.
        internal decimal Surcharge = 0.0m;      // Gross of item suchageges, if any.  

        public DbKey.MenuItemDefID MenuItemDefID;
        public DbKey.MenuItemPriceID MenuItemPriceID;
        public DbKey.EmployeeID AuthEmployeeID;
        public long AuthEmployeeObjectNumber = 0;
        public long PriceSeqNum;
        public TaxRates TaxEnabled;
        //when a guest check retrieved (from CGW or GCDB) for an association, the line item taxes are evaluated to see if tax 
        //overrides are still in effect.  In such case,  TaxEnabled may be changed.   OriginalTaxRates would do a 
        //comparison and flag if there was such a change. 
        internal TaxRates OriginalTaxRates;
        public new CustomLevelStateList CustomLevels = new CustomLevelStateList();
        public decimal RelativeCount = 0;
        public int DefaultCount = 0;
        public int InclusiveTaxRate;
        public bool HasManualDiscount;
        public bool HasAnyDiscount;
        public bool SentToDomOnNext;
        public bool DontSendToDomOnNext;
        public int CondimentGroup;

        public DbCondimentList ComboSides = new DbCondimentList();
        // The fees, restaurant specific for anything speical that supports
        // fees, like retail
        public DbServiceChargeList Fees = new DbServiceChargeList();
        public DbCondimentList Condiments = new DbCondimentList();

        private DbMenuItemDefinition _miDefinition;
        private DbMenuItemClass _miClass;

        public Bits OptionBits = new Bits(78);
        public int MajGrpObjNum = -1;
        public int FamGrpObjNum = -1;
        public const int NumCourseMaskBytes = 4;

        #endregion

        #region properties

        int CountMultiplier { get { return (_miDefinition == null) ? 0 : _miDefinition.GuestCount; } }

        public string SafeExpandedName
        {
            get { return (ExpandedName == null) ? string.Empty : ExpandedName; }
        }

        #region Overide KDS Sort Priority

        public bool OverrideKDSSortPriorityAboveNormalOnParent { get; set; }

        #endregion //  Overide KDS Sort Priority

        #region Hold and Fire Auto Fire Time

        /// <summary>
        /// Used on the OrderDevice when this is a Hold and Fire Item, to determine how long it should be held before being fired and printed
        /// </summary>
        internal void SetHoldAndFireTimeOnCgwCopy(DateTime autoFire)
        {
            // MinValue means no fire time was sent, so the hold state is left untouched.
            if (autoFire == DateTime.MinValue)
            {
                return;
            }

            SetItemHoldStatus(true);

            _autoFireTime = autoFire;
            Condiments.ForEach(item => item._autoFireTime = autoFire);
            ComboSides.ForEach(item => item._autoFireTime = autoFire);

            // The span is the time left until the fire time, measured against UtcNow. It can be
            // negative if the fire time has already passed, yet it still counts as a timed fire
            // because only zero is treated as "not timed".
            _timedFireTimeSpan = _autoFireTime - DateTime.UtcNow;
            Condiments.ForEach(item => item._timedFireTimeSpan = _timedFireTimeSpan);
            ComboSides.ForEach(item => item._timedFireTimeSpan = _timedFireTimeSpan);
        }

        public DateTime AutoFireTime
        {
            get { return _autoFireTime; }
            // A time at or before now means "fire now". The time is kept only if the item is still
            // on MiHold, otherwise it resets to MinValue. Combo sides that are themselves on
            // MiHold keep their own fire time.
            set
            {
                if (value <= DateTime.UtcNow)
                {
                    if (MiHold)
                    {
                        _autoFireTime = value;
                    }
                    else
                    {
                        _autoFireTime = DateTime.MinValue;
                    }

                    Condiments.ForEach(item => item._autoFireTime = _autoFireTime);

                    foreach (var item in ComboSides)
                    {
                        if (!item.MiHold)
                        {
                            item._autoFireTime = _autoFireTime;

                            if (item.Condiments.Any())
                            {
                                // Really belongs somewhere else, but okay for now
                                item.Condiments.ForEach(it => it._autoFireTime = _autoFireTime);
                            }
                        }
                    }

                    // Only when the parent is off MiHold is the timed span cleared through the
                    // TimedFireTimeSpan setter, so that it also reaches the condiments and combo
                    // sides and records their held history.
                    if (!MiHold)
                    {
                        // This is where we come off the fire-time hold, and this applies to the combo and condiment also.
                        TimedFireTimeSpan = TimeSpan.Zero;
                    }
                }
                else
                {
                    // A future time first requests a hold. If PreventHold refuses it, MiHold stays
                    // false and the time is silently not stored.
                    SetItemHoldStatus(true);

                    if (MiHold)
                    {
                        _autoFireTime = value;
                        Condiments.ForEach(item => item._autoFireTime = value);

                        ComboSides.ForEach(item =>
                                               {
                                                   item._autoFireTime = value;

                                                   if (item.Condiments.Any())
                                                   {
                                                       // Really belongs somewhere else, but okay for now
                                                       item.Condiments.ForEach(it => it._autoFireTime = value);
                                                   }
                                               });
                    }
                }
            }
        }

        public bool IsTimedFireItem { get { return _timedFireTimeSpan != TimeSpan.Zero; } }

        public TimeSpan TimedFireTimeSpan
        {
            get
            {
                if (_timedFireTimeSpan != TimeSpan.Zero)
                {
                    return _timedFireTimeSpan;
                }
                return new TimeSpan(0);
            }
            // A positive span requests a hold and is stored only if the hold took. A zero or
            // negative span records held history and then clears the span on the item, its
            // condiments, and its combo sides and their condiments.
            set
            {
                // Keep hold results in hold if the toggle timed Fire.

                if (value > TimeSpan.Zero)
                {
                    SetItemHoldStatus(true);

                    if (MiHold)
                    {
                        _timedFireTimeSpan = value;
                        Condiments.ForEach(item => item._timedFireTimeSpan = value);

                        ComboSides.ForEach(item =>
                                               {
                                                   item._timedFireTimeSpan = value;

                                                   // Really belongs somewhere else, but okay for now
                                                   if (item.Condiments.Any())
                                                   {
                                                       item.Condiments.ForEach(it => it._timedFireTimeSpan = value);
                                                   }
                                               });
                    }
                }
                else
                {
                    KeepHeldItemHistory();

                    _timedFireTimeSpan = TimeSpan.Zero;
                    Condiments.ForEach(item => item._timedFireTimeSpan = TimeSpan.Zero);

                    ComboSides.ForEach(
                        item =>
                        {
                            item.KeepHeldItemHistory();

                            item._timedFireTimeSpan = TimeSpan.Zero;

                            if (item.Condiments.Any())
                            {
                                // Really belongs somewhere else, but okay for now
                                item.Condiments.ForEach(
                                    it =>
                                    {
                                        it.KeepHeldItemHistory();

                                        it._timedFireTimeSpan = TimeSpan.Zero;
                                    });
                            }
                        });
                }
            }
        }

        public bool IsTimedFireItemSetToBeFired { get; set; }

        public bool WasTimedFireItem { get; private set; }
        public bool WasHeldItem { get; set; }

        /// <summary>
        /// Only items from a previous round get history. WasTimedFireItem is never cleared here,
        /// and once it is set it stops WasHeldItem from being set later.
        /// </summary>
        public void KeepHeldItemHistory()
        {
            if (!PrevRnd)
            {
                return;
            }

            if (IsTimedFireItem)
            {
                WasTimedFireItem = true;
            }

            if (!WasTimedFireItem && OnHold)
            {
                WasHeldItem = true;
            }
        }

        /// <summary>
        /// Takes the first five characters of the span's text, which is "hh:mm" for spans under a
        /// day. Zero spans, non-timed items and condiments show a single space so the column stays
        /// non-empty.
        /// </summary>
        public string TimedFireTimeSpanString
        {
            get
            {
                // TimeSpan.ToString() gives at least "hh:mm:ss", so Substring(0, 5) cannot throw.
                // A negative span, however, yields "-hh:m".
                string theTime = TimedFireTimeSpan.ToString().Substring(0, 5);

                if (theTime == "00:00" || IsTimedFireItem == false || Cndmnt)
                {
                    theTime = new string(' ', 1);
                }

                return theTime;
            }
        }

        /// <summary>
        /// Turns the stored span into an absolute UTC fire time, counted from now. For example, a
        /// 10-minute span applied at 12:00 gives a fire time of 12:10. The non-short-circuit &amp;
        /// evaluates both sides, but the result is the same as &amp;&amp;.
        /// </summary>
        public void ApplyAutoFireTimeSpan()
        {
            if (OnHold & _timedFireTimeSpan != TimeSpan.Zero)
            {
                AutoFireTime = DateTime.UtcNow.Add(_timedFireTimeSpan);
            }
        }

        #endregion //  Hold and Fire Auto Fire Time

        #region Item Waste

        public bool isWasteItem { get; set; }
        public bool disablePriceForWasteCheck { get; set; }

        #endregion //  Item Waste

        public override void MakeVoidEdit()
        {
            base.MakeVoidEdit();
            SetItemHoldStatus(false);
        }

        #region Prefix Codes

        /// <summary>
        /// A prefix who's operation is only applied if this item template is added as a condiment
        /// </summary>
        public PrefixCategory PrefixType { get; set; }
        /// <summary>
        /// For prefixes that implements level overrides (for example 'Add Bacon' - Add to sub1)
        /// </summary>
        public short PrefixLevelOverride { get; set; }
        /// <summary>
        /// Indicates that this condiment has a prefix that will be applied when added to parent (eg. 'Add' 'No' 'Sub' etc)
        /// </summary>
        public bool PrefixCondiment { get { return Cndmnt && PrefixType != PrefixCategory.NULL_OPERATION; } }
        /// <summary>
        /// Indicates whether the main menu item has had a NO prefix applied so that GetDetailName paint rules can be applied (strikeout)
        /// </summary>
        public bool ModifiedByTheNoPrefix
        {
            get { return (Condiments.FirstOrDefault(cond => cond.PrefixType == PrefixCategory.NO) != null); }            
        }
        /// <summary>
        /// Indicates whether the main menu item has had a SUB prefix applied so that GetDetailName paint rules can be applied (strikeout)
        /// </summary>
        public bool ModifiedByTheSubPrefix
        {
            get { return (Condiments.FirstOrDefault(cond => (cond.PrefixType == PrefixCategory.SUB)) != null); }
        }
        /// <summary>
        /// Indicates whether the main menu item has had a ADD prefix applied so that GetDetailName paint rules can be applied (strikeout)
        /// </summary>
        public bool ModifiedByTheAddPrefix
        {
            get { return (Condiments.FirstOrDefault(cond => (cond.PrefixType == PrefixCategory.ADD)) != null); }
        }
        /// <summary>
        /// Indicates whether the main menu item has had a DESCRIPTOR prefix applied so that GetDetailName paint rules can be applied (strikeout)
        /// </summary>
        public bool ModifiedByTheDescriptorPrefix
        {
            get { return (Condiments.FirstOrDefault(cond => (cond.PrefixType == PrefixCategory.DESCRIPTOR)) != null); }
        }
        /// <summary>
        /// Indicates whether the main menu item has had a PLAIN prefix applied so that GetDetailName paint rules can be applied (strikeout)
        /// </summary>
        public bool ModifiedByThePlainPrefix
        {
            get { return (Condiments.FirstOrDefault(cond => (cond.PrefixType == PrefixCategory.PLAIN)) != null); }
        }

        #endregion //  Prefix Codes

        /// <summary>
        /// Returns an int that corresponds with the level that is used in a call to the Tax Service Plugin when 
        /// tax information from multiple sources is returned (like in the scenario below):
        /// Tax Rates
        /// - Rate1 Level3
        /// - Rate3 Level1
        /// - Rate2 Level2
        /// </summary>
        public int PriceLevel
        {
            get
            {
                if (_miClass != null)
                {
                    // Classes that map price to sub level report the sub level index. When there
                    // is no class, the main level is used.
                    return (_miClass.MapPriceToSublvl) ? SubMenuLvlIndex : MainMenuLvlIndex;
                }
                return MainMenuLvlIndex;
            }
        }

        public bool Repeatable
        {
            // Items that repeat do end up only adding to the tlog the last time.  It is not sufficient to print them. They would not come back in older format checks so the Kitchen video 
            // and cashier video file would not see items that end up only on the TLOG
            get
            {
                // An item repeats only if it was in the last round, is configured to repeat, and
                // is not special in any way. Every condiment and combo side must also be
                // repeatable, since one non-repeatable child blocks the whole line.
                bool retVal = LastRnd && RepeatLastRnd  &&
                                      !Return && !Void && !Open &&
                                      !WeighedItem && !MiHold && !BarcodeEntry && !FixedPriceMeal &&
                                      !IsComboMealMain && !Shared;
                Condiments.ForEach(item => retVal &= item.Repeatable);
                ComboSides.ForEach(item => retVal &= item.Repeatable);
                return retVal;
            }
        }

        /// <summary>
        /// Helper function to indicate whether this parent item line has a NO prefix condiment associated WITH substitution applied
        /// </summary>
        public bool Substituted
        {
            // Counts as substituted only when a NO prefix condiment is also present. The setter
            // writes the flag unconditionally.
            get { return (ModifiedByTheNoPrefix && CondimentSubstituted); }
            set { CondimentSubstituted = value; }
        }
        public PrefixCategory PrefixedBy
        {
            get
            {
                // Reports the first prefixed condiment only, by list order.
                var cond = Condiments.FirstOrDefault(c => c.PrefixType != PrefixCategory.NULL_OPERATION);
                return cond != null ? cond.PrefixType : PrefixCategory.NULL_OPERATION;
            }
        }

        #endregion

        #region Combo Meal

        public void SetComboMealInformationFromParent(DbMenuItemDetail parentDtl)
        {
            ComboMealNumber = parentDtl.ComboMealNumber;
            ComboMealSideNumber = parentDtl.ComboMealSideNumber;
            ComboMealSideId = parentDtl.ComboMealSideId;
            ComboMealSize = parentDtl.ComboMealSize;

            if (!Cndmnt)
            {
                // Careful - only set these for sides sets
                ComboMealGroupNumber = parentDtl.ComboMealGroupNumber;
                ComboMealAltGroupNumber = parentDtl.ComboMealAltGroupNumber;
            }
            else
            {
                // That MealSize condiment is zero priced for Combos that are sized
                var cmb = parentDtl.GetComboMealParent();
                if (cmb != null && cmb.CondimentsFree)
                    Total = 0m;
            }
        }

        #endregion

        #region Methods And Properties

        public override long ItemObjectNumber
        {
            get { return MiObjNum; }
        }

        public override bool TypeIsVoidable()
        {
            return true;
        }

        public override bool IsSharable { get { return ItemShareable; } }

        public override bool SupportsSeats { get { return true; } }

        /// <summary>
        /// Indicates this is a top-level child AND has combo sides attached AND is not a condiment
        /// </summary>
        public bool IsComboMealParent
        {
            // A combo parent has a meal number but no group number. A main or side carries a group
            // number, and the side number separates the main (zero) from the sides.
            get { return (ComboMealNumber != 0 && ComboMealGroupNumber == 0 && !Cndmnt); }
        }
        /// <summary>
        /// Indicates this is either the main or a side of a combo meal
        /// </summary>
        public bool IsComboMealMainOrSide
        {
            get { return (ComboMealNumber != 0 && ComboMealGroupNumber != 0 && !Cndmnt); }
        }
        public bool IsComboMealMain
        {
            get { return (ComboMealNumber != 0 && ComboMealSideNumber == 0 && !Cndmnt); }
        }
        public bool IsComboMealSide
        {
            get { return (ComboMealNumber != 0 && ComboMealSideNumber != 0 && !Cndmnt); }
        }
        public bool IsPartOfComboMeal
        {
            get { return (ComboMealNumber != 0); }
        }
        public bool IsSizedComboMeal
        {
            get { return (ComboMealSize != 0); }
        }
        public bool IsOrderingModuleItem
        {
            get { return (false); }
        }
        public bool IsBulkComboMeal
        {
            get
            {
                // A combo parent with more than one unit, counted in either direction, is a bulk
                // combo. Returns and voids carry negative counts, so the absolute value is taken.
                return IsComboMealParent && Math.Abs(DecimalSalesCount) > decimal.One;
            }
        }
        public bool IsAllowedCondiment
        {
            get { return Cndmnt && !RequiredCondiment; }
        }
        public bool IsRemovableOnTheFlyComboMeal
        {
            get { return IsComboMealParent && AutoComboOnTheFly && !Shared; }
        }
        public bool IsComboMealAllowedCondiment
        {
            get { return (IsPartOfComboMeal && IsAllowedCondiment); }
        }
        public bool IsACondiment
        {
            get { return Cndmnt; }
        }
        /// <summary>
        /// Returns if the detail is a negative priced item or not.   If the item is void, it will flip logic.
        /// </summary>
        internal bool IsNegativePriced
        {
            // Void XOR Return flips the sign. A voided return counts as neither, so a positive
            // total on a voided return is not negative-priced. A zero total is never negative.
            get { return (((Total < 0m) && !(Void ^ Return)) || ((Total > 0m) && (Void ^ Return))); }
        }
        public bool CanBeUsedInAutoComboMeal
        {
            get { return CanBeUsedInComboMeal && !Void; }
        }
        public bool CanBeUsedInComboMeal
        {
            get
            {
                // Combo eligibility needs a whole, undiscounted, non-condiment line with a nonzero
                // count and a denominator of 1. Multi-quantity lines qualify only if they can be
                // split.
                bool bOK = !LineNumVoid && !HasManualDiscount &&
                           ComboMealNumber == 0 && Math.Abs(SalesCount) > 0 &&
                           Denominator == 1 &&
                           !WeighedItem && !Cndmnt &&
                           !ValdReqd && !FixedPriceMeal &&
                           !DisableTransDtl;

                if (!bOK)
                    return bOK;

                // Can't support item with quantity larger unless combo can be split.
                if (Math.Abs(Numerator) > 1 && !CanBeSplit())
                    return false;

                return true;
            }
        }

        public bool HasSubDetailExcludingReference
        {
            get
            {
                // This property indicates if the DbMenuItemDetail has any sub-detail.
                return ((ComboSides.Count > 0) || (Condiments.Count > 0) || (ExtensibilityData.Count > 0));
            }
        }

        /// <summary>
        /// Determines the parent detail that this detail's prefix is assigned to (aka condiment owner)
        /// </summary>
        /// <returns>returns a reference to the parent DbMenuItemDetail</returns>
        public DbMenuItemDetail GetCondimentOwner()
        {
            // A top-level item owns itself. Condiment parents are skipped until a non-condiment
            // ancestor is reached. A Parent that is not a DbMenuItemDetail throws on the cast.
            if (Parent == null)
                return this;

            var parMiDtl = (DbMenuItemDetail)Parent;
            return parMiDtl.Cndmnt ? parMiDtl.GetCondimentOwner() : parMiDtl;
        }
        /// <summary>
        /// Returns the DbMenuItemDetail of the Combo Meal 
        /// </summary>
        /// <returns>returns null if this is a not an item in a combo, or a reference to the parent DbMenuItemDetail</returns>
        public DbMenuItemDetail GetComboMealParent()
        {
            if (ComboMealNumber == 0)
                return null;
            if (IsComboMealParent)
                return this;
            // Walks up through menu-item parents until it reaches the combo parent. It returns
            // null if the chain leaves menu items first.
            return (Parent == null || Parent is DbMenuItemDetail == false) ? null : ((DbMenuItemDetail)Parent).GetComboMealParent();
        }
        public DbMenuItemDetail GetComboSide()
        {
            if (ComboMealNumber == 0)
                return null;
            if (IsComboMealMainOrSide)
                return this;
            return (Parent == null || Parent is DbMenuItemDetail == false) ? null : ((DbMenuItemDetail)Parent).GetComboSide();
        }

        #endregion

        #region DbMenuItemDefinition, DbMenuItemClass Wrappers

        // The embedded objects are DbMenuItemDefinition, DbMenuItemClass, DbMenuItemMaster, DbMenuItemPrice, DbMajorGroup, DbFamilyGroup, DbTaxClass
        // Some of the fields are denormalized into this DbMenuItemDetail class.  These properties are the ones that wrap the class information
        // If there is a reason to these are currently denormalized.  If they are not needed, prevent the change by using the object reference and not exposing those fields. 

        public DbStringEntry Name2 { get { return (_miDefinition == null) ? EMPTY_NAME : _miDefinition.Name2; } }
        public DbStringEntry Name3 { get { return (_miDefinition == null) ? EMPTY_NAME : _miDefinition.Name3; } }
        public DbStringEntry LongDescriptor { get { return (_miDefinition == null) ? EMPTY_NAME : _miDefinition.LongDescriptor; } }
        public bool OutOfMenuItem { get { return _miDefinition != null && _miDefinition.OutOfMenuItem; } }
        public int SpecialCount { get { return (_miDefinition == null) ? 0 : _miDefinition.SpecialCount; } }
        public DbStringEntry RefillDescriptor { get { return (_miClass == null) ? new DbStringEntry() : _miClass.RefillDescriptor; } }
        public int MaxRefillCount { get { return (_miClass == null) ? 0 : _miClass.MaxRefillCount; } }
        /// <summary>
        /// When there is no class, itemizer index 1 is used by default.
        /// </summary>
        public short SvcChgItmzrIndex { get { return (_miClass == null) ? (short)1 : (short)_miClass.SvcChgItmzrIndex; } }
        public short DscntItmzrIndex { get { return (_miClass == null) ? (short)1 : (short)_miClass.DscntItmzrIndex; } }
        public long KdsHighlightSchemeObjNum { get { return (_miClass != null) ? _miClass.KdsHighlightSchemeObjNum : 0; } }
        internal bool IsSelectable { get { return (_miClass != null) && (_miDefinition != null); } }

        /// <summary>
        /// Shared items count their fraction of the guest count, using integer division. For
        /// example, 1/3 share of a 2-guest item gives 2/3, which is 0. Items with no guest
        /// multiplier count one guest per unit sold.
        /// </summary>
        internal int AbsoluteGuestCount
        {

            get
            {
                // Uses the unscaled Numerator, so a shared item whose definition has no guest
                // count gives 0 guests, unlike the unshared case.
                if (Shared && Denominator != 0)
                    return (Numerator * CountMultiplier) / Denominator;
                return (CountMultiplier == 0) ? AbsoluteSalesCount : CountMultiplier * AbsoluteSalesCount;
            }
        }

        public DbMenuItemDefinition GetDbMenuItemDefinition(DataStoreClient ds, int rvcID)
        {
            if (_miDefinition == null)
                _miDefinition = ds.ReadMenuItemDefinitionByID(rvcID, MenuItemDefID);
            return _miDefinition;
        }

        /// <summary>
        /// Loads the class through the definition and caches it. If the definition read fails, null
        /// is returned and the read is retried on the next call.
        /// </summary>
        public DbMenuItemClass GetDbMenuItemClass(DataStoreClient ds, int rvcID)
        {
            if (_miClass == null)
            {
                DbMenuItemDefinition miDef = GetDbMenuItemDefinition(ds, rvcID);
                if (miDef != null)
                    _miClass = ds.ReadMenuItemClassByNum(rvcID, miDef.MenuItemClassObjNum);
            }
            return _miClass;
        }

        #endregion

        #region Prints related

        /// <summary>
        /// If the numerator was tracking the sales count before the change, it keeps tracking it.
        /// Fees are rescaled to the same count.
        /// </summary>
        public override void SetCount(int newCount)
        {
            bool mult = (SalesCount == Numerator);
            base.SetCount(newCount);
            if (mult)
                Numerator = SalesCount;
            if (Fees != null)
                foreach (DbServiceChargeDetail dd in Fees)
                    dd.SetCount(newCount);
        }

        public override void SetCountOnParentAndChildren(int newCount)
        {
            SetCount(newCount);
            foreach (DbMenuItemDetail item in GetFlattenedListOfComboSidesAndCondiments())
                item.SetCount(newCount);
        }

        public bool PrintInRedOnOrderDevices() { return PrintOptionBits[7] == '1'; }

        public override bool HasCondiments { get { return (Condiments != null && Condiments.Count > 0); } }
        public override bool ValidationRequired { get { return ValdReqd; } }
        #endregion //  Prints related

        #region Utility Functions

        public bool IsMatch(DbKey.MenuItemDefID defId, DbKey.MenuItemPriceID priceID, int objectNumber)
        {
            return MenuItemDefID == defId && MenuItemPriceID == priceID && MiObjNum == objectNumber;
        }

        public bool IsMatch(DbMenuItemDetail mi)
        {
            return MenuItemDefID == mi.MenuItemDefID && MenuItemPriceID == mi.MenuItemPriceID && MiObjNum == mi.MiObjNum &&
                   MainMenuLvlIndex == mi.MainMenuLvlIndex && SubMenuLvlIndex == mi.SubMenuLvlIndex &&
                   Math.Abs(Numerator) == Math.Abs(mi.Numerator) && Math.Abs(Denominator) == Math.Abs(mi.Denominator);
        }

        /// <summary>
        /// Builds the name as: Name2 or Name3 when requested and non-blank, otherwise Name1. A
        /// refill descriptor goes in front when RefillDetailId is positive. Level prefixes and
        /// suffixes wrap the result.
        /// </summary>
        string ReadExpandedName(int langId, DbRevenueCenterDescriptor inRvcDesc,
                                DbRvcConfiguration rvcConfig, DataStoreClient DS, bool useName2, bool useName3)
        {
            string tmpData = null;

            if (useName2)
                tmpData = Name2.GetText(langId);
            else if (useName3)
                tmpData = Name3.GetText(langId);

            if (StringUtils.IsBlank(tmpData))
                tmpData = Name.GetText(langId);

            if (RefillDetailId > 0)
            {
                GetDbMenuItemClass(DS, (int)rvcConfig.RevCtrID);

                var prefix = RefillDescriptor.GetText(langId);

                if (prefix != null && prefix.Length > 0)
                {
                    tmpData = prefix + " " + tmpData;
                }
            }
            if (EnableMlvlPrefix || EnableSlvlPrefix)
            {
                // This class defines prefix+suffix pairs for each level (Main & Sub).
                // Basically each level can have certain prefix based on it's type
                // no_prefix, substitution, add modifier
                // Each layer needs to exit to save the ideal of modularity.  If an item has the sub level changed, we basically don't  know what the potentially prefix would have 
                // been. We could get the item classes for the item's item class and possibly come up with something future proofed but it may look funny.
                DbRevenueCenterDescriptor rvcDesc = inRvcDesc;
                // Items rung in another revenue center take their level prefixes from that
                // center's descriptor, not the one passed in.
                if (RevCtrID.Valid && RevCtrID != rvcConfig.RevCtrID)
                    rvcDesc = DS.ReadRevenueCenterDescriptors((int)RevCtrID);
                if (rvcDesc != null)
                {
                    // The main and sub level indexes are used directly as array indexes, so they
                    // must lie within the descriptor's level arrays.
                    string prefix = (EnableMlvlPrefix)
                                        ? rvcDesc.MainMenuLevels[MainMenuLvlIndex].Prefix.GetText(langId)
                                        : string.Empty;
                    string prefix2 = (EnableSlvlPrefix)
                                         ? rvcDesc.SubMenuLevels[SubMenuLvlIndex].Prefix.GetText(langId)
                                         : string.Empty;

                    string suffix = (EnableMlvlPrefix)
                                         ? rvcDesc.MainMenuLevels[MainMenuLvlIndex].Suffix.GetText(langId)
                                         : string.Empty;
                    string suffix2 = (EnableSlvlPrefix)
                                         ? rvcDesc.SubMenuLevels[SubMenuLvlIndex].Suffix.GetText(langId)
                                         : string.Empty;

                    // The sub-level prefix is added first and the main-level prefix second, so the
                    // main one ends up outermost. For example, "Large" sub and "Hot" main on "Tea"
                    // give "Hot Large Tea". Suffixes follow the same pattern: the main suffix
                    // comes first, then the sub suffix.
                    if (!StringUtils.IsBlank(prefix2))
                        tmpData = prefix2 + " " + tmpData;
                    if (!StringUtils.IsBlank(prefix))
                        tmpData = prefix + " " + tmpData;

                    if (!StringUtils.IsBlank(suffix))
                        tmpData = tmpData + " " + suffix;
                    if (!StringUtils.IsBlank(suffix2))
                        tmpData = tmpData + " " + suffix2;
                }
            }
            return tmpData;
        }


        /// <summary> Reads the expanded name string of the item with language ID. </summary>
        /// <param name="langId">The language ID.</param>
        /// <param name="inRvcDesc">The <see cref="DbRevenueCenterDescriptor"/> object.</param>
        /// <param name="rvcConfig">The <see cref="DbRvcConfiguration"/> object.</param>
        /// <param name="DS">The <see cref="DataStoreClient"/> object.</param>
        /// <param name="useName2">The flag to check if name2 is used.</param> 
        /// <param name="useName3">The flag to check if name3 is used.</param> 
        /// <returns>Returns the expanded name string.</returns>
        public string GetExpandedName(int langId, DbRevenueCenterDescriptor inRvcDesc,
                                      DbRvcConfiguration rvcConfig, DataStoreClient DS, bool useName2, bool useName3)
        {
            // The cached ExpandedName is reused only when the language matches and the requested
            // name variant (1, 2 or 3) matches the one cached. Any other combination rebuilds the
            // name without updating the cache.
            return ((ExpandedName != null && mExpandedNameLangId == langId) &&
                    (useName2 == false) && (mExpandedNameIsName2 == false) &&
                    (useName3 == false) && (mExpandedNameIsName3 == false))
                       ? ExpandedName
                       : ((ExpandedName != null && mExpandedNameLangId == langId) && useName2 &&
                          mExpandedNameIsName2 == useName2)
                             ? ExpandedName
                             : ((ExpandedName != null && mExpandedNameLangId == langId) && useName3 &&
                                mExpandedNameIsName3 == useName3)
                                   ? ExpandedName
                                   : ReadExpandedName(langId, inRvcDesc, rvcConfig, DS, useName2, useName3);
        }

        /// <summary> Sets the expanded name of the item with language ID. </summary>
        /// <param name="langId">The language ID.</param>
        /// <param name="inRvcDesc">The <see cref="DbRevenueCenterDescriptor"/> object.</param>
        /// <param name="rvcConfig">The <see cref="DbRvcConfiguration"/> object.</param>
        /// <param name="DS">The <see cref="DataStoreClient"/> object.</param>
        /// <param name="useName2">The flag to check if name2 is used.</param> 
        /// <param name="useName3">The flag to check if name3 is used.</param> 
        public void SetExpandedName(int langId, DbRevenueCenterDescriptor inRvcDesc,
                                    DbRvcConfiguration rvcConfig, DataStoreClient DS, bool useName2, bool useName3)
        {
            ExpandedName = ReadExpandedName(langId, inRvcDesc, rvcConfig, DS, useName2, useName3);
            mExpandedNameIsName2 = useName2;
            mExpandedNameIsName3 = useName3;
            mExpandedNameLangId = langId;
            // ExpandedName1 always holds the plain Name1-based form. When neither Name2 nor Name3
            // was used, it is the same string as ExpandedName.
            ExpandedName1 = ((useName2 || useName3 == true))
                                ? ReadExpandedName(langId, inRvcDesc, rvcConfig, DS, false, false)
                                : ExpandedName;
        }

        public bool ComboItemsMayConsolidate(DbMenuItemDetail rhs)
        {
            return ComboItemsMatch(rhs) &&
                   (ReferenceEntries.Count == 0) && (rhs.ReferenceEntries.Count == 0) &&
                   !HasAnyDiscount && !rhs.HasAnyDiscount;
        }

        public bool ComboItemsMatch(DbMenuItemDetail rhs)
        {
            return MiObjNum == rhs.MiObjNum &&
                   ComboMealSideNumber == rhs.ComboMealSideNumber &&
                   MainMenuLvlIndex == rhs.MainMenuLvlIndex &&
                   SubMenuLvlIndex == rhs.SubMenuLvlIndex &&
                   Void == rhs.Void && Return == rhs.Return;
        }

        /// <summary>
        /// Resets Combo Meal specific variables.
        /// </summary>
        /// <param name="clearParentLink"></param>
        public void ResetComboMealInfo(bool clearParentLink)
        {
            ComboMealNumber = 0;
            ComboMealGroupNumber = 0;
            ComboMealAltGroupNumber = 0;
            ComboMealSideNumber = 0;
            ComboMealSideId = 0;
            ComboMealSize = 0;
            ComboSideDiscountable = false;
            ComboMealSidePrepCost = 0.0m;
            if (clearParentLink)
            {
                ParentDetailLink = 0;
                Parent = null;
            }
        }

        /// <summary>
        /// A line cannot be split if it or any nested side or condiment has a manual discount, or
        /// if it carries reference entries or extensibility data.
        /// </summary>
        public bool CanBeSplit()
        {
            if (HasManualDiscount)
                return false;

            if (ReferenceEntries.Count != 0 || ExtensibilityData.Count != 0)
                return false;

            foreach (var miItem in GetFlattenedListOfComboSidesAndCondiments())
            {
                if (((DbMenuItemDetail)miItem).HasManualDiscount)
                return false;   
            }

            return true;
        }

        /// <summary>
        /// True when any percentage service charge has the itemizer of this line, or of any nested
        /// condiment, active, counting only nonzero totals. The itemizer index is 1-based here and
        /// passed 0-based.
        /// </summary>
        internal bool AffectsServiceCharge(GuestCheck check)
        {
            // Get service charge list.
            var scList = check.Detail.GetPercentageServiceChargeList();

            foreach (DbServiceChargeDetail affSvc in scList)
            {
                // Get parent detail and all condiment detail lines.
                var dtlList = GetParentAndCondimentsList();

                foreach (var dtl in dtlList)
                {
                    // Check if itemizer is active.
                    if (dtl.Total != 0 &&
                        affSvc.SvcItemizers.ItemizerIndexActive(dtl.SvcChgItmzrIndex - 1))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        internal decimal NetWeight { get { return ItemWeight - TareWeight; } }

        /// <summary>
        /// The configured per-unit price is kept when price × net weight, rounded, reproduces the
        /// total, with sign ignored. Otherwise the unit price is back-calculated. For example, a
        /// 7.50 total at 1.5 net gives 5.00. A zero or negative net weight gives a unit price of 0,
        /// which also avoids dividing by zero.
        /// </summary>
        internal void SetUnitPrice(DataStoreClient DS, int decimalPlaces)
        {
            if (NetWeight <= 0.0m)
            {
                WeighedItemsUnitPrice = 0.0m;
                return;
            }

            DbMenuItemPrice price = DS.ReadMenuItemPriceByID((int)RevCtrID, MenuItemPriceID);

            if (price != null && Math.Abs(CurrencyUtil.RoundCurrency(price.Price * NetWeight, decimalPlaces)) == Math.Abs(Total))
            {
                WeighedItemsUnitPrice = price.Price;
            }
            else
            {
                WeighedItemsUnitPrice = Math.Abs(Total) / NetWeight;

                //make sure not to round to a negative if total is a negative number
                WeighedItemsUnitPrice = CurrencyUtil.RoundCurrency(WeighedItemsUnitPrice, decimalPlaces);
            }
        }

        internal void SetOrderType(RvcOrderType rvcOrderType)
        {
            // It is important that we set all the assoc items

            DbKey.OrdTypeID ordTypeId = (rvcOrderType == null) ? new DbKey.OrdTypeID() : rvcOrderType.OrdTypeID;

            OrderTypeID = ordTypeId;
            OrderType = rvcOrderType;
            foreach (var item in GetFlattenedListOfComboSidesAndCondiments())
            {
                ((DbMenuItemDetail)item).OrderTypeID = ordTypeId;
                ((DbMenuItemDetail)item).OrderType = rvcOrderType;
            }
        }

        internal bool SkipDisplayConsolidationThisRound { get; set; }

        #endregion

        #region CopyFrom

        /// <summary>
        /// Copies the menu item fields after the base copy, sharing the cached definition and class
        /// objects. OptionBits is shared by reference, while the key fields and CustomLevels are
        /// copied.
        /// </summary>
        public override void CopyFrom(CheckDetailItem sourceIn, CopyItemParameters copyParams)
        {
            base.CopyFrom(sourceIn, copyParams);

            var source = (DbMenuItemDetail)sourceIn;
            _miDefinition = source._miDefinition;
            _miClass = source._miClass;

            MiDefSeq = source.MiDefSeq;
            MiDefMasterId = source.MiDefMasterId;
            MiObjNum = source.MiObjNum;
            MiMajorGrpID = source.MiMajorGrpID;
            MajGrpObjNum = source.MajGrpObjNum;
            MiFamilyGrpID = source.MiFamilyGrpID;
            FamGrpObjNum = source.FamGrpObjNum;
            NluIndex = source.NluIndex;
            NluNumber = source.NluNumber;
            MainMenuLvlIndex = source.MainMenuLvlIndex;
            SubMenuLvlIndex = source.SubMenuLvlIndex;
            DscntItmzrID = source.DscntItmzrID.Copy();
            SvcChgItmzrID = source.SvcChgItmzrID.Copy();
            SlsItmzrIndex = source.SlsItmzrIndex;
            PrintGroup = source.PrintGroup;
            PrivilegeLevel = source.PrivilegeLevel;
            RecipeNameID = source.RecipeNameID;
            KdsCourseNum = source.KdsCourseNum;
            VoidReasonID = source.VoidReasonID.Copy();
            VoidReasonIndex = source.VoidReasonIndex;
            PrepCost = source.PrepCost;
            Surcharge = source.Surcharge;
            ItemWeight = source.ItemWeight;
            TareWeight = source.TareWeight;
            WeighedItemsUnitPrice = source.WeighedItemsUnitPrice;
            PrepTime = source.PrepTime;
            MenuItemDefID = source.MenuItemDefID.Copy();
            MenuItemPriceID = source.MenuItemPriceID.Copy();
            PriceSeqNum = source.PriceSeqNum;
            AuthEmployeeID = source.AuthEmployeeID.Copy();
            AuthEmployeeObjectNumber = source.AuthEmployeeObjectNumber;
            TaxEnabled = source.TaxEnabled;
            OriginalTaxRates = source.OriginalTaxRates;
            CustomLevels = source.CustomLevels.Copy();
            IsDefault = source.IsDefault;
            AtDefaultSettings = source.AtDefaultSettings;
            ManualCondimentEntry = source.ManualCondimentEntry;
            RelativeCount = source.RelativeCount;
            DefaultCount = source.DefaultCount;
            CountManuallyEntered = source.CountManuallyEntered;
            DisplayWhenInDefaultState = source.DisplayWhenInDefaultState;
            InclusiveTax = source.InclusiveTax;
            InclusiveTaxRate = source.InclusiveTaxRate;
            CondimentGroup = source.CondimentGroup;
            OptionBits = source.OptionBits;
            ComboMealNumber = source.ComboMealNumber;
            ComboMealSideNumber = source.ComboMealSideNumber;
            ComboMealSideId = source.ComboMealSideId;
            ComboMealGroupNumber = source.ComboMealGroupNumber;
            ComboMealAltGroupNumber = source.ComboMealAltGroupNumber;
            ComboMealSize = source.ComboMealSize;
            AutoComboOnTheFly = source.AutoComboOnTheFly;
            ComboMealSidePrepCost = source.ComboMealSidePrepCost;
            ExpandedName = source.ExpandedName;
            ExpandedName1 = source.ExpandedName1;
            mExpandedNameIsName2 = source.mExpandedNameIsName2;
            mExpandedNameIsName3 = source.mExpandedNameIsName3;
            mExpandedNameLangId = source.mExpandedNameLangId;
            PrefixType = source.PrefixType;
            PrefixLevelOverride = source.PrefixLevelOverride;
            OrderType = source.OrderType;
            OrderTypeID = source.OrderTypeID;
            SkipDisplayConsolidationThisRound = source.SkipDisplayConsolidationThisRound;
            ServiceChargeGrpNum = source.ServiceChargeGrpNum;
            
            // Hold is always cleared on copy, and is restored only when the caller asks to keep
            // the hold and fire state.
            MiHold = false;  // Hold Flag should be set by not coping _miClass variables later.
            RefillDetailId = source.RefillDetailId;

            if (copyParams != null)
            {
                // Voids and negated copies flip the sign of the inclusive tax so it offsets the
                // source line.
                if (copyParams.IsVoid || copyParams.NegateAmounts)
                {
                    InclusiveTax = -InclusiveTax;
                }

                if (copyParams.IsVoid)
                {
                    AuthEmployeeID = copyParams.AuthEmplId;
                    AuthEmployeeObjectNumber = copyParams.AuthEmplObjectNumber;
                    VoidReasonID = copyParams.VoidReasonId;
                    VoidReasonIndex = copyParams.VoidReasonIndex;
                }

                // The hold is restored first, so that the TimedFireTimeSpan and AutoFireTime
                // setters find the item on MiHold and keep their values.
                if (copyParams.KeepHoldAndFireState)
                {
                    SetItemHoldStatus(source.OnHold);
                    HoldAndFireStatus = source.HoldAndFireStatus;
                    TimedFireTimeSpan = source.TimedFireTimeSpan;
                    AutoFireTime = source.AutoFireTime;
                }
            }
        }
        #endregion  

        #region Constructors

        public DbMenuItemDetail() { }

        public DbMenuItemDetail(MenuItemInstanceData miData, string printOptionBits)
        {
            DetailType = DtlType.DtlMiType;
            NluIndex = miData.NluIndex;
            // Runs before SetCommon, so Void and PrevRnd still hold their default values here.
            CurrentRndVoid = Void && !PrevRnd;
            SetCommon(miData, printOptionBits);
            Seat = miData.OverrideSeat ?? 0;
        }

        private void SetCommon(MenuItemInstanceData miData, string printOptionBits)
        {
            PrintOptionBits = printOptionBits;
            DscntItmzrID = miData.DiscItmzrID;
            SvcChgItmzrID = miData.SvcChgItmzrID;
            SlsItmzrIndex = miData.SlsItmzrIndex;
            SalesCount = miData.Count;
            Total = miData.Total;
            ItemWeight = miData.ItemWeight;
            TareWeight = miData.TareWeight;
            WeighedItemsUnitPrice = miData.WeighedItemsUnitPrice;
            MainMenuLvlIndex = miData.MainLevelIndex;
            SubMenuLvlIndex = miData.SubLevelIndex;
            CustomLevels.CopyFrom(miData.CustomLevels);
            Numerator = miData.Numerator;
            Denominator = miData.Denominator;
            SalesCountTrueCount = miData.SalesCountTrueCount;
            MiMajorGrpID = (int)miData.MajGrpID;
            MiFamilyGrpID = (int)miData.FamGrpID;
            // AutoFireTime runs through its setter, which can request a hold. At this point the
            // class has not been applied yet, so PreventHold sees no class flag.
            AutoFireTime = miData.AutofireTime;
            OrderDeviceSentTime = miData.OrderDeviceSentTime;
            RefillDetailId = miData.RefillDetailId;
            // The class is applied before the definition, and Set(miClass) replaces OptionBits.
            // Set(miDefinition) then writes the availability bit into the class's OptionBits
            // object itself, because that object is shared and not copied.
            Set(miData.MiClass);
            Set(miData.MiDefinition);
            TaxEnabled = miData.MiTaxClass.Taxes;
            OriginalTaxRates = TaxEnabled;
            MenuItemPriceID = miData.MiPrice.MenuItemPriceID;
            PriceSeqNum = miData.MiPrice.SequenceNum;
            // Weighed items scale the prep cost by net weight. NetWeight reads ItemWeight and
            // TareWeight, which were set earlier in this method, so this must stay below those
            // assignments.
            PrepCost = (miData.MiClass.WeighedItem) ? miData.MiPrice.PrepCost * NetWeight : miData.MiPrice.PrepCost;
            MiObjNum = miData.MiMaster.ObjectNumber;
            MajGrpObjNum = miData.MiMaster.MajGrpObjNum;
            FamGrpObjNum = miData.MiMaster.FamGrpObjNum;
            TareWeight = miData.TareWeight;
            ComboMealSidePrepCost = miData.ComboMealSidePrepCost;
            ServiceChargeGrpNum = miData.ServiceChargeGrpNum;
        }

        internal void Set(DbMenuItemDefinition miDefinition)
        {
            _miDefinition = miDefinition;
            MenuItemDefID = miDefinition.MenuItemDefID;
            CheckMiAvailability = miDefinition.CheckAvailability;
            NluNumber = miDefinition.NluNumber;
            Surcharge = miDefinition.Surcharge;
            PrepTime = miDefinition.PrepTime;
            MiDefSeq = miDefinition.SequenceNum;
            MiDefMasterId = (int)miDefinition.MenuItemMasterID;
            Name = miDefinition.Name1;
            NluIndex = (short)miDefinition.NluGroupIndex;
            PrefixLevelOverride = (short)miDefinition.PrefixLevelOverride;
        }
        internal void Set(DbMenuItemClass miClass)
        {
            _miClass = miClass;
            // Open classes are not preset.
            Preset = !miClass.Open;
            Cond1 = miClass.Cndmnt;
            KdsCourseNum = miClass.KdsCourseNum;
            OptionBits = miClass.OptionBits;
            PrintGroup = miClass.PrintGroup;
            PrivilegeLevel = miClass.PrivilegeGroup;
            SlsItmzrIndex = miClass.SlsItmzrIndex;
            // save prefix code information for later use (through DbMenuItemDetail properties)
            PrefixType = PrefixCategory.NULL_OPERATION;
            if (miClass.IsACondimentPrefix)
            {
                PrefixType = miClass.PrefixType;
            }
        }

        internal void UpdateFromMiData(MenuItemInstanceData miData, string printOptionBits)
        {
            SetCommon(miData, printOptionBits);
        }
        #endregion constructors

        #region Debug

        public override string ToString()
        {
            return SalesCount + " [" + Name + "] " + Total + " (objnum=" + MiObjNum + ", masterid="+ MiDefMasterId + ", defid=" + MenuItemDefID.Value + ")";
        }

        #endregion

        #region Dbkey

        public DbKey.MenuItemDefID DbKeyMenuItemDefID { get { return new DbKey.MenuItemDefID(MenuItemDefID); } }

        #endregion

        #region Computed Properties
        /// <summary>
        /// Order devices 1 through 32 also print the parent when a condiment, at any depth, is set
        /// to add its devices to parents and prints there.
        /// </summary>
        public override bool PrintsOnThisDevice(EDevice device)
        {
            if (base.PrintsOnThisDevice(device))
                return true;   // Printed by the Parent
            // EDevice.OrderDevice10 = 18 is confusing.
            if (device >= EDevice.OrderDevice1 && device <= EDevice.OrderDevice32)
                return CondimentsPrintsOnThisDevice(device, this);  // Check if this item's modifier want to parent printed
            return false;
        }

        static bool CondimentsPrintsOnThisDevice(EDevice device, DbMenuItemDetail mi)
        {
            foreach (DbMenuItemDetail dtl in mi.Condiments)
            {
                // This condiment will print with it's parent MI on a device.  Since it's MI is beign printed
                // The condiment will print too.
                if (dtl.AddOrderDevicesToParents && dtl.PrintsOnThisDevice(device))
                    return true;
                // If the condiment has condiments which print with the parent device (depth of 2 condiment ex. 'with Cheese hold on grill').
                if (CondimentsPrintsOnThisDevice(device, dtl))
                    return true;
            }
            return false;
        }

        public List<DbMenuItemDetail> GetParentAndCondimentsList()
        {
            var list = new List<DbMenuItemDetail> { this }; // Add the parent.
            AddCondiments(this, list);                      // Then add all the condiments.

            return list;
        }

        public List<DbMenuItemDetail> GetCondimentsList()
        {
            var list = new List<DbMenuItemDetail>();
            AddCondiments(this, list);

            return list;
        }

        /// <summary>
        /// Depth-first, each condiment is followed directly by its own condiments. Combo sides are
        /// not included.
        /// </summary>
        void AddCondiments(DbMenuItemDetail miDtl, List<DbMenuItemDetail> list)
        {
            foreach (DbMenuItemDetail dtl in miDtl.Condiments)
            {
                list.Add(dtl);
                AddCondiments(dtl, list);
            }
        }

        public override void SetVoidEditFlags()
        {
            // Recursvely set the flags on all applicable objects.
            base.SetVoidEditFlags();

            foreach (var condimentDetail in GetFlattenedListOfComboSidesAndCondiments())
        {
                ((DbMenuItemDetail)condimentDetail).SetVoidEditFlags();
            } 
        }

        /// <summary>
        /// Refreshes the master ID, the group object numbers and IDs, and the price sequence from
        /// the store. Each step is skipped when its record is missing, leaving the earlier values
        /// in place.
        /// </summary>
        public void SetMasterIDsAndObjNums(DataStoreClient DS, int rvcId)
        {
            DbKey.MenuItemDefID miDefId = new DbKey.MenuItemDefID(MenuItemDefID);

            // Load the Menu Item Definition
            DbMenuItemDefinition miDef = DS.ReadMenuItemDefinitionByID(rvcId, miDefId);

            if (miDef != null)
            {
                // Get the Definition Master ID from the Menu Item Deifnition
                MiDefMasterId = miDef.MenuItemMasterID.Value;

                // Get the Menu Item Master.
                DbMenuItemMaster miMaster = DS.ReadMenuItemMasterByID(new DbKey.MenuItemMasterID(MiDefMasterId));
                if (miMaster != null)
                {
                    FamGrpObjNum = miMaster.FamGrpObjNum;
                    MajGrpObjNum = miMaster.MajGrpObjNum;

                    // If the Family Group Object Number is not zero, read the family group and 
                    // store the family group ID value in the Menu Item Detail.
                    if (miMaster.FamGrpObjNum > 0)
                    {
                        DbFamilyGroup fam = DS.ReadFamilyGroupByNum(miMaster.FamGrpObjNum);
                        if (fam != null)
                        {
                            MiFamilyGrpID = (int)fam.FamGrpID;
                        }
                    }

                    // If the Major Group Object Number is not zero, read the major group and 
                    // store the major group ID value in the Menu Item Detail.
                    if (miMaster.MajGrpObjNum > 0)
                    {
                        DbMajorGroup major = DS.ReadMajorGroupByNum(miMaster.MajGrpObjNum);

                        if (major != null)
                        {
                            MiMajorGrpID = (int)major.MajGrpID;
                        }
                    }
                }

                // Get the Menu Item Price
                DbMenuItemPrice miPrice = DS.ReadMenuItemPriceByID(rvcId, MenuItemPriceID);
                if (miPrice != null)
                {
                    // Save the sequence number to this object
                    PriceSeqNum = miPrice.SequenceNum;
                }
            }
        }

        /// <summary>
        /// Resets OriginalTaxRates from the class's tax class, so that later comparisons with
        /// TaxEnabled detect override changes.
        /// </summary>
        public void SetItemizerIndexesAndOriginalTaxRates(DbKey.RevCtrID rvcId, DataStoreClient DS)
        {
            DbMenuItemClass miClass = GetDbMenuItemClass(DS, (int)rvcId);

            if (miClass != null)
            {
                DbTaxClass taxClass = DS.ReadTaxClassByNum(miClass.TaxClassObjNum);

                if (taxClass != null)
                {
                    OriginalTaxRates = taxClass.Taxes;
                }
            }
        }

        public bool CheckMiAvailability
        {
            get { return CheckMiAvail; }
            // Writes bit 16 into OptionBits, which may be the shared class object.
            private set
            {
                if (value)
                {
                    OptionBits.SetBit(16);
                }
                else
                {
                    OptionBits.ResetBit(16);
                }
            }
        }  


        #endregion // Computed Properties

        #region CondimentLevel

        /// <summary>
        /// Level in tree. Main detal is 0, condiment is 1, condiment to condiment is 2.
        /// </summary>
        public override int CondimentLevel
        {
            // Cond2 is checked first, so a level-2 condiment is never reported as level 1.
            get
            {
                if (Cond2)
                    return 2;

                if (Cond1)
                    return 1;

                return 0;
            }
        }

        #endregion

        #region Hold and Fire

        public override bool MiHold
        {
            get
            {
                return BitUtils.CheckBit(Status, 26);
            }
            // Setting the bit also drives the status. Clearing the bit on an item that has already
            // fired leaves ItemHasFired unchanged rather than reverting it to FireRequested.
            set
            {
                BitUtils.SetBitValue(Status, 26, value);

                if (value)
                {
                    HoldAndFireStatus = HOLD_N_FIRE_STATUS.HoldRequested;
                }
                else
                {
                    if (HasFired == false)
                    {
                        HoldAndFireStatus = HOLD_N_FIRE_STATUS.FireRequested;
                    }
                }
            }
        }

        /// <summary>
        /// Determines if tax marked as inclusive for the detail has been waived due to the order type.
        /// </summary>
        /// <param name="check">Guest check.</param>
        /// <returns>True of tax waived, false otherwise.</returns>
        public bool HasInclusiveTaxForgiven(GuestCheck check)
        {
            // Inclusive tax is forgiven only when the check's order type exempts it. That happens
            // either through the item option, or when every inclusive rate enabled for the item
            // has a percentage of zero, provided at least one such rate is enabled.
            if (check.OrderType.ExemptInclusiveTax)
            {
                if (ForgiveItemInclTax)
                {
                    return true;
                }

                if (check.TransState.TaxParm.Taxes.TaxRate.Where(taxRate => taxRate.IsInclusiveTax && TaxEnabled.CheckBit(taxRate.TaxID)).Count() > 0) // TA53629 support mulit-level inclusive tax
                {
                    if (!check.TransState.TaxParm.Taxes.TaxRate.Any(taxRate => taxRate.IsInclusiveTax &&
                                                                    TaxEnabled.CheckBit(taxRate.TaxID) &&
                                                                    taxRate.Percentage != 0m))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// A HoldRequested status cannot be set here, and nothing can change the status while the
        /// item is on hold. Holds must go through SetItemHoldStatus or MiHold.
        /// </summary>
        public void SetHoldAndFireStatus(HOLD_N_FIRE_STATUS hfStatus)
        {
            // Can not clear hold status if item is on hold
            if (hfStatus == HOLD_N_FIRE_STATUS.HoldRequested || OnHold)
                return;
            HoldAndFireStatus = hfStatus;
        }

        /// <summary>
        /// Holds the status of the hold and fire item (temp hold, hold, fire, 0 - normal item, fired)
        /// </summary>
        public HOLD_N_FIRE_STATUS HoldAndFireStatus { get; private set; }

        /// <summary>
        /// Returns if the detail item has Fired (If it has sent all prints)
        /// </summary>
        public bool HasFired
        {
            get
            {
                return (HoldAndFireStatus == HOLD_N_FIRE_STATUS.ItemHasFired);
            }
        }

        /// <summary>
        /// Returns if the detail item is On Hold.  (Hold requested or Temporary Hold Requested)
        /// </summary>
        public bool OnHold
        {
            get
            {
                return (HoldAndFireStatus == HOLD_N_FIRE_STATUS.HoldRequested ||
                        HoldAndFireStatus == HOLD_N_FIRE_STATUS.TemporaryHoldRequested);
            }
        }

        /// <summary>
        /// Returns if the detail item is requested to be fired
        /// </summary>
        public bool WantsToBeFired
        {
            get
            {
                if (OnHold || HasFired) return false;
                return true;
            }
        }

        public bool _preventComboSideHold = false; // Combo sides capable of not holding.

        public void SetComboSideToPreventHold()
        {
            _preventComboSideHold = true;   
        }

        /// <summary>
        /// Returns the definitions indication if this item can ever be held.
        /// </summary>
        public bool PreventHold
        {
            // With the class flag set, a condiment follows its parent, and a combo main or side is
            // prevented unless its parent allows holding. Without the class flag, condiments still
            // inherit from the parent, and combo pieces are prevented only after
            // SetComboSideToPreventHold.
            get
            {
                var parentDtl = Parent as DbMenuItemDetail;

                if (_miClass != null && _miClass.PreventMenuItemsFromBeingHeld)
                {
                    if (Cndmnt)
                    {
                        // Prevent Condiment from holding if if their parent is prevented.
                        return (parentDtl != null && parentDtl.PreventHold);
                    }
                    
                    // A class-prevented item outside a combo, or one without a menu-item parent,
                    // is always prevented.
                    return (!IsComboMealMainOrSide || !(Parent is DbMenuItemDetail) || ((DbMenuItemDetail)Parent).PreventHold);
                }

                if (Cndmnt)
                {
                    return (parentDtl != null && parentDtl.PreventHold);    // Duplicate parent attribute
                }
                
                return (IsComboMealMainOrSide && _preventComboSideHold);    // Prevent combo sides from holding if true
            }
        }

        public void SetItemTemporaryHold(bool setHoldOn)
        {
            SetItemHoldStatus(setHoldOn, true);
        }

        public void SetItemHoldStatus(bool setHoldOn)
        {
            SetItemHoldStatus(setHoldOn, false);          
        }

        /// <summary>
        /// Applies hold to this item, then its condiments, then each combo side and that side's
        /// condiments. Combo sides are always called with the non-temporary overload, so a
        /// temporary hold on a combo parent places a full hold request on its sides while their
        /// condiments get the temporary one.
        /// </summary>
        private void SetItemHoldStatus(bool setHoldOn, bool temporaryHoldRequested)
        {
            SetHoldItemBasedOnCurrentState(setHoldOn, temporaryHoldRequested);

            Condiments.ForEach(item => item.SetItemHoldStatus(setHoldOn, temporaryHoldRequested));

            ComboSides.ForEach(
              item =>
                  {
                      item.SetItemHoldStatus(setHoldOn);

                      // Really belongs somewhere else (other than the Combo's Item), but okay for now
                      if (item.Condiments.Any())
                      { 
                          item.Condiments.ForEach(it => it.SetItemHoldStatus(setHoldOn, temporaryHoldRequested)); 
                      }
                  });
        }

        /// <summary>
        /// A temporary hold only moves between TemporaryHoldRequested and FireRequested and never
        /// touches MiHold, the fire time or the timed span. A real hold is refused when PreventHold
        /// is true, and releasing a real hold also clears the timed span and the auto-fire time.
        /// </summary>
        private void SetHoldItemBasedOnCurrentState(bool setHoldOn, bool temporaryHoldRequested)
        {
            if (temporaryHoldRequested)
            {
                if (setHoldOn)
                {
                    if (WantsToBeFired)
                    {
                        HoldAndFireStatus = HOLD_N_FIRE_STATUS.TemporaryHoldRequested;
                    }
                }
                else
                {
                    if (HoldAndFireStatus == HOLD_N_FIRE_STATUS.TemporaryHoldRequested)
                    {
                        HoldAndFireStatus = HOLD_N_FIRE_STATUS.FireRequested;
                    }
                }

                return;
            }

            if (PreventHold)
            {
                MiHold = false;
                return;
            }

            // Only Start Hold off as a Hold and Not Fire Requested
            if ((WantsToBeFired && setHoldOn) || (MiHold && setHoldOn))
            {
                MiHold = true;
            }
            else
            {
                // History is recorded before MiHold and the timers are cleared, because
                // KeepHeldItemHistory reads IsTimedFireItem and OnHold and would see nothing once
                // they are reset.
                KeepHeldItemHistory();
                MiHold = false;
                _timedFireTimeSpan = TimeSpan.Zero;
                _autoFireTime = DateTime.MinValue;
            }
        }

        public bool CondimentVoidable
        {
            get
            {
                // Default condiments can be voided only after they have been changed or entered by
                // hand.
                return (Cndmnt && (!IsDefault || !AtDefaultSettings || ManualCondimentEntry)); 
            }
        }

        public bool AnyManualDiscounts()
        {
            // Combo Items may not offer any discounts at all.
            if (HasManualDiscount)
                return true;

            // Reduce to check that none of its sub items can have discount.
            foreach (var comboSideAndCondimentDetail in GetFlattenedListOfComboSidesAndCondiments())
            {
                if (((DbMenuItemDetail)comboSideAndCondimentDetail).AnyManualDiscounts())       // If sub includes manual discount, return true.
                return true;
            }

            return false;
        }

        /// <summary>
        /// -1 means "not loaded yet". The field is set to 0 before reading, so a failed lookup is
        /// cached as "no group" and is never retried.
        /// </summary>
        public int MajorGroupObjNumber(DataStoreClient ds, int rvcId)
        {
            if (MajGrpObjNum == -1)
            {
                MajGrpObjNum = 0; // Default to no major group.

                DbMenuItemDefinition miDef = ds.ReadMenuItemDefinitionByID(rvcId, MenuItemDefID);
                
                if (miDef != null)
                {
                    DbMenuItemMaster miMaster = ds.ReadMenuItemMasterByID(miDef.MenuItemMasterID);

                    if (miMaster != null)
                    {
                        MajGrpObjNum = miMaster.MajGrpObjNum;
                    }
                }
            }

            return MajGrpObjNum;
        }

        /// <summary>
        /// Same lazy load as the major group. A missing definition or master is cached as 0.
        /// </summary>
        public int FamilyGroupObjNumber(DataStoreClient ds, int rvcId)
        {
            if (FamGrpObjNum == -1)
            {
                FamGrpObjNum = 0; // Default to no family group.

                DbMenuItemDefinition miDef = ds.ReadMenuItemDefinitionByID(rvcId, MenuItemDefID);

                if (miDef != null)
                {
                    DbMenuItemMaster miMaster = ds.ReadMenuItemMasterByID(miDef.MenuItemMasterID);

                    if (miMaster != null)
                    {
                        FamGrpObjNum = miMaster.FamGrpObjNum;
                    }
                }
            }

            return FamGrpObjNum;
        }

        public bool DefaultCondimentShouldNotDisplay()
        {
            // Untouched default condiments under a parent stay hidden.
            return (!IsParentItem && IsDefault && AtDefaultSettings && !ManualCondimentEntry);
        }

        public override void ClearVoidEditFlags()
        {
            base.ClearVoidEditFlags();
            // Recursvely set the flags on all applicable objects.
            foreach (var condimentDetail in GetFlattenedListOfComboSidesAndCondiments())
                ((DbMenuItemDetail)condimentDetail).ClearVoidEditFlags();
        }

        /// <summary>
        /// Subtracts every active discount allocation linked to this line's DetailLink from the
        /// line total.
        /// </summary>
        internal decimal GetDiscountedTotal(GuestCheck check)
        {
            decimal total = Total;
            var activeDiscList = check.Detail.GetActiveDiscountList();

            foreach (DbDiscountDetail discDtl in activeDiscList)
            {
                foreach (DiscountAllocation discAlloc in discDtl.DiscAllocations)
                {
                    if (discAlloc.MenuItemDetailLink == DetailLink)
                    {
                        total -= discAlloc.Total;
                    }
                }
            }

            return total;
        }
        #endregion Hold and Fire

        #region OptionBits members

        public bool Open { get { return OptionBits.CheckBit(1); } }
        public bool Cndmnt { get { return OptionBits.CheckBit(2); } }
        public bool Negative { get { return OptionBits.CheckBit(3); } }
        public bool IncSeat { get { return OptionBits.CheckBit(4); }}
        public bool RefReqd { get { return OptionBits.CheckBit(5); }}
        public bool ValdReqd { get { return OptionBits.CheckBit(6); }}
        public bool AllowItmDsc { get { return OptionBits.CheckBit(7); }}
        public bool AllowNonPriced { get { return OptionBits.CheckBit(8); }}
        public bool OvrrdPrintGrp { get { return OptionBits.CheckBit(9); }}
        public bool MapPriceToSublvl { get { return OptionBits.CheckBit(10); }}
        public bool PostToCovers { get { return OptionBits.CheckBit(11); }}
        public bool AutoSvc { get { return OptionBits.CheckBit(12); }}
        public bool PriceOnOrdr { get { return OptionBits.CheckBit(13); }}
        public bool DisableTransDtl { get { return OptionBits.CheckBit(14); }}
        public bool WeighedItem { get { return OptionBits.CheckBit(15); }}
        public bool CheckMiAvail { get { return OptionBits.CheckBit(16); }}
        public bool Name1And2OnChk { get { return OptionBits.CheckBit(17); }}
        public bool Name2OnReq { get { return OptionBits.CheckBit(18); }}
        public bool Name2OnTs { get { return OptionBits.CheckBit(19); }}
        public bool CndmntQty { get { return OptionBits.CheckBit(21); } }
        public bool PrintCndmntSep { get { return OptionBits.CheckBit(22); } }
        public bool ConsolCndmntPrice { get { return OptionBits.CheckBit(23); } }
        public bool LdsItem { get { return OptionBits.CheckBit(24); }}
        public bool RepeatLastRnd { get { return OptionBits.CheckBit(25); }}
        public bool KeepMainLevelWithRepeatRounds { get { return OptionBits.CheckBit(26); }}
        public bool KeepSubLevelWithRepeatRounds { get { return OptionBits.CheckBit(27); }}
        public bool EnableMlvlPrefix { get { return OptionBits.CheckBit(28); }}
        public bool EnableSlvlPrefix { get { return OptionBits.CheckBit(29); }}
        public bool SortCndmntsByPg { get { return OptionBits.CheckBit(30); }}
        public bool PromptForSeat { get { return OptionBits.CheckBit(31); }}
        public bool Name2OnHht { get { return OptionBits.CheckBit(32); }}
        public bool DontDownloadHht { get { return OptionBits.CheckBit(33); }}
        public bool BeverageItem { get { return OptionBits.CheckBit(34); }}
        public bool FixedPriceMeal { get { return OptionBits.CheckBit(35); }}
        public bool RepeatCourseFree { get { return OptionBits.CheckBit(36); }}
        public bool CourseParentPrtGrp { get { return OptionBits.CheckBit(37); }}
        public bool ItemShareable { get { return OptionBits.CheckBit(38); } }
        public bool DontAddToFAndB { get { return OptionBits.CheckBit(39); }}
        public bool ConsolCoursePrice { get { return OptionBits.CheckBit(40); }}
        public bool ConsolParentWCond { get { return OptionBits.CheckBit(41); }}
        public bool ConsolIdentParents { get { return OptionBits.CheckBit(42); }}
        public bool SendInChkdtlTmsMsg { get { return OptionBits.CheckBit(43); }}
        public bool StoredValue { get { return OptionBits.CheckBit(44); }}
        public bool KmsUseCourse { get { return OptionBits.CheckBit(45); }}
        public bool OverideParentKdsCourse { get { return OptionBits.CheckBit(46); }}
        public bool DontPrintOldPrice { get { return OptionBits.CheckBit(47); }}
        public bool NonRevenue { get { return OptionBits.CheckBit(48); }}
        public bool ParticipatesInMasterSwitching { get { return OptionBits.CheckBit(49); }}
        public bool IsAnonymousItem { get { return OptionBits.CheckBit(50); }}
        public bool ItemMustBeComplete { get { return OptionBits.CheckBit(51); }}
        public bool PromptIfIncomplete { get { return OptionBits.CheckBit(52); }}
        public bool RemoveOnSubsequentPress { get { return OptionBits.CheckBit(53); }}
        public bool CondimentEntryAssumesParentCount { get { return OptionBits.CheckBit(54); } }
        public bool DiscountAppliesToCondiments { get { return OptionBits.CheckBit(55); } }
        public bool AutoDiscountMeal { get { return OptionBits.CheckBit(56); } }
        public bool AddOrderDevicesToParents { get { return OptionBits.CheckBit(57); } }
        public bool OverideParentOrderDevices { get { return OptionBits.CheckBit(58); } }
        public bool AllowIncompleteBasedOnRole { get { return OptionBits.CheckBit(59); }}
        public bool Placeholder { get { return OptionBits.CheckBit(60); }}
        public bool HidePlaceholder { get { return OptionBits.CheckBit(61); }}
        public bool CountMenuItem { get { return OptionBits.CheckBit(62); }}
        public bool Autofill { get { return OptionBits.CheckBit(63); }}
        public bool RentalDeposit { get { return OptionBits.CheckBit(64); }}
        public bool EnhancedPrefixSupport { get { return OptionBits.CheckBit(65); }}
        public bool Name3OnOrderOutPut { get { return OptionBits.CheckBit(66); }}
        public bool Name3OnTs { get { return OptionBits.CheckBit(67); }}
        public bool Name3OnChk { get { return OptionBits.CheckBit(68); }}
        public bool PromptToLookUpDefinitionWithRepeat { get { return OptionBits.CheckBit(69); }}
        public bool Name2OnOCB { get { return OptionBits.CheckBit(70); }}
        public bool Name3OnOCB { get { return OptionBits.CheckBit(71); }}
        public bool RefillAllowed { get { return OptionBits.CheckBit(72); }}
        public bool DisableNavigation { get { return OptionBits.CheckBit(73); }}
        public bool PreventMenuItemsFromBeingHeld { get { return OptionBits.CheckBit(74); }}
        public bool KDSSortPriorityAboveNormal { get { return OptionBits.CheckBit(75); }}
        public bool PostCountToKdsReports { get { return OptionBits.CheckBit(76); }}
        public bool UseCondEffectivity { get { return OptionBits.CheckBit(77); } }
        public bool ForgiveItemInclTax { get { return OptionBits.CheckBit(78); }} 
        #endregion  

        #region Static Methods
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_DETAIL")
                return true;

            return false;
        }
        #endregion

        #region DB CRUD

        /// <summary>
        /// Returns an empty detail for a MENU_ITEM_DETAIL source and throws for any other source
        /// type.
        /// </summary>
        internal static DbMenuItemDetail Create(DataStoreClient ds, long menuItemDtlID, object source)
        {
            DbMenuItemDetail nextDtl = new DbMenuItemDetail();
            if (source is MENU_ITEM_DETAIL)
            {
                return nextDtl;
            }

            throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_DETAIL",
                                               RawFileType.MENU_ITEM_DETAIL);
        }
        #endregion

    }

}
