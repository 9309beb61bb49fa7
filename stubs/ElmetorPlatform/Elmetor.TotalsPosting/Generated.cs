// Stand-in for the vendor's Elmetor.TotalsPosting types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.CashManagement;
using Elmetor.EGateway;
using Elmetor.EGateway.Constants;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Interop;
using Elmetor.LES.EGateway;
using Elmetor.LES.Extensibility;
using Elmetor.LES.KDS;
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TableManagement;
using SimManagedBridge;

namespace Elmetor.TotalsPosting
{
    public partial class CGwAcceptNotificationReq : SerializeableBase
    {
        public List<int> mAcceptList;
        public int WorkstationID;
    }

    public partial class CGwAddEmployeeReq : SerializeableBase
    {
        public bool mCreateAuditTrailEntry;
        public bool mDontNotify;
        public int mEmployeeID;
    }

    public partial class CGwAddEmployeeSignInid : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeDbId;
    }

    public partial class CGwAddTableToCheckReq : SerializeableBase
    {

    }

    public partial class CGwAddTableToCheckRsp : SerializeableBase
    {
        public CGwErrorCode ReturnCode;
    }

    public partial class CGwCancelOpenOnSystemReq : SerializeableBase
    {
        public Guid mRequestGuid;
        public object mClosed;
        public CGwDruid mGuid;
        public int mRevCtrDbId;
        public int mWorkstationDbId;
    }

    public partial class CGwCheck : SerializeableBase
    {
        public CGwCheckTotal total;
        public CGwCheckDetail[] details;
        public int rvcDbId;
        public int workstationDbId;
    }

    public partial class CGwCheckMenuItemAvailableReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mMenuItemDbId;
        public short mOrderCount;
        public int mWorkstationDbId;
    }

    public partial class CGwCheckPostingServiceDownReq : SerializeableBase
    {
        public bool mDontNotify;
    }

    public partial class CGwCheckSummary : SerializeableBase
    {
        public CGwDruid mGuid;
        public int mChkOwnerWsDbId;
        public long mCheckNumber;
        public int mRevCtrDbId;
        public int mWorkstationDbId;
        public bool mCheckVersion;
        public bool mIsAutofireCheck;
        public DateTime mServiceTotalTime;
        public int mEmployeeDbId;
        public DateTime mOrderStatusVersion;
        public decimal mAmountDueTotal;
        public int mOrderStatusID;
        public object mTableObj;
        public int mTeamID;
        public int mDeliveryEmployeeID;
        public object mEmployeeObj;
        public bool mIsSuspendedCheck;
        public CGwDruid mRoundGuid;
        public int mRoundNumber;
        public bool mCheckIsUnassigned;
        public bool mIsWasteCheck;
        public object mPendingAutoDiscount;
        public bool mTmsCheck;
        public DateTime mActualDeliveryDateTime;
        public DateTime mActualPickupDateTime;
        public DateTime mAutofireTime;
        public bool mCheckCloseTime;
        public bool mCheckId;
        public bool mCheckSuspendEmployee;
        public bool mCheckTime;
        public List<object> mCovers;
        public object mCustomerInformation;
        public DateTime mDeliveryQuoteTime;
        public int mDeliveryQuoteType;
        public object mGroup;
        public object mIntendedPaymentMethod;
        public bool mIsMenuItemOnHold;
        public bool mIsTrainingCheck;
        public object mItemsOnHold;
        public bool mOptrIsTeamMember;
        public DateTime mOrderConfirmedDateTime;
        public int mOrderMethodObjNum;
        public int mOrderTypeDbId;
        public decimal mPaymentTotal;
        public DateTime mPickupPersonArrivalDateTime;
        public DateTime mPickupQuoteTime;
        public int mPickupQuoteType;
        public DateTime mQuotedDeliveryDateTime;
        public DateTime mQuotedPickupDateTime;
        public DateTime mRequestedDeliveryDateTime;
        public DateTime mRequestedPickupDateTime;
        public object mServiceTtled;
        public int mTmsEmployeeDbId;
        public object mTransferToEmployee;
    }

    public partial class CGwCheckTotal : SerializeableBase
    {
        public int Status;
        public int LastWorkstationID;
        public int CheckNumber;
        public bool CheckOpenTime;
        public long EmployeeID;
        public CGwDruid Guid;
        public object PendingAutoDiscount;
        public DateTime ServiceTotalTime;
        public object version;
        public DateTime ActualDeliveryDateTime;
        public DateTime ActualPickupDateTime;
        public int AlternateID;
        public DateTime CheckCloseTime;
        public List<object> Covers;
        public DateTime DeliveryQuoteTime;
        public short DeliveryQuoteType;
        public decimal Due;
        public DateTime FireTime;
        public int GroupNum;
        public short IntendedPaymentMethod;
        public int lang_id;
        public long LastEmployeeID;
        public object numTaxTotals;
        public DateTime OrderConfirmedDateTime;
        public int OrderStatusID;
        public int OrderTypeID;
        public decimal Payment;
        public DateTime PickupPersonArrivalDateTime;
        public DateTime PickupQuoteTime;
        public short PickupQuoteType;
        public DateTime QuotedDeliveryDateTime;
        public DateTime QuotedPickupDateTime;
        public DateTime RequestedDeliveryDateTime;
        public DateTime RequestedPickupDateTime;
        public int RevCtrDbId;
        public CGwDruid RoundGuid;
        public int RoundNumber;
        public decimal SubTotal;
        public int TeamID;
        public int TransferToEmployeeID;
        public int WorkstationID;
        public int AddedInCheckCount;
        public CGwDruid AddedToCheckGuid;
        public int AddedToCheckNum;
        public int AddedToRevCtrID;
        public object AutofirePrinterMask;
        public object AutoGratuity;
        public int CashierID;
        public List<object> CheckInclusiveTax;
        public long DeliveryEmployeeID;
        public object Deposit;
        public int DiningTableID;
        public int DiningTableObjNum;
        public int EmployeeObjNum;
        public DateTime FirstPrintTime;
        public decimal ItemInclusiveTax;
        public string KdsOrderId;
        public int LineFind;
        public decimal MaxTotal;
        public object mCustomerInformation;
        public int mEventDefDtlID;
        public int OrderMethodObjNum;
        public object Other;
        public int PageNumber;
        public DateTime PickupTime;
        public int PrintCount;
        public int PrintedRoundNumber;
        public CGwDruid ReopenedFromCheckGuid;
        public int ReopenedFromCheckNum;
        public CGwDruid ReopenedToCheckGuid;
        public int ReopenedToCheckNum;
        public object SeatsClosed;
        public object SeatsPrinted;
        public int ServingPeriodID;
        public object ServingPeriodTaxMask;
        public CGwDruid SplitFromCheckGuid;
        public int SplitFromCheckNum;
        public int SplitFromRevCtrID;
        public int SplitOutCheckCount;
        public DateTime TableOpenTime;
        public string Tax;
        public CGwTaxTotals[] taxTotals;
        public bool VoidedCheck;
        public int CustomerId;
        public int EventAreaObjNum;
        public int EventDefObjNum;
        public int EventSubTypeId;
        public int EventTypeId;
        public int LangID;
        public List<object> OrderHistoryDetails;
        public int OrderTypeObjNum;
    }

    public partial class CGwCountChecksEventsReq : SerializeableBase
    {
        public long mEventDefId;
    }

    public partial class CGwCountChecksEventsRsp : SerializeableBase
    {
        public int mCount;
    }

    public partial class CGwCountChecksReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public long mEmplDbId;
        public int mRevCtrDbId;
    }

    public partial class CGwCountChecksRsp : SerializeableBase
    {
        public int mCount;
    }

    public partial class CGwCreateCheckReq : SerializeableBase
    {
        public int CheckNumber;
        public int DiningTableDbId;
        public Guid RequestGuid;
        public bool UseRvcCheckNumbers;
        public bool AllowMultipleGroups;
        public CGwDruid Guid;
        public int RevCtrDbId;
        public bool SkipCheckNumberValidation;
        public int AlternateID;
        public List<object> CanCreateMultipleGroups;
        public bool CheckOpen;
        public int EmployeeDbId;
        public int GroupEventDefDtlID;
        public int KdsOrderID;
        public bool mOffline;
        public int OrderMethodObjNum;
        public int OrderTypeDbId;
        public int TeamID;
        public bool UseFirstAvailableGroup;
        public int WorkstationDbId;
    }

    public partial class CGwCreateCheckRsp : SerializeableBase
    {
        public int CheckNumber;
        public int GroupNum;
        public CGwErrorCode ReturnCode;
        public DateTime TableOpenTime;
    }

    public partial class CGwDepositInfo : SerializeableBase
    {
        public int mDepositId;
        public decimal mDepositAmount;
        public string mAddress;
        public string mFirstname;
        public string mLastname;
        public string mPhoneNumber1;
        public string mPhoneNumber2;
        public string mDescription;
        public string mDepositNotes;
        public decimal mRefundAmount;
        public bool mReturnNotes;
        public long mCheckNumber;
        public DateTime mDateTimeUtc;
        public CGwDepositStatus mStatus;
        public bool mCheckGuid;
        public string mFiller1;
        public string mFiller2;
        public string mFiller3;
        public string mFiller4;
        public string mFiller5;
        public object mPaymentIdentifier;
        public int mPaymentType;
        public bool mReturnDateTimeUtc;
    }

    public partial class CGwFindDepositReq : SerializeableBase
    {

    }

    public partial class CGwFindDepositRsp : SerializeableBase
    {

    }

    public partial class CGwFindTeamByObjectNumberReq : SerializeableBase
    {
        public long HierID;
        public int ObjectNumber;
    }

    public partial class CGwGetCheckSummaryReq : SerializeableBase
    {
        public Guid mRequestGuid;
        public long mCheckNumber;
        public bool mCurrentEmployee;
        public int mEmployeeDbId;
        public bool mIncludeNonCompleted;
        public bool mNotCurrentEmployee;
        public int mRequestingWsDbId;
        public int mRevCtrDbId;
        public int mTmsEmployeeDbId;
        public bool mUnassignedChecksAllowed;
        public bool mUsingTeamService;
    }

    public partial class CGwGetCheckSummaryRsp : SerializeableBase
    {
        public string mSummaries;
        public List<object> mOtherSummaries;
        public bool mCheckCount;
        public CGwErrorCode mReturnCode;
        public int mWorkstationDbId;
    }

    public partial class CGwGetDateTimeRsp : SerializeableBase
    {

    }

    public partial class CGwGetOpenOnSystemWorkstation : SerializeableBase
    {
        public object mClosed;
        public CGwDruid mGuid;
        public int mRevCtrDbId;
        public object mSkipOpenCloseTest;
    }

    public partial class CGwGetUpdateStatusRequestsReq : SerializeableBase
    {
        public int WorkstationID;
    }

    public partial class CGwGetUpdateStatusRequestsResp : SerializeableBase
    {
        public List<CGwUpdateEmployeeTrainingReq> mUpdateEmployeeTrainingReqList;
        public List<int> mAcceptList;
        public CGwObjEnvelope mClearMenuItemAvailabilityStatusReq;
        public List<CGwAddEmployeeReq> mAddEmployeeReqList;
        public List<CGwAddEmployeeSignInid> mAddEmployeeSignInidList;
        public List<CGwObjEnvelope> mAddEmpReqList;
        public List<CGwCheckMenuItemAvailableReq> mCheckMenuItemAvailableReqList;
        public List<CGwCheckPostingServiceDownReq> mCheckPostingServiceDownReqList;
        public List<Elmetor.TableManagement.CGwGMSEnvelope> mGMSProcessRequestList;
        public List<Elmetor.TableManagement.CGwGmsTableSuggestDetailReq> mGmsTableSuggestDetailReqList;
        public List<CGwRemoveSignInId> mRemoveEmployeeSignInidList;
        public List<CGwSetEmplBankDeclaredReq> mSetEmplBankDeclaredReqList;
        public List<CGwObjEnvelope> mStartOfDayReq;
        public List<CGwUpdateActiveKdsControllerReq> mUpdateActiveKdsControllerList;
        public List<CGwUpdateActiveKitchenThemeReq> mUpdateActiveKitchenThemeReq;
        public List<CGwObjEnvelope> mUpdateBarcodeReqList;
        public List<CGwUpdateCashierShiftReq> mUpdateCashierShiftReqList;
        public List<CGwUpdateDiningTableCourseNumberAlertReq> mUpdateDiningTableCourseNumberAlertReqList;
        public List<CGwUpdateDiningTableCourseNumReq> mUpdateDiningTableCourseNumReqList;
        public List<CGwUpdateDiningTableCustomStateReq> mUpdateDiningTableCustomStateReqList;
        public List<CGwUpdateDiningTableDirtyReq> mUpdateDiningTableDirtyReqList;
        public List<CGwUpdateDiningTableEmployeeIDReq> mUpdateDiningTableEmployeeIDReqList;
        public List<CGwUpdateDiningTableGMSCurrentCoverCountReqList> mUpdateDiningTableGMSCurrentCoverCountReqList;
        public List<CGwUpdateDiningTableMergeReq> mUpdateDiningTableMergeReqList;
        public List<CGwUpdateDiningTableProgressReq> mUpdateDiningTableProgressReqList;
        public List<CGwUpdateDiningTableSectionIDReq> mUpdateDiningTableSectionIDReqList;
        public List<CGwUpdateDiningTableStateReq> mUpdateDiningTableStateReqList;
        public List<CGwUpdateDiningTableStatusReq> mUpdateDiningTableStatusReqList;
        public List<CGwUpdateEmplCashierReq> mUpdateEmplCashierReqList;
        public List<CGwObjEnvelope> mUpdateEmployeeAvailibilityList;
        public List<CGwUpdateEmployeeFingerReq> mUpdateEmployeeFingerReqList;
        public List<CGwUpdateEmployeeIdNumberReq> mUpdateEmployeeIdNumberReqList;
        public List<CGwUpdateEmployeePinReq> mUpdateEmployeePinReqList;
        public List<CGwUpdateEmployeeShiftReq> mUpdateEmployeeShiftReqList;
        public List<Elmetor.TableManagement.CGwTmsEmployeeWorkload> mUpdateEmployeeWorkloadReqList;
        public List<CGwUpdateEmplRvcReq> mUpdateEmplRvcReqList;
        public List<CGwObjEnvelope> mUpdateMenuItemDefinitionReqList;
        public List<CGwUpdateOperatorNextServerAvailabilityTime> mUpdateOperatorNextServerAvailabilityTime;
        public List<CGwUpdateOrderDeviceTempRedirectionReq> mUpdateOrderDeviceRedirectReqList;
        public List<CGwUpdatePendingTerminationReq> mUpdatePendingTerminationReqList;
        public List<CGwUpdatePreparationQuoteReq> mUpdatePreparationQuote;
        public List<CGwUpdatePrinterLocalOptionBitsReq> mUpdatePrinterLocalOptionBitsReqList;
        public List<CGwUpdateRvcServingPeriodReq> mUpdateRvcServingPeriodReqList;
        public List<CGwObjEnvelope> mUpdateTeamMemberListReqList;
        public List<CGwUpdateUwsCashDrawerReq> mUpdateUwsCashDrawerReqList;
        public List<CGwUpdateUwsCashierReq> mUpdateUwsCashierReqList;
        public List<CGwUpdateWsRoutingGroupReq> mUpdateWsRoutingGroupReqList;
        public List<CGwObjEnvelope> mWorkstationActionMsgReqList;
        public bool mAddMenuItemDefinitionReqList;
    }

    public partial class CGwGetWorstationRvcStatusData : SerializeableBase
    {
        public List<object> ActionType;
        public int RecID;
        public int WorkstationID;
    }

    public partial class CGwGetWorstationRvcStatusRsp : SerializeableBase
    {
        public List<CGwGetWorstationRvcStatusData> WorstationRvcStatusList;
    }

    public partial class CGwJournalLogEntry : SerializeableBase
    {
        public string mJournalText;
        public CGwDruid mGuid;
        public DateTime mCheckOpenTime;
        public byte[] mStatus;
        public DateTime mTransTime;
        public int mJournalID;
        public Guid mRequestGuid;
        public int mRvcDbId;
        public bool mCheckNum;
        public long mEmplDbId;
        public byte mType;
        public int mUwsDbId;
        public string mRefInfo;
    }

    public partial class CGwLogNoSaleReq : SerializeableBase
    {
        public CGwNoSale mNoSale;
        public Guid mRequestGuid;
        public CGwJournalLogEntry mLog;
        public object mNoSaleTransactionDetail;
    }

    public partial class CGwLogPickupLoanReq : SerializeableBase
    {
        public object mPickupLoan;
        public Guid mRequestGuid;
        public CGwJournalLogEntry mLog;
    }

    public partial class CGwLogTransactionCancelReq : SerializeableBase
    {
        public object mTransactionCancel;
        public Guid mRequestGuid;
        public CGwJournalLogEntry mLog;
    }

    public partial class CGwMenuItem : SerializeableBase
    {

    }

    public partial class CGwNotification : SerializeableBase
    {

    }

    public partial class CGwObjEnvelope : SerializeableBase
    {
        public string serializedObject;
    }

    public partial class CGwOpenOnSystemResp : SerializeableBase
    {
        public CGwErrorCode mReturnCode;
        public int mWorkstationDbId;
        public int mLastWorkstationDbId;
    }

    public partial class CGwPickupLoan : SerializeableBase
    {

    }

    public partial class CGwReadCheckDetailReq : SerializeableBase
    {

    }

    public partial class CGwReadCheckDetailRsp : SerializeableBase
    {

    }

    public partial class CGwReadCheckP2PRsp : SerializeableBase
    {
        public bool mCheckInfo;
        public string mPostingQueueData;
        public object mPostingQueueLength;
        public CGwErrorCode mReturnCode;
    }

    public partial class CGwReadCheckReq : SerializeableBase
    {
        public CGwDruid mGuid;
        public int mRevCtrDbId;
        public bool mbIsOpenCheck;
        public bool mbNegateOpenFlagAndRereadIfChkNotFound;
        public int mWorkstationDbId;
    }

    public partial class CGwReadCheckRsp : SerializeableBase
    {
        public CGwGetCheckSummaryRsp mChecks;
        public CGwErrorCode mReturnCode;
    }

    public partial class CGwReadCheckTotalsReq : SerializeableBase
    {
        public DateTime mEndTime;
        public int mRevCtrDbId;
        public DateTime mStartTime;
        public int mAlternateID;
        public bool mCheckCount;
        public long mCheckNumber;
        public int mDiningTableDbId;
        public int mGroupNumber;
        public bool mIncludeVoidedChecks;
        public bool mIsCheckOpen;
        public int mWorkstationDbId;
        public List<object> mChkOwnerIds;
        public List<object> mClosedCheckDays;
        public decimal mMaxTotal;
        public decimal mMinTotal;
        public bool mSortDirection;
        public bool mCheckCloseOrderByDesc;
        public bool mCheckGuid;
        public List<object> mChkWorkstationIds;
        public int mCurrentLangId;
        public bool mGetExtentedInfo;
        public bool mGetLastPage;
        public object mMaxTotalIsZero;
        public object mMinTotalIsZero;
        public int mPageNum;
        public string mSortColumnName;
    }

    public partial class CGwReadCheckTotalsRsp : SerializeableBase
    {
        public List<object> mNumberOfChecks;
        public List<object> mTotals;
        public int mLastPageChecksCount;
        public CGwErrorCode mReturnCode;
        public int mTotalChecksCount;
    }

    public partial class CGwReadChecksRsp : SerializeableBase
    {

    }

    public partial class CGwReadCurrentShiftNumberListReq : SerializeableBase
    {

    }

    public partial class CGwReadShiftNumberListReq : SerializeableBase
    {

    }

    public partial class CGwRemoveCheckReq : SerializeableBase
    {
        public CGwDruid mGuid;
        public int mWorkstationDbId;
        public bool mbIsOpenCheck;
        public string mReason;
        public bool mCheckHandlingVersion;
        public int mRevCtrDbId;
        public bool mIsSyncDelete;
    }

    public partial class CGwRemoveSignInId : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeDbId;
    }

    public partial class CGwRsp : SerializeableBase
    {
        public CGwErrorCode mReturnCode;
    }

    public partial class CGwSale : SerializeableBase
    {

    }

    public partial class CGwSaveCheckP2PReq : SerializeableBase
    {
        public CGwWriteCheckReq mWriteCheckReq;
        public string mPostingQueueData;
        public object mPostingQueueLength;
    }

    public partial class CGwSaveCheckP2PRsp : SerializeableBase
    {
        public CGwErrorCode mReturnCode;
    }

    public partial class CGwSaveManagedRequestReq : SerializeableBase
    {
        public string mReqData;
        public int mReqDataSize;
        public bool mCheckID;
        public object mData1;
        public CGwDruid mDataGuid;
        public int mRecordType;
        public DateTime mReqTime;
        public Guid mRequestGuid;
    }

    public partial class CGwServiceCharge : SerializeableBase
    {

    }

    public partial class CGwSetEmplBankDeclaredReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeDbId;
    }

    public partial class CGwSetOpenOnSystemReq : SerializeableBase
    {
        public object mClosed;
        public CGwDruid mGuid;
        public object mOverrideOpen;
        public object mOverrideOwned;
        public object mPickedUpFromPeer;
        public int mRevCtrDbId;
        public bool mSetCheckOverrideBit;
        public bool mSetVersion;
        public string mVersion;
        public int mWorkstationDbId;
    }

    public partial class CGwSyncShiftInfoReq : SerializeableBase
    {
        public long mCashierID;
        public long mEmployeeInstanceID;
        public long mHierStrucID;
        public long mJobID;
        public bool mResetCshrOnBusDateChange;
        public bool mResetEmpOnBusDateChange;
        public long mRevCtrID;
        public long mTransCashierID;
        public long mTransEmployeeInstanceID;
        public int mWorkstationDbId;
    }

    public partial class CGwSyncShiftInfoRsp : SerializeableBase
    {
        public int mNumShiftInfo;
        public CGwUpdateShiftRsp[] mShiftInfoArray;
    }

    public partial class CGwTipDeclared : SerializeableBase
    {
        public Guid mRequestGuid;
        public DateTime mTransTime;
    }

    public partial class CGwTrainingSale : SerializeableBase
    {
        public Guid mRequestGuid;
        public object mData1;
        public bool mIsOffline;
        public int mRvcDbId;
        public decimal mTrainingTotal;
        public long mTransEmplDbId;
        public DateTime mTransTime;
        public int mUwsID;
    }

    public partial class CGwTransactionCancel : SerializeableBase
    {
        public CGwDruid mGuid;
    }

    public partial class CGwUpdateActiveKdsControllerReq : SerializeableBase
    {
        public int mKdsControllerID;
    }

    public partial class CGwUpdateActiveKitchenThemeReq : SerializeableBase
    {
        public int mRvcID;
    }

    public partial class CGwUpdateCashierShiftReq : SerializeableBase
    {
        public int mCashierID;
        public bool mDontNotify;
        public int mJobID;
        public object mLastIncUTC;
        public bool mQueryOnly;
        public int mRevCtrID;
        public int mShiftNumber;
        public int mWorkstationDbId;
    }

    public partial class CGwUpdateCheckHeaderReq : SerializeableBase
    {
        public CGwDruid mGuid;
        public int mWorkstationDbId;
        public Guid mRequestGuid;
        public int mEmployeeID;
        public int mPrintCount;
        public CGwDruid mReopenedToGuid;
        public int mReopenedToNumber;
        public byte[] mStatus;
        public int mTransferToEmployeeID;
        public bool mUpdateEmployeeID;
        public bool mUpdatePrintCount;
        public bool mUpdateReopenedTo;
        public bool mUpdateStatus;
        public bool mUpdateTransferToEmployeeID;
    }

    public partial class CGwUpdateDiningTableCourseNumReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableCourseNumberAlertReq : SerializeableBase
    {
        public int mDiningTableDbId;
    }

    public partial class CGwUpdateDiningTableCustomStateReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableDirtyReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableEmployeeIDReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableGMSCurrentCoverCountReqList : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableMergeReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableProgressReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableSectionIDReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableStateReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableStatusReq : SerializeableBase
    {
        public int mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateEmplCashierReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mOperatorDbId;
    }

    public partial class CGwUpdateEmplRvcReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeDbId;
    }

    public partial class CGwUpdateEmployeeFingerReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeDbId;
    }

    public partial class CGwUpdateEmployeeIdNumberReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeDbId;
    }

    public partial class CGwUpdateEmployeePinReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeDbId;
    }

    public partial class CGwUpdateEmployeeShiftReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeInstanceID;
        public int mJobID;
        public object mLastIncUTC;
        public bool mQueryOnly;
        public int mRevCtrID;
        public int mShiftNumber;
        public int mWorkstationDbId;
    }

    public partial class CGwUpdateEmployeeTrainingReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeInstanceID;
    }

    public partial class CGwUpdateOperatorNextServerAvailabilityTime : SerializeableBase
    {
        public int mOperatorDbId;
    }

    public partial class CGwUpdateOrderDeviceTempRedirectionReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mOrderDeviceDbId;
    }

    public partial class CGwUpdatePendingTerminationReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mEmployeeDbId;
    }

    public partial class CGwUpdatePreparationQuoteReq : SerializeableBase
    {
        public int mOrdTypeParamID;
    }

    public partial class CGwUpdatePrinterLocalOptionBitsReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mPrinterDbId;
    }

    public partial class CGwUpdateRvcServingPeriodReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mHierStrucId;
    }

    public partial class CGwUpdateShiftRsp : SerializeableBase
    {
        public int mShiftNumber;
        public int mJobID;
        public DateTime mLastIncUTC;
        public CGwErrorCode mReturnCode;
        public int mRevCtrID;
    }

    public partial class CGwUpdateUwsCashDrawerReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mWorkstationDbId;
    }

    public partial class CGwUpdateUwsCashierReq : SerializeableBase
    {
        public bool mDontNotify;
        public int mWorkstationDbId;
    }

    public partial class CGwUpdateWsRoutingGroupReq : SerializeableBase
    {
        public int mRoutingGroupId;
        public bool mSendStatusNotification;
    }

    public enum CGwWksNotificationType
    {
        AddEmployee = 1,
        AddEmployeeInstance = 2,
        AddEmployeeSignInList = 3,
        AddMenuItemDefinition = 4,
        AddTeamMemberList = 5,
        BarcodeUpdate = 6,
        CashierShiftUpdate = 7,
        CheckPostingServiceDown = 8,
        ClearMenuItemAvailabilityStatus = 9,
        CourseAlert = 10,
        DeleteTeamList = 11,
        DiningTableCourseNumUpdate = 12,
        DiningTableCustomStateUpdate = 13,
        DiningTableDirtyUpdate = 14,
        DiningTableEmployeeIDUpdate = 15,
        DiningTableGMSCurrentCoverCount = 16,
        DiningTableMergeUpdate = 17,
        DiningTableProgressUpdate = 18,
        DiningTableSectionIDUpdate = 19,
        DiningTableStateUpdate = 20,
        DiningTableStatusUpdate = 21,
        DrawerGetCashUpdate = 22,
        EditTeamMemberList = 23,
        EmplBankDeclaredNotification = 24,
        EmplCashierUpdate = 25,
        EmplRvcUpdate = 26,
        EmployeeFingerPrintUpdate = 27,
        EmployeeIdNumberUpdate = 28,
        EmployeePinUpdate = 29,
        EmployeeShiftUpdate = 30,
        EmployeeTerminationUpdate = 31,
        EmployeeTrainingUpdate = 32,
        EmployeeWorkloadUpdate = 33,
        GMSProcessRequestReservation = 34,
        GMSProcessRequestWaitList = 35,
        GMSTableSuggestDetailReqAdded = 36,
        GMSTableSuggestDetailReqProcessed = 37,
        GW_NOTIF_GROUP_EVENT_ADD = 38,
        GW_NOTIF_GROUP_EVENT_UPDATE = 39,
        GW_NOTIF_QUEUE_NUM_ADDED = 40,
        GW_NOTIF_QUEUE_NUM_DELETED = 41,
        GW_NOTIF_QUEUE_NUM_INCREMENTED = 42,
        GW_NOTIF_QUEUE_NUM_RESET = 43,
        MenuItemAvailableNotification = 44,
        OperatorNextServerAvailabilityTimeUpdate = 45,
        OrderDeviceRedirectUpdate = 46,
        PrinterLocalOptionBitsUpdate = 47,
        RemoveEmployeeSignInList = 48,
        RvcServingPeriodUpdate = 49,
        UpdateActiveKdsController = 50,
        UpdateActiveKitchenTheme = 51,
        UpdateEmployeeAvailability = 52,
        UpdateMenuItemDefinition = 53,
        UpdatePreparationQuote = 54,
        UwsCashierUpdate = 55,
        WorkstationMessageAction = 56,
        WsRoutingGroupUpdate = 57,
    }

    public partial class CGwWriteCheckPostSaleReq : SerializeableBase
    {
        public CGwWriteCheckReq mWriteCheckReq;
        public object mSaleReq;
        public Guid mRequestGuid;
        public object mSplitCheckOperation;
    }

    public partial class CGwWriteCheckReq : SerializeableBase
    {
        public CGwCheck mCheck;
        public bool mCreateCheck;
        public CGwDruid mNewGuid;
        public bool mOffline;
        public bool mFirstWrite;
    }

    public partial class CGwWriteCheckRsp : SerializeableBase
    {
        public CGwErrorCode mReturnCode;
    }

    public partial class CGwXfer : SerializeableBase
    {
        public Guid mRequestGuid;
        public object mEmpShiftNumTo;
        public CGwDruid mGuid;
        public bool mAddFlag;
        public object mEmpShiftNumFrom;
        public int mEventAreaObjNum;
        public int mEventDefObjNum;
        public int mEventSubTypeId;
        public int mEventTypeId;
        public int mFromEmployeeDbId;
        public int mFromRvcDbId;
        public int mFromSprdDbId;
        public bool mIsOffline;
        public int mOrderTypeDbId;
        public long mToEmployeeDbId;
        public int mToRvcDbId;
        public int mToSprdDbId;
        public DateTime mTransTime;
        public int mUwsID;
        public int mXferEmpDbId;
        public CGwDruid mXferGuid;
        public decimal mXferTotal;
        public object mXferWithinRvc;
    }

    public enum EGSRMPayType
    {
        Credit = 1,
    }

    public enum EPosObjectTypes
    {
        Ravenna_Object_Discount_Detail = 1,
    }

    public enum SubType
    {
        Coupon_Reference = 1,
        Item_Fee_Tax = 2,
        Item_Taken = 3,
    }

    public partial class TPWriteCheckOptions
    {
        public CGwDruid mReconciliationRequestGuid;
        public int mReconciliationRequestMsgType;
        public object mReconciliationRequestState;
        public bool mReturnErrorIfCheckExists;
        public bool mAddCapsReconciliationRequest;
        public int mPreviousOwnerWsId;
    }

    public partial class TotalsPostingArgs
    {

    }

    public partial class TotalsPostingHandler
    {
        public bool mIsEnterpriseServiceHost;
    }

    public static partial class UpdateStatusFuncs
    {
    }
}
