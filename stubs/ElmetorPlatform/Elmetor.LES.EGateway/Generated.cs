// Stand-in for the vendor's Elmetor.LES.EGateway types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.CashManagement;
using Elmetor.EGateway;
using Elmetor.EGateway.Constants;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Interop;
using Elmetor.LES.Extensibility;
using Elmetor.LES.KDS;
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.LES.EGateway
{
    public enum CGwCAPSGetCheckResult
    {
        GwCapsCAPSIsDown = 1,
        GwCapsCheckNotFound = 2,
        GwCapsCheckOpenOnSystem = 3,
        GwCapsCheckReconcilliationIsActive = 4,
        GwCapsGetCheckError = 5,
        GwCapsGetCheckOk = 6,
        GwCapsIsNotCurrentOwner = 7,
        GwCapsOwnerWsOffline = 8,
        GwCapsOwnerWsOfflineAndOpenOnSystem = 9,
        GwCapsUnknownRequestFromWs = 10,
    }

    public partial class CGwCAPSWsCheckSummary : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwGetCheckSummaryRsp mChecks;
        public bool mOfflineToCaps;
        public bool mIsOtherService;
    }

    public partial class CGwCMJournalLogEntry : SerializeableBase
    {
        public byte[] mStatus;
        public DateTime mTransTime;
        public DateTime mCheckOpenTime;
        public long mEmplDbId;
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public int mJournalID;
        public string mJournalText;
        public System.Guid mRequestGuid;
        public long mRvcDbId;
        public byte mType;
        public long mUwsDbId;
    }

    public partial class CGwChangeOrder : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CMChangeOrderStatus mChangeOrderStatus;
        public int mCmChangeOrderID;
    }

    public partial class CGwChangeOrderItems : SerializeableBase
    {
        public decimal mAmount;
        public string mCmItemUnitName;
        public long mQuantity;
    }

    public partial class CGwCheckMenuItemAvailableRsp : SerializeableBase
    {

    }

    public partial class CGwExtensibilityServiceRequest : SerializeableBase
    {
        public byte[] Data;
        public object DataLength;
    }

    public partial class CGwExtensibilityServiceResponse : SerializeableBase
    {
        public byte[] Data;
    }

    public partial class CGwGetCAPSCheckDataReq : SerializeableBase
    {
        public string mCurrentVersion;
        public long mWsId;
    }

    public partial class CGwGetCAPSCheckDataRsp : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwCAPSWsCheckSummary[] mSummaryData;
        public string mVersion;
        public int mSummaryCount;
    }

    public partial class CGwGetNextTransNumRequest : SerializeableBase
    {
        public long mWorkstationID;
    }

    public partial class CGwGetNextTransNumResponse : SerializeableBase
    {
        public int TransactionNumber;
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
    }

    public partial class CGwGetWSCheckDataReq : SerializeableBase
    {
        public int mWsId;
        public int mRequestingWsId;
    }

    public partial class CGwICMCountClassDetail : SerializeableBase
    {

    }

    public partial class CGwICMSetReceptacleDetailReq : SerializeableBase
    {
        public global::Elmetor.CashManagement.CGwReceptacleDetail mReceptacleDetail;
    }

    public partial class CGwMRequestEntry : SerializeableBase
    {
        public int mReqState;
    }

    public partial class CGwPickupCAPSCheckReq : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public bool mbClaimOwnership;
        public bool mbDoNotNeedMRequests;
        public bool mbIsOpenCheck;
        public bool mbMustAlreadyOwnCheck;
        public bool mbOverrideOfflineWs;
        public bool mbOverrideOpenOnSystem;
        public bool mbSilentOverride;
        public int mCheckHandlingVersion;
        public int mRevCtrDbId;
        public int mWsId;
    }

    public partial class CGwPickupCAPSCheckRsp : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwReadCheckP2PRsp mCheck;
        public global::Elmetor.LES.EGateway.CGwCAPSGetCheckResult mCapsResult;
        public long mCurrentOwnerWsId;
        public long mPreviousOwnerWsId;
        public bool mbCapsIncrementedVersion;
        public string mInfo;
        public DateTime mLastCapsPickupTime;
    }

    public partial class CGwQueryLocalChecksStateReq : SerializeableBase
    {
        public int mCheckCount;
        public global::Elmetor.LES.EGateway.CGwRemoteCheckState[] mCheckStates;
    }

    public partial class CGwRemoteCheckState : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwDruid mCheckGuid;
        public long mOwnerWsDbId;
        public int mRvcWsDbId;
        public object init;
        public int mCheckNumber;
        public int mState;
    }

    public partial class CGwRemoveCheckRsp : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
    }

    public enum CGwStatusBits
    {
        ECheckOverridedOffline = 1,
        ECheckOverridedOpenOnSys = 2,
        ECheckPickedupFromPeer = 3,
    }

    public partial class CGwTDDRequest : SerializeableBase
    {
        public System.Collections.ArrayList mTDDRequestData;
        public int mRequestingWorkstationID;
    }

    public partial class CGwTDDRequestData : SerializeableBase
    {
        public int mTransactionDataType;
        public long mLocalRevisionNumber;
        public bool mReturnForAllServices;
    }

    public partial class CGwTDDResponse : SerializeableBase
    {
        public System.Collections.ArrayList mDistrubutionData;
    }

    public partial class CGwTDDResponseData : SerializeableBase
    {
        public int mTransactionalDataType;
        public long mCurrentRevisionNumber;
        public System.Collections.ArrayList mNotifications;
        public long mRequestorsRevisionNumber;
        public global::Elmetor.LES.EGateway.TDD_REVISION_RESULT_CODE mRevisionResultCode;
    }

    public enum CMChangeOrderStatus
    {
        CM_CHANGE_ORDER_STATUS_COMPLETE = 1,
        CM_CHANGE_ORDER_STATUS_NEW = 2,
        CM_CHANGE_ORDER_STATUS_REJECTED = 3,
        CM_CHANGE_ORDER_STATUS_SUBMITTED = 4,
    }

    public enum CMDbItemType
    {
        POS_TYPE_DISC = 1,
        POS_TYPE_SVC = 2,
        POS_TYPE_TEND = 3,
    }

    /// <summary>Cash management transaction types as the byte codes the messages carry.</summary>
    public static class CMTransactionType
    {
        public const byte CM_CASH_IN_TRANSACTION = 1;
        public const byte CM_CASH_OUT_TRANSACTION = 2;
    }

    public partial class CapsCheckListChangeEventNotify
    {
        public global::Elmetor.LES.EGateway.CGwGetCAPSCheckDataRsp mCapsCheckData;
    }

    public partial class CommonCreditCardModuleConfigBase
    {

    }

    public partial class CustomProperty
    {
        public string Name;
        public string Value;

        public CustomProperty()
        {
        }

        public CustomProperty(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    public enum ERevCatDbMinor
    {
        RDMI_DC_OPERATOR = 1,
        RDMI_DC_SKU = 2,
    }

    public partial class ElectronicCardPaymentBase
    {

    }

    public static partial class EnterpriseUtils
    {
    }

    public partial class ErrorContainer
    {

    }

    public static partial class ExceptionLogging
    {
    }

    public static partial class GMSSerialize
    {
    }

    public enum GMS_RESULT_CODE
    {
        GMS_RES_CODE_OK = 0,
    }

    public interface IPaymentDeviceConfig
    {
        PaymentAssembly[] DeviceAssemblies { get; set; }
        LoadableCreditCardDeviceConfigBase[] DeviceConfigurations { get; set; }
        bool WriteDeviceAssemblyListToFile();
        bool WriteAllDeviceConfigurationsToFile();
    }

    public interface IPaymentDriverConfig
    {
        PaymentAssembly[] DriverAssemblies { get; set; }
        LoadableDriverConfigBase[] DriverConfigurations { get; set; }
        bool WriteDriverAssemblyListToFile();
        bool WriteAllDriverConfigurationsToFile();
    }

    public static partial class InitUtils
    {
    }

    public partial class KdsActivateThemeMsg : SerializeableBase
    {
        public long mActiveThemeID;
        public int mClientNum;
    }

    public partial class KdsDbUpdateMsg : SerializeableBase
    {
        public int mClientNum;
    }

    public enum KdsRC
    {
        OK = 0,
    }

    public partial class KdsResponseCodeMsg : SerializeableBase
    {
        public KdsRC mKdsRC;
    }

    public partial class KdsSendCheckOrderingMsg : SerializeableBase
    {
        public int mClientNum;
        public string mOrderID;
    }

    public partial class KdsSendCheckServicedMsg : SerializeableBase
    {
        public int mClientNum;
        public string mOrderID;
    }

    public partial class KdsSendCheckUpdateMsg : SerializeableBase
    {
        public StrKdsCheckInfoEx2W mCheckInfo;
        public string[] chkImageBlock;
        public int chkImageBlockLength;
        public int mClientNum;
    }

    public partial class KdsSendOrderStatusUpdateMsg : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.StrKdsOrderInfoEx2W mOrder;
        public int mClientNum;
        public string mOrderID;
    }

    public partial class KdsSendSuborderMsg : SerializeableBase
    {
        public ArrayList mItemInfoList;
        public StrKdsOrderInfoEx2W mOrder;
        public StrKdsSuborderInfoExW mSuborder;
        public string mOrderID;
        public int mClientNum;
    }

    public partial class LoadableCreditCardDeviceConfigBase
    {
    }

    public partial class LoadableCreditCardDriverConfigBase
    {
        public global::Elmetor.LES.EGateway.LoadableCreditCardDriverConfigBase ExtraData;
        public string MerchantNumber;
        public string TerminalNumber;
    }

    public partial class LoadableCreditCardModuleConfigBase
    {

    }

    public partial class LoadableDriverConfigBase
    {
        public string Type;
    }

    public partial class LoadablePmsDriverConfigBase
    {
    }

    public partial class LoadablePmsModuleConfigBase
    {

    }

    /// <summary>Order status numbers as the production events count them (none = Uninitialized, order entry = Open).</summary>
    public enum OrderStatusCodes
    {
        ORDER_STATUS_NONE = 0,
        ORDER_STATUS_ORDER_ENTRY = 10,
    }

    public partial class PayableCCDebit
    {
        public ECommand PayCommand;
        public bool SuppressDisplayName;
        public string AddressVerification;
        public string CVVNumber;
        public bool NoCheckDetail;
        public PaymentActionType PaymentAction;
        public string PinBlock;
    }

    public partial class PayablePms
    {
        public decimal Amount;
        public string ConfigurationName;
        public string GuestName;
        public int RoomNumber;
    }

    public enum PaymentActionType
    {
        Void = 1,
    }

    public partial class PaymentAssembly
    {
        public string Path;
        public string Name;
    }

    public static partial class PaymentBase
    {
    }

    public partial class PaymentConfig
    {
        public global::Elmetor.LES.EGateway.IPaymentDriverConfig PaymentDriverConfig;
        public global::Elmetor.LES.EGateway.PaymentConfigBase[] Configurations;
        public global::Elmetor.LES.EGateway.PaymentAssembly[] Assemblies;
        public global::Elmetor.LES.EGateway.IPaymentDeviceConfig PaymentDeviceConfig;
    }

    public partial class PaymentConfigBase
    {
        public string Name;
    }

    public partial class PaymentConfigCCBase
    {

    }

    public partial class PaymentRouter
    {
        public string Directory;
    }

    public static partial class ServiceAuthenticator
    {
    }

    public static partial class ServiceHostIDDiviner
    {
    }

    public static partial class StopwatchExtensions
    {
    }

    public partial class StrKdsCheckInfoEx2W
    {
        public string pCheckGstCnt;
        public string pCheckId;
        public string pCheckIsCancelled;
        public string pCheckIsPaid;
        public string pCheckIsVIP;
        public string pCheckLabel1;
        public string pCheckLabel2;
        public string pCheckLabel3;
        public string pCheckOpenTime;
        public string pCheckOperatorName;
        public string pCheckSubttl;
        public string pRvcId;
        public string pTableId;
    }

    public partial class StrKdsItemInfoExW
    {
        public string pItemId;
        public string pItemReference;
        public string pDiningCourseNum;
        public string pItemName;
        public string pItemSeqNum;
        public string pIsKdsSortPriority;
        public string pIsVoid;
        public string pOrderTypeId;
        public string pParentItemId;
        public string pPrepTime;
        public string pPrice;
        public string pComboMealId;
        public string pHighlightId;
        public string pIsComboMeal;
        public string pIsHighlighted;
        public string pItemPriceLvl;
        public string pItemPrintGrp;
        public string pQuantity;
        public string pSeatNumber;
        public string pSharedQty;
    }

    public partial class StrKdsOrderInfoEx2W
    {
        public StrKdsCheckInfoEx2W check;
        public string pInsertAfterPaid;
        public string pItemCount;
        public string pOrderIsPaid;
        public string pOrderIsRush;
        public string pOrderTypeId;
        public string pTransOperatorName;
    }

    public partial class StrKdsSuborderInfoExW
    {
        public string pItemCount;
        public string pOrderDvcId;
        public string pPanelId;
        public string pReplaceSuborder;
        public string pWorkstation;
    }

    public static partial class StringUtil
    {
    }

    public enum TDD_REVISION_RESULT_CODE
    {
        CURRENT_REVISION_NO_DATA = 1,
        CURRENT_REVISION_WITH_DATA = 2,
        REQUEST_REVISION_CURRENT = 3,
        REQUEST_REVISION_INVALID = 4,
        REQUEST_REVISION_UNKNOWN = 5,
        TDD_REVISION_RESULT_MATCHES = 6,
        TDD_REVISION_RESULT_REQUESTOR_NEWER = 7,
        TDD_REVISION_RESULT_REVISION_TOO_OLD = 8,
        TDD_REVISION_RESULT_SUCCESS = 0,
        TDD_REVISION_RESULT_UPTODATE = 9,
    }

    public partial class TblRequestDtl
    {
        public List<object> AssignPreferences;
        public int TblRequestDtlID;
        public int AbandonEmployeeID;
        public DateTime AbandonTime;
        public int ActualTurnTime;
        public object ApprovedBy;
        public DateTime ApprovedDate;
        public DateTime CancelDate;
        public int CancelEmployeeID;
        public int CardEntryType;
        public bool CheckGuidString;
        public bool CheckId;
        public int ConfirmationNumber;
        public int CoverCnt;
        public DateTime CreationDate;
        public int CRMAccountNumber;
        public int CRMRecordID;
        public int DiningTableID;
        public string EmailAddress;
        public long EmployeeID;
        public object EstimatedWait;
        public string GMSReason;
        public DateTime GreetedDate;
        public int GreetedEmployeeID;
        public string GuestName;
        public bool IsPendingApproval;
        public bool IsVip;
        public long LastEmployeeID;
        public DateTime LastModifiedDate;
        public int LastSuggestedDiningTableID;
        public DateTime LockTime;
        public DateTime NoShowDate;
        public int NoShowEmployeeID;
        public int PageEmployeeID;
        public int PagerNumber;
        public DateTime PageTime;
        public string PhoneNumber;
        public string RecordGuidString;
        public string ReferralNotes;
        public object RequestMethod;
        public object RequestMethodRef;
        public int ReservationCovCnt;
        public DateTime ReservationDate;
        public int RevCtrID;
        public long RvcHierStrucID;
        public int SeatedEmployeeID;
        public DateTime SeatedTime;
        public int SectionID;
        public object SuggestPosition;
        public object TextDetail;
        public object UserTblSuggest;
        public int WaitQuote;
    }

    public partial class TblRequestPreference
    {
        public int PreferenceAttrDefID;
        public int PreferenceAttrObjNum;
    }
}
