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
        public long mEmployeeID;
    }

    public partial class CGwAddEmployeeSignInid : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeDbId;
    }

    public partial class CGwAddTableToCheckReq : SerializeableBase
    {

    }

    public partial class CGwAddTableToCheckRsp : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwErrorCode ReturnCode;
    }

    public partial class CGwCancelOpenOnSystemReq : SerializeableBase
    {
        public System.Guid mRequestGuid;
        public bool mClosed;
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public int mRevCtrDbId;
        public int mWorkstationDbId;
    }

    public partial class CGwCheck : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwCheckTotal total;
        public global::Elmetor.EGatewayHandlerCommon.CGwCheckDetail[] details;
        public int rvcDbId;
        public int workstationDbId;
    }

    public partial class CGwCheckMenuItemAvailableReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mMenuItemDbId;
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
        public long mChkOwnerWsDbId;
        public int mCheckNumber;
        public int mRevCtrDbId;
        public int mWorkstationDbId;
        public short mCheckVersion;
        public bool mIsAutofireCheck;
        public DateTime mServiceTotalTime;
        public long mEmployeeDbId;
        public DateTime mOrderStatusVersion;
        public decimal mAmountDueTotal;
        public int mOrderStatusID;
        public int mTableObj;
        public int mTeamID;
        public long mDeliveryEmployeeID;
        public int mEmployeeObj;
        public bool mIsSuspendedCheck;
        public global::Elmetor.LES.EGateway.CGwDruid mRoundGuid;
        public short mRoundNumber;
        public bool mCheckIsUnassigned;
        public bool mIsWasteCheck;
        public decimal mPendingAutoDiscount;
        public bool mTmsCheck;
        public DateTime mActualDeliveryDateTime;
        public DateTime mActualPickupDateTime;
        public DateTime mAutofireTime;
        public DateTime mCheckCloseTime;
        public string mCheckId;
        public long mCheckSuspendEmployee;
        public DateTime mCheckTime;
        public int mCovers;
        public string mCustomerInformation;
        public int mDeliveryQuoteTime;
        public short mDeliveryQuoteType;
        public int mGroup;
        public short mIntendedPaymentMethod;
        public bool mIsMenuItemOnHold;
        public bool mIsTrainingCheck;
        public object mItemsOnHold;
        public bool mOptrIsTeamMember;
        public DateTime mOrderConfirmedDateTime;
        public int mOrderMethodObjNum;
        public int mOrderTypeDbId;
        public decimal mPaymentTotal;
        public DateTime mPickupPersonArrivalDateTime;
        public int mPickupQuoteTime;
        public short mPickupQuoteType;
        public DateTime mQuotedDeliveryDateTime;
        public DateTime mQuotedPickupDateTime;
        public DateTime mRequestedDeliveryDateTime;
        public DateTime mRequestedPickupDateTime;
        public object mServiceTtled;
        public int mTmsEmployeeDbId;
        public long mTransferToEmployee;
    }

    public partial class CGwCheckTotal : SerializeableBase
    {
        public byte[] Status;
        public int LastWorkstationID;
        public int CheckNumber;
        public DateTime CheckOpenTime;
        public long EmployeeID;
        public global::Elmetor.LES.EGateway.CGwDruid Guid;
        public decimal PendingAutoDiscount;
        public DateTime ServiceTotalTime;
        public short version;
        public DateTime ActualDeliveryDateTime;
        public DateTime ActualPickupDateTime;
        public string AlternateID;
        public DateTime CheckCloseTime;
        public int Covers;
        public int DeliveryQuoteTime;
        public short DeliveryQuoteType;
        public decimal Due;
        public DateTime FireTime;
        public int GroupNum;
        public short IntendedPaymentMethod;
        public int lang_id;
        public long LastEmployeeID;
        public int numTaxTotals;
        public DateTime OrderConfirmedDateTime;
        public int OrderStatusID;
        public int OrderTypeID;
        public decimal Payment;
        public DateTime PickupPersonArrivalDateTime;
        public int PickupQuoteTime;
        public short PickupQuoteType;
        public DateTime QuotedDeliveryDateTime;
        public DateTime QuotedPickupDateTime;
        public DateTime RequestedDeliveryDateTime;
        public DateTime RequestedPickupDateTime;
        public int RevCtrDbId;
        public global::Elmetor.LES.EGateway.CGwDruid RoundGuid;
        public short RoundNumber;
        public decimal SubTotal;
        public int TeamID;
        public long TransferToEmployeeID;
        public int WorkstationID;
        public int AddedInCheckCount;
        public string AddedToCheckGuid;
        public int AddedToCheckNum;
        public int AddedToRevCtrID;
        public byte[] AutofirePrinterMask;
        public decimal AutoGratuity;
        public int CashierID;
        public decimal CheckInclusiveTax;
        public long DeliveryEmployeeID;
        public decimal Deposit;
        public int DiningTableID;
        public int DiningTableObjNum;
        public int EmployeeObjNum;
        public DateTime FirstPrintTime;
        public decimal ItemInclusiveTax;
        public string KdsOrderId;
        public int LineFind;
        public decimal MaxTotal;
        public string mCustomerInformation;
        public long mEventDefDtlID;
        public int OrderMethodObjNum;
        public decimal Other;
        public int PageNumber;
        public DateTime PickupTime;
        public int PrintCount;
        public short PrintedRoundNumber;
        public string ReopenedFromCheckGuid;
        public int ReopenedFromCheckNum;
        public string ReopenedToCheckGuid;
        public int ReopenedToCheckNum;
        public byte[] SeatsClosed;
        public byte[] SeatsPrinted;
        public int ServingPeriodID;
        public byte[] ServingPeriodTaxMask;
        public string SplitFromCheckGuid;
        public int SplitFromCheckNum;
        public int SplitFromRevCtrID;
        public int SplitOutCheckCount;
        public DateTime TableOpenTime;
        public decimal Tax;
        public global::Elmetor.EGatewayHandlerCommon.CGwTaxTotals[] taxTotals;
        public bool VoidedCheck;
        public string CustomerId;
        public int EventAreaObjNum;
        public int EventDefObjNum;
        public long EventSubTypeId;
        public long EventTypeId;
        public int LangID;
        public string OrderHistoryDetails;
        public int OrderTypeObjNum;
        public int MenuTime;
        public int QueueTime;
        public int MenuItemCount;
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
        public System.Guid RequestGuid;
        public bool UseRvcCheckNumbers;
        public bool AllowMultipleGroups;
        public global::Elmetor.LES.EGateway.CGwDruid Guid;
        public int RevCtrDbId;
        public bool SkipCheckNumberValidation;
        public string AlternateID;
        public bool CanCreateMultipleGroups;
        public DateTime CheckOpen;
        public long EmployeeDbId;
        public long GroupEventDefDtlID;
        public string KdsOrderID;
        public bool mOffline;
        public int OrderMethodObjNum;
        public long OrderTypeDbId;
        public int TeamID;
        public bool UseFirstAvailableGroup;
        public long WorkstationDbId;
    }

    public partial class CGwCreateCheckRsp : SerializeableBase
    {
        public int CheckNumber;
        public int GroupNum;
        public global::Elmetor.LES.EGateway.CGwErrorCode ReturnCode;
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
        public string mReturnNotes;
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
        public System.Guid mRequestGuid;
        public int mCheckNumber;
        public bool mCurrentEmployee;
        public int mEmployeeDbId;
        public bool mIncludeNonCompleted;
        public bool mNotCurrentEmployee;
        public long mRequestingWsDbId;
        public int mRevCtrDbId;
        public int mTmsEmployeeDbId;
        public bool mUnassignedChecksAllowed;
        public bool mUsingTeamService;
        public bool mNotCurrentEmployeeAFChk;
    }

    public partial class CGwGetCheckSummaryRsp : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwCheckSummary[] mSummaries;
        public global::Elmetor.TotalsPosting.CGwCheckSummary[] mOtherSummaries;
        public int mCheckCount;
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
        public int mWorkstationDbId;
    }

    public partial class CGwGetDateTimeRsp : SerializeableBase
    {

    }

    public partial class CGwGetOpenOnSystemWorkstation : SerializeableBase
    {
        public bool mClosed;
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public int mRevCtrDbId;
        public bool mSkipOpenCloseTest;
    }

    public partial class CGwGetUpdateStatusRequestsReq : SerializeableBase
    {
        public int WorkstationID;
    }

    public partial class CGwGetUpdateStatusRequestsResp : SerializeableBase
    {
        public List<CGwUpdateEmployeeTrainingReq> mUpdateEmployeeTrainingReqList;
        public List<int> mAcceptList;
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
        public CGwObjEnvelope mClearMenuItemAvailabilityStatusReq;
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
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public DateTime mCheckOpenTime;
        public byte[] mStatus;
        public DateTime mTransTime;
        public int mJournalID;
        public System.Guid mRequestGuid;
        public long mRvcDbId;
        public int mCheckNum;
        public long mEmplDbId;
        public byte mType;
        public long mUwsDbId;
        public string mRefInfo;
    }

    public partial class CGwLogNoSaleReq : SerializeableBase
    {
        public global::Elmetor.CashManagement.CGwNoSale mNoSale;
        public System.Guid mRequestGuid;
        public global::Elmetor.TotalsPosting.CGwJournalLogEntry mLog;
        public global::Elmetor.CashManagement.CGwICMNoSaleDetail mNoSaleTransactionDetail;
    }

    public partial class CGwLogPickupLoanReq : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwPickupLoan mPickupLoan;
        public System.Guid mRequestGuid;
        public global::Elmetor.TotalsPosting.CGwJournalLogEntry mLog;
    }

    public partial class CGwLogTransactionCancelReq : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwTransactionCancel mTransactionCancel;
        public System.Guid mRequestGuid;
        public global::Elmetor.TotalsPosting.CGwJournalLogEntry mLog;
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
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
        public int mWorkstationDbId;
        public int mLastWorkstationDbId;
    }

    public partial class CGwPickupLoan : SerializeableBase
    {
        public int mUwsID;
        public bool mIsOffline;
        public DateTime mTransTime;
        public int mRvcDbId;
        public long mEmpDbId;
        public long mTtlsEmployeeDbId;
        public int mCashierDbId;
        public long mSprdDbId;
        public int mTmedDbId;
        public decimal mTmedTotal;
        public int mVoidStatus;
        public int mReasonId;
        public bool mIsPickup;
        public bool mIsTipsPaid;
        public short mDrawNumber;
        public global::Elmetor.CashManagement.CGwTillSession mTillSession;
        public long mHierStrucId;
        public global::Elmetor.CashManagement.CGwTillData mTillData;
        public int mEventDefObjNum;
        public int mEventAreaObjNum;
        public long mEventTypeId;
        public long mEventSubTypeId;
        public int mEmpShiftNum;
        public int mCashierShiftNum;
    }

    public partial class CGwReadCheckDetailReq : SerializeableBase
    {

    }

    public partial class CGwReadCheckDetailRsp : SerializeableBase
    {

    }

    public partial class CGwReadCheckP2PRsp : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwReadCheckRsp mCheckInfo;
        public global::Elmetor.LES.EGateway.CGwMRequestEntry[] mPostingQueueData;
        public int mPostingQueueLength;
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
    }

    public partial class CGwReadCheckReq : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public int mRevCtrDbId;
        public bool mbIsOpenCheck;
        public bool mbNegateOpenFlagAndRereadIfChkNotFound;
        public int mWorkstationDbId;
    }

    public partial class CGwReadCheckRsp : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwCheck[] mChecks;
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
    }

    public partial class CGwReadCheckTotalsReq : SerializeableBase
    {
        public DateTime mEndTime;
        public int mRevCtrDbId;
        public DateTime mStartTime;
        public string mAlternateID;
        public int mCheckCount;
        public long mCheckNumber;
        public int mDiningTableDbId;
        public int mGroupNumber;
        public bool mIncludeVoidedChecks;
        public bool mIsCheckOpen;
        public int mWorkstationDbId;
        public long[] mChkOwnerIds;
        public short mClosedCheckDays;
        public decimal mMaxTotal;
        public decimal mMinTotal;
        public bool mSortDirection;
        public bool mCheckCloseOrderByDesc;
        public string mCheckGuid;
        public long[] mChkWorkstationIds;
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
        public int mNumberOfChecks;
        public global::Elmetor.TotalsPosting.CGwCheckTotal[] mTotals;
        public int mLastPageChecksCount;
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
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
        public int mCheckHandlingVersion;
        public int mRevCtrDbId;
        public bool mIsSyncDelete;
    }

    public partial class CGwRemoveSignInId : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeDbId;
    }

    public partial class CGwRsp : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
    }

    public partial class CGwSale : SerializeableBase
    {
        public long mRvcDbId;
        public long mUwsID;
        public long mTotalsEmplDbId;
        public long mOrderTypeDbId;
        public DateTime mTransTime;
    }

    public partial class CGwSaveCheckP2PReq : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwWriteCheckReq mWriteCheckReq;
        public global::Elmetor.LES.EGateway.CGwMRequestEntry[] mPostingQueueData;
        public int mPostingQueueLength;
    }

    public partial class CGwSaveCheckP2PRsp : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
    }

    public partial class CGwSaveManagedRequestReq : SerializeableBase
    {
        public byte[] mReqData;
        public int mReqDataSize;
        public long mCheckID;
        public long mData1;
        public string mDataGuid;
        public int mRecordType;
        public DateTime mReqTime;
        public System.Guid mRequestGuid;
    }

    public partial class CGwServiceCharge : SerializeableBase
    {

    }

    public partial class CGwSetEmplBankDeclaredReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeDbId;
    }

    public partial class CGwSetOpenOnSystemReq : SerializeableBase
    {
        public bool mClosed;
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public bool mOverrideOpen;
        public bool mOverrideOwned;
        public bool mPickedUpFromPeer;
        public int mRevCtrDbId;
        public bool mSetCheckOverrideBit;
        public bool mSetVersion;
        public short mVersion;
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
        public global::Elmetor.TotalsPosting.CGwUpdateShiftRsp[] mShiftInfoArray;
    }

    public partial class CGwTipDeclared : SerializeableBase
    {
        public System.Guid mRequestGuid;
        public DateTime mTransTime;
    }

    public partial class CGwTrainingSale : SerializeableBase
    {
        public System.Guid mRequestGuid;
        public int mData1;
        public bool mIsOffline;
        public int mRvcDbId;
        public decimal mTrainingTotal;
        public long mTransEmplDbId;
        public DateTime mTransTime;
        public int mUwsID;
    }

    public partial class CGwTransactionCancel : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public int mUwsID;
        public bool mIsOffline;
        public DateTime mTransTime;
        public int mRvcDbId;
        public long mTransEmplDbId;
        public int mSprdDbId;
        public decimal mCancelTotal;
        public int mEmplNum;
        public long mTransactionCancelReasonCodeId;
        public int mOrderTypeDbId;
        public DateTime mCancellationDateTimeUtc;
        public DateTime mCancelledQuoteDateTime;
        public int mEventDefObjNum;
        public int mEventAreaObjNum;
        public long mEventTypeId;
        public long mEventSubTypeId;
        public int mEmpShiftNum;
        public int mCashierDbId;
        public int mCashierShiftNum;
    }

    public partial class CGwUpdateActiveKdsControllerReq : SerializeableBase
    {
        public long mKdsControllerID;
    }

    public partial class CGwUpdateActiveKitchenThemeReq : SerializeableBase
    {
        public long mRvcID;
    }

    public partial class CGwUpdateCashierShiftReq : SerializeableBase
    {
        public int mCashierID;
        public bool mDontNotify;
        public int mJobID;
        public DateTime mLastIncUTC;
        public bool mQueryOnly;
        public int mRevCtrID;
        public int mShiftNumber;
        public int mWorkstationDbId;
    }

    public partial class CGwUpdateCheckHeaderReq : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public int mWorkstationDbId;
        public System.Guid mRequestGuid;
        public long mEmployeeID;
        public int mPrintCount;
        public global::Elmetor.LES.EGateway.CGwDruid mReopenedToGuid;
        public int mReopenedToNumber;
        public byte[] mStatus;
        public long mTransferToEmployeeID;
        public bool mUpdateEmployeeID;
        public bool mUpdatePrintCount;
        public bool mUpdateReopenedTo;
        public bool mUpdateStatus;
        public bool mUpdateTransferToEmployeeID;
    }

    public partial class CGwUpdateDiningTableCourseNumReq : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableCourseNumberAlertReq : SerializeableBase
    {
        public long mDiningTableDbId;
    }

    public partial class CGwUpdateDiningTableCustomStateReq : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableDirtyReq : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableEmployeeIDReq : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableGMSCurrentCoverCountReqList : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableMergeReq : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableProgressReq : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableSectionIDReq : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableStateReq : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateDiningTableStatusReq : SerializeableBase
    {
        public long mDiningTableDbId;
        public bool mDontNotify;
    }

    public partial class CGwUpdateEmplCashierReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mOperatorDbId;
    }

    public partial class CGwUpdateEmplRvcReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeDbId;
    }

    public partial class CGwUpdateEmployeeFingerReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeDbId;
    }

    public partial class CGwUpdateEmployeeIdNumberReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeDbId;
    }

    public partial class CGwUpdateEmployeePinReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeDbId;
    }

    public partial class CGwUpdateEmployeeShiftReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeInstanceID;
        public int mJobID;
        public DateTime mLastIncUTC;
        public bool mQueryOnly;
        public int mRevCtrID;
        public int mShiftNumber;
        public int mWorkstationDbId;
    }

    public partial class CGwUpdateEmployeeTrainingReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeInstanceID;
    }

    public partial class CGwUpdateOperatorNextServerAvailabilityTime : SerializeableBase
    {
        public long mOperatorDbId;
    }

    public partial class CGwUpdateOrderDeviceTempRedirectionReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mOrderDeviceDbId;
    }

    public partial class CGwUpdatePendingTerminationReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mEmployeeDbId;
    }

    public partial class CGwUpdatePreparationQuoteReq : SerializeableBase
    {
        public long mOrdTypeParamID;
    }

    public partial class CGwUpdatePrinterLocalOptionBitsReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mPrinterDbId;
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
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
        public int mRevCtrID;
    }

    public partial class CGwUpdateUwsCashDrawerReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mWorkstationDbId;
    }

    public partial class CGwUpdateUwsCashierReq : SerializeableBase
    {
        public bool mDontNotify;
        public long mWorkstationDbId;
    }

    public partial class CGwUpdateWsRoutingGroupReq : SerializeableBase
    {
        public long mRoutingGroupId;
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
        public global::Elmetor.TotalsPosting.CGwWriteCheckReq mWriteCheckReq;
        public global::Elmetor.TotalsPosting.CGwSale mSaleReq;
        public System.Guid mRequestGuid;
        public bool mSplitCheckOperation;
    }

    public partial class CGwWriteCheckReq : SerializeableBase
    {
        public global::Elmetor.TotalsPosting.CGwCheck mCheck;
        public bool mCreateCheck;
        public global::Elmetor.LES.EGateway.CGwDruid mNewGuid;
        public bool mOffline;
        public bool mFirstWrite;
    }

    public partial class CGwWriteCheckRsp : SerializeableBase
    {
        public global::Elmetor.LES.EGateway.CGwErrorCode mReturnCode;
    }

    public partial class CGwXfer : SerializeableBase
    {
        public System.Guid mRequestGuid;
        public int mEmpShiftNumTo;
        public global::Elmetor.LES.EGateway.CGwDruid mGuid;
        public bool mAddFlag;
        public int mEmpShiftNumFrom;
        public int mEventAreaObjNum;
        public int mEventDefObjNum;
        public long mEventSubTypeId;
        public long mEventTypeId;
        public long mFromEmployeeDbId;
        public int mFromRvcDbId;
        public int mFromSprdDbId;
        public bool mIsOffline;
        public int mOrderTypeDbId;
        public long mToEmployeeDbId;
        public int mToRvcDbId;
        public int mToSprdDbId;
        public DateTime mTransTime;
        public int mUwsID;
        public long mXferEmpDbId;
        public global::Elmetor.LES.EGateway.CGwDruid mXferGuid;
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
        public System.Guid mReconciliationRequestGuid;
        public global::Elmetor.LES.EGateway.EMsgTypes mReconciliationRequestMsgType;
        public global::Elmetor.EGatewayHandlerCommon.ManagedRequestsUtils.RequestState mReconciliationRequestState;
        public bool mReturnErrorIfCheckExists;
        public bool mAddCapsReconciliationRequest;
        public int mPreviousOwnerWsId;
    }

    /// <summary>What a posting handler call works on: the request, the application parameters, the managed request state and the handler.</summary>
    public partial class TotalsPostingArgs
    {
        public NetDatagram mDatagramIn;
        public EGatewayAppParams mAppParams;
        public ManagedRequestsUtils.RequestState mRequestState;
        public TotalsPostingHandler mHandler;
        public bool mIsEnterpriseServiceHost;

        public TotalsPostingArgs(NetDatagram datagramIn, EGatewayAppParams appParams, ManagedRequestsUtils.RequestState requestState,
            TotalsPostingHandler handler, bool isEnterpriseServiceHost)
        {
            mDatagramIn = datagramIn;
            mAppParams = appParams;
            mRequestState = requestState;
            mHandler = handler;
            mIsEnterpriseServiceHost = isEnterpriseServiceHost;
        }
    }

    public partial class TotalsPostingHandler
    {
        public bool mIsEnterpriseServiceHost;

        /// <summary>Gives the CAPS round guid last known for a check, and whether CAPS is online.</summary>
        public delegate string GetLastKnownCapsRoundGuidDelegate(CGwDruid lastKnownCapsRoundGuid, out bool onlineToCaps);
    }
}
