namespace Elmetor.PosCore.DataStore.Providers.Columns
{
    /// <summary>
    /// Column positions of the TAX_CLASS_TAX table, in the order its raw view declares them.
    /// </summary>
    public enum Tax_Class_Tax
    {
        TaxClassTaxID = 0,
        HierStrucID = 1,
        TaxClassID = 2,
        TaxIndex = 3,
    }

    /// <summary>
    /// Column positions of the TAX_PARAMETER table, in the order its raw view declares them.
    /// </summary>
    public enum Tax_Parameter
    {
        TaxParamID = 0,
        HierStrucID = 1,
        OptionBits = 2,
        ForeignOptionBits = 3,
        VatPrintOptionBits = 4,
    }

    /// <summary>
    /// Column positions of the TEAM_DETAIL table, in the order its raw view declares them.
    /// </summary>
    public enum Team_Detail
    {
        TeamDtlID = 0,
        CheckDetailID = 1,
        TeamEmpIndex = 2,
        EmployeeID = 3,
        RoleCode = 4,
    }

    /// <summary>
    /// Column positions of the TENDER_MEDIA table, in the order its raw view declares them.
    /// </summary>
    public enum Tender_Media
    {
        TendMedID = 0,
        HierStrucID = 1,
        ObjectNumber = 2,
        NameID = 3,
        TendMedType = 4,
        Preamble = 5,
        OptionBits = 6,
        PrintOptionBits = 7,
        Nlu = 8,
        TransDfltMain = 9,
        MainMenuLvlIndex = 10,
        TransDfltSub = 11,
        SubMenuLvlIndex = 12,
        ChargedTipSvcChgNumber = 13,
        Halo = 14,
        PrivilegeGrp = 15,
        InterfaceIndex = 16,
        EstimatedTip = 17,
        SecondaryFloorPcnt = 18,
        BaseFloor = 19,
        SecondaryFloor = 20,
        InitialAuth = 21,
        DefaultTipPcnt = 22,
        IconNumber = 23,
        QuickServiceLimit = 24,
        OfflineEstimatedTip = 25,
        MaxUnauthAmount = 26,
        OfflineLimit = 27,
        AltVoucherTrailerLimit = 28,
        TrServicesServNameID = 29,
        RptGrpObjNum = 30,
        SluIndex = 31,
        HhtSluIndex = 32,
        ChangeSetObjNum = 33,
        ExtensionApplicationKey = 34,
        SRMPayType = 35,
        InsignificantDigits = 36,
    }

    /// <summary>
    /// Column positions of the TENDER_MEDIA_DETAIL table, in the order its raw view declares them.
    /// </summary>
    public enum Tender_Media_Detail
    {
        TendMedDtlID = 0,
        CheckDetailID = 1,
        TendMedID = 2,
        EmployeeID = 3,
        CashierID = 4,
        ChargeTip = 5,
        OptionBits = 6,
        PrintOptionBits = 7,
        CurrencyID = 8,
        PrivilegeLevel = 9,
        InterfaceIndex = 10,
        SignatureGuid = 11,
        Deposit = 12,
        ServingPeriodID = 13,
        TillDetailID = 14,
        TaxExemptRates = 15,
        CurrencyAmount = 16,
        TillSessionID = 17,
        ChargeTipSvcChgNum = 18,
    }

    /// <summary>
    /// Column positions of the TENDER_MEDIA_MAIN_MENU_LEVEL table, in the order its raw view declares them.
    /// </summary>
    public enum Tender_Media_Main_Menu_Level
    {
        TendMedMainMenuLvlID = 0,
        HierStrucID = 1,
        TendMedID = 2,
        MenuLvlIndex = 3,
    }

    /// <summary>
    /// Column positions of the TENDER_MEDIA_ORDR_DVC table, in the order its raw view declares them.
    /// </summary>
    public enum Tender_Media_Ordr_Dvc
    {
        TendMedOrdDvcID = 0,
        HierStrucID = 1,
        TendMedID = 2,
        OrdDvcIndex = 3,
    }

    /// <summary>
    /// Column positions of the TENDER_MEDIA_ORDR_DVC_DISABLED table, in the order its raw view declares them.
    /// </summary>
    public enum Tender_Media_Ordr_Dvc_Disabled
    {
        TendMedOrdDvcDisID = 0,
        HierStrucID = 1,
        TendMedID = 2,
        OrdDvcIndex = 3,
    }

    /// <summary>
    /// Column positions of the TENDER_MEDIA_PREAMBLE table, in the order its raw view declares them.
    /// </summary>
    public enum Tender_Media_Preamble
    {
        TenderMediaPreambleID = 0,
        HierStrucID = 1,
        TendMedID = 2,
        StartPreamble = 3,
        EndPreamble = 4,
        PreambleLength = 5,
        AutoOnly = 6,
    }

    /// <summary>
    /// Column positions of the TENDER_MEDIA_SUB_MENU_LEVEL table, in the order its raw view declares them.
    /// </summary>
    public enum Tender_Media_Sub_Menu_Level
    {
        TendMedSubMenuLvlID = 0,
        HierStrucID = 1,
        TendMedID = 2,
        MenuLvlIndex = 3,
    }

    /// <summary>
    /// Column positions of the TENDER_MEDIA_TAX_EXEMPT table, in the order its raw view declares them.
    /// </summary>
    public enum Tender_Media_Tax_Exempt
    {
        TendMedTaxExmptID = 0,
        HierStrucID = 1,
        TendMedID = 2,
        TaxIndex = 3,
    }

    /// <summary>
    /// Column positions of the TEXT_DETAIL table, in the order its raw view declares them.
    /// </summary>
    public enum Text_Detail
    {
        TextDtlID = 0,
        CheckDetailID = 1,
        Text = 2,
        LangID = 3,
    }

    /// <summary>
    /// Column positions of the TIME_PERIOD table, in the order its raw view declares them.
    /// </summary>
    public enum Time_Period
    {
        TimePeriodID = 0,
        HierStrucID = 1,
        ObjectNumber = 2,
        PeriodID = 3,
        NoOverhead = 4,
        TrkGrpID = 5,
    }

    /// <summary>
    /// Column positions of the TIME_ZONE table, in the order its raw view declares them.
    /// </summary>
    public enum Time_Zone
    {
        TzIndex = 0,
        TimeZone = 1,
        DisplayName = 2,
        MinuteDiff = 3,
    }

    /// <summary>
    /// Column positions of the TIMECARD table, in the order its raw view declares them.
    /// </summary>
    public enum Timecard
    {
        TimecardID = 0,
        HierStrucID = 1,
        EmployeeID = 2,
        Status = 3,
        ActiveRate = 4,
        BreakClockOut = 5,
        PrintTime = 6,
        PrintVersion = 7,
        LineFind = 8,
        Page = 9,
        ClockStatus = 10,
        JobCodeID = 11,
    }

    /// <summary>
    /// Column positions of the TIMECLOCK_PARAMETER table, in the order its raw view declares them.
    /// </summary>
    public enum Timeclock_Parameter
    {
        TmClkParmID = 0,
        HierStrucID = 1,
        TimeClockEnabled = 2,
        OptionBits = 3,
        EarlyIn = 4,
        LateIn = 5,
        EarlyOut = 6,
        LateOut = 7,
        MinorUnpaidMin = 8,
        MinorUnpaidMax = 9,
        MinorPaidMin = 10,
        MinorPaidMax = 11,
        UnpaidMin = 12,
        UnpaidMax = 13,
        PaidMin = 14,
        PaidMax = 15,
        StartOfDay = 16,
        StartOfWeek = 17,
        LinesPerCard = 18,
        LineFeeds = 19,
    }

    /// <summary>
    /// Column positions of the TMS_PARAMETER table, in the order its raw view declares them.
    /// </summary>
    public enum Tms_Parameter
    {
        TmsParamID = 0,
        HierStrucID = 1,
        InterfaceID = 2,
        OptionBits = 3,
        OperatorID = 4,
        WorkstationID = 5,
    }

    /// <summary>
    /// Column positions of the USER_EXPERIENCE_ASSIGNMENT table, in the order its raw view declares them.
    /// </summary>
    public enum User_Experience_Assignment
    {
        UserExpAssignmentID = 0,
        HierStrucID = 1,
        DefaultUserExpObjectNumber = 2,
        DefaultKdsUserExpObjectNumber = 3,
    }

    /// <summary>
    /// Column positions of the V_HIERARCHY table, in the order its raw view declares them.
    /// </summary>
    public enum V_Hierarchy
    {
        HierStrucID = 0,
        Parent1 = 1,
        Parent2 = 2,
        Parent3 = 3,
        PropHierStrucID = 4,
        PropertyID = 5,
        RevCtrID = 6,
        ObjectNumber = 7,
        NameID = 8,
        HierName = 9,
    }

    /// <summary>
    /// Column positions of the VOID_REASON table, in the order its raw view declares them.
    /// </summary>
    public enum Void_Reason
    {
        VoidReasonID = 0,
        HierStrucID = 1,
        VoidReasonIndex = 2,
        NameID = 3,
    }

    /// <summary>
    /// Column positions of the WORKSTATION table, in the order its raw view declares them.
    /// </summary>
    public enum Workstation
    {
        WorkstationID = 0,
        HierStrucID = 1,
        ObjectNumber = 2,
        DeviceID = 3,
        NameID = 4,
        WkstaType = 5,
        WkstaSubType = 6,
        MaxCheckDetail = 7,
        NextTransNum = 8,
        ThaiTaxRdNum = 9,
        CashierNumber = 10,
        NameInternal = 11,
        PhysicalID = 12,
        ErrorWorkstationNumber = 13,
        HhtOptionBits = 14,
        ExtendedCharSet = 15,
        KeyboardNumber = 16,
        KeyboardFile = 17,
        CashDrawers = 18,
        CashDrwrEmpl1ID = 19,
        CashDrwrEmpl2ID = 20,
        UwsOptionBits = 21,
        PcwsAddress = 22,
        SarChkNumMin = 23,
        SarChkNumMax = 24,
        PosapiEmployeeID = 25,
        LocationID = 26,
        LangID = 27,
        DbUpdateFrequency = 28,
        OptionBits = 29,
        WorkstationThemeID = 30,
        WSPubKey = 31,
        WSPrivKey = 32,
        Configuration = 33,
        InactivityTimeout = 34,
        InactivityDialogTimeout = 35,
        AutoOnlineTransLimit = 36,
        CashDrwrBeepTimeout = 37,
        CashDrwrNotifyTimeout = 38,
        LogVerbosity = 39,
        LineFeedsBeforeFormFeed = 40,
        ResolutionRows = 41,
        ResolutionColumns = 42,
        CharacterSet = 43,
        DisplayMode = 44,
        MacroLoopCount = 45,
        ReportTimeout = 46,
        Platform = 47,
        SecAuthKeyID = 48,
        ServiceID = 49,
        DrawerOneTillID = 50,
        DrawerTwoTillID = 51,
        PcwsGateway = 52,
        PcwsNetmask = 53,
        OrdTypeIndex = 54,
        SecAuthOldKeyID = 55,
        BarcodeFormatSetObjNum = 56,
        WorkstationClassNum = 57,
        LogModules = 58,
        LogUrl = 59,
        ArchiveLogs = 60,
        PostMsgStats = 61,
        PostMsgStatsFreq = 62,
        MaxMsgStatsBakFileSize = 63,
        LogMinDiskFreeSpace = 64,
        OverrideDefaultRevCtrID = 65,
        DrawerOneTillGuid = 66,
        DrawerTwoTillGuid = 67,
        LocationFromTop = 68,
        LocationFromLeft = 69,
    }
}
