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
        public CGwGetCheckSummaryRsp mChecks;
        public bool mOfflineToCaps;
        public bool mIsOtherService;
    }

    public partial class CGwCMJournalLogEntry : SerializeableBase
    {
        public byte[] mStatus;
        public DateTime mTransTime;
        public DateTime mCheckOpenTime;
        public long mEmplDbId;
        public CGwDruid mGuid;
        public int mJournalID;
        public string mJournalText;
        public Guid mRequestGuid;
        public int mRvcDbId;
        public byte mType;
        public int mUwsDbId;
    }

    public partial class CGwChangeOrder : SerializeableBase
    {
        public int mChangeOrderStatus;
        public int mCmChangeOrderID;
    }

    public partial class CGwChangeOrderItems : SerializeableBase
    {
        public decimal mAmount;
        public string mCmItemUnitName;
        public object mQuantity;
    }

    public partial class CGwCheckMenuItemAvailableRsp : SerializeableBase
    {

    }

    public partial class CGwExtensibilityServiceRequest : SerializeableBase
    {
        public string Data;
        public object DataLength;
    }

    public partial class CGwExtensibilityServiceResponse : SerializeableBase
    {
        public string Data;
    }

    public partial class CGwGetCAPSCheckDataReq : SerializeableBase
    {
        public int mCurrentVersion;
        public int mWsId;
    }

    public partial class CGwGetCAPSCheckDataRsp : SerializeableBase
    {
        public string mSummaryData;
        public string mVersion;
        public int mSummaryCount;
    }

    public partial class CGwGetNextTransNumRequest : SerializeableBase
    {
        public int mWorkstationID;
    }

    public partial class CGwGetNextTransNumResponse : SerializeableBase
    {
        public int TransactionNumber;
        public CGwErrorCode mReturnCode;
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
        public object mReceptacleDetail;
    }

    public partial class CGwMRequestEntry : SerializeableBase
    {
        public object mReqState;
    }

    public partial class CGwPickupCAPSCheckReq : SerializeableBase
    {
        public CGwDruid mGuid;
        public object mbClaimOwnership;
        public object mbDoNotNeedMRequests;
        public bool mbIsOpenCheck;
        public bool mbMustAlreadyOwnCheck;
        public object mbOverrideOfflineWs;
        public object mbOverrideOpenOnSystem;
        public object mbSilentOverride;
        public bool mCheckHandlingVersion;
        public int mRevCtrDbId;
        public int mWsId;
    }

    public partial class CGwPickupCAPSCheckRsp : SerializeableBase
    {
        public CGwCheck mCheck;
        public object mCapsResult;
        public int mCurrentOwnerWsId;
        public int mPreviousOwnerWsId;
        public int mbCapsIncrementedVersion;
        public string mInfo;
        public DateTime mLastCapsPickupTime;
    }

    public partial class CGwQueryLocalChecksStateReq : SerializeableBase
    {
        public bool mCheckCount;
        public CGwRemoteCheckState[] mCheckStates;
    }

    public partial class CGwRemoteCheckState : SerializeableBase
    {
        public bool mCheckGuid;
        public int mOwnerWsDbId;
        public int mRvcWsDbId;
        public object init;
        public long mCheckNumber;
        public object mState;
    }

    public partial class CGwRemoveCheckRsp : SerializeableBase
    {
        public CGwErrorCode mReturnCode;
    }

    public enum CGwStatusBits
    {
        ECheckOverridedOffline = 1,
        ECheckOverridedOpenOnSys = 2,
        ECheckPickedupFromPeer = 3,
    }

    public partial class CGwTDDRequest : SerializeableBase
    {
        public List<object> mTDDRequestData;
        public int mRequestingWorkstationID;
    }

    public partial class CGwTDDRequestData : SerializeableBase
    {
        public int mTransactionDataType;
        public int mLocalRevisionNumber;
        public bool mReturnForAllServices;
    }

    public partial class CGwTDDResponse : SerializeableBase
    {
        public List<object> mDistrubutionData;
    }

    public partial class CGwTDDResponseData : SerializeableBase
    {
        public int mTransactionalDataType;
        public int mCurrentRevisionNumber;
        public List<object> mNotifications;
        public int mRequestorsRevisionNumber;
        public int mRevisionResultCode;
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

    public enum CMTransactionType
    {
        CM_CASH_IN_TRANSACTION = 1,
        CM_CASH_OUT_TRANSACTION = 2,
    }

    public partial class CapsCheckListChangeEventNotify
    {
        public string mCapsCheckData;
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
    }

    public interface IPaymentDriverConfig
    {
    }

    public static partial class InitUtils
    {
    }

    public partial class KdsActivateThemeMsg : SerializeableBase
    {
        public int mActiveThemeID;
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
        public object mKdsRC;
    }

    public partial class KdsSendCheckOrderingMsg : SerializeableBase
    {
        public int mClientNum;
        public int mOrderID;
    }

    public partial class KdsSendCheckServicedMsg : SerializeableBase
    {
        public int mClientNum;
        public int mOrderID;
    }

    public partial class KdsSendCheckUpdateMsg : SerializeableBase
    {
        public bool mCheckInfo;
        public object chkImageBlock;
        public object chkImageBlockLength;
        public int mClientNum;
    }

    public partial class KdsSendOrderStatusUpdateMsg : SerializeableBase
    {
        public StrKdsOrderInfoEx2W mOrder;
        public int mClientNum;
        public int mOrderID;
    }

    public partial class KdsSendSuborderMsg : SerializeableBase
    {
        public List<object> mItemInfoList;
        public StrKdsOrderInfoEx2W mOrder;
        public StrKdsSuborderInfoExW mSuborder;
        public int mOrderID;
        public int mClientNum;
    }

    public partial class LoadableCreditCardDeviceConfigBase
    {
        public string Name;
    }

    public partial class LoadableCreditCardDriverConfigBase
    {
        public string Name;
        public string ExtraData;
        public int MerchantNumber;
        public int TerminalNumber;
    }

    public partial class LoadableCreditCardModuleConfigBase
    {

    }

    public partial class LoadableDriverConfigBase
    {
        public int Type;
    }

    public partial class LoadablePmsDriverConfigBase
    {
        public string Name;
    }

    public partial class LoadablePmsModuleConfigBase
    {

    }

    public enum OrderStatusCodes
    {
        ORDER_STATUS_NONE = 0,
        ORDER_STATUS_ORDER_ENTRY = 1,
    }

    public partial class PayableCCDebit
    {
        public object ECommand;
        public object PayCommand;
        public bool SuppressDisplayName;
        public List<object> DataLabels;
        public object AddressVerification;
        public int CVVNumber;
        public object NoCheckDetail;
        public object PaymentAction;
        public object PinBlock;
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
        public object Path;
    }

    public static partial class PaymentBase
    {
    }

    public partial class PaymentConfig
    {
        public object PaymentDriverConfig;
        public List<object> Configurations;
        public List<object> Assemblies;
        public object PaymentDeviceConfig;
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
        public object Directory;
    }

    public partial class RunGenericHandler
    {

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
        public int pCheckGstCnt;
        public int pCheckId;
        public object pCheckIsCancelled;
        public object pCheckIsPaid;
        public object pCheckIsVIP;
        public string pCheckLabel1;
        public string pCheckLabel2;
        public string pCheckLabel3;
        public DateTime pCheckOpenTime;
        public string pCheckOperatorName;
        public object pCheckSubttl;
        public int pRvcId;
        public string pTableId;
    }

    public partial class StrKdsItemInfoExW
    {
        public int pItemId;
        public object pItemReference;
        public int pDiningCourseNum;
        public string pItemName;
        public int pItemSeqNum;
        public object pIsKdsSortPriority;
        public object pIsVoid;
        public int pOrderTypeId;
        public int pParentItemId;
        public DateTime pPrepTime;
        public decimal pPrice;
        public int pComboMealId;
        public int pHighlightId;
        public object pIsComboMeal;
        public object pIsHighlighted;
        public object pItemPriceLvl;
        public object pItemPrintGrp;
        public object pQuantity;
        public int pSeatNumber;
        public int pSharedQty;
    }

    public partial class StrKdsOrderInfoEx2W
    {
        public StrKdsCheckInfoEx2W check;
        public object pInsertAfterPaid;
        public int pItemCount;
        public object pOrderIsPaid;
        public object pOrderIsRush;
        public int pOrderTypeId;
        public string pTransOperatorName;
    }

    public partial class StrKdsSuborderInfoExW
    {
        public int pItemCount;
        public int pOrderDvcId;
        public int pPanelId;
        public object pReplaceSuborder;
        public object pWorkstation;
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
        public DateTime ActualTurnTime;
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
        public object WaitQuote;
    }

    public partial class TblRequestPreference
    {
        public int PreferenceAttrDefID;
        public int PreferenceAttrObjNum;
    }
}
