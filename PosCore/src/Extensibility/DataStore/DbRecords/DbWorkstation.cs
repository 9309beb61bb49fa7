/*
 * Holds one workstation row: identity and network fields, settings, linked keys and child
 * collections, plus a 62-position option bit set read through boolean properties. Each property
 * only calls OptionBits.CheckBit with its own fixed position. No two properties share a position,
 * and none of them writes bits. ReferencesFile answers whether a table name, among eight
 * workstation and service names, belongs to this record. Every DbKey and collection field is
 * created at construction, while byte arrays, strings and ServiceHostOptions stay null until
 * assigned.
 */
using System.Collections.Generic;
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{

    /// <summary>
    /// Runtime serialization copies every field, the byte arrays included, and needs each field
    /// type to be serializable as well.
    /// </summary>
    [Serializable()]
    public class DbWorkstation : DbRecordBase
    {
        public DbKey.WorkstationID WorkstationID = new DbKey.WorkstationID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.DeviceID DeviceID = new DbKey.DeviceID();
        /// <summary>
        /// Name and NameInternal are separate fields, one a DbStringEntry and one a plain string,
        /// and nothing in this class keeps them in step.
        /// </summary>
        public DbStringEntry Name = new DbStringEntry();
        public int ObjectNumber;
        public short WkstaType;
        public short WkstaSubType;
        public int MaxCheckDetail;
        public int NextTransNum;
        public string ThaiTaxRdNum;
        public int CashierNumber;
        public string NameInternal;
        public string PhysicalID;
        public DbKey.EmployeeID CashDrwrEmpl1ID = new DbKey.EmployeeID();
        public DbKey.EmployeeID CashDrwrEmpl2ID = new DbKey.EmployeeID();
        public int ErrorWorkstationNumber;
        public bool ExtendedCharSet;
        public int KeyboardNumber;
        public string KeyboardFile;
        public int CashDrawers;
        public string PcwsAddress;
        /// <summary>
        /// Both values are stored as given; this class enforces no ordering between the minimum and
        /// the maximum.
        /// </summary>
        public int SarChkNumMin;
        public int SarChkNumMax;
        public int DbUpdateFrequency;
        public DbKey.EmployeeID PosapiEmployeeID = new DbKey.EmployeeID();
        /// <summary>
        /// Uses the HierStrucID key type like HierStrucID above, but it is a separate instance and
        /// may hold a different value.
        /// </summary>
        public DbKey.HierStrucID LocationID = new DbKey.HierStrucID();
        public DbKey.LangID LangID = new DbKey.LangID();
        /// <summary>
        /// Created with 62, which is also the highest position any property below passes to
        /// CheckBit.
        /// </summary>
        public Bits OptionBits = new Bits(62);
        public byte[] WSPubKey;
        public byte[] WSPrivKey;
        public string Configuration;
        public int InactivityTimeout;
        public int InactivityDialogTimeout;
        public int AutoOnlineTransLimit;
        public int CashDrwrBeepTimeout;
        public int CashDrwrNotifyTimeout;
        public int LogVerbosity;
        public int LineFeedsBeforeFormFeed;
        public int ResolutionRows;
        public int ResolutionColumns;
        public int CharacterSet;
        public int DisplayMode;
        public int MacroLoopCount;
        public DbKey.WorkstationThemeID WorkstationThemeID = new DbKey.WorkstationThemeID();
        public int ReportTimeout;
        public int Platform;
        public string PcwsGateway;
        public string PcwsNetmask;
        public int OrdTypeIndex;
        public int BarcodeFormatSetObjNum;
        public int WorkstationClassNum;
        public string LogModules;
        public string LogUrl;
        public bool ArchiveLogs;
        public bool PostMsgStats;
        public int PostMsgStatsFreq;
        public int MaxMsgStatsBakFileSize;
        public int LogMinDiskFreeSpace;
        public int OverrideDefaultRevCtrID;
        public DbKey.SecAuthKeyID SecAuthKeyID = new DbKey.SecAuthKeyID();
        public DbKey.ServiceID ServiceID = new DbKey.ServiceID();
        /// <summary>
        /// These till identifiers are strings, kept apart from the DbKey-typed DrawerOneTillID and
        /// DrawerTwoTillID further down; nothing here links the two forms.
        /// </summary>
        public string DrawerOneTillGuid;
        public string DrawerTwoTillGuid;
        public int LocationFromTop;
        public int LocationFromLeft;
        public string Protocol;
        public int Port;
        public string URL;
        public short ServiceType;
        public DbKey.TillDetailID DrawerOneTillID = new DbKey.TillDetailID();
        public DbKey.TillDetailID DrawerTwoTillID = new DbKey.TillDetailID();
        public string Description;
        /// <summary>
        /// SecAuthCurrentKeyID and ServiceSecAuthOldKeyID are plain longs, separate from the
        /// DbKey-typed SecAuthKeyID and SecAuthOldKeyID fields, and they read zero until assigned.
        /// </summary>
        public long SecAuthCurrentKeyID;
        public long ServiceSecAuthOldKeyID;
        public DateTime ClearTotalsTime;
        public int ServiceDbUpdateFrequency;
        public DbKey.SecAuthKeyID SecAuthOldKeyID = new DbKey.SecAuthKeyID();
        public int ServiceHostServiceType;
        /// <summary>
        /// Held as an int, not a bool, so any nonzero value is stored as is.
        /// </summary>
        public int IsConnectionless;
        public string DefaultGateway;
        public string NetMask;
        public string HostName;
        /// <summary>
        /// Left null until assigned, unlike OptionBits, and no property in this class reads it.
        /// </summary>
        public Bits ServiceHostOptions;
        public int SimphonyPlatform;
        public string Version;

        /// <summary>
        /// KybdBeeper starts the run at position 1, and the positions then rise by one per property
        /// up to 39.
        /// </summary>
        public bool KybdBeeper
        {
            get { return OptionBits.CheckBit(1); }
        }
        public bool ErrorBeeper
        {
            get { return OptionBits.CheckBit(2); }
        }
        public bool CloseDrawer
        {
            get { return OptionBits.CheckBit(3); }
        }
        public bool _1EmplCshDrawer
        {
            get { return OptionBits.CheckBit(4); }
        }
        public bool NoClearTransScrn
        {
            get { return OptionBits.CheckBit(5); }
        }
        public bool CustDispEnable
        {
            get { return OptionBits.CheckBit(6); }
        }
        public bool OtherDrwrIfCc
        {
            get { return OptionBits.CheckBit(7); }
        }
        public bool AssignCshr
        {
            get { return OptionBits.CheckBit(8); }
        }
        public bool UsLds
        {
            get { return OptionBits.CheckBit(9); }
        }
        public bool NewEmplSignIn
        {
            get { return OptionBits.CheckBit(10); }
        }
        public bool AutoBeginChk
        {
            get { return OptionBits.CheckBit(11); }
        }
        public bool EmplMagReqd
        {
            get { return OptionBits.CheckBit(12); }
        }
        public bool EnableScale
        {
            get { return OptionBits.CheckBit(13); }
        }
        public bool EnableCoinChgr
        {
            get { return OptionBits.CheckBit(14); }
        }
        public bool LocalVssInterface
        {
            get { return OptionBits.CheckBit(15); }
        }
        public bool ToggleDispAmt
        {
            get { return OptionBits.CheckBit(16); }
        }
        public bool AllowOffline
        {
            get { return OptionBits.CheckBit(17); }
        }
        public bool EnableRmtOrdrOffline
        {
            get { return OptionBits.CheckBit(18); }
        }
        public bool EnableSignatureCapture
        {
            get { return OptionBits.CheckBit(19); }
        }
        public bool EnableActivityLog
        {
            get { return OptionBits.CheckBit(20); }
        }
        public bool NoAutoSignoff
        {
            get { return OptionBits.CheckBit(21); }
        }
        public bool EnableMag
        {
            get { return OptionBits.CheckBit(22); }
        }
        public bool EnablePrt
        {
            get { return OptionBits.CheckBit(23); }
        }
        public bool EnableGstChkPrt
        {
            get { return OptionBits.CheckBit(24); }
        }
        public bool EnableSendsim
        {
            get { return OptionBits.CheckBit(25); }
        }
        public bool NoWarningInEarlyGrace
        {
            get { return OptionBits.CheckBit(26); }
        }
        public bool DisableAutoOnline
        {
            get { return OptionBits.CheckBit(27); }
        }
        public bool IsKiosk
        {
            get { return OptionBits.CheckBit(28); }
        }
        public bool NoPromptOffline
        {
            get { return OptionBits.CheckBit(29); }
        }
        public bool BarcodePassThroughMode
        {
            get { return OptionBits.CheckBit(30); }
        }
        public bool NaldsManualMode
        {
            get { return OptionBits.CheckBit(31); }
        }
        public bool EnablePcKybdMagStripe
        {
            get { return OptionBits.CheckBit(32); }
        }
        public bool ShowCursor
        {
            get { return OptionBits.CheckBit(33); }
        }
        public bool EnableTemplateRefresh
        {
            get { return OptionBits.CheckBit(34); }
        }
        public bool EnableMacroLoopCount
        {
            get { return OptionBits.CheckBit(35); }
        }
        public bool UseAlternateIdForSignIn
        {
            get { return OptionBits.CheckBit(36); }
        }
        public bool DisplayOpenCheckSLU
        {
            get { return OptionBits.CheckBit(37); }
        }
        public bool IsDriveThruWS
        {
            get { return OptionBits.CheckBit(38); }
        }
        public bool FloatingTablet
        {
            get { return OptionBits.CheckBit(39); }
        }
        /// <summary>
        /// Position 40 is skipped: this property reads 41, directly after FloatingTablet's 39.
        /// </summary>
        public bool NoTransWithoutCashDrawer
        {
            get { return OptionBits.CheckBit(41); }
        }
        public bool ShowDiscountsOnCustDisp
        {
            get { return OptionBits.CheckBit(42); }
        }
        public bool AutoPickupCheck
        {
            get { return OptionBits.CheckBit(43); }
        }
        public bool UseLCDCustDisplay
        {
            get { return OptionBits.CheckBit(44); }
        }
        public bool DeadWorkstation
        {
            get { return OptionBits.CheckBit(45); }
        }
        public bool DisableAutoComboOnTheFly
        {
            get { return OptionBits.CheckBit(46); }
        }
        /// <summary>
        /// The five Authenticate properties read positions 47 to 51 separately, so this class does
        /// not stop more than one of them from being true at once.
        /// </summary>
        public bool AuthenticateUsingFingerPrintOnly
        {
            get { return OptionBits.CheckBit(47); }
        }
        public bool AuthenticateUsingEmployeeIDORFingerPrint
        {
            get { return OptionBits.CheckBit(48); }
        }
        public bool AuthenticateUsingEmployeeIDANDFingerPrint
        {
            get { return OptionBits.CheckBit(49); }
        }
        public bool AuthenticateUsingMagCardORFingerPrint
        {
            get { return OptionBits.CheckBit(50); }
        }
        public bool AuthenticateUsingMagCardANDFingerPrint
        {
            get { return OptionBits.CheckBit(51); }
        }
        public bool DoNotDisplayCurrencySymbolOnRearDisplay
        {
            get { return OptionBits.CheckBit(52); }
        }
        public bool DisplayNonRoundedTotalDueAmountOnRearDisplay
        {
            get { return OptionBits.CheckBit(53); }
        }
        public bool DisplayChangeToDispenseInBills
        {
            get { return OptionBits.CheckBit(54); }
        }
        public bool TurnMSREncryptionOn
        {
            get { return OptionBits.CheckBit(55); }
        }
        /// <summary>
        /// UsePinPadForMSR reads 57 and LaunchKDSDisplay reads 60, so no property here reads
        /// positions 56, 58 or 59.
        /// </summary>
        public bool UsePinPadForMSR
        {
            get { return OptionBits.CheckBit(57); }
        }
        public bool LaunchKDSDisplay
        {
            get { return OptionBits.CheckBit(60); }
        }
        public bool AlwaysHideFrame
        {
            get { return OptionBits.CheckBit(61); }
        }
        /// <summary>
        /// Reads 62, the size OptionBits was created with and the highest position read in this
        /// class.
        /// </summary>
        public bool PromptForDestPrtWhenDocked
        {
            get { return OptionBits.CheckBit(62); }
        }

        /// <summary>
        /// Although they are declared after the properties, these fields are still initialized when
        /// the object is constructed, before any constructor body runs, like the fields above.
        /// </summary>
        public List<DbWorkstationDevice> Devices = new List<DbWorkstationDevice>();
        public WorkstationPrinters Printers = new WorkstationPrinters();
        public OrderDevices OrderDevices = new OrderDevices();
        public List<DbWorkstationRoutingGroup> RoutingGroups = new List<DbWorkstationRoutingGroup>();
        public WsRevenueCenters RevenueCenters = new WsRevenueCenters();
        public DbKey.ServiceHostID ServiceHostID = new DbKey.ServiceHostID();
        public DbStringEntry ServiceHostName = new DbStringEntry();
        public DbKey.SecRecAuthKeyID SecRecAuthKeyId = new DbKey.SecRecAuthKeyID();

        /// <summary>
        /// Matches eight names after uppercasing, and besides the WORKSTATION names it accepts
        /// SERVICE and SERVICE_HOST. For example, "service_host" returns true at the eighth check,
        /// while "SERVICE_HOSTS" falls through to false. A null args throws NullReferenceException
        /// at the first ToUpper call.
        /// </summary>
        public new static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "WORKSTATION")
                return true;
            if (args.ToUpper() == "WORKSTATION_DEVICE")
                return true;
            if (args.ToUpper() == "WORKSTATION_PRINTER")
                return true;
            if (args.ToUpper() == "WORKSTATION_ORDER_DEVICE")
                return true;
            if (args.ToUpper() == "WORKSTATION_ROUTING_GROUP")
                return true;
            if (args.ToUpper() == "WORKSTATION_REV_CTR_TOUCHSCRN")
                return true;
            if (args.ToUpper() == "SERVICE")
                return true;
            if (args.ToUpper() == "SERVICE_HOST")
                return true;
            // Reached when none of the eight names matched, which includes an empty string.
            return false;
        }
    }
}
