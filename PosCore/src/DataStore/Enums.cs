/*
 * Defines the numeric codes used for tender types, option placeholders, screen lookups, translated
 * text and three privilege sets that govern which operations an employee may run. The privilege
 * enums occupy separate ranges: transaction privileges 0 to 300, supervisor privileges 10001 to
 * 10063 and report privileges 31001 to 31112. A bare integer code therefore identifies its set by
 * range alone. Every member has an explicit value, so reordering members leaves their numbers
 * unchanged, while editing a value changes the number. Casting an undefined number still yields an
 * enum value, because C# does not range-check enums.
 */
using Elmetor.LES.EGateway;
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DataStore
{
    /// <summary>
    /// This file contains the integer enum values used within the CAPS software to reference
    /// particular operations. Since they are simple numbers, this allowed the CAPS software
    /// to be employee and authorize certain operations.
    /// There are three enum values used in this manner:
    /// <see cref="ReportPrivileges"/>
    /// <see cref="SupervisorPrivileges"/>
    /// <see cref="TransactionPrivileges"/>
    /// </summary>
    

    /// <summary>
    /// This enum defines the types of tender media, and is used to identify the type of tender media in records.
    /// </summary>
    ///
    public enum TenderTypes
    {
        /// <summary>
        /// Tender types start at 1, so default(TenderTypes), which is 0, is not a named member, and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        TmedPaymentType     = 1,
        TmedSvcTtlType      = 2,
        TmedPickupType      = 3,
        TmedLoanType        = 4
    }

    /// <summary>
    /// This enum defines customer-selected subset operations for TransactionPrivileges
    /// </summary>
    public enum RequiredCondiments
    {
        /// <summary>
        /// This is the only member, so any other number, including the default 0, is undefined for
        /// this enum.
        /// </summary>
        Required1         = 1
    }

    /// <summary>
    /// This enum defines customer-selected subset operations for TransactionPrivileges
    /// </summary>
    public enum ServiceHostOptions
    {
        /// <summary>
        /// Like RequiredCondiments, this has a single member at 1 and no member for 0.
        /// </summary>
        TBD              = 1
    }

    /// <summary>
    /// This enum defines customer-selected subset operations for TransactionPrivileges
    /// </summary>
    public enum SubLevels
    {
        /// <summary>
        /// A single member at 1; Enum.IsDefined accepts only that value.
        /// </summary>
        SubLevel1    = 1
    }

    /// <summary>
    /// These are the privileges that are available from the Employee Maintenance
    /// UI that can be assigned to an employee or swapped in as an "Assigned Role"
    /// </summary>
    /// <see cref="EmployeeRole"/>.Privileges
    public enum SupervisorPrivileges
    {    
        /// <summary>
        /// Values run consecutively from 10001 to 10063 with no gaps, so every int in that range
        /// maps to a defined member, 63 in all.
        /// </summary>
        UwsProc1                        = 10001,
        UwsProc2                        = 10002,
        UwsProc3                        = 10003,
        /// <summary>
        /// UwsProc3Pay takes 10004, which pushes every later UwsProcN off the pattern 10000 + N.
        /// UwsProc4 is 10005 and UwsProc12 is 10013, so the value can't be derived from the number
        /// in the name.
        /// </summary>
        UwsProc3Pay                     = 10004,
        UwsProc4                        = 10005,
        UwsProc5                        = 10006,
        UwsProc6                        = 10007,
        UwsProc7                        = 10008,
        UwsProc8                        = 10009,
        UwsProc9                        = 10010,
        UwsProc10                       = 10011,
        UwsProc11                       = 10012,
        UwsProc12                       = 10013,
        UwsProc131718                   = 10014,
        UwsProc14                       = 10015,
        UwsProc15                       = 10016,
        UwsProc16                       = 10017,
        AllowLockUnLock                 = 10018,
        /// <summary>
        /// UwsProc21 sits at 10019, directly after AllowLockUnLock, so its value has no arithmetic
        /// link to the 21 in its name.
        /// </summary>
        UwsProc21                       = 10019,
        AllowRemoteReloadRefreshUpdate  = 10020,
        WspOtherRvc                     = 10021,
        WsrOtherRvc                     = 10022,
        WsrReset                        = 10023,
        WsrResetNoPrint                 = 10024,
        /// <summary>
        /// WsrGrp1 to WsrGrp8 take 10025 to 10032, so group n is 10024 + n; for example, WsrGrp5 is
        /// 10029.
        /// </summary>
        WsrGrp1                         = 10025,
        WsrGrp2                         = 10026,
        WsrGrp3                         = 10027,
        WsrGrp4                         = 10028,
        WsrGrp5                         = 10029,
        WsrGrp6                         = 10030,
        WsrGrp7                         = 10031,
        WsrGrp8                         = 10032,
        StartPos                        = 10033,
        Stop8700                        = 10034,
        MakePcActInact                  = 10035,
        MakePcActOnBkup                 = 10036,
        ChangeBkupPcNumber              = 10037,
        ResetAuditTrail                 = 10038,
        RunCcsBatchCreate               = 10039,
        RunCcsEdit                      = 10040,
        RunCcsPrint                     = 10041,
        RunCcsSettlement                = 10042,
        RunDbBackup                     = 10043,
        RunDbRestore                    = 10044,
        RunAuditTrail                   = 10045,
        DownloadUws                     = 10046,
        /// <summary>
        /// UwsProc3Class sits at 10047, far from UwsProc3 (10003) and UwsProc3Pay (10004), so
        /// members with related names are not grouped by value.
        /// </summary>
        UwsProc3Class                   = 10047,
        RunTa                           = 10048,
        MinWin32                        = 10049,
        CloseWin32                      = 10050,
        LogIntoVupoint                  = 10051,
        ChangeOthersPasswords           = 10052,
        AdministrativeAccess            = 10053,
        CreateRunReportsOnServer        = 10054,
        CreatePublicReports             = 10055,
        ViewCreditCardData              = 10056,
        ViewAllTeamDetail               = 10057,
        TenderPartyChk                  = 10058,
        DoNotMaskCcNumInCcutil          = 10059,
        DoNotMaskCcNumInReports         = 10060,
        AllowCAPSConfigurator           = 10061,
        RunSupportDiagnostics           = 10062,
        /// <summary>
        /// RunSupportUpload, at 10063, is the highest supervisor value, well below the report range
        /// that begins at 31001.
        /// </summary>
        RunSupportUpload                = 10063,
    }

    /// <summary>
    /// This set of values are all passed into one instance of the "short" passed
    /// in to TransactionPrivileges .Role.
    /// These will be "rolled over" to SupervisorPrivileges if the employee
    /// assignes a role to some other "slot" in the Assigned Roles array.
    /// All of these, as well as the SuperviosorPrivileges, are defined using the
    /// EGateway privileges definitions.
    /// <see cref="Elmetor.LES.EGateway.EGw_Ph_Privilege_Def"/>
    /// </summary>
    /// <see cref="Elmetor.PosCore.DataStore.SupervisorPrivileges"/>
    /// <see cref="CGwHdr.Privilege_Group"/>
    /// 
    public enum TransactionPrivileges
    {
        /// <summary>
        /// None is 0, the default of the enum, so an uninitialised TransactionPrivileges field
        /// reads as None rather than as a real privilege.
        /// </summary>
        None                            = 0,
        EmplSignIn                      = 1,
        AuthEmplSignIn                  = 2,
        BeginChk                        = 3,
        PkupOpenOnSys                   = 4,
        /// <summary>
        /// Unused is an ordinary member at 5: Enum.IsDefined accepts 5, and Enum.Parse of "Unused"
        /// returns it.
        /// </summary>
        Unused                          = 5,
        AuthItemWeight                  = 6,
        AuthOrderType                   = 7,
        SplitChk                        = 8,
        PrintMemoChk                    = 9,
        ReprintMemoChk                  = 10,
        TaxExmpt                        = 11,
        AutoSvcExmpt                    = 12,
        ReprintTimecard                 = 13,
        MainLvlSelect                   = 14,
        SubLvlSelect                    = 15,
        KybdSelect                      = 16,
        AssignCashDrawer                = 17,
        PkupOtherEmplChk                = 18,
        MiOtherEmplChk                  = 19,
        DscOtherEmplChk                 = 20,
        SvcOtherEmplChk                 = 21,
        TmedOtherEmplChk                = 22,
        ReprntChk                       = 23,
        ReprintClsdChk                  = 24,
        VoidPrevRndMi                   = 25,
        VoidRetnPrevTransMi             = 26,
        VoidPrevDsc                     = 27,
        VoidPrevSvc                     = 28,
        VoidPrevRndTmed                 = 29,
        MultipleGroups                  = 30,
        NegBal                          = 31,
        RetnThisChkMi                   = 32,
        ChngCovers                      = 33,
        NoSale                          = 34,
        TenderOverHalo                  = 35,
        AuthVoidCheck                   = 36,
        PostPaymnt                      = 37,
        PayZeroBalance                  = 38,
        PayMinusBalance                 = 39,
        TransCancel                     = 40,
        AuthVoidsCurRnd                 = 41,
        AuthAssgnChgCshr                = 42,
        AuthManualCa                    = 43,
        PriceOverride                   = 44,
        XferChkSameRvc                  = 45,
        XferChkOtherRvc                 = 46,
        AddChkSameRvc                   = 47,
        AddChkOtherRvc                  = 48,
        /// <summary>
        /// MiGrp, DscGrp, SvcGrp and TmedGrp each take three consecutive values between 49 and 60.
        /// Group k of set s, counting sets from 0 in that order, is 49 + 3s + (k - 1), so DscGrp2
        /// is 49 + 3 + 1 = 53.
        /// </summary>
        MiGrp1                          = 49,
        MiGrp2                          = 50,
        MiGrp3                          = 51,
        DscGrp1                         = 52,
        DscGrp2                         = 53,
        DscGrp3                         = 54,
        SvcGrp1                         = 55,
        SvcGrp2                         = 56,
        SvcGrp3                         = 57,
        TmedGrp1                        = 58,
        TmedGrp2                        = 59,
        TmedGrp3                        = 60,
        TableKey                        = 61,
        TransVoid                       = 62,
        BlockXfer                       = 63,
        ReprntCrdtVoucher               = 64,
        AuthTips                        = 65,
        AuthTipsOtherEmpl               = 66,
        AuthClsdChkAdj                  = 67,
        AuthClsdChkReopen               = 68,
        AuthClsdChkMiVoid               = 69,
        AuthClsdChkDscVoid              = 70,
        AuthClsdChkSvcVoid              = 71,
        AuthDirectVoid                  = 72,
        AuthPickupOtherRvc              = 73,
        AuthNaLdsVoidCncl               = 74,
        AuthBlockSettle                 = 75,
        AuthChangeUwsRvc                = 76,
        AuthTransRetKey                 = 77,
        DownloadHht                     = 78,
        ChangeRvc                       = 79,
        AuthChangeRvc                   = 80,
        EditCheckId                     = 81,    
        EditClosedCheckId               = 82,    
        AddTeamMember                   = 83,    
        RemoveTeamMember                = 84,    
        ManualCcEntry                   = 85,    
        ShareItem                       = 86,   
        VoidSharedItem                  = 87,   
        CshDrwrReconnect                = 88,    
        UwsPowerCycle                   = 89,
        AllowSarOffline                 = 90,
        AllowSarOnline                  = 91,
        AllowSarReports                 = 92,
        PkupOtherUwsCheck               = 93,
        VoidTenderWithSigcap            = 94,
        SigncapOverride                 = 95,
        LockUnlockCheck                 = 96,
        AddGstInfo                      = 97,
        EmplMealOverride                = 98,
        MemoTender                      = 99,
        /// <summary>
        /// Values stay consecutive from 1 through 132.
        /// </summary>
        AvsOverride                    = 100,
        CvvOverride                    = 101,
        SplitOnSplit                   = 102,
        ManualSvcNumEntry              = 103,
        IssueSvc                       = 104,
        VoidIssueSvc                   = 105,
        IssueSvcBatch                  = 106,
        VoidIssueSvcBatch              = 107,
        ActivateSvc                    = 108,
        VoidActivateSvc                = 109,
        ActivateSvcBatch               = 110,
        VoidActivateSvcBatch           = 111,
        ReloadSvc                      = 112,
        VoidReloadSvc                  = 113,
        RedeemAuthSvc                  = 114,
        VoidRedeemAuthSvc              = 115,
        RedeemSvc                      = 116,
        VoidRedeemSvc                  = 117,
        ManualRedeemSvc                = 118,
        VoidManualRedeemSvc            = 119,
        IssueSvcPoints                 = 120,
        VoidIssueSvcPoints             = 121,
        RedeemSvcPoints                = 122,
        VoidRedeemSvcPoints            = 123,
        SvcCashOut                     = 124,
        SvcBalanceInquiry              = 125,
        SvcBalanceTransfer             = 126,
        SvcPointInquiry                = 127,
        SvcReportGen                   = 128,
        AllowUnassignedChecks          = 129,
        AuthPrevClsdChkAdj             = 130,
        AuthPrevClsdChkReopen          = 131,
        PerformVoidsCurRnd             = 132,
        /// <summary>
        /// The jump from PerformVoidsCurRnd (132) to 136 leaves 133 to 135 undefined.
        /// (TransactionPrivileges)134 still compiles and runs, but Enum.IsDefined reports false and
        /// ToString returns "134".
        /// </summary>
        AuthTmedInsuffBev              = 136,
        AuthTmedUnauthCredit           = 137,
        AutoDiscountToggle             = 138,
        AutoDiscountApply              = 139,
        AutoDiscountRemove             = 140,
        RemoveCouponDiscounts          = 141,
        /// <summary>
        /// Values 142 to 154 have no members; numbering resumes here at 155.
        /// </summary>
        PreviousRoundAutoCombo         = 155,
        /// <summary>
        /// Values 156 and 157 are likewise undefined, so ServiceChgOverHalo follows
        /// PreviousRoundAutoCombo with a gap of three.
        /// </summary>
        ServiceChgOverHalo             = 158,
        /// <summary>
        /// From 158 onward, the values run without gaps to 300.
        /// </summary>
        CancelOrder                    = 159,
        PerformStartEndEvent           = 160,
        AllowIncompleteItem            = 161,
        UseQuebecSRMControl            = 162,
        SingleSignIn                   = 163,
        TmedWithPlaceholders           = 164,
        PerformSVCTenderOfSVCTransactions = 165,
        LoyaltyCouponInquiry           = 166,
        LoyaltyAcceptCoupon            = 167,
        LoyaltyVoidAcceptCouponEntry   = 168,
        LoyaltyIssueCouponFunction     = 169,
        LoyaltyIssuePointsFunction     = 170,
        LoyaltyVoidIssuePointsEntry    = 171,
        LoyaltyRedeemPointsFunction    = 172,
        LoyaltyVoidRedeemPointsEntry   = 173,
        LoyaltyRedeemAndIssuePointsFunction = 174,
        LoyaltyVoidRedeemAndIssuePointsEntry = 175,
        LoyaltyBalanceInquiryFunction  = 176,
        LoyaltyUniqueItemInquiryFunction = 177,
        LoyaltyBalanceTransferFunction = 178,
        StoredValueVoidCashOutFunction = 179,
        LoyaltyApplyCardToCheck        = 180,
        FindCheck                      = 181,
        ClockInCheckForAuthorization   = 182,
        BeginAutofireChk               = 183,
        PickupAutofireChkOtherOper     = 184,
        AuthEditDateTimeAutofireChk    = 185,
        AuthMenuItemRefills            = 186,
        TipTrackTipOut                 = 187,
        TipTrackClaimTip               = 188,
        TipTrackEditTipOut             = 189,
        CreateStayDownTeam             = 190,
        AddTeamMemberStayDownTeam      = 191,
        DeleteStayDownTeam             = 192,
        PrintliststaydownTeams         = 193,
        AssignstaydownTeamTable        = 194,
        AllowEditofMyTipOut            = 195,
        AvailableAsTeamSrvTeamMbr      = 196,
        PickupFromPeer                 = 197,
        PickupFromInaccessibleWS       = 198,
        BeginCheckByPrompt             = 199,
        EditCheckByPrompt              = 200,
        /// <summary>
        /// The till, safe, petty cash, change order, bank deposit and server bank operations that
        /// follow all fall inside the gapless block that ends at 300.
        /// </summary>
        AssignTillToCashDrawer         = 201,
        UnassignTillFromCashDrawer     = 202,
        AssignUserToTill               = 203,
        UnassignUserFromTill           = 204,
        CountTillSession               = 205,
        AdjustTillCount                = 206,
        PerformTillPaidInPaidOutTransaction = 207,
        TransferTillSession            = 208,
        TransferFundsFromTill          = 209,
        DepositFundsFromTill           = 210,
        ReturnDepositToTill            = 211,
        CloseTillSession               = 212,
        ReopenTillSession              = 213,
        StartSafeSession               = 214,
        CountSafeSession               = 215,
        AdjustSafeCount                = 216,
        PerformSafePaidInPaidOutTransaction = 217,
        TransferFundsFromSafe          = 218,
        DepositFundsFromSafe           = 219,
        CloseSafeSession               = 220,
        ReopenSafeSession              = 221,
        StartPettyCashSession          = 222,
        CountPettyCashSession          = 223,
        AdjustPettyCashCount           = 224,
        PerformPettyCashPaidInPaidOutTransaction = 225,
        TransferFundsFromPettyCash     = 226,
        DepositFundsFromPettyCash      = 227,
        ClosePettyCashSession          = 228,
        ReopenPettyCashSession         = 229,
        StartNewChangeOrderSession     = 230,
        ReopenChangeOrderSession       = 231,
        ReconcileChangeOrderSession    = 232,
        StartNewBankDepositSession     = 233,
        TransferFundsFromBankDeposit   = 234,
        SubmitBankDepositSession       = 235,
        ReturnCashDeposit              = 236,
        AdjustCashDepositAmount        = 237,
        AdjustBankDepositSession       = 238,
        ReconcileBankDepositSession    = 239,
        UnsubmitBankDepositSession     = 240,
        StartNewServerBankSession      = 241,
        CountServerBankSession         = 242,
        AdjustServerBankCount          = 243,
        PerformServerBankPaidInPaidOutTransaction = 244,
        TransferFundsFromServerBank    = 245,
        DepositFundsFromServerBank     = 246,
        CloseServerBankSession         = 247,
        ReopenServerBankSession        = 248,
        ChangeCountSheet               = 249,
        PerformCashPull                = 250,
        QuickStartTill                 = 251,
        SubmitChangeOrder              = 252,
        UnsubmitChangeOrder            = 253,
        ReturnServerBankDeposit        = 254,
        OpenOfflineTill                = 255,
        OpenOfflineServerBank          = 256,
        OpenOfflineBankDeposit         = 257,
        ThresholdLevelException        = 258,
        AdjustTillStartingAmount       = 259,
        ViewReceptacleSessionStatus    = 260,
        AddFundsToSafe                 = 261,
        RemoveFundsFromSafe            = 262,
        AuthorizeForWasteCheck         = 263,
        AdjustBankDepositReference     = 264,
        AdjustServerBankStartingAmount = 265,
        VoidFee                        = 266,
        UpdateBalanceOnCount           = 267,
        SaveChangeOrder                = 268,
        ConsolidateServerBanks         = 269,
        /// <summary>
        /// The stadium event entries continue the same unbroken sequence, 270 to 276.
        /// </summary>
        AuthCheckAssociationEndedStadiumEvent = 270,
        AuthOverrideMandatoryEventRule = 271,
        StartStadiumEvent              = 272,
        EndStadiumEvent                = 273,
        AddStadiumEvent                = 274,
        UpdateStadiumEvent             = 275,
        SelectStadiumEvent             = 276,
        AllowSelectionNoDefaultArea    = 277,
        CreditCardRefund               = 278,
        CreditCardVoidAuthorization    = 279,
        CreditCardEndOfDay             = 280,
        PrintLastReceipt               = 281,
        MinimumAmountThresholdOverride = 282,
        AllowDeliveryCheck             = 283,
        AllowTakeoutCheck              = 284,
        AllowCurbsideCheck             = 285,
        AllowOrderOutsideAcceptanceRules = 286,
        AllowOrderOutsidePickupTimes   = 287,
        PerformQuoteTimeOverride       = 288,
        PerformDeliveryTimeOverride    = 289,
        ChangeOrderMethod              = 290,
        AllowAssignDeliveryEmployee    = 291,
        AllowAsDeliveryEmployee        = 292,
        AllowReFire                    = 293,
        PerformCheckQuoteTimeOverride  = 294,
        ManageEmployeeAvailability     = 295,
        ManageSelfAvailability         = 296,
        PerformDailyQuoteTimeOverride  = 297,
        AllowAssignNonCourier          = 298,
        AllowSearchForGuestProfile     = 299,
        /// <summary>
        /// This is the top of the transaction range. No enum in this file uses the values from 301
        /// to 10000.
        /// </summary>
        AllowEditOfGuestProfile        = 300
    }

    /// <summary>
    /// This set of predefined privileges can be assigned to an employee "role" and used to allow ownership
    /// and viewing of information from one or more KDS screens. Each of these numbers is a privilege, and
    /// a particular high or low number defines a specific screen, groups of screens, location, etc.
    /// </summary>
    public enum ScreenLookupType
    {
        /// <summary>
        /// Lookup types run from 1 to 6 with no gaps, leaving the default 0 undefined.
        /// </summary>
        Discount                    = 1,
        ServiceCharge               = 2,
        TenderMedia                 = 3,
        CondimentGroup              = 4,
        Course                      = 5,
        MenuItem                    = 6
    }

    /// <summary>
    /// Report privileges fall into three bands: 31001 to 31039 for reports, 31101 to 31105 for
    /// view-all scopes, and 31111 and 31112 for the last two entries. No member uses any number
    /// between the bands.
    /// </summary>
    public enum ReportPrivileges
    {
        /// <summary>
        /// RunReport1 through RunReport index the report that this privilege is associate with
        /// when they are operationally associated with the user ID. This makes them accessable for
        /// access from the reports button and must be assigned directly to an employee (to the
        /// hard assigned slots). The numbering of the values are run_report = 31000 + Report_ID
        /// </summary>
        RunReport1                  = 31001,
        /// <summary>
        /// Applying the rule above, RunReport2 is 31002, so its report ID is 31002 - 31000 = 2.
        /// </summary>
        RunReport2                  = 31002,
        RunReport3                  = 31003,
        RunReport4                  = 31004,
        RunReport5                  = 31005,
        RunReport6                  = 31006,
        RunReport7                  = 31007,
        RunReport8                  = 31008,
        RunReport9                  = 31009,
        RunReport10                 = 31010,
        RunReport11                 = 31011,
        RunReport12                 = 31012,
        RunReport13                 = 31013,
        RunReport14                 = 31014,
        RunReport15                 = 31015,
        RunReport16                 = 31016,
        RunReport17                 = 31017,
        RunReport18                 = 31018,
        RunReport19                 = 31019,
        RunReport20                 = 31020,
        RunReport21                 = 31021,
        RunReport22                 = 31022,
        RunReport23                 = 31023,
        RunReport24                 = 31024,
        RunReport25                 = 31025,
        RunReport26                 = 31026,
        RunReport27                 = 31027,
        RunReport28                 = 31028,
        RunReport29                 = 31029,
        RunReport30                 = 31030,  
        RunReport31                 = 31031,
        RunReport32                 = 31032,
        RunReport33                 = 31033,
        RunReport34                 = 31034,
        RunReport35                 = 31035,
        RunReport36                 = 31036,
        RunReport37                 = 31037,
        RunReport38                 = 31038,
        /// <summary>
        /// RunReport39, at 31039, is the highest report slot; no member here covers report IDs
        /// above 39.
        /// </summary>
        RunReport39                 = 31039,

        /// <summary>
        /// The view-all values begin a new band at 31101. Subtracting 31000 from them gives 101 to
        /// 105, none of which is a report ID defined here.
        /// </summary>
        ViewAllBusinessDate         = 31101,
        ViewAllRevenueCenter        = 31102,
        ViewAllEmployee             = 31103,
        ViewAllCashier              = 31104,
        /// <summary>
        /// Values 31106 to 31110 are left undefined before the next member at 31111.
        /// </summary>
        ViewAllFamilyGroup          = 31105,

        /// <summary>
        /// This privilege allows the running of a report even when checks are open.
        /// </summary>
        DoNotRunWithOpenCheck       = 31111,
        /// <summary>
        /// This privilege will not show tenders whose "PROMPT TO COUNT" property
		/// is set to RETAIN VALUE(2), or BLIND(3) in revenue center reports.
        /// </summary>
        DoNotShowBlindDropTenderGroups = 31112
    }

    /// <summary>
    /// This enum defines types of Other Operations that can be translated
    /// into another OS for various build language resources.
    /// </summary>
    public enum TranslatedTextType
    {
        /// <summary>
        /// Custom is 0, the default value, so an unset TranslatedTextType reads as Custom. The
        /// semicolon after this enum's closing brace is allowed by C# and has no effect.
        /// </summary>
        Custom                                  = 0,
        OpsText                                 = 1,
        PosCoreText                             = 2,
        /// <summary>
        /// The three payment entries take 3 to 5, directly after the two text sources, with no
        /// gaps.
        /// </summary>
        ElmetorPaymentCash                       = 3,
        ElmetorPaymentCredit                     = 4,
        ElmetorPaymentDemoCredit                 = 5
    };
}
