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
        public CGwDscAlloc dsc_alloc;
        public decimal Denominator;
        public int DetailType;
        public int SalesCount;
        public CGwDepositInfo deposit_info;
        public int DetailLink;
        public CGwDsc dsc;
        public int empl_num;
        public CGwExtensibilityData extensibility_data;
        public CGwMi mi;
        public decimal Numerator;
        public CGwRefno refno;
        public int Seat;
        public CGwSvc svc;
        public CGwTmed tmed;
        public decimal Total;
        public int VoidLink;
        public long CheckDetailID;
        public long EmployeeID;
        public int EmployeeShiftNum;
        public int KdsDetailLink;
        public int KdsOrderID;
        public CGwMi miErr;
        public int OwnerDetailLink;
        public int ParentDetailLink;
        public DateTime PostingTime;
        public int RevCtrID;
        public int RoundNumber;
        public int Status;
        public int StoredValueCardID;
        public int StoredValueCardType;
        public CGwSvc svcErr;
        public decimal TaxForgivenTotal;
        public int CashierID;
        public int CashierShiftNum;
        public object dirty_flag;
        public object numTaxTotals;
        public object svc_link;
        public CGwTaxTotals[] taxTotals;
    }

    public partial class CGwDsc : SerializeableBase
    {
        public string TempAllocString;
        public decimal CouponTotal;
        public short DrawerNum;
        public int dsc_empl;
        public int dscDbId;
        public long dscEmplDbId;
        public object itemizers;
        public int obj;
        public object pcnt;
        public byte priv_lvl;
        public object prntr_lnk;
        public object tax_type;
        public int TillSessionID;
        public object type_def;
        public object vat_ttl;
        public object vat_ttl_ext;
        public int auth_empl;
    }

    public partial class CGwDscAlloc : SerializeableBase
    {

    }

    public partial class CGwDscAllocEntry : SerializeableBase
    {

    }

    public partial class CGwExtensibilityData : SerializeableBase
    {
        public string BinaryData;
        public string DisplayName;
        public object Encrypt;
        public string EncryptedBinaryData;
        public string EncryptedStringData;
        public string ExtensibilityAppName;
        public string ExtensibilityDataName;
        public int ExtensibilityDataType;
        public List<object> PrintOptionBits;
        public object SessionKey;
        public string StringData;
        public int WsKeyID;
        public object BinaryDataLen;
        public object EncryptedBinaryDataLen;
        public object EncryptedStringDataLen;
        public object SessionKeyLen;
    }

    public partial class CGwFindCheckInfo : SerializeableBase
    {
        public object mReadChkRsp;
        public bool mCheckOpenOnWs;
        public string mLastKnownCapsRoundGuid;
        public List<object> mLastRoundGuidSentToCaps;
    }

    public partial class CGwFindCheckP2PReq : SerializeableBase
    {
        public CGwReadCheckTotalsReq mParams;
        public string mNeedCheckData;
        public bool mCheckHandlingVersion;
        public string mInfo;
    }

    public partial class CGwFindCheckP2PRsp : SerializeableBase
    {
        public string mChecksFound;
        public List<object> mWsIsOnlineToCaps;
    }

    public partial class CGwICMGetReceptacleDetailReq : SerializeableBase
    {
        public byte mReceptacleType;
        public bool mSpecificState;
        public int mAssignedEmployeeId;
        public int mAssignedOperatorId;
        public int mAssignedWorkstationId;
        public DateTime mClosedDate;
        public int mCmItemId;
        public bool mOpenReceptacles;
        public long mPropHierStrucId;
        public int mReceptacleId;
        public byte mReceptacleState;
        public bool mReturnBalance;
        public bool mReturnBankDepositClass;
        public bool mReturnWorkstation;
        public long mRvcHierStrucId;
    }

    public partial class CGwICMReceptacleDetailListResp : SerializeableBase
    {
        public int mReceptacleCount;
        public object mReceptacleList;
        public CGwErrorCode mReturnCode;
    }

    public partial class CGwMenuLevelIndex : SerializeableBase
    {
        public int MenuLvlIndex;
        public short MenuLvlNumber;
    }

    public partial class CGwMi : SerializeableBase
    {
        public CGwMenuLevelIndex[] MenuLevelIndices;
        public byte void_reason_code;
        public int auth_empl;
        public long AuthEmployeeID;
        public DateTime AutoFireTime;
        public int ComboMealGroupNumber;
        public int ComboMealNumber;
        public int ComboMealSideGroupNumber;
        public int ComboMealSideId;
        public int ComboMealSideNumber;
        public int ComboMealSize;
        public byte course_num;
        public byte def_seq_num;
        public int DefaultCount;
        public int DscntItmzrID;
        public object ItemWeight;
        public int MainMenuLvlIndex;
        public long MenuItemDefID;
        public long MenuItemPriceID;
        public int NluIndex;
        public int NluNumber;
        public int obj;
        public string OptionBits;
        public DateTime OrderDeviceSentTime;
        public int OrderTypeDbId;
        public short PrefixType;
        public object PrepCost;
        public DateTime PrepTime;
        public object PrintGroup;
        public List<object> PrintOptionBits;
        public byte PrivilegeLevel;
        public int RecipeNameID;
        public int RefillDetailId;
        public int RelativeCount;
        public int SlsItmzrIndex;
        public int SubMenuLvlIndex;
        public object Surcharge;
        public int SvcChgItmzrID;
        public object TareWeight;
        public bool TaxEnabled;
        public int VoidReasonID;
        public byte[] course_mask;
        public object mi_recipe;
        public byte pr_seq_num;
        public object vat_ttl;
        public object vat_ttl_ext;
    }

    public partial class CGwRefno : SerializeableBase
    {
        public string Descriptor;
        public int SubTypeNum;
    }

    public partial class CGwSvc : SerializeableBase
    {
        public int authEmplDbId;
        public short DrawerNum;
        public object itemizers;
        public int obj;
        public object pcnt;
        public byte priv_lvl;
        public object prntr_lnk;
        public int svcDbId;
        public object tax_type;
        public int TillSessionID;
        public object type_def;
        public byte void_reason_code;
        public int voidReasonCodeDbId;
        public int auth_empl;
        public object vat_ttl;
        public object vat_ttl_ext;
    }

    public partial class CGwTaxTotals : SerializeableBase
    {
        public bool mCheckInclusiveTax;
        public bool mIsInclusiveTax;
        public bool mIsUsTax;
        public decimal mRate;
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
        public List<object> ExemptTaxes;
        public byte InterfaceIndex;
        public int meal_empl;
        public long MealEmployeeID;
        public int obj;
        public string OptionBits;
        public List<object> PrintOptionBits;
        public byte PrivilegeLevel;
        public string SignatureGuid;
        public int TendMedID;
        public int TillSessionID;
        public int auth_empl;
        public int cncy_num;
        public object cshr;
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

    public enum DbStrings
    {
        Table_KDS_ORDER_DEVICE_PARAMETERS = 1,
        Table_ORDER_DEVICE = 2,
        Table_ORDER_TYPE_PARAMETER = 3,
        Table_REVENUE_CENTER = 4,
    }

    public enum DetailStatusBits
    {
        Hold = 1,
    }

    public enum EGatewayApps
    {
        EAppNumber = 1,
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

    public interface IStateData
    {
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

    public enum PrinterActivity_t
    {
        PRINTER_ACTIVITY_NONE = 0,
    }

    public partial class RvcHier
    {

    }

    public static partial class TimeZoneInformation
    {
    }

    public partial class WaitEvent
    {

    }

    public static partial class Win32Class
    {
    }
}
