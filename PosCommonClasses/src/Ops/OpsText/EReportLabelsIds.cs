/*
 * Declares two independent enums with implicit values: 61 label ids, from View = 0 to
 * SelectTransactionCancelReason = 60, and 77 report-name ids, from PropertyFinancial = 0 to
 * EventFinancialVAT = 76. Each member's number is its position in its own list, so the two lists
 * overlap numerically. For example, an int 5 is CustomStart as a label but RevenueCenterTip as a
 * report name, so a raw number can only be read together with its enum type.
 */
namespace Elmetor.Ops.OpsText
{
   
    /// <summary>
    /// Members run from 0 to 60 with no gaps, for example AM = 17 and PM = 18; an unset field of
    /// this type reads as View, the zero member.
    /// </summary>
    public enum EReportLabelsIds
    {
        View,
        Employee,
        RevenueCenter,
        Cashier,
        Period,
        CustomStart,
        CustomEnd,
        TimePeriod,
        CheckNumber,
        SelectRevenueCenter,
        SelectEmployee,
        SelectCashier,
        SelectPeriod,
        EnterCheckNumber, 
        Start,
        End,
        SelectTimePeriod,
        AM,
        PM,
        Print,
        Display,
        Statistics,
        RunReport,
        Close,
        Today,
        Yesterday,
        TwoDaysAgo,
        WeekToDate,
        CurrentPayPeriod,
        PreviousPayPeriod,
        Custom,
        /// <summary>
        /// None (31), All (32) and AllRvc (33) are ordinary positions, not sentinels; None is not
        /// zero, so it is not the default value of this type.
        /// </summary>
        None,
        All,
        AllRvc,
        TimeSpan,
        ServingPeriod,
        SelectServingPeriod,
        FamilyGroup,
        SelectFamilyGroup,
        SelectCheckByNumber,
        Tomorrow,
        Shift,
        SelectShift,
        AllShiftsConsolidated,
        AllShiftsUnconsolidated,
        ShiftNumber,
        SelectShiftNumber,
        Workstation,
        SelectWorkstation,
        CashDrawer,
        SelectCashDrawer,
        Current,
        WasteReason,
        SelectWasteReason,
        Event,
        SelectEvent,
        CMTransactionType,
        SelectCMTransactionType,
        ChangeOrderRecs,
        Counts,
        /// <summary>
        /// Appending after this member keeps every existing value, while inserting any earlier
        /// renumbers all members below the insertion point.
        /// </summary>
        SelectTransactionCancelReason
    }
    /// <summary>
    /// Numbered separately from the label ids above, from 0 to 76, so PropertyFinancial is both 0
    /// and the default value of an unset field of this type.
    /// </summary>
    public enum EReportNamesIds
    {
        PropertyFinancial,
        RevenueCenterFinancial,
        SystemTaxSummary,
        RevenueCenterTaxSummary,
        SystemTip,
        RevenueCenterTip,
        EmployeeFinancial,
        EmployeeOpenCheck,
        EmployeeClosedCheck,
        EmployeeTip,
        EmployeeLaborDetail,
        EmployeeLaborSummary,
        EmployeeOpenLDS,
        CashierFinancial,
        MajorGroupSales,
        FamilyGroupSales,
        MenuItemSummary,
        MenuItemSales,
        MenuItemAnalysis,
        MajorGroupFoodCost,
        FamilyGroupFoodCost,
        MenuItemFoodCost,
        TimePeriodDetail,
        TimePeriodSummary,
        ServingPeriodFinancial,
        TableSales,
        ClockInStatus,
        LaborAvailability,
        JobCodeLabor,
        AutofireOpenCheck,
        OfflineRevenueCenterFinancial,
        OfflineEmployeeFinancial,
        OfflineCashierFinancial,
        OfflineEmployeeTimecard,
        OfflineEmployeeOpenCheck,
        EmployeeJournal,
        CheckJournal,
        EmployeeFinancialV2,
        /// <summary>
        /// Variants such as PropertyFinancialVAT (38) are positions of their own, not a base member
        /// combined with a flag, because the enum has no Flags attribute.
        /// </summary>
        PropertyFinancialVAT,
        RevenueCenterFinancialVAT,
        EmployeeFinancialVAT,
        EmployeeTimeCard,
        TaxSummary,
        GMSEmployeeSectionAssignmentReport,
        EmployeeTipTrack,
        CashManagementTill,
        CashManagementStartAmountAdjust,
        CashManagementCashPull,
        CashManagementTillBanking,
        CashManagementSafe,
        CashManagementPaidInPaidOut,
        CashManagementCountSheet,
        CashManagementOverShotDetail,
        CashManagementCountAdjustment,
        CashManagementBankDeposit,
        CashManagementDepositAdjust,
        CashManagementServerBank,
        CashManagementPettyCash,
        CashManagementServerBanking,
        CashManagementPlaceholder2,
        HeldItemSummary,
        POSWasteEmployeeSummary,
        POSWasteMenuItemSummary,
        POSWasteReasonSummary,
        POSWasteDetailSummary,
        WorkstationControlStatus,
        RevenueCenterLock,
        PropertyFinancialEvent,
        EmployeeFinancialEvent,
        MenuItemSalesEvent,
        EventFinancial,
        CashManagementChangeOrder,
        CashManagementCashOnHand,
        CashManagementReceptacleDetail,
        PropertyFinancialEventVAT,
        EmployeeFinancialEventVAT,
        EventFinancialVAT
    }
}
