/*
 * Maps stored property-level configuration rows onto record classes derived from DbRecordBase,
 * mostly as public fields. Each class carries its own key objects and, where it has options, a
 * Bits field read through bool properties. The highest position any such property reads always
 * equals the size passed to that class's Bits constructor. Each class has a static ReferencesFile
 * that matches a case-insensitive file name, and composite classes such as DbPropertyParameter,
 * DbProperty and DbCurrencyParameters answer true for their members' names as well as their own.
 * Only the two itemizer classes fill themselves from raw records here, through an internal Read
 * that needs a DataStoreClient.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbPropertyHierarchyParameter

    /// <summary>
    /// General option and setting record for one hierarchy level, keyed by HierParamID and tied to
    /// a level by HierStrucID. DbPropertyParameter exposes an instance of it as General.
    /// </summary>
    public class DbPropertyHierarchyParameter : DbRecordBase
    {
        public DbKey.HierParamID HierParamID = new DbKey.HierParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Sized to 53 because EnableAlerting reads position 53, the highest used here. Positions
        /// with no property, such as 1, 7, 9, 13 to 15 and 29 to 37, are held but not exposed by
        /// this class.
        /// </summary>
        public Bits OptionBits = new Bits(53);

        /// <summary>
        /// Every flag calls CheckBit each time it is read, so a later change to OptionBits shows on
        /// the next read and nothing is cached. For example, EuroDateFmt and _24HrTimeFmt read
        /// neighbouring positions 2 and 3 independently.
        /// </summary>
        public bool EuroDateFmt { get { return OptionBits.CheckBit(2); } }
        public bool _24HrTimeFmt { get { return OptionBits.CheckBit(3); } }

        public bool KgItemWeights { get { return OptionBits.CheckBit(4); } }

        public bool NoMacroLimit { get { return OptionBits.CheckBit(5); } }
        public bool GenericIdCard { get { return OptionBits.CheckBit(6); } }

        public bool PstDscLike4700_ItemDiscNetSubttlDscItemizers_NotUsed { get { return OptionBits.CheckBit( 8); } }

        public bool ConfirmHhtRvcLoad { get { return OptionBits.CheckBit(10); } }

        public bool UseCashier_SendCashierToCADriver_NotUsed { get { return OptionBits.CheckBit(11); } }

        public bool HrgasPms { get { return OptionBits.CheckBit(12); } }

        public bool ErrCrtTransLog { get { return OptionBits.CheckBit(16); } }
        public bool NonTxblNetOfDscs { get { return OptionBits.CheckBit(17); } }
        public bool EnableWgt_EYBS { get { return OptionBits.CheckBit(18); } }
        public bool SeatInJrnl { get { return OptionBits.CheckBit(19); } }

        public bool EuroSystem { get { return OptionBits.CheckBit(21); } }
        public bool EuroBaseCurrency { get { return OptionBits.CheckBit(22); } }
        public bool EuroChngInAltCncy { get { return OptionBits.CheckBit(23); } }
        public bool PrntAltSumTtls1st { get { return OptionBits.CheckBit(24); } }
        public bool PrntSimpAltTtls { get { return OptionBits.CheckBit(25); } }
        public bool FourDigitEmplId { get { return OptionBits.CheckBit(26); } }
        public bool EuroCncyConvRpt { get { return OptionBits.CheckBit(27); } }
        public bool PostVoidsToLds { get { return OptionBits.CheckBit(28); } }
        /// <summary>
        /// Numbering jumps from 28 to 38 here. Only the listed positions have meaning in this
        /// class.
        /// </summary>
        public bool EnableQuebecSRM { get { return OptionBits.CheckBit(38); } }
        public bool UpdateTimecardWhenChangingRevenueCenters { get { return OptionBits.CheckBit(41); } }

        public bool ItemWeightsInOunces { get { return OptionBits.CheckBit(42); } }
        public bool DoNotShowShowTareWeights { get { return OptionBits.CheckBit(43); } }
        public bool EnableClockInRequiredForAuthorization { get { return OptionBits.CheckBit(44); } }
        
        public bool DisablePeerCheckSharingWhenCAPSDown { get { return OptionBits.CheckBit(47); } }
        public bool EnableStartOfDayOPS { get { return OptionBits.CheckBit(48); } }
        public bool PrintStartOfDayOPS { get { return OptionBits.CheckBit(49);} }
        public bool DoNotShowNegativeTareWeights { get { return OptionBits.CheckBit(50);} }
        public bool EnableEventsReporting { get { return OptionBits.CheckBit(51); } }
        public bool EnableNoDefaultAreaSelectionForOperatorDefaultArea { get { return OptionBits.CheckBit(52); } }
        public bool EnableAlerting { get { return OptionBits.CheckBit(53); } }

        /// <summary>
        /// Value fields have no initializer, so a new record holds zero for numbers and null for
        /// strings and byte arrays until something assigns them.
        /// </summary>
        public int TableCount;
        public int LdsNluGrp;
        public int EncryptionKeyID;
        public short AseqPcPrtIndex;
        /// <summary>
        /// Key-typed fields are created with the record, so on a fresh instance they are never null
        /// even before any load.
        /// </summary>
        public DbKey.TrkGrpID TrkGrpID = new DbKey.TrkGrpID();
        public string AseqUserName;
        public byte[] AseqPassword;
        public DbKey.OrdTypeID OrdTypeID = new DbKey.OrdTypeID();
        public int MaxIdleTime;
        public byte[] EncryptionKeySig;
        public DbKey.ServingPeriodID ServingPeriodID = new DbKey.ServingPeriodID();
        public int DiscountCalcTimeLimit;
        public int DiscountAutoSLUGraceLimit;
        public string MyElmetorURL;
        public short DefaultTierScale;
        public int NumBCEditsPerChk;
        public int NumBCEditsPerDay;
        public byte NumChkRcptToPrnt;
        public int MainMenuLvlIndex;
        public int SubMenuLvlIndex;
        public int BarcodeNluIndex;
        public int OrdTypeIndex;
        public int DiningTableStatusDefSetNum;
        public DbKey.EmployeeID AseqEmployeeID = new DbKey.EmployeeID();
        public DbKey.ServiceID SIMServiceID = new DbKey.ServiceID();
        public DbKey.ServiceID OCServiceID = new DbKey.ServiceID();
        public string MyLaborURL;
        public string MyLaborUser;
        public string MyLaborPass;
        public int MyLaborUpdateInterval;
        public int MyLaborPlaybackInterval;
        public short InactiveOpenOrderThreshold;
        public short PurgeOrderThreshold;
        public string MyLaborURL_ext;
        public DbKey.MediaID CheckDetailWatermarkID = new DbKey.MediaID();
        public int DepositMenuItemObjNum;
        public string EmailConfiguration;
        public DbKey.MenuItemMasterGroupID DefaultMasterGroupID = new DbKey.MenuItemMasterGroupID();
        public string EngageURL;
        public string EngageOrgCode;
        public int PopupCondOrderPageObjNum;
        public int PopupCondEditPageObjNum;

        /// <summary>
        /// These two counts are long, not int like the other limits in this record.
        /// </summary>
        public long IEMaxBadRecords;
        public long IEDaysBeforePurge;
        public string IEDateFormatString;
        public string PropertyMyLaborURL;
        public byte[] MyLaborPasEnc;
        public byte AutoServingPeriod;

        /// <summary>
        /// Matches only "HIERARCHY_PARAMETER". Because args is upper-cased first,
        /// "hierarchy_parameter" also returns true. A null args throws, since ToUpper is called on
        /// it before any comparison.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "HIERARCHY_PARAMETER") return true;

            return false;
        }
    }

    #endregion

    #region DbPropertyCreditParameter

    /// <summary>
    /// Credit and voucher options for one hierarchy level, exposed by DbPropertyParameter as
    /// Credit.
    /// </summary>
    public class DbPropertyCreditParameter : DbRecordBase
    {
        public DbKey.CredParamID CredParamID = new DbKey.CredParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Size 21 matches PrintCardBalance, the highest position read. Positions 6 and 16 have no
        /// property.
        /// </summary>
        public Bits OptionBits = new Bits(21);

        public bool PcntSecondary { get { return OptionBits.CheckBit(1); } }
        public bool AmtSecondary { get { return OptionBits.CheckBit(2); } }
        public bool PrintVoucher2ndAuth { get { return OptionBits.CheckBit(3); } }
        public bool Prompt2ndVoucher { get { return OptionBits.CheckBit(4); } }
        public bool NoChgTipEst { get { return OptionBits.CheckBit(5); } }
        public bool Print2Vouchers { get { return OptionBits.CheckBit(7); } }
        public bool IgnoreAllFloorLimits { get { return OptionBits.CheckBit(8); } }
        public bool _3cSvcCodeOnVoucher { get { return OptionBits.CheckBit(9); } }
        public bool TotalOnVoucher { get { return OptionBits.CheckBit(10); } }
        public bool Print2HhtVouchers { get { return OptionBits.CheckBit(11); } }
        public bool No2ndVoucherTrlr { get { return OptionBits.CheckBit(12); } }
        public bool No2ndHhtVoucherTrlr { get { return OptionBits.CheckBit(13); } }
        public bool PrintCcVouchBgnd { get { return OptionBits.CheckBit(14); } }
        public bool FullDriverData { get { return OptionBits.CheckBit(15); } }
        public bool PrntAutogratOnVoucher { get { return OptionBits.CheckBit(17); } }
        public bool QuickpayNoVoucher { get { return OptionBits.CheckBit(18); } }
        public bool UseOfflineLimitWhileCaOffline { get { return OptionBits.CheckBit(19); } }
        public bool EnableNoSignatureLineOnCCVoucherTrailer { get { return OptionBits.CheckBit(20);} }
        public bool PrintCardBalance { get { return OptionBits.CheckBit(21);} }
        /// <summary>
        /// These fields sit after the flag properties but are ordinary fields. Their initializers
        /// run when the record is built, whatever their place among the properties.
        /// </summary>
        public DbKey.MerchantConfigID MerchantConfigID = new DbKey.MerchantConfigID();
        public int SavedBatches;
        public DbKey.WorkstationID WorkstationID = new DbKey.WorkstationID();

        /// <summary>
        /// Returns true only for "CREDIT_PARAMETER" in any letter case. For example,
        /// "Credit_Parameter" becomes "CREDIT_PARAMETER" and matches.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CREDIT_PARAMETER") return true;

            return false;
        }
    }

    #endregion

    #region DbPropertyPostingParameter

    /// <summary>
    /// Posting options and two counts for one hierarchy level, exposed by DbPropertyParameter as
    /// Posting.
    /// </summary>
    public class DbPropertyPostingParameter : DbRecordBase
    {
        public DbKey.PostParamID PostParamID = new DbKey.PostParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Eight positions hold this record's flags. Positions 3, 4 and 7 have no property here.
        /// </summary>
        public Bits OptionBits = new Bits(8);

        public bool PostMiNetofVat { get { return OptionBits.CheckBit(1); } }
        public bool PostFoodCostNetOfItemDiscounts { get { return OptionBits.CheckBit(2); } }
        public bool HostFinancialReportFormat    { get { return OptionBits.CheckBit(5); } }
        public bool PostOfflineTransactionwithActualTransTime    { get { return OptionBits.CheckBit(6); } }

        public bool DoNotAutoTransferToCourier { get { return OptionBits.CheckBit(8); } }

        /// <summary>
        /// Plain ints with no initializer, so they read 0 until assigned.
        /// </summary>
        public int AutoSvcChgGuests;
        public int CarryOverDays;

        /// <summary>
        /// Matches "POSTING_PARAMETER" only, case-insensitively, and throws on null args.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "POSTING_PARAMETER") return true;

            return false;
        }
    }

    #endregion

    #region DbPropertyReportingParameter

    /// <summary>
    /// Reporting options for one hierarchy level, exposed by DbPropertyParameter as Report.
    /// </summary>
    public class DbPropertyReportingParameter : DbRecordBase
    {
        public DbKey.RptParamID RptParamID = new DbKey.RptParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Sized 28 to cover DecrementVoidItemCount, the top position read. Positions 14 and 15
        /// have no property.
        /// </summary>
        public Bits OptionBits = new Bits(28);

        public bool CanadaCmbSummary      { get { return OptionBits.CheckBit(1); } }
        public bool OmitTmprdSummary      { get { return OptionBits.CheckBit(2); } }
        public bool _1stPrtTmUwsClsdChk   { get { return OptionBits.CheckBit(3); } }
        public bool _1stPrtTmPcClsdChk    { get { return OptionBits.CheckBit(4); } }
        public bool FrenchVat_OBSOLETE_PER_JOCHEN_DOEFFINGER { get { return OptionBits.CheckBit(5); } }
        public bool NoGttl          { get { return OptionBits.CheckBit(6); } }
        public bool NoTblData       { get { return OptionBits.CheckBit(7); } }
        public bool NoTgrpHdr       { get { return OptionBits.CheckBit(8); } }
        public bool NoOrderTypeData { get { return OptionBits.CheckBit(9); } }
        public bool NoFrmFdOuterLp  { get { return OptionBits.CheckBit(10); } }
        public bool TblIdOnUwsChks  { get { return OptionBits.CheckBit(11); } }
        public bool NoTgrpSeparator { get { return OptionBits.CheckBit(12); } }
        public bool NoFrmFdEmplFin  { get { return OptionBits.CheckBit(13); } }
        /// <summary>
        /// Numbering resumes at 16 after 13.
        /// </summary>
        public bool WsrAutocut                  { get { return OptionBits.CheckBit(16); } }
        public bool LabOnSysFncl                { get { return OptionBits.CheckBit(17); } }
        public bool LabOnRvcFncl                { get { return OptionBits.CheckBit(18); } }
        public bool LabOnTprdFncl               { get { return OptionBits.CheckBit(19); } }
        public bool LabOnEmplFncl               { get { return OptionBits.CheckBit(20); } }
        public bool LabContOnOhdOpn             { get { return OptionBits.CheckBit(21); } }
        public bool SuppressEmplPrcnt           { get { return OptionBits.CheckBit(22); } }
        public bool SaveFinalReceipt            { get { return OptionBits.CheckBit(23); } }
        public bool HostGrandTtlCalc            { get { return OptionBits.CheckBit(24); } }
        public bool WrapMenuItemNames           { get { return OptionBits.CheckBit(25); } }
        public bool PrntDiscBrkDwFinRpt         { get { return OptionBits.CheckBit(26); } }
        public bool PrntSCBrkDwFinRpt           { get { return OptionBits.CheckBit(27); } }
        public bool DecrementVoidItemCount      { get { return OptionBits.CheckBit(28); } }
        /// <summary>
        /// The name matched is "REPORT_PARAMETER", the same string DbPropertyParameter checks for
        /// its Report member.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "REPORT_PARAMETER") return true;

            return false;
        }
    }

    #endregion

    #region DbPropertyTimeclockParameter

    /// <summary>
    /// Time clock rules for one hierarchy level, exposed by DbPropertyParameter as Timeclock.
    /// </summary>
    public class DbPropertyTimeclockParameter : DbRecordBase
    {
        public DbKey.TmClkParmID TmClkParmID = new DbKey.TmClkParmID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Positions 1 to 18 are read below, except 7.
        /// </summary>
        public Bits OptionBits = new Bits(18);
        /// <summary>
        /// Unlike the flags below, this is a separate bool field and is not kept in OptionBits.
        /// Reading a bit will never change it.
        /// </summary>
        public bool TimeClockEnabled;

        /// <summary>
        /// The early and late break flags come in pairs, unpaid breaks at 1 to 3 and paid breaks at
        /// 4 to 6. Each one reads its own position.
        /// </summary>
        public bool PromptForBreak { get { return OptionBits.CheckBit(1); } }
        public bool AuthEarlyBreak { get { return OptionBits.CheckBit(2); } }
        public bool AuthLateBreak { get { return OptionBits.CheckBit(3); } }
        public bool PromptForPaidBreak { get { return OptionBits.CheckBit(4); } }
        public bool AuthEarlyPaidBreak { get { return OptionBits.CheckBit(5); } }
        public bool AuthLatePaidBreak { get { return OptionBits.CheckBit(6); } }

        public bool UseTmClkSched { get { return OptionBits.CheckBit(8); } }

        public bool EarlyClkInGrace { get { return OptionBits.CheckBit(9); } }
        public bool AuthEarlyClkIn { get { return OptionBits.CheckBit(10); } }
        public bool LateClkInGrace { get { return OptionBits.CheckBit(11); } }
        public bool AuthLateClkIn { get { return OptionBits.CheckBit(12); } }
        public bool EarlyClkOutGrace { get { return OptionBits.CheckBit(13); } }
        public bool AuthEarlyClkOut { get { return OptionBits.CheckBit(14); } }
        public bool LateClkOutGrace { get { return OptionBits.CheckBit(15); } }
        public bool AuthLateClkOut { get { return OptionBits.CheckBit(16); } }
        public bool EditPrevPayPd { get { return OptionBits.CheckBit(17); } }
        public bool PrintWeekTotal { get { return OptionBits.CheckBit(18); } }
        
        /// <summary>
        /// Grace and break bounds are stored as shorts with no initializer, so an unset record
        /// reports 0 for each.
        /// </summary>
        public short EarlyIn;
        public short LateIn;
        public short EarlyOut;
        public short LateOut;
        public short MinorUnpaidMin;
        public short MinorUnpaidMax;
        public short MinorPaidMin;
        public short MinorPaidMax;
        public short UnpaidMin;
        public short UnpaidMax;
        public short PaidMin;
        public short PaidMax;
        public short StartOfDay;
        /// <summary>
        /// StartOfWeek is a byte, unlike the other short settings. It therefore ranges from 0 to
        /// 255.
        /// </summary>
        public byte StartOfWeek;
        public short LinesPerCard;
        public short LineFeeds;

        /// <summary>
        /// Matches "TIMECLOCK_PARAMETER" in any case.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TIMECLOCK_PARAMETER") return true;

            return false;
        }
    }

    #endregion

    #region DbPropertyWorkstationParameter

    /// <summary>
    /// Workstation settings for one hierarchy level, exposed by DbPropertyParameter as Workstation.
    /// It has no OptionBits, so all its values are plain fields.
    /// </summary>
    public class DbPropertyWorkstationParameter : DbRecordBase
    {
        public DbKey.WkstaParamID WkstaParamID = new DbKey.WkstaParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Every value field starts at 0 or null until the record is filled.
        /// </summary>
        public int MaxCheckDetail;
        public int LinesPerPage;
        public string KeyboardFile;
        public int DbUpdateFrequency;
        public int AutoOnlineTransLimit;
        public short ReplayMode;
        public string DBUserName;
        public string DbPassword;
        public int OnDemandReplayFrequencyCheck;
        public int StatisticsPeriodicUpdateFreq;
        public int StatisticsInitialUpdateDelay;
        public string SAPassword;

        /// <summary>
        /// Matches "WORKSTATION_PARAMETER" in any case, returning false for anything else.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "WORKSTATION_PARAMETER") return true;

            return false;
        }
    }

    #endregion

    #region DbPropertyTaiwanGui

    /// <summary>
    /// Small record holding a Prefix string and a short Threshold per hierarchy level, exposed by
    /// DbPropertyParameter as TaiwanGui.
    /// </summary>
    public class DbPropertyTaiwanGui : DbRecordBase
    {
        public DbKey.TaiwanGuiID TaiwanGuiID = new DbKey.TaiwanGuiID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public string Prefix;
        public short Threshold;

        /// <summary>
        /// Matches "TAIWAN_GUI" in any case.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TAIWAN_GUI") return true;

            return false;
        }
    }

    #endregion

    #region DbFinancialCalendar

    /// <summary>
    /// One calendar entry per row, keyed by FinCalendarID. EntryType classifies the entry and
    /// EntryValue holds its number.
    /// </summary>
    public class DbFinancialCalendar : DbRecordBase
    {
        public DbKey.FinCalendarID FinCalendarID = new DbKey.FinCalendarID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.AseqID AseqID = new DbKey.AseqID();
        /// <summary>
        /// AseqID and PcAseqID share the same key type but are separate instances. Assigning one
        /// does not change the other.
        /// </summary>
        public DbKey.AseqID PcAseqID = new DbKey.AseqID();
        public DbKey.aseq_sched_id aseq_sched_id = new DbKey.aseq_sched_id();
        /// <summary>
        /// An enum field without an initializer, so a new record holds the enum's zero value.
        /// </summary>
        public FinancialCalendarEntryType EntryType;
        public int EntryValue;

        /// <summary>
        /// Matches "FINANCIAL_CALENDAR" only. "FINANCIAL_CALENDAR_HIST" is a different string and
        /// returns false here.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "FINANCIAL_CALENDAR") return true;

            return false;
        }
    }

    #endregion

    #region DbFinancialCalendarHist Class

    /// <summary>
    /// Historical counterpart of DbFinancialCalendar with its own key type. It carries an EndDate
    /// and the same EntryType and EntryValue pair.
    /// </summary>
    public class DbFinancialCalendarHist : DbRecordBase
    {
        public DbKey.FinCalendarHistID FinCalendarHistID = new DbKey.FinCalendarHistID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Starts as DateTime's default value until assigned.
        /// </summary>
        public DateTime EndDate;
        public FinancialCalendarEntryType EntryType;
        public int EntryValue;

        /// <summary>
        /// Matches only "FINANCIAL_CALENDAR_HIST" in any case.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "FINANCIAL_CALENDAR_HIST") return true;

            return false;
        }
    }

    #endregion

    #region DbProperty

    /// <summary>
    /// Property-wide record that carries its locale both as a key (LocaleInfoID) and as an embedded
    /// DbLocaleInformation object.
    /// </summary>
    public class DbProperty : DbRecordBase
    {
        public DbKey.PropertyID PropertyID = new DbKey.PropertyID();
        public DbKey.LocaleInfoID LocaleInfoID = new DbKey.LocaleInfoID();
        /// <summary>
        /// Created with the record, so LocaleInfo is never null on a fresh instance even before
        /// locale data is loaded.
        /// </summary>
        public DbLocaleInformation LocaleInfo = new DbLocaleInformation();
        public bool TestProperty;
        public int TZIndex;
        public string PropertyComment;
        public int SimphonyPlatform;

        /// <summary>
        /// Returns true for "PROPERTY" and for "LOCALE_INFORMATION", because the embedded
        /// LocaleInfo comes from that file. Each check upper-cases args again, and the first match
        /// returns.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PROPERTY") return true;
            if (args.ToUpper() == "LOCALE_INFORMATION") return true;

            return false;
        }
    }

    #endregion

    #region DbPropertyParameter

    /// <summary>
    /// Composite for one hierarchy node. It holds its own structure keys, name and object number,
    /// plus one instance of each parameter record, the help screen, the serial numbers and the
    /// order types.
    /// </summary>
    public class DbPropertyParameter : DbRecordBase
    {
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.HierUnitID HierUnitID = new DbKey.HierUnitID();
        /// <summary>
        /// Uses the same key type as HierStrucID, pointing at the parent level of this node.
        /// </summary>
        public DbKey.HierStrucID ParentHierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        public int ObjectNumber;

        /// <summary>
        /// Every sub-record is created here, so callers can read General.OptionBits or
        /// Credit.MerchantConfigID on a new instance without a null check.
        /// </summary>
        public DbHierarchyUnit HierUnit = new DbHierarchyUnit();
        public DbPropertyHierarchyParameter General = new DbPropertyHierarchyParameter();
        public DbPropertyCreditParameter Credit = new DbPropertyCreditParameter();
        public DbPropertyPostingParameter Posting = new DbPropertyPostingParameter();
        public DbPropertyReportingParameter Report = new DbPropertyReportingParameter();
        public DbPropertyTimeclockParameter Timeclock = new DbPropertyTimeclockParameter();
        public DbPropertyWorkstationParameter Workstation = new DbPropertyWorkstationParameter();
        public DbPropertyTaiwanGui TaiwanGui = new DbPropertyTaiwanGui();

        /// <summary>
        /// Collections and lists attached to the node, each created empty with the record.
        /// </summary>
        public DefaultHelpScreen DefaultHelpScreen = new DefaultHelpScreen();
        public SerialNumberList SerialNumbers = new SerialNumberList();
        public PropertyOrderTypes OrderTypes = new PropertyOrderTypes();

        /// <summary>
        /// Answers true for this record's own files and for every file its members list in their
        /// own ReferencesFile. For example, "timeclock_parameter" upper-cases to
        /// "TIMECLOCK_PARAMETER" and returns true here as well as in DbPropertyTimeclockParameter.
        /// Checks run in order and stop at the first match.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "HIERARCHY_STRUCTURE") return true;
            if (args.ToUpper() == "HIERARCHY_UNIT") return true;
            if (args.ToUpper() == "HIERARCHY_UNIT") return true;
            if (args.ToUpper() == "HIERARCHY_PARAMETER") return true;
            if (args.ToUpper() == "CREDIT_PARAMETER") return true;
            if (args.ToUpper() == "POSTING_PARAMETER") return true;
            if (args.ToUpper() == "REPORT_PARAMETER") return true;
            if (args.ToUpper() == "TIMECLOCK_PARAMETER") return true;
            if (args.ToUpper() == "WORKSTATION_PARAMETER") return true;
            if (args.ToUpper() == "TAIWAN_GUI") return true;
            if (args.ToUpper() == "DEFAULT_HELP_SCREEN") return true;
            if (args.ToUpper() == "SERIAL_NUMBER") return true;
            if (args.ToUpper() == "ORDER_TYPE") return true;

            return false;
        }
    }

    #endregion

    #region DbDiscountItemizer

    /// <summary>
    /// Named itemizer slot for discounts, keyed by DscntItmzrID and placed by DscntItmzrIndex. It
    /// is filled from a DISCOUNT_ITEMIZER raw record through Read.
    /// </summary>
    public class DbDiscountItemizer : DbRecordBase
    {
        public DbKey.DscntItmzrID DscntItmzrID = new DbKey.DscntItmzrID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public short DscntItmzrIndex;
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// Copies a raw record into this object, building new key objects from the raw IDs and
        /// copying the index. It is internal, so only code in the same assembly can call it.
        /// </summary>
        internal void Read(DataStoreClient ds, DISCOUNT_ITEMIZER rawRecord)
        {
            DscntItmzrID = new DbKey.DscntItmzrID(rawRecord.DscntItmzrID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            DscntItmzrIndex = rawRecord.DscntItmzrIndex;
            // Name is not replaced; the existing DbStringEntry is initialized in place from the
            // raw NameID through ds. Any caller already holding a reference to Name sees the
            // loaded text.
            Name.Initialize(ds, rawRecord.NameID);
        }

        /// <summary>
        /// Matches "DISCOUNT_ITEMIZER" in any case.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DISCOUNT_ITEMIZER") return true;

            return false;
        }

        /// <summary>
        /// Returns the same Name object Read initialized. A record that was never read returns the
        /// empty DbStringEntry created with it.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return Name;
        }

        /// <summary>
        /// Always true, signalling that GetName above returns a meaningful entry for this type.
        /// </summary>
        public override bool SupportsName()
        {
            return true;
        }
    }

    #endregion

    #region DbServiceChargeItemizer

    /// <summary>
    /// Service charge counterpart of DbDiscountItemizer, filled from a SERVICE_CHARGE_ITEMIZER raw
    /// record.
    /// </summary>
    public class DbServiceChargeItemizer : DbRecordBase
    {
        public DbKey.SvcChgItmzrID SvcChgItmzrID = new DbKey.SvcChgItmzrID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public short SvcChgItmzrIndex;
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// Same steps as the discount version. It takes new keys from the raw IDs, copies the
        /// index, then initializes Name through ds.
        /// </summary>
        internal void Read(DataStoreClient ds, SERVICE_CHARGE_ITEMIZER rawRecord)
        {
            SvcChgItmzrID = new DbKey.SvcChgItmzrID(rawRecord.SvcChgItmzrID);
            HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
            SvcChgItmzrIndex = rawRecord.SvcChgItmzrIndex;
            Name.Initialize(ds, rawRecord.NameID);
        }

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SERVICE_CHARGE_ITEMIZER") return true;

            return false;
        }

        /// <summary>
        /// Returns the Name object set up by Read. SupportsName below reports true, so callers can
        /// rely on it.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }

    #endregion

    #region DbPropertyDescriptor

    /// <summary>
    /// Groups a property's discount and service charge itemizer lists. It holds no keys of its own.
    /// </summary>
    public class DbPropertyDescriptor : DbRecordBase
    {
        /// <summary>
        /// Both lists are created with the record, so they are never null on a new instance.
        /// </summary>
        public DiscountItemizerList DiscountItemizers = new DiscountItemizerList();
        public ServiceChargeItemizerList ServiceChargeItemizers = new ServiceChargeItemizerList();

        /// <summary>
        /// True for either itemizer file name, matching the two list fields.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DISCOUNT_ITEMIZER") return true;
            if (args.ToUpper() == "SERVICE_CHARGE_ITEMIZER") return true;

            return false;
        }
    }

    #endregion

    #region DbCurrency

    /// <summary>
    /// Currency definition with name, symbol and abbreviation entries, a scale factor and option
    /// flags. It reports both an object number and a name through the base overrides.
    /// </summary>
    public class DbCurrency : DbRecordBase
    {
        public DbKey.CurrencyID CurrencyID = new DbKey.CurrencyID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        public short ScaleFactor;
        /// <summary>
        /// Reads OptionBits, which is declared a few lines below. That works because the field is
        /// set when the record is constructed, before any property read.
        /// </summary>
        public bool TrailingSymbol { get { return OptionBits.CheckBit(1); } }
        public DbStringEntry Symbol = new DbStringEntry();
        /// <summary>
        /// Size 5 covers UseThousandChar at position 5. Positions 2 to 4 have no property here.
        /// </summary>
        public Bits OptionBits = new Bits(5);
        public int ObjectNumber;
        public bool UseThousandChar { get { return OptionBits.CheckBit(5); } }

        public DbStringEntry Abbreviation = new DbStringEntry();
        /// <summary>
        /// Declared with the Int16 alias, the same type as short.
        /// </summary>
        public Int16 InsignificantDigits;
        public Int16 SmallestAvailableBill;
        
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CURRENCY") return true;

            return false;
        }

        /// <summary>
        /// Returns the stored ObjectNumber field, 0 until assigned.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Returns the Name entry. SupportsName reports true to match.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }

    #endregion

    #region DbCurrencyInstance

    /// <summary>
    /// Per-instance currency record linked to a DbCurrency by CurrencyID, with change and rounding
    /// flags.
    /// </summary>
    public class DbCurrencyInstance : DbRecordBase
    {
        public DbKey.CurrInstID CurrInstID = new DbKey.CurrInstID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Size 6 matches RoundToSecondLeastSignificant. Position 1 has no property.
        /// </summary>
        public Bits OptionBits = new Bits(6);

        public bool IssueChangeInOther       { get { return OptionBits.CheckBit(2); } }
        public bool PromptForIssingChange    { get { return OptionBits.CheckBit(3); } }
        public bool Round                    { get { return OptionBits.CheckBit(4); } }
        public bool RoundToNearest0          { get { return OptionBits.CheckBit(5); } }
        public bool RoundToSecondLeastSignificant { get { return OptionBits.CheckBit(6); } }

        public int CurrInstIndex;
        public DbKey.CurrencyID CurrencyID = new DbKey.CurrencyID();

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CURRENCY_INSTANCE") return true;

            return false;
        }

        /// <summary>
        /// There is no ObjectNumber field here, so CurrInstIndex serves as the object number. A
        /// record with index 3 reports 3.
        /// </summary>
        public override int GetObjectNumber()
            {
            return CurrInstIndex;
            }

        /// <summary>
        /// Always true, so callers take the value from GetObjectNumber above.
        /// </summary>
        public override bool SupportsObjectNumber()
            {
            return true;
            }
    }

    #endregion

    #region DbCurrencyParameters

    /// <summary>
    /// Currency settings for a hierarchy level. They name a base and an alternate currency by key
    /// and also hold a full DbCurrency for each.
    /// </summary>
    public class DbCurrencyParameters : DbRecordBase
    {
        public DbKey.CurrParamID CurrParamID = new DbKey.CurrParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public Bits OptionBits = new Bits(6);
        /// <summary>
        /// The same positions 4 to 6 as the rounding flags in DbCurrencyInstance, read from this
        /// record's own OptionBits.
        /// </summary>
        public bool Round { get { return OptionBits.CheckBit(4); } }
        public bool RoundToNearest0 { get { return OptionBits.CheckBit(5); } }
        public bool RoundToSecondLeastSignificant { get { return OptionBits.CheckBit(6); } }
        public DbKey.CurrencyID CurrencyID = new DbKey.CurrencyID();
        public DbKey.CurrencyID AlternateCurrencyID = new DbKey.CurrencyID();

        /// <summary>
        /// Both embedded currencies are created with the record. Nothing here sets them from the
        /// CurrencyID and AlternateCurrencyID keys.
        /// </summary>
        public DbCurrency BaseCurrency = new DbCurrency();
        public DbCurrency AlternateCurrency = new DbCurrency();
        /// <summary>
        /// True for "CURRENCY_PARAMETER" and for "CURRENCY", since the record embeds two DbCurrency
        /// objects.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CURRENCY_PARAMETER") return true;
            if (args.ToUpper() == "CURRENCY") return true;
            if (args.ToUpper() == "CURRENCY") return true;
            

            return false;
        }
    }

    #endregion

    #region DbCurrencyConversion

    /// <summary>
    /// Rate between a source CurrencyID and a DestCurrencyID for one hierarchy level, identified by
    /// ObjectNumber.
    /// </summary>
    public class DbCurrencyConversion : DbRecordBase
    {
        public DbKey.CurrConvID CurrConvID = new DbKey.CurrConvID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CurrencyID CurrencyID = new DbKey.CurrencyID();
        public DbKey.CurrencyID DestCurrencyID = new DbKey.CurrencyID();
        /// <summary>
        /// Held as decimal, so the rate keeps exact decimal digits rather than binary floating
        /// point.
        /// </summary>
        public decimal Rate;
        public int ObjectNumber;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CURRENCY_CONVERSION") return true;

            return false;
        }

        /// <summary>
        /// Returns the ObjectNumber field, and SupportsObjectNumber below reports true.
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

    #endregion

    #region DbLanguageInformation

    /// <summary>
    /// Language definition holding print and input flags, font and layout settings, locale values
    /// and a list of translated texts.
    /// </summary>
    public class DbLanguageInformation : DbRecordBase
    {
        public DbKey.LangID LangID = new DbKey.LangID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbStringEntry Name = new DbStringEntry();
        /// <summary>
        /// Size 10 covers ReverseWord at position 10. Position 8 has no property.
        /// </summary>
        public Bits OptionBits = new Bits(10);
        public bool PrintLatin { get { return OptionBits.CheckBit(1); } }
        public bool PrintUtf16 { get { return OptionBits.CheckBit(2); } }
        public bool PrintBitmap { get { return OptionBits.CheckBit(3); } }
        public bool PrintNumerals { get { return OptionBits.CheckBit(4); } }
        public bool UsesIme { get { return OptionBits.CheckBit(5); } }
        public bool AsianCharacters { get { return OptionBits.CheckBit(6); } }
        public bool RightToLeft { get { return OptionBits.CheckBit(7); } }
        public bool IsVmap { get { return OptionBits.CheckBit(9); } }
        public bool ReverseWord { get { return OptionBits.CheckBit(10); } }
        public int ObjectNumber;
        public string Digits;
        public string PrintingFont;
        public int FontSize;
        public int LineSpacing;
        public int LeftMargin;
        public int KeyboardLayout;
        public string LocaleString;
        public int ImpactFontID1;
        public int ImpactFontID2;
        public int ThermalFontID1;
        public int ThermalFontID2;
        public int LocaleID;
        public int CompareFlags;
        public string AltTrnFile;
        public string WsReportsLanguage;
        public string LCDCustomerDisplayFont;
        /// <summary>
        /// Created empty with the record, so it can be added to without a null check.
        /// </summary>
        public List<DbLanguageText> TranslatedTexts = new List<DbLanguageText>();

        /// <summary>
        /// True for the language file and for "LANGUAGE_INFORMATION_TEXT", whose rows fill
        /// TranslatedTexts.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "LANGUAGE_INFORMATION") return true;
            if (args.ToUpper() == "LANGUAGE_INFORMATION_TEXT") return true;

            return false;
        }

        /// <summary>
        /// Returns ObjectNumber, and GetName further down returns Name. Both Supports methods
        /// answer true.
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

    #endregion
}
