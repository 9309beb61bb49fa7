/*
 * Turns raw configuration rows into typed records for the POS core. AutoMenuLevels builds
 * AutoMenuLevel entries from AUTO_MENU_LEVEL rows, splitting each start and end minute count into
 * hour and minute and unpacking the option bits into an enabled flag and seven weekday flags.
 * AutoMenuLevel.PeriodValid uses those fields to decide whether a level applies at a given moment.
 * ServiceChargeItemizers and DiscountItemizers are fixed-size bit sets filled from link rows,
 * skipping indexes out of range. DbDiscount holds a discount's settings, exposes its option bits
 * as named properties, and overrides the DbRecordBase object number and name lookups.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// One automatic menu level schedule: a daily time window plus per-weekday flags, filled by
    /// AutoMenuLevels.Initialize and tested by PeriodValid.
    /// </summary>
    public class AutoMenuLevel
    {
        /// <summary>
        /// Key under which AutoMenuLevels stores this entry, so it must be unique within one
        /// collection.
        /// </summary>
        public int                  Index;
        public DbKey.MainMenuLvlID  MainLevelID;
        public int                  MainLevelIndex;
        public DbKey.SubMenuLvlID   SubLevelID;
        public int                  SubLevelIndex;
        /// <summary>
        /// A count of minutes that Initialize splits into StartHour and StartMinute; for example
        /// 810 gives 13 and 30.
        /// </summary>
        public int                  StartTime;
        /// <summary>
        /// Split the same way as StartTime; 1425 gives EndHour 23 and EndMinute 45.
        /// </summary>
        public int                  EndTime;
        public int                  StartHour;
        public int                  StartMinute;
        public int                  EndHour;
        public int                  EndMinute;
        /// <summary>
        /// Option bit 1; PeriodValid does not read this flag.
        /// </summary>
        public bool                 IsEnabled;               
        /// <summary>
        /// The seven weekday flags come from option bits 2 to 8 in order, Sunday at bit 2 through
        /// Saturday at bit 8.
        /// </summary>
        public bool                 ActiveOnSunday;          
        public bool                 ActiveOnMonday;          
        public bool                 ActiveOnTuesday;         
        public bool                 ActiveOnWednesday;       
        public bool                 ActiveOnThursday;        
        public bool                 ActiveOnFriday;          
        public bool                 ActiveOnSaturday;        

        /// <summary>
        /// True only when TimeUtils accepts the hour and minute window for now and the flag for the
        /// chosen weekday is set.
        /// </summary>
        public bool PeriodValid (System.DateTime now)
        {
            bool before     = false;

            // A failed window check returns false at once, whatever the weekday flags say.
            if (!TimeUtils.PeriodValid(now, this.StartHour, this.StartMinute, this.EndHour, this.EndMinute, out before))
            {
                return false;
            }

            DayOfWeek dayOfWeek = now.DayOfWeek;

            // When TimeUtils sets before, the weekday passed through TimeUtils.PreviousDay is
            // checked instead of now's own day, so the earlier day's flag decides the result.
            if (before)
            {
                dayOfWeek = TimeUtils.PreviousDay(dayOfWeek);
            }

            // Each DayOfWeek value maps to exactly one flag; the default branch and the final
            // false are only reached for a value outside the seven named days.
            switch (dayOfWeek)
            {
            case DayOfWeek.Sunday:      return this.ActiveOnSunday;
            case DayOfWeek.Monday:      return this.ActiveOnMonday;
            case DayOfWeek.Tuesday:     return this.ActiveOnTuesday;
            case DayOfWeek.Wednesday:   return this.ActiveOnWednesday;
            case DayOfWeek.Thursday:    return this.ActiveOnThursday;
            case DayOfWeek.Friday:      return this.ActiveOnFriday;
            case DayOfWeek.Saturday:    return this.ActiveOnSaturday;
            default:                    break;
            }

            return false;
        }
    }

    /// <summary>
    /// Sorted by AutoMenuLevel.Index, so enumeration runs in ascending index order no matter how
    /// the rows arrive.
    /// </summary>
    public class AutoMenuLevels : SortedList<int, AutoMenuLevel>
    {
        /// <summary>
        /// Builds one AutoMenuLevel per row and adds it keyed by its index; the ds and record
        /// arguments are not read here.
        /// </summary>
        internal void Initialize (DataStoreClient ds, DbRevenueCenterParameter record, List<AUTO_MENU_LEVEL> list)
        {
            foreach (AUTO_MENU_LEVEL rec in list)
            {
                AutoMenuLevel  level           = new AutoMenuLevel();

                level.Index             = rec.AutoMenuLvlIndex;
                level.MainLevelIndex    = 0;
                level.SubLevelIndex     = 0;


                level.StartTime         = rec.StartTime;
                level.EndTime           = rec.EndTime;

                // Integer division and remainder turn minutes into hour and minute; StartTime 75
                // gives StartHour 1 and StartMinute 15.
                level.StartHour         = rec.StartTime / 60;
                level.StartMinute       = rec.StartTime % 60;
                level.EndHour           = rec.EndTime / 60;
                level.EndMinute         = rec.EndTime % 60;


                // Option bits are numbered from 1 when checked here, matching the other Bits users
                // in this file.
                Bits opt = new Bits(rec.OptionBits);

                level.IsEnabled         = opt.CheckBit(1);               
                level.ActiveOnSunday    = opt.CheckBit(2);          
                level.ActiveOnMonday    = opt.CheckBit(3);          
                level.ActiveOnTuesday   = opt.CheckBit(4);         
                level.ActiveOnWednesday = opt.CheckBit(5);       
                level.ActiveOnThursday  = opt.CheckBit(6);        
                level.ActiveOnFriday    = opt.CheckBit(7);          
                level.ActiveOnSaturday  = opt.CheckBit(8);        

                level.MainLevelIndex    = rec.MainLevelIndex;
                level.SubLevelIndex     = rec.SubLevelIndex;

                // SortedList.Add throws ArgumentException if two rows share the same
                // AutoMenuLevelIndex.
                this.Add(level.Index, level);
            }
        }
    }


    public class DefaultHelpScreen
    {
        internal void Initialize (DataStoreClient ds, DbPropertyParameter record, List<DEFAULT_HELP_SCREEN> list)
        {
        }
    }

    // ----------------
    // Bits derived classes allow easy access to each option bit.

    public class ServiceChargeItemizers : Bits
    {
        /// <summary>
        /// Number of bits in the set and the upper bound Initialize accepts for a row's itemizer
        /// index.
        /// </summary>
        public static int   NumSvcItemizers = 8;

        /// <summary>
        /// The byte array overload builds the set from stored bits; both size it with
        /// NumSvcItemizers.
        /// </summary>
        public ServiceChargeItemizers () : base(NumSvcItemizers) {}
        public ServiceChargeItemizers (byte[] src) : base(NumSvcItemizers, src) {}

        /// <summary>
        /// Maps a zero-based index onto the one-based bit numbering, so index 0 checks bit 1;
        /// negative indexes return false without touching the bits.
        /// </summary>
        public bool ItemizerIndexActive (int zeroBasedIndex)
        {
            if (zeroBasedIndex < 0)
            {
                return false;
            }

            return this.CheckBit(zeroBasedIndex + 1);
        }

        public bool ItemizerActive (DbKey.SvcChgItmzrID id)
        {
            // The key value is one-based: id 3 becomes index 2, which checks bit 3 again.
            return ItemizerIndexActive(id.Value - 1);
        }

        /// <summary>
        /// Clears every bit first so the result reflects only the given rows, then sets one bit per
        /// linked itemizer.
        /// </summary>
        internal void Initialize (DataStoreClient ds, DbServiceCharge record, List<SERVICE_CHG_ITMZR_SERVICE_CHG> list)
        {
            this.ResetAll();

            ds.ReadPropertyDescriptors();

            foreach (SERVICE_CHG_ITMZR_SERVICE_CHG rec in list)
            {
                // Indexes outside 1 to 8 are skipped rather than set; an index of 0 or 9 leaves
                // the bits unchanged.
                if (rec.SvcChgItmzrIndex > 0 && rec.SvcChgItmzrIndex <= NumSvcItemizers)
                {
                    this.SetBit(rec.SvcChgItmzrIndex);
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as ServiceChargeItemizers, sized for 32 discount itemizers.
    /// </summary>
    public class DiscountItemizers : Bits
    {
        public static int   NumDscItemizers = 32;

        public DiscountItemizers () : base(NumDscItemizers) {}
        public DiscountItemizers (byte[] src) : base(NumDscItemizers, src) { }

        /// <summary>
        /// Clears all bits, then sets bit n for each row whose index n lies in 1 to 32; other
        /// indexes are ignored, and duplicates just set the same bit again.
        /// </summary>
        internal void Initialize (DataStoreClient ds, DbDiscount record, List<DISCOUNT_ITEMIZER_DISCOUNT> list)
        {
            this.ResetAll();

            ds.ReadPropertyDescriptors();

            foreach (DISCOUNT_ITEMIZER_DISCOUNT rec in list)
            {
                if (rec.DscntItmzrIndex > 0 && rec.DscntItmzrIndex <= NumDscItemizers)
                {
                    this.SetBit(rec.DscntItmzrIndex);
                }
            }
        }
    }

    // ----------------

    // This is the base class that derived DbRecords should inherit from.
    public class DbRecordBase
    {
        /// This function supports derived DbRecords that also have ObjectNumber.
        public virtual int GetObjectNumber () { return 0; }
        /// This function supports derived DbRecords that also have ObjectNumber.
        public virtual bool SupportsObjectNumber () { return false; }

        /// This function supports derived DbRecords that also have Name.
        public virtual string GetKey () { return null; }
        /// This function supports derived DbRecords that also have Name.
        public virtual bool SupportsKey() { return false; }

        /// This function supports derived DbRecords that also have Name.
        public virtual DbStringEntry GetName () { return new DbStringEntry(); }
        /// This function supports derived DbRecords that also have Name.
        public virtual bool SupportsName () { return false; }
    }

    // ----------------
    // Derived DbRecords can of course contain instances of each other, and other
    // data types such as containers.  These container type must also provide
    // Initialize() methods so that they can be populated.

    // ----------------

    public class DbDiscount : DbRecordBase
    {
        // Simple Fields 
        public int                      ObjectNumber;
        /// <summary>
        /// Has no initializer, so it stays null until assigned, unlike OptionBits below.
        /// </summary>
        public Bits                     DatabasePrintOptionBits;
        public int                      Nlu;
        public bool                     TransDfltMain;
        public int                      MainMenuLvlIndex;
        public bool                     TransDfltSub;
        public int                      SubMenuLvlIndex;
        public decimal                  Percentage;
        public decimal                  Amount;
        public int                      PrivilegeGrp;
        public int                      IconNumber;
        public DiscountAutoActivitation ActivationType;
        public Int16                    Priority;
        public DiscountAutoRule         RuleType;
        public int                      TriggerQuantity;
        public decimal                  TriggerTotal;
        public DiscountAutoAward        AwardType;
        public int                      AwardCount;
        public int                      AwardMaxCount;
        public String                   ItemExclusivityMask;
        public String                   TransactionExclusivityMask;
        public Boolean                  Imported;       
        public Boolean                  Locked;
        public Boolean                  Enabled; 
        public DateTime                 CreationDateTime;   
        public int                      TriggerObjectNumber;
        public int                      AwardObjectNumber;
        public Int16                    MaxCountPerCheck;
        public int                      TaxClassObjNum;  
        public int                      SluIndex;         
        public int                      HhtSluIndex;         
        public int                      TriggerMenuItemGroupObjNum;
        public int                      TriggerMenuItemGroupObjNum2;
        public int                      TriggerMenuItemGroupObjNum3;
        public int                      TriggerMenuItemGroupObjNum4;
        public int                      AwardMenuItemGroupObjNum;
        public DiscountAutoAwardAlgorithm AwardingAlgorithm;
        public string                   RvcGroupMask;       
        public DiscountAwardAllocation  AwardAllocation;    
        public int                      ChangeSetObjNum;
        public int                      RptGrpObjNum;
        public int                      TrggrCndmntMenuItmGrpObjNum;
        public decimal                  MinAmount;


        // Filled data areas.
        public DbKey.DscntID                DscntID         = new DbKey.DscntID();
        public DbKey.HierStrucID            HierStrucID     = new DbKey.HierStrucID();
        public DbStringEntry                Name            = new DbStringEntry();
        /// <summary>
        /// Sized to 35 bits to match the highest bit read by the properties below.
        /// </summary>
        public Bits                         OptionBits      = new Bits(35);
        public DbKey.EffectivityID          EffectivityID   = new DbKey.EffectivityID();
        public DbKey.RvcGroupID             RvcGroupID      = new DbKey.RvcGroupID();
        public OrderDevices                 OrderDevices    = new OrderDevices();
        public MenuLevels                   MainLevels      = new MenuLevels();
        public MenuLevels                   SubLevels       = new MenuLevels();
        public DiscountItemizers            DiscItemizers   = new DiscountItemizers();
        public List<DbDiscountTriggerGroup> TriggerGroups   = new List<DbDiscountTriggerGroup>();
        public List<DbDiscountAwardGroup>   AwardGroups     = new List<DbDiscountAwardGroup>();
        public DbEffectivity                Effectivity     = new DbEffectivity();

        internal void AfterCreate () { }

        // Option Bits
        public bool   Open                                   { get { return OptionBits.CheckBit(1); } }
        /// <summary>
        /// Each property reads one numbered bit of OptionBits; bits 13, 17 to 20, 22 and 26 have no
        /// property here.
        /// </summary>
        public bool   Amt                                    { get { return OptionBits.CheckBit(2); } }
        public bool   ItmDsc                                 { get { return OptionBits.CheckBit(3); } }
        public bool   EmplMeal                               { get { return OptionBits.CheckBit(4); } }
        public bool   RefReqd                                { get { return OptionBits.CheckBit(5); } }
        public bool   ValdReqd                               { get { return OptionBits.CheckBit(6); } }
        public bool   Limit                                  { get { return OptionBits.CheckBit(7); } }
        public bool   AssumeEntireAmt                        { get { return OptionBits.CheckBit(8); } }
        public bool   SimpleItemExcl                         { get { return OptionBits.CheckBit(9); } }
        public bool   TenderReqd                             { get { return OptionBits.CheckBit(10); } }
        public bool   AffectAutoSvc                          { get { return OptionBits.CheckBit(11); } }
        public bool   RefDhcChksum                           { get { return OptionBits.CheckBit(12); } }
        public bool   NotWFilter                             { get { return OptionBits.CheckBit(14); } }
        public bool   ProrateItmzr                           { get { return OptionBits.CheckBit(15); } }
        public bool   Allocate                               { get { return OptionBits.CheckBit(16); } }
        public bool   MaskPrintingForOt                      { get { return OptionBits.CheckBit(21); } }
        public bool   SimpleTransExcl                        { get { return OptionBits.CheckBit(23); } }
        public bool   IsFinal                                { get { return OptionBits.CheckBit(24); } }
        public bool   AllowComboSideDiscount                 { get { return OptionBits.CheckBit(25); } }
        public bool   UsePriceInMiGrpDtl                     { get { return OptionBits.CheckBit(27); } }
        public bool   UseWithReturnedItems                   { get { return OptionBits.CheckBit(28); } }
        public bool   MenuItemToUseCheckOpenTime             { get { return OptionBits.CheckBit(29); } }
        public bool   SelectedChildMenuItemToIncludeParentMenuItem { get { return OptionBits.CheckBit(30); } }
        public bool   ApplyServiceChargeAfterThis            { get { return OptionBits.CheckBit(31); } }
        public bool   LimitDiscountToValueOfDiscountableItem { get { return OptionBits.CheckBit(32); } }
        public bool   AffectsCashManagement                  { get { return OptionBits.CheckBit(33); } }
        public bool   AddToCashPullAccumulator               { get { return OptionBits.CheckBit(34); } }
        public bool   AllowHigherAwardTriggerAlsoAward       { get { return OptionBits.CheckBit(35); } }

        // ----------------
        // Methods
        public static bool ReferencesFile (String args)
        {   
            // Compares the upper-cased argument against eight names, so the match ignores case;
            // "discount_award_group" returns true, and a null argument throws
            // NullReferenceException from ToUpper.
            if      (args.ToUpper() == "DISCOUNT")                  { return true; }
            else if (args.ToUpper() == "DISCOUNT_ORDER_DEVICE")     { return true; }
            else if (args.ToUpper() == "DISCOUNT_MAIN_MENU_LEVEL")  { return true; }
            else if (args.ToUpper() == "DISCOUNT_SUB_MENU_LEVEL")   { return true; }
            else if (args.ToUpper() == "DISCOUNT_ITEMIZER_DISCOUNT"){ return true; }
            else if (args.ToUpper() == "DISCOUNT_TRIGGER_GROUP")    { return true; }
            else if (args.ToUpper() == "DISCOUNT_AWARD_GROUP")      { return true; }
            else if (args.ToUpper() == "EFFECTIVITY")               { return true; }
            else                                                    { return false; }
        }

        // ----------------
        // Overrides
        public override int GetObjectNumber () { return this.ObjectNumber; }
        /// <summary>
        /// GetKey and SupportsKey are not overridden, so key lookups on a discount return the base
        /// null and false.
        /// </summary>
        public override bool SupportsObjectNumber () { return true; }

        /// <summary>
        /// Returns the Name field itself rather than a new DbStringEntry as the base class does.
        /// </summary>
        public override DbStringEntry GetName () { return this.Name; }
        public override bool SupportsName () { return true; }
    };
}
