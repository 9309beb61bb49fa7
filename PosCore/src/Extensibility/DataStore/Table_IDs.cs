#pragma warning disable 1591
namespace Elmetor.PosCore.Extensibility.DataStore {
    /// <summary>
    /// Signature for a callback that takes a workstation object number and returns the matching
    /// DbWorkstation record; nothing here says which code invokes it or what a missing number
    /// yields.
    /// </summary>
    public delegate Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbWorkstation ReadWorkstationByNumInterceptor(int objectNumber);

    /// <summary>
    /// Report privileges occupy the 31000 range: RunReport1 is 31001 and each following report
    /// counts up by one, so RunReport39 is 31039.
    /// </summary>
    public enum ReportPrivileges {
        RunReport1 = 31001,
        RunReport2,
        RunReport3,
        RunReport4,
        RunReport5,
        RunReport6,
        RunReport7,
        RunReport8,
        RunReport9,
        RunReport10,
        RunReport11,
        RunReport12,
        RunReport13,
        RunReport14,
        RunReport15,
        RunReport16,
        RunReport17,
        RunReport18,
        RunReport19,
        RunReport20,
        RunReport21,
        RunReport22,
        RunReport23,
        RunReport24,
        RunReport25,
        RunReport26,
        RunReport27,
        RunReport28,
        RunReport29,
        RunReport30,
        RunReport31,
        RunReport32,
        RunReport33,
        RunReport34,
        RunReport35,
        RunReport36,
        RunReport37,
        RunReport38,
        RunReport39,
        /// <summary>
        /// Starts a second block at 31101, so ViewAllBusinessDate through ViewAllFamilyGroup are
        /// 31101 to 31105, and 31040 to 31100 stay unassigned.
        /// </summary>
        ViewAllBusinessDate = 31101,
        ViewAllRevenueCenter,
        ViewAllEmployee,
        ViewAllCashier,
        ViewAllFamilyGroup,
        /// <summary>
        /// Explicit 31111 leaves 31106 to 31110 free, making DoNotShowBlindDropTenderGroups 31112.
        /// </summary>
        DoNotRunWithOpenCheck = 31111,
        DoNotShowBlindDropTenderGroups,
    }

    /// <summary>
    /// Starts at 1, so default(RequiredCondiments), which is 0, matches no named member; the same
    /// holds for ScreenLookupType, ServiceHostOptions, SubLevels and TenderTypes below.
    /// </summary>
    public enum RequiredCondiments {
        Required1 = 1,
    }

    public enum ScreenLookupType {
        Discount = 1,
        ServiceCharge,
        TenderMedia,
        CondimentGroup,
        Course,
        MenuItem,
    }

    public enum ServiceHostOptions {
        TBD = 1,
    }

    public enum SubLevels {
        SubLevel1 = 1,
    }

    /// <summary>
    /// Supervisor privileges start at 10001 and are numbered purely by position, so adding a member
    /// anywhere but the end would shift every later value. For example, UwsProc3Pay is 10004, which
    /// makes UwsProc4 10005 rather than 10004.
    /// </summary>
    public enum SupervisorPrivileges {
        UwsProc1 = 10001,
        UwsProc2,
        UwsProc3,
        UwsProc3Pay,
        UwsProc4,
        UwsProc5,
        UwsProc6,
        UwsProc7,
        UwsProc8,
        UwsProc9,
        UwsProc10,
        UwsProc11,
        UwsProc12,
        UwsProc131718,
        UwsProc14,
        UwsProc15,
        UwsProc16,
        AllowLockUnLock,
        UwsProc21,
        AllowRemoteReloadRefreshUpdate,
        WspOtherRvc,
        WsrOtherRvc,
        WsrReset,
        WsrResetNoPrint,
        WsrGrp1,
        WsrGrp2,
        WsrGrp3,
        WsrGrp4,
        WsrGrp5,
        WsrGrp6,
        WsrGrp7,
        WsrGrp8,
        StartPos,
        Stop8700,
        MakePcActInact,
        MakePcActOnBkup,
        ChangeBkupPcNumber,
        ResetAuditTrail,
        RunCcsBatchCreate,
        RunCcsEdit,
        RunCcsPrint,
        RunCcsSettlement,
        RunDbBackup,
        RunDbRestore,
        RunAuditTrail,
        DownloadUws,
        UwsProc3Class,
        RunTa,
        MinWin32,
        CloseWin32,
        LogIntoVupoint,
        ChangeOthersPasswords,
        AdministrativeAccess,
        CreateRunReportsOnServer,
        CreatePublicReports,
        ViewCreditCardData,
        ViewAllTeamDetail,
        TenderPartyChk,
        DoNotMaskCcNumInCcutil,
        DoNotMaskCcNumInReports,
        AllowCAPSConfigurator,
        RunSupportDiagnostics,
        /// <summary>
        /// As the final member, RunSupportUpload is 10063; a new privilege added after it gets
        /// 10064 without disturbing existing numbers.
        /// </summary>
        RunSupportUpload,
    }

    public enum TenderTypes {
        TmedPaymentType = 1,
        TmedSvcTtlType,
        TmedPickupType,
        TmedLoanType,
    }

    /// <summary>
    /// TimeclockNone is 0 and ClkInRate1 jumps to 20001, so 1 to 20000 are not members of this
    /// enum.
    /// </summary>
    public enum TimeclockPrivileges {
        TimeclockNone = 0,
        ClkInRate1 = 20001,
        ClkInRate2,
        ClkInRate3,
        ClkInRate4,
        ClkInRate5,
        ClkInRate6,
        ClkInRate7,
        ClkInRate8,
        AuthClkIn,
        ClkOutsideGrace,
        MinorEmpl,
        ClkOutOpenChk,
        AuthClkInDiffRvc,
        ClkInDiffRvc,
        ClkOutInFuture,
        /// <summary>
        /// Counting from ClkInRate1 = 20001, this last member is 20016.
        /// </summary>
        ClkInRate9255,
    }

    /// <summary>
    /// Transaction privileges begin at None = 0, and EmplSignIn through SvcReportGen run
    /// consecutively from 1 to 128.
    /// </summary>
    public enum TransactionPrivileges {
        None = 0,
        EmplSignIn,
        AuthEmplSignIn,
        BeginChk,
        PkupOpenOnSys,
        Unused,
        AuthItemWeight,
        AuthOrderType,
        SplitChk,
        PrintMemoChk,
        ReprintMemoChk,
        TaxExmpt,
        AutoSvcExmpt,
        ReprintTimecard,
        MainLvlSelect,
        SubLvlSelect,
        KybdSelect,
        AssignCashDrawer,
        PkupOtherEmplChk,
        MiOtherEmplChk,
        DscOtherEmplChk,
        SvcOtherEmplChk,
        TmedOtherEmplChk,
        ReprntChk,
        ReprintClsdChk,
        VoidPrevRndMi,
        VoidRetnPrevTransMi,
        VoidPrevDsc,
        VoidPrevSvc,
        VoidPrevRndTmed,
        MultipleGroups,
        NegBal,
        RetnThisChkMi,
        ChngCovers,
        NoSale,
        TenderOverHalo,
        AuthVoidCheck,
        PostPaymnt,
        PayZeroBalance,
        PayMinusBalance,
        TransCancel,
        AuthVoidsCurRnd,
        AuthAssgnChgCshr,
        AuthManualCa,
        PriceOverride,
        XferChkSameRvc,
        XferChkOtherRvc,
        AddChkSameRvc,
        AddChkOtherRvc,
        MiGrp1,
        MiGrp2,
        MiGrp3,
        DscGrp1,
        DscGrp2,
        DscGrp3,
        SvcGrp1,
        SvcGrp2,
        SvcGrp3,
        TmedGrp1,
        TmedGrp2,
        TmedGrp3,
        TableKey,
        TransVoid,
        BlockXfer,
        ReprntCrdtVoucher,
        AuthTips,
        AuthTipsOtherEmpl,
        AuthClsdChkAdj,
        AuthClsdChkReopen,
        AuthClsdChkMiVoid,
        AuthClsdChkDscVoid,
        AuthClsdChkSvcVoid,
        AuthDirectVoid,
        AuthPickupOtherRvc,
        AuthNaLdsVoidCncl,
        AuthBlockSettle,
        AuthChangeUwsRvc,
        AuthTransRetKey,
        DownloadHht,
        ChangeRvc,
        AuthChangeRvc,
        EditCheckId,
        EditClosedCheckId,
        AddTeamMember,
        RemoveTeamMember,
        ManualCcEntry,
        ShareItem,
        VoidSharedItem,
        CshDrwrReconnect,
        UwsPowerCycle,
        AllowSarOffline,
        AllowSarOnline,
        AllowSarReports,
        PkupOtherUwsCheck,
        VoidTenderWithSigcap,
        SigncapOverride,
        LockUnlockCheck,
        AddGstInfo,
        EmplMealOverride,
        MemoTender,
        AvsOverride,
        CvvOverride,
        SplitOnSplit,
        ManualSvcNumEntry,
        IssueSvc,
        VoidIssueSvc,
        IssueSvcBatch,
        VoidIssueSvcBatch,
        ActivateSvc,
        VoidActivateSvc,
        ActivateSvcBatch,
        VoidActivateSvcBatch,
        ReloadSvc,
        VoidReloadSvc,
        RedeemAuthSvc,
        VoidRedeemAuthSvc,
        RedeemSvc,
        VoidRedeemSvc,
        ManualRedeemSvc,
        VoidManualRedeemSvc,
        IssueSvcPoints,
        VoidIssueSvcPoints,
        RedeemSvcPoints,
        VoidRedeemSvcPoints,
        SvcCashOut,
        SvcBalanceInquiry,
        SvcBalanceTransfer,
        SvcPointInquiry,
        SvcReportGen,
        /// <summary>
        /// The explicit 129 is exactly what implicit numbering would give, so it pins this block in
        /// place. A member inserted above would make SvcReportGen 129 as well, and the compiler
        /// accepts such duplicate enum values without warning.
        /// </summary>
        AllowUnassignedChecks = 129,
        AuthPrevClsdChkAdj,
        AuthPrevClsdChkReopen,
        PerformVoidsCurRnd,
        AuthTmedInsuffBev,
        AuthTmedUnauthCredit,

        /// <summary>
        /// Jumps to 138, leaving 135 to 137 unassigned after AuthTmedUnauthCredit (134); this block
        /// runs 138 to 141.
        /// </summary>
        AutoDiscountToggle = 138,
        AutoDiscountApply,
        AutoDiscountRemove,
        RemoveCouponDiscounts,

        /// <summary>
        /// A single member at 155; 142 to 154 and 156 to 157 have no names.
        /// </summary>
        PreviousRoundAutoCombo = 155,

        /// <summary>
        /// Runs from 158 to 165, ending with PerformSVCTenderOfSVCTransactions.
        /// </summary>
        ServiceChgOverHalo = 158,
        CancelOrder,
        PerformStartEndEvent,
        AllowIncompleteItem,
        UseQuebecSRMControl,
        SingleSignIn,
        TmedWithPlaceholders,
        PerformSVCTenderOfSVCTransactions,

        FindCheck = 181,

        /// <summary>
        /// FindCheck sits alone at 181, and this block runs from 183 to 200 (EditCheckByPrompt),
        /// leaving 182 unnamed.
        /// </summary>
        BeginAutofireChk = 183,
        PickupAutofireChkOtherOper,
        AuthEditDateTimeAutofireChk,
        AuthMenuItemRefills,
        TipTrackTipOut,
        TipTrackClaimTip,
        TipTrackEditTipOut,
        CreateStayDownTeam,
        AddTeamMemberStayDownTeam,
        DeleteStayDownTeam,
        PrintliststaydownTeams,
        AssignstaydownTeamTable,
        AllowEditofMyTipOut,
        AvailableAsTeamSrvTeamMbr,
        PickupFromPeer,
        PickupFromInaccessibleWS,
        BeginCheckByPrompt,
        EditCheckByPrompt,

        /// <summary>
        /// The explicit 201 equals the implicit successor of EditCheckByPrompt (200), so the
        /// cash-handling block runs 201 to 249 and ends at ChangeCountSheet.
        /// </summary>
        AssignTillToCashDrawer = 201,
        UnassignTillFromCashDrawer,
        AssignUserToTill,
        UnassignUserFromTill,
        CountTillSession,
        AdjustTillCount,
        PerformTillPaidInPaidOutTransaction,
        TransferTillSession,
        TransferFundsFromTill,
        DepositFundsFromTill,
        ReturnDepositToTill,
        CloseTillSession,
        ReopenTillSession,
        StartSafeSession,
        CountSafeSession,
        AdjustSafeCount,
        PerformSafePaidInPaidOutTransaction,
        TransferFundsFromSafe,
        DepositFundsFromSafe,
        CloseSafeSession,
        ReopenSafeSession,
        StartPettyCashSession,
        CountPettyCashSession,
        AdjustPettyCashCount,
        PerformPettyCashPaidInPaidOutTransaction,
        TransferFundsFromPettyCash,
        DepositFundsFromPettyCash,
        ClosePettyCashSession,
        ReopenPettyCashSession,
        StartNewChangeOrderSession,
        ReopenChangeOrderSession,
        ReconcileChangeOrderSession,
        StartNewBankDepositSession,
        TransferFundsFromBankDeposit,
        SubmitBankDepositSession,
        ReturnCashDeposit,
        AdjustCashDepositAmount,
        AdjustBankDepositSession,
        ReconcileBankDepositSession,
        UnsubmitBankDepositSession,
        StartNewServerBankSession,
        CountServerBankSession,
        AdjustServerBankCount,
        PerformServerBankPaidInPaidOutTransaction,
        TransferFundsFromServerBank,
        DepositFundsFromServerBank,
        CloseServerBankSession,
        ReopenServerBankSession,
        ChangeCountSheet,
        /// <summary>
        /// Pinned at 250, again equal to the implicit value, so this block runs 250 to 281 and ends
        /// at PrintLastReceipt.
        /// </summary>
        PerformCashPull = 250,
        QuickStartTill,
        SubmitChangeOrder,
        UnsubmitChangeOrder,
        ReturnServerBankDeposit,
        OpenOfflineTill,
        OpenOfflineServerBank,
        OpenOfflineBankDeposit,
        ThresholdLevelException,
        AdjustTillStartingAmount,
        ViewReceptacleSessionStatus,
        AddFundsToSafe,
        RemoveFundsFromSafe,
        AuthorizeForWasteCheck,
        AdjustBankDepositReference,
        AdjustServerBankStartingAmount,
        VoidFee,
        UpdateBalanceOnCount,
        SaveChangeOrder,
        ConsolidateServerBanks,
        AuthCheckAssociationEndedStadiumEvent,
        AuthOverrideMandatoryEventRule,
        StartStadiumEvent,
        EndStadiumEvent,
        AddStadiumEvent,
        UpdateStadiumEvent,
        SelectStadiumEvent,
        AllowSelectionNoDefaultArea,
        CreditCardRefund,
        CreditCardVoidAuthorization,
        CreditCardEndOfDay,
        PrintLastReceipt,

        /// <summary>
        /// Pinned at 282, the implicit successor of 281; AllowReFire ends up at 293.
        /// </summary>
        MinimumAmountThresholdOverride = 282,
        AllowDeliveryCheck,
        AllowTakeoutCheck,
        AllowCurbsideCheck,
        AllowOrderOutsideAcceptanceRules,
        AllowOrderOutsidePickupTimes,
        PerformQuoteTimeOverride,
        PerformDeliveryTimeOverride,
        ChangeOrderMethod,
        AllowAssignDeliveryEmployee,
        AllowAsDeliveryEmployee,
        AllowReFire,

        /// <summary>
        /// With no explicit value it continues from AllowReFire, so these members are 294 to 300.
        /// </summary>
        PerformCheckQuoteTimeOverride,
        ManageEmployeeAvailability,
        ManageSelfAvailability,
        PerformDailyQuoteTimeOverride,
        AllowAssignNonCourier,
        AllowSearchForGuestProfile,
        AllowEditOfGuestProfile,
    }

    /// <summary>
    /// Custom is 0 and the numbering then runs 1 to 5, with the last member at 5.
    /// </summary>
    public enum TranslatedTextType {
        Custom = 0,
        OpsText = 1,
        PosCoreText,
        ElmetorPaymentCash,
        ElmetorPaymentCredit,
        ElmetorPaymentDemoCredit,
    }
}

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
    /// <summary>
    /// Every value is explicit from 0 to 4, so NONE is also the default of an uninitialised field.
    /// </summary>
    public enum ETaxType {
        NONE = 0,
        BPOINT = 1,
        FLAT = 2,
        VAT = 3,
        SURCHARGE = 4
    }
   
}
namespace Elmetor.PosCore.Extensibility.Implementation {
    /// <summary>
    /// Internal callback signature taking an application name, the event arguments and the caught
    /// exception; it returns nothing.
    /// </summary>
    internal delegate void ExtensibilityEventExceptionCallback(string appName, EventMonitorArgs args, System.Exception ex);
}
namespace Elmetor.PosCore.Extensibility.Networking {

    /// <summary>
    /// Success is the first member and therefore 0, so an unassigned NetworkStatus field or default
    /// value already reads as Success.
    /// </summary>
    public enum NetworkStatus {
        Success,
        Error,
        Timeout,
        TargetNotSpecified,
        AddressNotSpecified,
        NoListener,
        Exception,
        ApplicationError,
    }
}

namespace Elmetor.PosCore.Extensibility.Ops {
    [APIIgnoreClass()]
    public enum CheckDetailType {
        /// <summary>
        /// Detail types count from 0, so DtlTypeMi is 1 and DtlSvcErrorCorrectType is 16.
        /// </summary>
        DtlTypeNone = 0,
        DtlTypeMi,
        DtlTypeDsc,
        DtlTypeSvc,
        DtlTypeTmd,
        DtlRefType,
        DtlCca1Type,
        DtlCca2Type,
        DtlCca3Type,
        DtlTrk1Type,
        DtlTtlsType,
        DtlChkInfoType,
        DtlTeamInfoType,
        DtlGuestInfoType,
        DtlDepositType,
        DtlMiErrorCorrectType,
        DtlSvcErrorCorrectType,
        
        /// <summary>
        /// Explicit 18 leaves 17 unassigned; the block then runs to DtlExtensibilityDataType at 22.
        /// </summary>
        DtlSvcAuthType = 18,
        DtlSecureDataType,
        DtlDscAllocType,
        DtlDscTriggerType,
        DtlExtensibilityDataType,
    }

    [APIIgnoreFields()]
    public enum CustomPrintType {
        /// <summary>
        /// No explicit values are given, so None is 0 and Append is 4, and None is the default.
        /// </summary>
        None,
        DoNotPrint,
        Replace,
        Prepend,
        Append,
    }

    [APIIgnoreClass()]
    public enum DeviceType {
        /// <summary>
        /// The hex values are sparse (0, 1, 3, 4, 9). Casting an integer such as 2 or 5 gives a
        /// value with no name, which Enum.IsDefined reports as false.
        /// </summary>
        Display = 0x00,
        CustomerReceipt = 0x01,
        Journal = 0x03,
        GuestCheck = 0x04,
        OrderDevice = 0x09
    }
        
}
