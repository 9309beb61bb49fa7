/*
 * Holds cash management configuration as record classes, each deriving from DbRecordBase with
 * public fields for its keys, object number, name and options. Parents and children are linked two
 * ways: a parent keeps a List of child records, and each child carries a key field naming its
 * parent (for example CmCashPullThresholdID on a level). References to other records go through
 * int object-number fields, not keys. Each class has a static ReferencesFile that tells by table
 * name whether a table belongs to the record, and a parent answers true for its child tables as
 * well. Option flags are read-only properties over one Bits field.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Threshold header; its levels live in ThresholdLevels, and each level points back through its
    /// own CmCashPullThresholdID.
    /// </summary>
    public class DbCmCashPullThreshold : DbRecordBase
    {
        public DbKey.CmCashPullThresholdID CmCashPullThresholdID = new DbKey.CmCashPullThresholdID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public short ChitQuantity;
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Starts empty and non-null, so levels can be added without a null check; ReferencesFile
        /// below accepts the level table name for the same pairing.
        /// </summary>
        public List<DbCmCashPullThresholdLevel> ThresholdLevels = new List<DbCmCashPullThresholdLevel>();

        /// <summary>
        /// Returns true when args names the header table or the level table, compared after ToUpper
        /// so letter case does not matter; a null args throws NullReferenceException from ToUpper.
        /// Example: "cm_cash_pull_threshold_level" uppercases to the level table name and passes
        /// the second test.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_CASH_PULL_THRESHOLD")
                return true;
            // Testing the child table here too lets one call on the parent answer for both tables
            // that make up a threshold with its levels.
            if (args.ToUpper() == "CM_CASH_PULL_THRESHOLD_LEVEL")
                return true;

            // Any other name falls through to false.
            return false;
        }

        /// <summary>
        /// The four DbRecordBase overrides below report that this record has an object number and a
        /// name, and return the stored fields.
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
    }

    /// <summary>
    /// One level of a cash pull threshold; CmCashPullThresholdID names its header, the reverse of
    /// the header's ThresholdLevels list.
    /// </summary>
    public class DbCmCashPullThresholdLevel : DbRecordBase
    {
        public DbKey.CmCashPullThresholdLevelID CmCashPullThresholdLevelID = new DbKey.CmCashPullThresholdLevelID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public decimal Amount;
        /// <summary>
        /// Only bit 1 is read here, through NeedApproval.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        /// <summary>
        /// Computed on every read from OptionBits, so it follows any later change to the bits and
        /// has no setter of its own.
        /// </summary>
        public bool NeedApproval { get { return OptionBits.CheckBit(1); } }

        public DbKey.CmCashPullThresholdID CmCashPullThresholdID = new DbKey.CmCashPullThresholdID();

        /// <summary>
        /// Only the level table matches; the header table name returns false here, unlike on the
        /// parent class.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_CASH_PULL_THRESHOLD_LEVEL")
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

    /// <summary>
    /// Receptacle template with three child lists (classes, PAR levels and class exclusions), each
    /// child holding CmReceptacleTemplateID to name this template.
    /// </summary>
    public class DbCmReceptacleTemplate : DbRecordBase
    {
        public DbKey.CmReceptacleTemplateID CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public DbStringEntry Description = new DbStringEntry();
        /// <summary>
        /// The properties below read bits 2 and 3; this class exposes no accessor for bit 1.
        /// </summary>
        public Bits OptionBits = new Bits(3);
        public bool CloseOnCountCompletion { get { return OptionBits.CheckBit(2); } }
        public bool PromptForStartingAmount { get { return OptionBits.CheckBit(3); } }
        public byte TemplateType;
        public decimal StartAmount;
        public decimal Minimum;
        public decimal Maximum;
        /// <summary>
        /// These object-number references start at 0, which is also the C# default for an int, so
        /// the explicit initializers change no value.
        /// </summary>
        public int CmCountSheetObjNum = 0;
        public int CmParLevelObjNum = 0;
        public int CmCashPullThresholdObjNum = 0;
        public int StartAmtSourceReceptacleObjNum = 0;
        public int DesignatedCashPullReceptObjNum = 0;
        public int CashCountThresholdObjNum = 0;
        public int CashDepositRoutingObjNum = 0;
        /// <summary>
        /// All three lists start empty and non-null; their element types are the classes whose
        /// table names ReferencesFile also accepts.
        /// </summary>
        public List<DbCmTemplateClass> TemplateClasses = new List<DbCmTemplateClass>();
        public List<DbCmTemplatePARLevel> TemplatePARLevels = new List<DbCmTemplatePARLevel>();
        public List<DbCmTemplateClassExclusion> TemplateClassExclusions = new List<DbCmTemplateClassExclusion>();

        /// <summary>
        /// Matches the template table and all three child tables, calling ToUpper again for each
        /// test; a null argument throws before any test runs.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_RECEPTACLE_TEMPLATE")
                return true;
            if (args.ToUpper() == "CM_TEMPLATE_CLASS")
                return true;
            if (args.ToUpper() == "CM_TEMPLATE_PAR_LEVEL")
                return true;
            if (args.ToUpper() == "CM_TEMPLATE_CLASS_EXCLUDE")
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

    /// <summary>
    /// Per-class settings under a receptacle template; it repeats several template fields (start
    /// amount, limits, cash pull and routing references) at class level.
    /// </summary>
    public class DbCmTemplateClass : DbRecordBase
    {
        public DbKey.CmTemplateClassID CmTemplateClassID = new DbKey.CmTemplateClassID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CmReceptacleTemplateID CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID();
        public int ObjectNumber;
        /// <summary>
        /// Only bit 2 is read, through PromptForStartingAmount, the same position the template
        /// reads for its own prompt.
        /// </summary>
        public Bits OptionBits = new Bits(2);
        public bool PromptForStartingAmount { get { return OptionBits.CheckBit(2); } }
        public int CmItemObjNum;
        public decimal StartAmount;
        public int StartAmtSourceReceptacleObjNum;
        public int CmCashPullThresholdObjNum;
        public int DesignatedCashPullReceptObjNum;
        public decimal Minimum;
        public decimal Maximum;
        public int CashDepositRoutingObjNum;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_TEMPLATE_CLASS")
                return true;

            return false;
        }

        /// <summary>
        /// Only the object-number methods are overridden; with no Name field, this record supplies
        /// no name through these overrides.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }
    }

    /// <summary>
    /// Links a receptacle template to a PAR level by object number through CmParLevelObjNum, next
    /// to its own key and the parent template key.
    /// </summary>
    public class DbCmTemplatePARLevel : DbRecordBase
    {
        public DbKey.CmTemplatePARLevelID CmTemplatePARLevelID = new DbKey.CmTemplatePARLevelID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CmReceptacleTemplateID CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID();
        public int ObjectNumber;
        public int CmParLevelObjNum;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_TEMPLATE_PAR_LEVEL")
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
    }

    /// <summary>
    /// Lists an item excluded from a receptacle template, referenced by CmItemObjNum; like the PAR
    /// level link, it carries the template key but no name.
    /// </summary>
    public class DbCmTemplateClassExclusion : DbRecordBase
    {
        public DbKey.CmTemplateClassExclusionID CmTemplateClassExclusionID = new DbKey.CmTemplateClassExclusionID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CmReceptacleTemplateID CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID();
        public int ObjectNumber;
        public int CmItemObjNum;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_TEMPLATE_CLASS_EXCLUDE")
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
    }

    /// <summary>
    /// Vendor record; each of its three option bits is read by one property below.
    /// </summary>
    public class DbCmVendor : DbRecordBase
    {
        public DbKey.CmVendorID CmVendorID = new DbKey.CmVendorID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Bits 1, 2 and 3 back Deactivated, InvoiceDataRequired and ReferenceRequired, in that
        /// order.
        /// </summary>
        public Bits OptionBits = new Bits(3);
        public bool Deactivated { get { return OptionBits.CheckBit(1); } }
        public bool InvoiceDataRequired { get { return OptionBits.CheckBit(2); } }
        public bool ReferenceRequired { get { return OptionBits.CheckBit(3); } }
        /// <summary>
        /// Account reference by object number, starting at 0.
        /// </summary>
        public int CmAccObjNum = 0;
        public string ReferenceCode;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_VENDOR")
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

    /// <summary>
    /// Account record with the vendor's layout of three flags and a ReferenceCode, but no reference
    /// to another record.
    /// </summary>
    public class DbCmAccount : DbRecordBase
    {
        public DbKey.CmAccountID CmAccountID = new DbKey.CmAccountID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Bit 1 backs Deactivated; bits 2 and 3 back the paid-in and paid-out exclusions.
        /// </summary>
        public Bits OptionBits = new Bits(3);
        public bool Deactivated { get { return OptionBits.CheckBit(1); } }
        public bool ExcludeOnPaidIn { get { return OptionBits.CheckBit(2); } }
        public bool ExcludeOnPaidOut { get { return OptionBits.CheckBit(3); } }
        public string ReferenceCode;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_ACCOUNT")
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

    /// <summary>
    /// PAR level header whose per-unit values live in ParLevelItems; each item names this header
    /// through CmParLevelID.
    /// </summary>
    public class DbCmParLevel : DbRecordBase
    {
        public DbKey.CmParLevelID CmParLevelID = new DbKey.CmParLevelID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public int CmItemObjNum;
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Starts empty; ReferencesFile accepts the item table name, so the header answers for both
        /// tables.
        /// </summary>
        public List<DbCmParLevelItem> ParLevelItems = new List<DbCmParLevelItem>();

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_PAR_LEVEL")
                return true;
            if (args.ToUpper() == "CM_PAR_LEVEL_ITEM")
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

    /// <summary>
    /// One PAR value for an item unit on a given day; no DbRecordBase method is overridden here, so
    /// neither ObjectNumber nor a name is reported through overrides.
    /// </summary>
    public class DbCmParLevelItem : DbRecordBase
    {
        public DbKey.CmParLeveItemID CmParLeveItemID = new DbKey.CmParLeveItemID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CmParLevelID CmParLevelID = new DbKey.CmParLevelID();
        public int ObjectNumber;
        public int CmItemUnitObjNum;
        public int Value;
        /// <summary>
        /// Held as a plain int, not System.DayOfWeek, so its range and numbering are whatever the
        /// source data stores.
        /// </summary>
        public int DayOfWeek;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_PAR_LEVEL_ITEM")
                return true;

            return false;
        }
    }

    /// <summary>
    /// Receptacle record; its template is referenced by object number, not by a
    /// CmReceptacleTemplateID key.
    /// </summary>
    public class DbCmReceptacle : DbRecordBase
    {
        public DbKey.CmReceptacleID CmReceptacleID = new DbKey.CmReceptacleID();

        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public Bits OptionBits = new Bits(1);
        public bool Deactivated { get { return OptionBits.CheckBit(1); } }
        public byte CmReceptacleType;
        /// <summary>
        /// Template reference by object number; 0 is both the initializer and the int default.
        /// </summary>
        public int CmReceptacleTemplateObjNum = 0;
        public byte Location;
        public decimal StartAmount = 0;

        #region Static Methods

        /// <summary>
        /// Sits in the Static Methods region, but only ReferencesFile is static; the overrides
        /// after it are instance methods.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_RECEPTACLE")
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

        #endregion Static Methods
    }

    /// <summary>
    /// Keyed by CmItemUnitID, and ReferencesFile matches the item units table; CmItemID names the
    /// owning item.
    /// </summary>
    public class DbCmItemItem : DbRecordBase
    {
        public DbKey.CmItemUnitID CmItemUnitID = new DbKey.CmItemUnitID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CmItemID CmItemID = new DbKey.CmItemID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Bit 1 backs IsDenominated; Numerator and Denominator are stored as two ints and never
        /// divided in this class, so a zero Denominator raises no error here.
        /// </summary>
        public Bits OptionBits = new Bits(1);
        public bool IsDenominated { get { return OptionBits.CheckBit(1); } }
        public int Denominator;
        public int Numerator;

        #region Static Methods

        /// <summary>
        /// Only the item units table name matches.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_ITEM_UNITS")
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

        #endregion Static Methods
    }

    /// <summary>
    /// Cash management parameters keyed by CMParameterID: one OptionBits field read by many flag
    /// properties, plus counts and object-number references; it overrides no DbRecordBase method.
    /// </summary>
    public class DbRvcCmParameter : DbRecordBase
    {
        public DbKey.CMParameterID CMParameterID = new DbKey.CMParameterID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        /// <summary>
        /// Flag properties read positions 1, 11 to 17, 20, 21 and 24 to 32; positions 2 to 10, 18,
        /// 19, 22 and 23 have no accessor in this class.
        /// </summary>
        public Bits OptionBits = new Bits(32);
        /// <summary>
        /// True - Enable Cash Management waa checked
        /// </summary>
        public bool EnableCashManagement { get { return OptionBits.CheckBit(1); } }
        /// <summary>
        /// Positions 11 to 17 hold one reason-required flag per operation: starting amount, count,
        /// cash deposit, paid in, paid out, transfer and bank deposit reference.
        /// </summary>
        public bool RequireReasonOnAdjustStartingAmount { get { return OptionBits.CheckBit(11); } }
        public bool RequireReasonOnAdjustCount { get { return OptionBits.CheckBit(12); } }
        public bool RequireReasonOnAdjustCashDeposit { get { return OptionBits.CheckBit(13); } }
        public bool RequireReasonOnPaidIn { get { return OptionBits.CheckBit(14); } }
        public bool RequireReasonOnPaidOut { get { return OptionBits.CheckBit(15); } }
        public bool RequireReasonOnTransfer { get { return OptionBits.CheckBit(16); } }
        public bool RequireReasonOnAdjustBankDepositReference { get { return OptionBits.CheckBit(17); } }
        /// <summary>
        /// Positions 20, 21 and 24 hold the reference-required flags for deposits, receptacle
        /// counts and cash pulls.
        /// </summary>
        public bool RequireDepositReference { get { return OptionBits.CheckBit(20); } }
        public bool RequireReferenceForReceptacleCounts { get { return OptionBits.CheckBit(21); } }
        public bool RequireReferenceForCashPull { get { return OptionBits.CheckBit(24); } }
        public bool RequireReasonOnOverShort { get { return OptionBits.CheckBit(25); } }
        /// <summary>
        /// Positions 25 to 32 hold the remaining flags; 30 and 31 both concern change orders, one
        /// enabling tracking and one requiring a reference.
        /// </summary>
        public bool AllowCountOnAssignedTill { get { return OptionBits.CheckBit(26); } }
        public bool RequireCheckClosedBeforeReceptacleClose { get { return OptionBits.CheckBit(27); } }
        public bool RestrictASingleUserPerTill { get { return OptionBits.CheckBit(28); } }
        public bool SaveCountProgress { get { return OptionBits.CheckBit(29); } }
        public bool EnableChangeOrderTracking { get { return OptionBits.CheckBit(30); } }
        public bool RequireChangeOrderReference { get { return OptionBits.CheckBit(31); } }
        public bool CashPullNotificationAtTransactionClose { get { return OptionBits.CheckBit(32); } }
        /// <summary>
        /// Plain values; CountingMethod and CashPullWarningFrequencyID are raw ints with no enum
        /// applied here.
        /// </summary>
        public int ChangeOrderReportsCount;
        public int ReceptacleBalancingItemObjNum;
        public int CashPullWarningFrequencyID;
        public int PaidInPaidOutChitCount;
        public int CountingMethod;
        public int ServerBankingTemplateObjNum;

        #region Static Methods

        /// <summary>
        /// Matches only the parameter table name.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_PARAMETER")
                return true;

            return false;
        }

        #endregion Static Methods
    }

    /// <summary>
    /// Count sheet header; pages point to it through CmCountsheetID, and unlike the template or PAR
    /// level headers it keeps no child list.
    /// </summary>
    public class DbCountsheet : DbRecordBase
    {
        public DbKey.CmCountSheetID CmCountSheetID = new DbKey.CmCountSheetID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public Bits OptionBits = new Bits(1);
        public bool TBD { get { return OptionBits.CheckBit(1); } }
        #region Static Methods

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_COUNTSHEET")
                return true;

            return false;
        }
        #endregion Static Methods
        #region DbRecordBase Methods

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
        #endregion DbRecordBase Methods
    }

    /// <summary>
    /// Page within a count sheet; it carries a SortOrder int, but nothing in this class sorts by
    /// it.
    /// </summary>
    public class DbCountsheetPage : DbRecordBase
    {
        public DbKey.CmCountsheetPageID CmCountsheetPageID = new DbKey.CmCountsheetPageID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CmCountSheetID CmCountsheetID = new DbKey.CmCountSheetID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public int SortOrder;
        
        #region Static Methods

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_COUNTSHEET_PAGE")
                return true;

            return false;
        }
        #endregion Static Methods
        #region DbRecordBase Methods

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
        #endregion DbRecordBase Methods
    }


    /// <summary>
    /// Group for one item on a count sheet page, linked upward by the page key and also by a count
    /// sheet id.
    /// </summary>
    public class DbCountsheetGroup : DbRecordBase
    {
        public DbKey.CmCountsheetGroupID CmCountsheetGroupID = new DbKey.CmCountsheetGroupID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CmItemID CmItemID = new DbKey.CmItemID();
        public DbKey.CmCountsheetPageID CmCountsheetPageID = new DbKey.CmCountsheetPageID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public int SortOrder;
        public Bits OptionBits = new Bits(2);
        /// <summary>
        /// Bit 1 backs AllowMultipleEntries; bit 2 backs ReferenceRequired.
        /// </summary>
        public bool AllowMultipleEntries { get { return OptionBits.CheckBit(1); } }
        public bool ReferenceRequired { get { return OptionBits.CheckBit(2); } }
        /// <summary>
        /// Count sheet link held as a plain long, not as a DbKey.CmCountSheetID like the page's
        /// parent field.
        /// </summary>
        public long CmCountsheetID;

        #region Static Methods

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_COUNTSHEET_GROUP")
                return true;

            return false;
        }
        #endregion Static Methods
        #region DbRecordBase Methods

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
        #endregion DbRecordBase Methods
    }

    /// <summary>
    /// Detail line of a count sheet group, naming the group by CmCountsheetGroupID and the counted
    /// unit by CmItemUnitID.
    /// </summary>
    public class DbCountsheetGroupItems : DbRecordBase
    {
        public DbKey.CmCountsheetGroupDetailID CmCountsheetGroupDetailID = new DbKey.CmCountsheetGroupDetailID();
        public DbKey.CmCountsheetGroupID CmCountsheetGroupID = new DbKey.CmCountsheetGroupID();
        public DbKey.CmItemUnitID CmItemUnitID = new DbKey.CmItemUnitID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public int SortOrder;
        public Bits OptionBits = new Bits(1);
        public bool TBD { get { return OptionBits.CheckBit(1); } }
        #region Static Methods

        /// <summary>
        /// Matches the group detail table, whose name differs from this class name.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_COUNTSHEET_GROUP_DETAIL")
                return true;

            return false;
        }
        #endregion Static Methods
        #region DbRecordBase Methods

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
        #endregion DbRecordBase Methods
    }

    /// <summary>
    /// Cash count threshold header with per-item classes in CashCountThresholdClasses; it overrides
    /// only the object-number methods.
    /// </summary>
    public class DbCmCashCountThreshold : DbRecordBase
    {
        public DbKey.CmCashCountThresholdID CmCashCountThresholdID = new DbKey.CmCashCountThresholdID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public decimal MinThreshold;
        public decimal MaxThreshold;
        public int MaxCountAttempts;
        /// <summary>
        /// Keeps the name only as a string number key, with no GetName override, so no name is
        /// reported through overrides; a DbStringEntry is filled from such an id with
        /// Initialize(ds, NameID).
        /// </summary>
        public DbKey.StringNumberID NameID = new DbKey.StringNumberID();
        public Bits OptionBits = new Bits(1);
        /// <summary>
        /// Bit 1 backs IsAmount; MinThreshold and MaxThreshold are stored beside it with no range
        /// check between them in this class.
        /// </summary>
        public bool IsAmount { get { return OptionBits.CheckBit(1); } }

        public List<DbCmCashCountThresholdClass> CashCountThresholdClasses = new List<DbCmCashCountThresholdClass>();
        #region Static Methods

        /// <summary>
        /// Matches the header table and the abbreviated class table name, the same spelling
        /// DbCmCashCountThresholdClass tests for.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_CASH_COUNT_THRESHOLD")
                return true;
            if (args.ToUpper() == "CM_CASH_COUNT_THRSHLD_CLS")
                return true;

            return false;
        }
        #endregion Static Methods
        #region DbRecordBase Methods

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }
        #endregion DbRecordBase Methods
    }

    /// <summary>
    /// Per-item bounds under a cash count threshold, with CmCashCountThresholdID naming the parent
    /// and CmItemObjNum the item.
    /// </summary>
    public class DbCmCashCountThresholdClass : DbRecordBase
    {
        public DbKey.CmCashCountThresholdClassID CmCashCountThresholdClassID = new DbKey.CmCashCountThresholdClassID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CmCashCountThresholdID CmCashCountThresholdID = new DbKey.CmCashCountThresholdID();
        public int ObjectNumber;
        public int CmItemObjNum;
        /// <summary>
        /// Nothing here checks that MinThreshold is at most MaxThreshold; both are stored as given.
        /// </summary>
        public decimal MinThreshold;
        public decimal MaxThreshold;

        #region Static Methods

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_CASH_COUNT_THRSHLD_CLS")
                return true;

            return false;
        }
        #endregion Static Methods
        #region DbRecordBase Methods

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }
        #endregion DbRecordBase Methods
    }
}
