using System;

namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// Values are text lookup keys for report labels. Only members up to OnBreak (126) have
    /// explicit numbers. Every later member takes the previous value plus one, so In is 127, Out is
    /// 128, EmployeeNumber is 129 and DemoMode is 131. Inserting or removing a member anywhere
    /// after OnBreak shifts every following key, and each one would then fetch another member's
    /// text. New entries must go after Ounces, or carry an explicit value that does not collide
    /// with an implicit one. Several members share the same display text (for example Amount,
    /// CMItemAmounts, CMAmount and Amount1) but are separate keys and can be translated apart.
    /// </summary>
    public enum EPmcReportIds {
        // Summary:
        //     All
        All = 0,
        //
        // Summary:
        //     Amount
        Amount = 1,
        //
        // Summary:
        //     Autofire Open Checks
        AutofireOpenCheckReport = 2,
        //
        // Summary:
        //     Average
        Average = 3,
        //
        // Summary:
        //     Cks Bfr Disc
        AverageCheckBeforeDiscount = 4,
        //
        // Summary:
        //     Disc Depth
        AverageDepthDiscount = 5,
        //
        // Summary:
        //     Avg Price
        AveragePrice = 6,
        //
        // Summary:
        //     Turn (min)
        AverageTurnTime = 7,
        //
        // Summary:
        //     Bank Due
        BankDue = 8,
        //
        // Summary:
        //     Begun
        Begun = 9,
        //
        // Summary:
        //     Business Date
        BusinessDate = 10,
        //
        // Summary:
        //     Cancel Total
        CancelTotal = 11,
        //
        // Summary:
        //     Cashier
        Cashier = 12,
        //
        // Summary:
        //     Cashier Financials
        CashierFinancialReport = 13,
        //
        // Summary:
        //     Cash Tips
        CashTips = 14,
        //
        // Summary:
        //     Charged Tips
        ChargedTips = 15,
        //
        // Summary:
        //     Charged Tips %
        ChargedTipsPercent = 16,
        //
        // Summary:
        //     Charge Receipts
        ChargeReceipts = 17,
        //
        // Summary:
        //     Check #
        CheckNumber = 18,
        //
        // Summary:
        //     Checks
        Checks = 19,
        //
        // Summary:
        //     Cks Discntd
        ChecksDiscounted = 20,
        //
        // Summary:
        //     Charge Total
        ChargeGrandTotal = 21,
        //
        // Summary:
        //     Autofire Check
        CheckJournalReport = 22,
        //
        // Summary:
        //     Cks Avg
        ChecksAverage = 23,
        //
        // Summary:
        //     Cks Disc %
        ChecksDiscountPercent = 24,
        //
        // Summary:
        //     Count
        Count = 25,
        //
        // Summary:
        //     Curr Bank
        CurrencyBank = 26,
        //
        // Summary:
        //     Discounts
        Discount = 27,
        //
        // Summary:
        //     Discount %
        DiscountPercent = 28,
        //
        // Summary:
        //     Discount of Gross %
        DiscountOffGrossPercent = 29,
        //
        // Summary:
        //     Employee Closed Checks
        EmployeeClosedCheckReport = 30,
        //
        // Summary:
        //     Employee Financials
        EmployeeFinancialReport = 31,
        //
        // Summary:
        //     Employee Open Checks
        EmployeeOpenCheckReport = 32,
        //
        // Summary:
        //     Employee
        Employee = 33,
        //
        // Summary:
        //     Employee Total
        EmployeeTotal = 34,
        //
        // Summary:
        //     Employee Tip Report
        EmployeeTipReport = 35,
        //
        // Summary:
        //     Employee Tip Tracking
        EmployeeTipTrackReport = 36,
        //
        // Summary:
        //     End
        EndTime = 37,
        //
        // Summary:
        //     Errs Cor
        ErrorCorrect = 38,
        //
        // Summary:
        //     Grand Total
        GrandTotal = 39,
        //
        // Summary:
        //     Gross Receipts
        GrossReceipts = 40,
        //
        // Summary:
        //     Gross Sale
        GrossSale = 41,
        //
        // Summary:
        //     Group
        Group = 42,
        //
        // Summary:
        //     Gsts Avg
        GuestsAverage = 43,
        //
        // Summary:
        //     Tbl Avg
        TableAverage = 44,
        //
        // Summary:
        //     Guests
        Guests = 45,
        //
        // Summary:
        //     Item Discounts
        ItemDiscount = 46,
        //
        // Summary:
        //     Item Name
        ItemName = 47,
        //
        // Summary:
        //     Item #
        ItemNumber = 48,
        //
        // Summary:
        //     Labor Cost ($)
        LaborCost = 49,
        //
        // Summary:
        //     Labor Cost
        LaborCostHeader = 50,
        //
        // Summary:
        //     Labor Hours
        LaborHours = 51,
        //
        // Summary:
        //     Labor Hours
        LaborHoursHeader = 52,
        //
        // Summary:
        //     Labor Cost Over Labor Hours ($)
        LaborCostOverLaborHours = 53,
        //
        // Summary:
        //     Labor Cost Over Net Sales (%)
        LaborCostOverNetSales = 54,
        //
        // Summary:
        //     Labor Cost Over Net Sales (%)
        LaborCostOverNetSalesHeader = 55,
        //
        // Summary:
        //     Labor Hours Per Hundred Sales
        LaborHoursOverSales = 56,
        //
        // Summary:
        //     Menu Item Sales
        MenuItemSalesReport = 57,
        //
        // Summary:
        //     Net Sales
        NetSales = 58,
        //
        // Summary:
        //     Net Sales
        NetSalesHeader = 59,
        //
        // Summary:
        //     No Sale
        NoSale = 60,
        //
        // Summary:
        //     Opened
        Opened = 61,
        //
        // Summary:
        //     Opened/Closed
        OpenedClosed = 62,
        //
        // Summary:
        //     Order Type
        OrderType = 63,
        //
        // Summary:
        //     OS
        Outstanding = 64,
        //
        // Summary:
        //     Paid
        Paid = 65,
        //
        // Summary:
        //     Payment
        Payment = 66,
        //
        // Summary:
        //     Percent of Sales
        PercentSales = 67,
        //
        // Summary:
        //     Price
        Price = 68,
        //
        // Summary:
        //     Property Financials
        PropertyFinancialReport = 69,
        //
        // Summary:
        //     Quantity %
        QuantityPercent = 70,
        //
        // Summary:
        //     Run
        ReportRun = 71,
        //
        // Summary:
        //     Returns
        Returns = 72,
        //
        // Summary:
        //     Revenue Over Labor Hours ($/Hr)
        RevenueOverLaborHours = 73,
        //
        // Summary:
        //     Rvc
        RVC = 74,
        //
        // Summary:
        //     Revenue Center Financials
        RevenueCenterFinancialReport = 75,
        //
        // Summary:
        //     Revenue Center Total
        RVCTotal = 76,
        //
        // Summary:
        //     Sales
        Sales = 77,
        //
        // Summary:
        //     Sales - Disc
        SalesLessDiscount = 78,
        //
        // Summary:
        //     Sales %
        SalesPercent = 79,
        //
        // Summary:
        //     Service Charges
        ServiceCharges = 80,
        //
        // Summary:
        //     SC
        ServiceChargeShort = 81,
        //
        // Summary:
        //     Sold
        Sold = 82,
        //
        // Summary:
        //     Start
        StartTime = 83,
        //
        // Summary:
        //     Subtotal
        Subtotal = 84,
        //
        // Summary:
        //     Service Charge
        ServiceCharge = 85,
        //
        // Summary:
        //     Table
        Table = 86,
        //
        // Summary:
        //     Tbl Din Time
        TableDiningTime = 87,
        //
        // Summary:
        //     Tbls Avg
        TablesAverage = 88,
        //
        // Summary:
        //     Tbl Trn
        TableTurn = 89,
        //
        // Summary:
        //     Tax
        Tax = 90,
        //
        // Summary:
        //     Tax Collected
        TaxCollected = 91,
        //
        // Summary:
        //     Table Shorts
        TableShort = 92,
        //
        // Summary:
        //     Tender
        Tender = 93,
        //
        // Summary:
        //     Tender Media
        TenderMedia = 94,
        //
        // Summary:
        //     Time Period
        TimePeriod = 95,
        //
        // Summary:
        //     Time Period Summary
        TimePeriodSummaryReport = 96,
        //
        // Summary:
        //     Time Period Detail
        TimePeriodDetailReport = 97,
        //
        // Summary:
        //     Tips Paid
        TipsPaid = 98,
        //
        // Summary:
        //     Top 20
        Top20 = 99,
        //
        // Summary:
        //     Top Items
        TopItems = 100,
        //
        // Summary:
        //     Total
        Total = 101,
        //
        // Summary:
        //     Total Checks
        TotalChecks = 102,
        //
        // Summary:
        //     Total Disc
        TotalDiscount = 103,
        //
        // Summary:
        //     Total Due
        TotalDue = 104,
        //
        // Summary:
        //     Total Item Sales
        TotalItemSales = 105,
        //
        // Summary:
        //     Total %
        TotalPercent = 106,
        //
        // Summary:
        //     Total Receipts
        TotalReceipt = 107,
        //
        // Summary:
        //     Total Revenue
        TotalRevenue = 108,
        //
        // Summary:
        //     Total Tips
        TotalTips = 109,
        //
        // Summary:
        //     Training Total
        TrainingTotal = 110,
        //
        // Summary:
        //     TD
        TotalDueShort = 111,
        //
        // Summary:
        //     Tbls Trn
        TurnsAverage = 112,
        //
        // Summary:
        //     Turns
        TurnsTable = 113,
        //
        // Summary:
        //     Voids
        Voids = 114,
        //
        // Summary:
        //     Void Total
        VoidTotal = 115,
        //
        // Summary:
        //     X-fer In
        XferIn = 116,
        //
        // Summary:
        //     X-fer Out
        XferOut = 117,
        //
        // Summary:
        //     Sold %
        ItemSoldPercent = 118,
        //
        // Summary:
        //     Disc %
        ItemDiscountPercent = 119,
        //
        // Summary:
        //     Gross Sale %
        GrossSalePercent = 120,
        //
        // Summary:
        //     Clock In Status
        ClockInStatusReport = 121,
        //
        // Summary:
        //     Labor Availability
        LaborAvailabilityReport = 122,
        //
        // Summary:
        //     Job
        JobCode = 123,
        //
        // Summary:
        //     Clk'd In
        ClockedIn = 124,
        //
        // Summary:
        //     Clk'd In at
        ClockInTime = 125,
        //
        // Summary:
        //     On Break
        OnBreak = 126,
        //
        // Summary:
        //     In
        In,
        //
        // Summary:
        //     Out
        Out,
        //
        // Summary:
        //     Num
        EmployeeNumber,
        //
        // Summary:
        //     Name
        EmployeeName,
        //
        // Summary:
        //     Demo Mode
        DemoMode,
        //
        // Summary:
        //     Employee Journal
        EmployeeJournalReport,
        //
        // Summary:
        //     Employee Detail
        EmployeeLaborDetailReport,
        //
        // Summary:
        //     Employee Summary
        EmployeeLaborSummaryReport,
        //
        // Summary:
        //     Job Code
        JobCodeLaborReport,
        //
        // Summary:
        //     Clock In
        ClockIn,
        //
        // Summary:
        //     Clock Out
        ClockOut,
        //
        // Summary:
        //     Status
        Status,
        //
        // Summary:
        //     Hours
        Hours,
        //
        // Summary:
        //     Rate
        Rate,
        //
        // Summary:
        //     Pay
        Pay,
        //
        // Summary:
        //     Reg Hrs
        RegularHours,
        //
        // Summary:
        //     Reg Rate
        RegularRate,
        //
        // Summary:
        //     Reg Pay
        RegularPay,
        //
        // Summary:
        //     O/T Hrs
        OverTimeHours,
        //
        // Summary:
        //     O/T Rate
        OverTimeRate,
        //
        // Summary:
        //     O/T Pay
        OverTimePay,
        //
        // Summary:
        //     Reg Sh
        RegularShort,
        //
        // Summary:
        //     O/T Sh
        OverTimeShort,
        //
        // Summary:
        //     EMP Reg Sh
        EmployeeRegularShort,
        //
        // Summary:
        //     EMP O/T Sh
        EmployeeOverTimeShort,
        //
        // Summary:
        //     Total Pay
        TotalPay,
        //
        // Summary:
        //     Total Hrs
        TotalHours,
        //
        // Summary:
        //     Job Code Total
        JobCodeTotal,
        //
        // Summary:
        //     Tot Reg Sh
        TotalRegularShort,
        //
        // Summary:
        //     Tot O/T Sh
        TotalOverTimeShort,
        //
        // Summary:
        //     Perc Short
        PercentShort,
        //
        // Summary:
        //     Serving Period Financials
        ServingPeriodFinancialReport,
        //
        // Summary:
        //     Major Group Sales
        MajorGroupSalesReport,
        //
        // Summary:
        //     Family Group Sales
        FamilyGroupSalesReport,
        //
        // Summary:
        //     Serving Period
        ServingPeriod,
        //
        // Summary:
        //     Report Group
        ReportGroup,
        //
        // Summary:
        //     Name
        Name,
        //
        // Summary:
        //     Number
        Number,
        //
        // Summary:
        //     Menu Item Summary
        MenuItemSummaryReport,
        //
        // Summary:
        //     Table Sales
        TableSalesReport,
        //
        // Summary:
        //     Trns
        TurnsShort,
        //
        // Summary:
        //     Menu Items
        MenuItems,
        //
        // Summary:
        //     Gsts
        GuestsShort,
        //
        // Summary:
        //     Chks
        ChecksShort,
        //
        // Summary:
        //     Carried Over
        CarriedOver,
        //
        // Summary:
        //     Run Time
        RunTime,
        //
        // Summary:
        //     Non Rev SC
        NonRevenueServiceCharge,
        //
        // Summary:
        //     Gross Sales After Discount
        GrossSalesAfterDiscount,
        //
        // Summary:
        //     Gross Sales Before Discount
        GrossSalesBeforeDiscount,
        //
        // Summary:
        //     Credit Total
        CreditTotal,
        //
        // Summary:
        //     Taxable Sales
        TaxableSales,
        //
        // Summary:
        //     Sales-VAT
        SalesNetVAT,
        //
        // Summary:
        //     Receipts
        Receipts,
        //
        // Summary:
        //     Total Adjustments
        TotalAdjustments,
        //
        // Summary:
        //     Mgr Voids
        ManagerVoids,
        //
        // Summary:
        //     Cancels
        Cancels,
        //
        // Summary:
        //     Time Card
        Timecard,
        //
        // Summary:
        //     Rounding Total
        RoundingTotal,
        //
        // Summary:
        //     Tax Rate
        TaxRate,
        //
        // Summary:
        //     Taxed
        Taxable,
        //
        // Summary:
        //     Exempt
        Exempt,
        //
        // Summary:
        //     Tax Summary
        TaxSummaryReport,
        //
        // Summary:
        //     Guest Name
        GuestName,
        //
        // Summary:
        //     VIP
        VIP,
        //
        // Summary:
        //     Phone
        PhoneNumber,
        //
        // Summary:
        //     Covers
        ReservationCovCnt,
        //
        // Summary:
        //     Date
        ReservationDate,
        //
        // Summary:
        //     Reservations
        ReservationsReport,
        //
        // Summary:
        //     Pending
        ReservationPendingApproval,
        //
        // Summary:
        //     Fire
        FireTime,
        //
        // Summary:
        //     Ch#
        CheckID,
        //
        // Summary:
        //     Employee Assignment
        EmployeeAssignmentReport,
        //
        // Summary:
        //     Printed On
        PrintedOn,
        //
        // Summary:
        //     Tables
        Tables,
        //
        // Summary:
        //     Direct Cash Tips
        DirectCashTips,
        //
        // Summary:
        //     Direct Cash Tips %
        DirectCashTipsPercent,
        //
        // Summary:
        //     Indirect Cash Tips
        InDirectCashTips,
        //
        // Summary:
        //     Shift
        ShiftNumber,
        //
        // Summary:
        //     Emp-S/F
        EmpShiftNumber,
        //
        // Summary:
        //     Cash-S/F
        CashierShiftNumber,
        //
        // Summary:
        //     Type
        ShiftType,
        //
        // Summary:
        //     Shift
        Shift,
        //
        // Summary:
        //     Workstation
        Workstation,
        //
        // Summary:
        //     Cash Drawer
        CashDrawer,
        //
        // Summary:
        //     Tips Paid In
        TipsPaidInFrom,
        //
        // Summary:
        //     Tips Paid Out
        TipsPaidOutTo,
        //
        // Summary:
        //     Total Receipts
        TotalReceipts,
        //
        // Summary:
        //     Total Tips Received
        TipsReceivedTotal,
        //
        // Summary:
        //     Total Tips Paid
        TipsPaidTotal,
        //
        // Summary:
        //     Total Tips
        TipsTotal,
        //
        // Summary:
        //     Total Tips
        TotalTipsPercent,
        //
        // Summary:
        //     Payroll ID
        PayrollID,
        //
        // Summary:
        //     Till Report
        CMTillReport,
        //
        // Summary:
        //     Till Banking Report
        CMTillBankingReport,
        //
        // Summary:
        //     Property
        CMProperty,
        //
        // Summary:
        //     Revenue Center
        CMRVC,
        //
        // Summary:
        //     From
        CMFrom,
        //
        // Summary:
        //     To
        CMTo,
        //
        // Summary:
        //     Revenue Center Session
        CMSession,
        //
        // Summary:
        //     Pulled Amount
        CMAmountPulled,
        //
        // Summary:
        //     Employee
        CMPulledby,
        //
        // Summary:
        //     Bank  Deposit Report
        CMBankDepositReport,
        //
        // Summary:
        //     Employee
        CMEmployee,
        //
        // Summary:
        //     Opened
        CMOpenedTime,
        //
        // Summary:
        //     Sent
        CMSent,
        //
        // Summary:
        //     Reference
        CMReference,
        //
        // Summary:
        //     Employee Last Name
        CMLastName,
        //
        // Summary:
        //     Counted
        CMCountedAmt,
        //
        // Summary:
        //     Till
        CMTillName,
        //
        // Summary:
        //     Revenue Center Total
        CMRVCTotal,
        //
        // Summary:
        //     Opening Balance
        CMOpenSessionBalance,
        //
        // Summary:
        //     Cash Drawer
        CMCashDrawer,
        //
        // Summary:
        //     Till ID
        CMTillID,
        //
        // Summary:
        //     Safe
        CMSafeName,
        //
        // Summary:
        //     Pulled
        CMCashPulled,
        //
        // Summary:
        //     Safe Report
        CMSafeReport,
        //
        // Summary:
        //     Item
        CMItemName,
        //
        // Summary:
        //     Amount
        CMItemAmounts,
        //
        // Summary:
        //     Server Bank Report
        CMServerBankReport,
        //
        // Summary:
        //     Server Banking Report
        CMServerBankingReport,
        //
        // Summary:
        //     Start
        CMStartAmount,
        //
        // Summary:
        //     Balance
        CMBalance,
        //
        // Summary:
        //     Deposited
        CMDeposited,
        //
        // Summary:
        //     Opened
        CMOpened,
        //
        // Summary:
        //     Count Sheet Report
        CMCountsheetreport,
        //
        // Summary:
        //     Cash Pull Report
        CMCashPullReport,
        //
        // Summary:
        //     Employee Name
        CMEmployeeName,
        //
        // Summary:
        //     Workstation
        CMWorkstation,
        //
        // Summary:
        //     Workstation ID
        CMWorkstationID,
        //
        // Summary:
        //     Employee Number
        CMEmployeeNumber,
        //
        // Summary:
        //     Last Count
        CMLastCountAmt,
        //
        // Summary:
        //     Total from Safes
        CMTotalFromSafes,
        //
        // Summary:
        //     Qty
        CMQuantity,
        //
        // Summary:
        //     Total
        CMTotal,
        //
        // Summary:
        //     Totals
        CMTotals,
        //
        // Summary:
        //     Net Totals
        CMNetTotals,
        //
        // Summary:
        //     Business Date
        CMBusinessDate,
        //
        // Summary:
        //     Printed
        CMPrinted,
        //
        // Summary:
        //     Cash Pull Amount
        CMCashPullAmount,
        //
        // Summary:
        //     Employee
        CMEmployees,
        //
        // Summary:
        //     Signature
        CMSignature,
        //
        // Summary:
        //     Session Count
        CMOpenSessionCount,
        //
        // Summary:
        //     Over/Short Report
        CMOverShortReport,
        //
        // Summary:
        //     Till
        CMTillReceptacleType,
        //
        // Summary:
        //     Safe
        CMSafeReceptacleType,
        //
        // Summary:
        //     Server Bank
        CMServerBankReceptacleType,
        //
        // Summary:
        //     Petty Cash
        CMPettyCashReceptacleType,
        //
        // Summary:
        //     Change Order
        CMChangeOrderReceptacleType,
        //
        // Summary:
        //     Bank Deposit
        CMBankDepositReceptacleType,
        //
        // Summary:
        //     Unknown
        CMUnknownReceptacleType,
        //
        // Summary:
        //     Counted
        CMCountedDate,
        //
        // Summary:
        //     Counted By
        CMCountedBy,
        //
        // Summary:
        //     Counted
        CMCountedAmount,
        //
        // Summary:
        //     Expected
        CMExpectedAmount,
        //
        // Summary:
        //     Variance
        CMVariance,
        //
        // Summary:
        //     Reason
        CMCountReason,
        //
        // Summary:
        //     Pulled
        CMPulledDate,
        //
        // Summary:
        //     From
        CMPulledFrom,
        //
        // Summary:
        //     Reference
        CMCashPullReference,
        //
        // Summary:
        //     n/a
        CMNotAvailable,
        //
        // Summary:
        //     Property Total
        CMPropertyTotal,
        //
        // Summary:
        //     Open
        CMOpen,
        //
        // Summary:
        //     Sign
        CMSign,
        //
        // Summary:
        //     Count
        CMCount,
        //
        // Summary:
        //     Petty Cash Report
        CMPettyCashReport,
        //
        // Summary:
        //     Paid In/Paid Out
        CMPaidInPaidOutReport,
        //
        // Summary:
        //     Account
        CMAccount,
        //
        // Summary:
        //     Account #
        CMAccountRef,
        //
        // Summary:
        //     Vendor
        CMVendor,
        //
        // Summary:
        //     Vendor #
        CMVendorRef,
        //
        // Summary:
        //     Invoice Date
        CMInvoiceDate,
        //
        // Summary:
        //     Invoice #
        CMInvoiceNumber,
        //
        // Summary:
        //     Invoice Desc.
        CMInvoiceDescription,
        //
        // Summary:
        //     Paid In/ Refund
        CMPaidInAmount,
        //
        // Summary:
        //     Paid Out
        CMPaidOutAmount,
        //
        // Summary:
        //     Entered By
        CMEnteredBy,
        //
        // Summary:
        //     Notes
        CMNotes,
        //
        // Summary:
        //     Paid In Total
        CMPaidInTotal,
        //
        // Summary:
        //     Paid Out Total
        CMPaidOutTotal,
        //
        // Summary:
        //     Change Order
        CMChangeOrderReport,
        //
        // Summary:
        //     Submitted
        CMSubmitted,
        //
        // Summary:
        //     Venue
        CMLocation,
        //
        // Summary:
        //     Deposit #
        CMDeposit,
        //
        // Summary:
        //     Session #
        CMDepositSession,
        //
        // Summary:
        //     Class
        CMClass,
        //
        // Summary:
        //     Amount
        CMAmount,
        //
        // Summary:
        //     Receptacle
        CMReceptacle,
        //
        // Summary:
        //     Posted
        CMPostedDate,
        //
        // Summary:
        //     Entered
        CMEnteredAmount,
        //
        // Summary:
        //     Receipt ID
        CMChangeOrderID,
        //
        // Summary:
        //     Cash On-Hand Report
        CMCashOnHandReport,
        //
        // Summary:
        //     Receptacle Detail
        CMReceptacleDetailReport,
        //
        // Summary:
        //     Class Name
        CMClassNameHeader,
        //
        // Summary:
        //     Receptacle Type
        CMReceptacleTypeHeader,
        //
        // Summary:
        //     On Hand
        CMBalanceHeader,
        //
        // Summary:
        //     Session Count
        CMSessionCountHeader,
        //
        // Summary:
        //     Threshold Amount
        CMThresholdAmountHeader,
        //
        // Summary:
        //     Cash Pull/ Deposit Text
        CMCashPullTextHeader,
        //
        // Summary:
        //     Venue
        CMReceptacleLocationHeader,
        //
        // Summary:
        //     Receptacle
        CMReceptacleNameHeader,
        //
        // Summary:
        //     Session Start
        CMSessionStartTime,
        //
        // Summary:
        //     Safe Deposited
        CMSafeDeposited,
        //
        // Summary:
        //     Currency
        CMCurrency,
        //
        // Summary:
        //     Symbol
        CMSymbol,
        //
        // Summary:
        //     Decimal Places
        CMDecimalPlaces,
        //
        // Summary:
        //     Symbol After Amount
        CMSymbolAfterAmount,
        //
        // Summary:
        //     Thousands Separator
        CMThousandsSeperator,
        //
        // Summary:
        //     Currency ID
        CMCurrencyID,
        //
        // Summary:
        //     Primary ID
        CMPrimaryCurrencyID,
        //
        // Summary:
        //     Obj # 
        CMCurrencyObjNum,
        //
        // Summary:
        //     Held Item Details
        HeldItemSummaryReport,
        //
        // Summary:
        //     Type
        MiItemType,
        //
        // Summary:
        //     Quantity
        Quantity,
        //
        // Summary:
        //     Waste Employee Summary
        POSWasteEmployeeSummaryReport,
        //
        // Summary:
        //     Reason
        WasteReason,
        //
        // Summary:
        //     All Menu Items
        AllItems,
        //
        // Summary:
        //     Menu Items
        Items,
        //
        // Summary:
        //     Menu Item
        MenuItem,
        //
        // Summary:
        //     Menu Item Waste Summary
        FamilyGroupSummary,
        //
        // Summary:
        //     Family Group
        FamilyGroup,
        //
        // Summary:
        //     Waste Menu Item Summary
        POSWasteMenuItemSummaryReport,
        //
        // Summary:
        //     Waste Reason
        POSWasteReasonSummaryReport,
        //
        // Summary:
        //     Waste Detail Summary
        POSWasteDetailSummaryReport,
        //
        // Summary:
        //     Qty
        QTYMenuItem,
        //
        // Summary:
        //     Amount
        Amount1,
        //
        // Summary:
        //     Workstation Lock
        WorkstationLock,
        //
        // Summary:
        //     Revenue Centers
        RevenueCenter,
        //
        // Summary:
        //     Locked
        TransactionLocked,
        //
        // Summary:
        //     Workstation ID
        WorkstationID,
        //
        // Summary:
        //     Host Name
        HostName,
        //
        // Summary:
        //     Workstation
        WorkstationName,
        //
        // Summary:
        //     Locked
        Locked,
        //
        // Summary:
        //     Is Locked
        IsLocked,
        //
        // Summary:
        //     Is UnLocked
        IsUnLocked,
        //
        // Summary:
        //     Revenue Center Lock
        RevenueCenterLock,
        //
        // Summary:
        //     UWS
        UWS,
        //
        // Summary:
        //     Trn
        Trn,
        //
        // Summary:
        //     Lock
        Lock,
        //
        // Summary:
        //     Revenue Center Locks
        RevenueCenterLocks,
        //
        // Summary:
        //     Property Event Financials
        PropertyFinancialEventReport,
        //
        // Summary:
        //     Employee Event Financials
        EmployeeFinancialEventReport,
        //
        // Summary:
        //     Sales Event By Menu Item
        MenuItemSalesEventReport,
        //
        // Summary:
        //     Event Financials
        EventFinancialReport,
        //
        // Summary:
        //     Events
        Events,
        //
        // Summary:
        //     Event Total
        EventTotal,
        //
        // Summary:
        //     Non Event Total
        NonEventTotal,
        //
        // Summary:
        //     Areas
        Areas,
        //
        // Summary:
        //     Non-Area Total
        NonAreaTotal,
        //
        // Summary:
        //     Event Code
        EventCode,
        //
        // Summary:
        //     Event Name
        EventName,
        //
        // Summary:
        //     Event Start Time
        EventStartTime,
        //
        // Summary:
        //     Event End Time
        EventEndTime,
        //
        // Summary:
        //     Outstanding Event Checks
        OutstandingEventChecks,
        //
        // Summary:
        //     Event Name
        Event,
        //
        // Summary:
        //     Cancel Reason
        TransactionCancelReason,
        //
        // Summary:
        //    None
        None,
        //
        // Summary:
        //     Property Event VAT Financials Report
        PropertyFinancialEventVATReport,
        //
        // Summary:
        //     Employee Event VAT Financials Report
        EmployeeFinancialEventVATReport,
        //
        // Summary:
        //     Event VAT Financials Report
        EventFinancialVATReport,
        // 
        // Summary :
        //      Event Summary Report
        EventSummaryReport,
        //
        // Summary :
        //      Event Summary Report
        LAReportCol1,
        //
        // Summary :
        //      Event Summary Report
        LAReportCol2,
        //
        // Summary :
        //      Event Summary Report
        LAReportCol3,
        //
        // Summary :
        //      Event Summary Report
        LAReportCol4,
        // 
        // Summary :
        //     Used as external display value for LBs, lbs and pounds
        Lbs,
        // 
        // Summary :
        //     Used as external display value for kg, kilograms
        Kilograms,
        // 
        // Summary :
        //     Used as external display value for Oz and ounces
        Ounces,
    }
}
