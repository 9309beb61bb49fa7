// Stand-in for the vendor's Elmetor.EGatewayHandlerCommon types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.CashManagement;
using Elmetor.EGateway;
using Elmetor.EGateway.Constants;
using Elmetor.Interop;
using Elmetor.LES.EGateway;
using Elmetor.LES.Extensibility;
using Elmetor.LES.KDS;
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.EGatewayHandlerCommon
{
    public partial class BusinessDateTimes
    {
        public DateTime LocalStartTime;
        public DateTime LocalEndTime;
        public DateTime BusinessDate;
        public DateTime EndTime;
        public DateTime StartTime;
    }

    public partial class CGwCheckDetail : SerializeableBase
    {
        public global::Elmetor.EGatewayHandlerCommon.CGwDscAlloc dsc_alloc;
        public int Denominator;
        public int DetailType;
        public int SalesCount;
        public global::Elmetor.TotalsPosting.CGwDepositInfo deposit_info;
        public int DetailLink;
        public global::Elmetor.EGatewayHandlerCommon.CGwDsc dsc;
        public int empl_num;
        public global::Elmetor.EGatewayHandlerCommon.CGwExtensibilityData extensibility_data;
        public global::Elmetor.EGatewayHandlerCommon.CGwMi mi;
        public int Numerator;
        public global::Elmetor.EGatewayHandlerCommon.CGwRefno refno;
        public int Seat;
        public global::Elmetor.EGatewayHandlerCommon.CGwSvc svc;
        public global::Elmetor.EGatewayHandlerCommon.CGwTmed tmed;
        public decimal Total;
        public int VoidLink;
        public long CheckDetailID;
        public long EmployeeID;
        public int EmployeeShiftNum;
        public int KdsDetailLink;
        public string KdsOrderID;
        public global::Elmetor.EGatewayHandlerCommon.CGwMi miErr;
        public int OwnerDetailLink;
        public int ParentDetailLink;
        public DateTime PostingTime;
        public int RevCtrID;
        public short RoundNumber;
        public byte[] Status;
        public int StoredValueCardID;
        public int StoredValueCardType;
        public global::Elmetor.EGatewayHandlerCommon.CGwSvc svcErr;
        public decimal TaxForgivenTotal;
        public int CashierID;
        public int CashierShiftNum;
        public int dirty_flag;
        public int numTaxTotals;
        public int svc_link;
        public global::Elmetor.EGatewayHandlerCommon.CGwTaxTotals[] taxTotals;
    }

    public partial class CGwDsc : SerializeableBase
    {
        public string TempAllocString;
        public decimal CouponTotal;
        public short DrawerNum;
        public int dsc_empl;
        public int dscDbId;
        public long dscEmplDbId;
        public byte[] itemizers;
        public int obj;
        public decimal pcnt;
        public byte priv_lvl;
        public byte[] prntr_lnk;
        public byte[] tax_type;
        public int TillSessionID;
        public byte[] type_def;
        public decimal vat_ttl;
        public decimal vat_ttl_ext;
        public int auth_empl;
    }

    public partial class CGwDscAlloc : SerializeableBase
    {
        public int dscDtlLink;
        public global::Elmetor.EGatewayHandlerCommon.CGwDscAllocEntry[] alloc;
    }

    public partial class CGwDscAllocEntry : SerializeableBase
    {
        public decimal amount;
        public decimal inclTax;
        public bool includesMiTax;
        public int itemLink;
        public decimal VAT;
        public decimal VATExt;
        public int subItem;
    }

    public partial class CGwExtensibilityData : SerializeableBase
    {
        public byte[] BinaryData;
        public string DisplayName;
        public bool Encrypt;
        public byte[] EncryptedBinaryData;
        public byte[] EncryptedStringData;
        public string ExtensibilityAppName;
        public string ExtensibilityDataName;
        public string ExtensibilityDataType;
        public string PrintOptionBits;
        public byte[] SessionKey;
        public string StringData;
        public long WsKeyID;
        public int BinaryDataLen;
        public int EncryptedBinaryDataLen;
        public int EncryptedStringDataLen;
        public int SessionKeyLen;
    }

    public partial class CGwFindCheckInfo : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwReadCheckP2PRsp mReadChkRsp;
        public bool mCheckOpenOnWs;
        public string mLastKnownCapsRoundGuid;
        public string mLastRoundGuidSentToCaps;
    }

    public partial class CGwFindCheckP2PReq : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwReadCheckTotalsReq mParams;
        public bool mNeedCheckData;
        public int mCheckHandlingVersion;
        public string mInfo;
    }

    public partial class CGwFindCheckP2PRsp : SerializeableBase
    {
        public global::Elmetor.EGatewayHandlerCommon.CGwFindCheckInfo[] mChecksFound;
        public bool mWsIsOnlineToCaps;
    }

    public partial class CGwICMGetReceptacleDetailReq : SerializeableBase
    {
        public byte mReceptacleType;
        public bool mSpecificState;
        public long mAssignedEmployeeId;
        public long mAssignedOperatorId;
        public long mAssignedWorkstationId;
        public DateTime mClosedDate;
        public long mCmItemId;
        public bool mOpenReceptacles;
        public long mPropHierStrucId;
        public long mReceptacleId;
        public byte mReceptacleState;
        public bool mReturnBalance;
        public bool mReturnBankDepositClass;
        public bool mReturnWorkstation;
        public long mRvcHierStrucId;
    }

    public partial class CGwICMReceptacleDetailListResp : SerializeableBase
    {
        public int mReceptacleCount;
        public global::Elmetor.CashManagement.CGwReceptacleDetail[] mReceptacleList;
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
    }

    public partial class CGwMenuLevelIndex : SerializeableBase
    {
        public short MenuLvlIndex;
        public short MenuLvlNumber;
    }

    public partial class CGwMi : SerializeableBase
    {
        public global::Elmetor.EGatewayHandlerCommon.CGwMenuLevelIndex[] MenuLevelIndices;
        public int void_reason_code;
        public int auth_empl;
        public long AuthEmployeeID;
        public DateTime AutoFireTime;
        public int ComboMealGroupNumber;
        public short ComboMealNumber;
        public int ComboMealSideGroupNumber;
        public int ComboMealSideId;
        public short ComboMealSideNumber;
        public short ComboMealSize;
        public byte course_num;
        public byte def_seq_num;
        public int DefaultCount;
        public int DscntItmzrID;
        public decimal ItemWeight;
        public short MainMenuLvlIndex;
        public long MenuItemDefID;
        public long MenuItemPriceID;
        public short NluIndex;
        public long NluNumber;
        public int obj;
        public string OptionBits;
        public DateTime OrderDeviceSentTime;
        public int OrderTypeDbId;
        public short PrefixType;
        public decimal PrepCost;
        public int PrepTime;
        public short PrintGroup;
        public byte[] PrintOptionBits;
        public int PrivilegeLevel;
        public int RecipeNameID;
        public int RefillDetailId;
        public decimal RelativeCount;
        public short SlsItmzrIndex;
        public short SubMenuLvlIndex;
        public decimal Surcharge;
        public int SvcChgItmzrID;
        public decimal TareWeight;
        public byte[] TaxEnabled;
        public int VoidReasonID;
        public byte[] course_mask;
        public int mi_recipe;
        public byte pr_seq_num;
        public decimal vat_ttl;
        public decimal vat_ttl_ext;
    }

    public partial class CGwRefno : SerializeableBase
    {
        public string Descriptor;
        public int SubTypeNum;
    }

    public partial class CGwSvc : SerializeableBase
    {
        public long authEmplDbId;
        public short DrawerNum;
        public byte[] itemizers;
        public int obj;
        public decimal pcnt;
        public byte priv_lvl;
        public byte[] prntr_lnk;
        public int svcDbId;
        public byte[] tax_type;
        public int TillSessionID;
        public byte[] type_def;
        public byte void_reason_code;
        public int voidReasonCodeDbId;
        public int auth_empl;
        public decimal vat_ttl;
        public decimal vat_ttl_ext;
    }

    public partial class CGwTaxTotals : SerializeableBase
    {
        public decimal mCheckInclusiveTax;
        public bool mIsInclusiveTax;
        public bool mIsUsTax;
        public int mRate;
        public decimal mTaxableTotal;
        public decimal mTaxCollectedTotal;
    }

    public partial class CGwTmed : SerializeableBase
    {
        public int CashierID;
        public short ChangeDrawerNum;
        public int ChargeTipSvcChgNum;
        public decimal ChargeTipTotal;
        public decimal CurrencyAmount;
        public int CurrencyID;
        public short DrawerNum;
        public byte[] ExemptTaxes;
        public byte InterfaceIndex;
        public int meal_empl;
        public long MealEmployeeID;
        public int obj;
        public byte[] OptionBits;
        public byte[] PrintOptionBits;
        public byte PrivilegeLevel;
        public global::Elmetor.LES.EGateway.CGwDruid SignatureGuid;
        public int TendMedID;
        public int TillSessionID;
        public int auth_empl;
        public int cncy_num;
        public int cshr;
        public int trans_num;
    }

    public enum CMReceptacleState
    {
        Closed = 1,
        Open = 2,
    }

    public enum CMReceptacleType
    {
        BankDeposit = 1,
        ServerBank = 2,
        Till = 3,
    }

    public partial class CStartAndEndLogger
    {

    }

    public enum DetailStatusBits
    {
        Hold = 1,
    }

    public static class EGatewayApps
    {
        public enum EAppNumber
        {
            AN_PRINTING = 1,
        }
    }

    public partial class FinancialCalendar
    {

    }

    public partial class FinancialCalendarComparer
    {

    }

    public partial class FinancialCalendarHelper
    {

    }

    /// <summary>The data store's runtime state: its state values, actions queued for workstations, workstation locks per revenue center.</summary>
    public interface IStateData
    {
        System.Collections.Generic.Dictionary<object, object> GetStateData(object key);
        System.Collections.Generic.Dictionary<short, string> GetWorkstationActions(int workstationID, short notificationType);
        void AcceptWorkstationActions(int workstationID, short actionID, string actionData);
        void UpdateLockUnlockStatus(int workstationID, System.Collections.Generic.List<string> rvcIDs, bool isLocked, QueryIndex queryIndex);
        bool CheckWorkstationLockStatus(int workstationID, int rvcID, QueryIndex queryIndex);
    }

    public enum QueryIndex
    {
    }

    public static partial class InteropHelper
    {
    }

    public enum KeyType
    {
        ASCII_CHARACTER = 1,
    }

    public static partial class ManagedRequestsUtils
    {
    }

    public static class PrinterActivity_t
    {
        public const int PRINTER_ACTIVITY_NONE = 0;
    }

    public partial class RvcHier
    {

    }

    public static partial class TimeZoneInformation
    {
    }

    /// <summary>A wait handle in the Win32 event's terms: manual- or auto-reset, initially set or not.</summary>
    public partial class WaitEvent
    {
        private readonly System.Threading.EventWaitHandle mHandle;

        public WaitEvent(bool manualReset, bool initialState)
        {
            mHandle = new System.Threading.EventWaitHandle(initialState, manualReset ? System.Threading.EventResetMode.ManualReset : System.Threading.EventResetMode.AutoReset);
        }

        public bool WaitOne(int timeoutMs) { return mHandle.WaitOne(timeoutMs); }
        public bool Set() { return mHandle.Set(); }
        public bool Reset() { return mHandle.Reset(); }
    }

    public static partial class Win32Class
    {
    }
}
