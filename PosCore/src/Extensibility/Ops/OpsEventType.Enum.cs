using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Each member's numeric value is its identity to scripts and the host, so values must never be
    /// renumbered or reused; append new events at the end. The attribute on each member names the
    /// event-argument type delivered with that event.
    /// </summary>
    public enum OpsEventType
    {
        /// <summary>
        /// New style sign in event
        /// </summary>
        [OpsEventArgType(typeof(OpsSignInPreviewEventArgs))]
        OpsSignInPreviewEvent = 0,

        /// <summary>
        /// New style sign in event
        /// </summary>
        [OpsEventArgType(typeof(OpsSignInPreviewEventArgs))]
        OpsSignInEvent = 1,

        /// <summary>
        /// New style sign out event
        /// </summary>
        [OpsEventArgType(typeof(OpsSignOutPreviewEventArgs))]
        OpsSignOutPreviewEvent = 2,

        /// <summary>
        /// New style sign out event
        /// </summary>
        [OpsEventArgType(typeof(OpsSignOutPreviewEventArgs))]
        OpsSignOutEvent = 3,

        /// <summary>
        /// New style TimeCard event
        /// </summary>
        [OpsEventArgType(typeof(OpsClockEventArgs))]
        OpsClockEvent = 4,

        /// <summary>
        /// New style TimeCard event
        /// </summary>
        [OpsEventArgType(typeof(OpsClockEventArgs))]
        OpsClockInPreviewEvent = 5,

        /// <summary>
        /// New style TimeCard event
        /// </summary>
        [OpsEventArgType(typeof(OpsClockEventArgs))]
        OpsClockInEvent = 6,

        /// <summary>
        /// New style TimeCard event
        /// </summary>
        [OpsEventArgType(typeof(OpsClockEventArgs))]
        OpsClockOutPreviewEvent = 7,

        /// <summary>
        /// New style TimeCard event
        /// </summary>
        [OpsEventArgType(typeof(OpsClockEventArgs))]
        OpsClockOutEvent = 8,

        /// <summary>
        /// New style Command data event
        /// </summary>
        [OpsEventArgType(typeof(OpsCommandPreviewEventArgs))]
        OpsAsciiDataPreviewEvent = 9,

        /// <summary>
        /// New style Command data event
        /// </summary>
        [OpsEventArgType(typeof(OpsCommandEventArgs))]
        OpsAsciiDataEvent = 10,

        /// <summary>
        /// Post of void mi event
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemEventArgs))]
        OpsMiVoidPreviewEvent = 11,

        /// <summary>
        /// Post of return mi event
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemEventArgs))]
        OpsMiReturnPreviewEvent = 12,

        /// <summary>
        /// Post of mi event
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemEventArgs))]
        OpsMiPreviewEvent = 13,

        /// <summary>
        /// Post of void mi event
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemEventArgs))]
        OpsMiVoidEvent = 14,

        /// <summary>
        /// Post of return mi event
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemEventArgs))]
        OpsMiReturnEvent = 15,

        /// <summary>
        /// Post of mi event
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemEventArgs))]
        OpsMiEvent = 16,

        /// <summary>
        /// Post cancellation of return mi event
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemEventArgs))]
        OpsMiCancelledReturnEvent = 17,

        /// <summary>
        /// Post cancellation of void mi event
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemEventArgs))]
        OpsMiCancelledVoidEvent = 18,

        /// <summary>
        /// Post cancellation of mi event
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemEventArgs))]
        OpsMiCancelledEvent = 19,

        /// <summary>
        /// Post of new discount event
        /// </summary>
        [OpsEventArgType(typeof(OpsDiscountEventArgs))]
        OpsDscEvent = 20,

        /// <summary>
        /// Post of new discount event
        /// </summary>
        [OpsEventArgType(typeof(OpsDiscountEventArgs))]
        OpsDscPreviewEvent = 21,

        /// <summary>
        /// Post cancellation of void discount event
        /// </summary>
        [OpsEventArgType(typeof(OpsDiscountEventArgs))]
        OpsDscCancelledVoidEvent = 22,

        /// <summary>
        /// Post cancellation of discount event
        /// </summary>
        [OpsEventArgType(typeof(OpsDiscountEventArgs))]
        OpsDscCancelledEvent = 23,

        /// <summary>
        /// Post void of discount event
        /// </summary>
        [OpsEventArgType(typeof(OpsDiscountEventArgs))]
        OpsDscVoidEvent = 24,

        /// <summary>
        /// Post void of discount preview event
        /// </summary>
        [OpsEventArgType(typeof(OpsDiscountEventArgs))]
        OpsDscVoidPreviewEvent = 25,

        /// <summary>
        /// Post of new service charge event
        /// </summary>
        [OpsEventArgType(typeof(OpsSvcEventArgs))]
        OpsSvcEvent = 26,

        /// <summary>
        /// Post of new service Charge event
        /// </summary>
        [OpsEventArgType(typeof(OpsSvcEventArgs))]
        OpsSvcPreviewEvent = 27,

        /// <summary>
        /// Post of void of service charge event
        /// </summary>
        [OpsEventArgType(typeof(OpsSvcEventArgs))]
        OpsSvcVoidEvent = 28,

        /// <summary>
        /// Post of void of service charge preview event
        /// </summary>
        [OpsEventArgType(typeof(OpsSvcEventArgs))]
        OpsSvcVoidPreviewEvent = 29,

        /// <summary>
        /// Post cancellation of void service charge event
        /// </summary>
        [OpsEventArgType(typeof(OpsSvcEventArgs))]
        OpsSvcCancelledVoidEvent = 30,

        /// <summary>
        /// Post cancellation of service charge event
        /// </summary>
        [OpsEventArgType(typeof(OpsSvcEventArgs))]
        OpsSvcCancelledEvent = 31,

        /// <summary>
        /// Post of new extensibility event
        /// </summary>
        [OpsEventArgType(typeof(OpsExtensibilityEventArgs))]
        OpsExtensibilityEvent = 32,

        /// <summary>
        /// Post of new extensibility preview event
        /// </summary>
        [OpsEventArgType(typeof(OpsExtensibilityEventArgs))]
        OpsExtensibilityPreviewEvent = 33,

        /// <summary>
        /// Post of void of extensibility preview event
        /// </summary>
        [OpsEventArgType(typeof(OpsExtensibilityEventArgs))]
        OpsExtensibilityVoidPreviewEvent = 34,

        /// <summary>
        /// Post cancellation of void extensibility event
        /// </summary>
        [OpsEventArgType(typeof(OpsExtensibilityEventArgs))]
        OpsExtensibilityCancelledVoidEvent = 35,

        /// <summary>
        /// Post cancellation of extensibility event
        /// </summary>
        [OpsEventArgType(typeof(OpsExtensibilityEventArgs))]
        OpsExtensibilityCancelledEvent = 36,

        /// <summary>
        /// Post void of extensibility event
        /// </summary>
        [OpsEventArgType(typeof(OpsExtensibilityEventArgs))]
        OpsExtensibilityVoidEvent = 37,

        /// <summary>
        /// New style Service Total event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsSvcTotalEvent = 38,

        /// <summary>
        /// New style Service Total event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsSvcTotalPreviewEvent = 39,

        /// <summary>
        /// New style Pickup Loan event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsPickupLoanEvent = 40,

        /// <summary>
        /// New style Pickup Loan event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsPickupLoanPreviewEvent = 41,

        /// <summary>
        /// New style Tender event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsTndrEvent = 42,

        /// <summary>
        /// New style Tender event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsTndrPreviewEvent = 43,

        /// <summary>
        /// New style Tender media event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsTmedEvent = 44,

        /// <summary>
        /// New style Tender media event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsTmedPreviewEvent = 45,

        /// <summary>
        /// New style Tender media void event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsTmedVoidEvent = 46,

        /// <summary>
        /// New style Tender media void event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsTmedVoidPreviewEvent = 47,

        /// <summary>
        /// New style Final tender event
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsFinalTenderEvent = 48,

        /// <summary>
        /// Invoked by a workstation for each selected item.  Instance methods from OpsDetailFormatQueryEventArgs are used for the data and the method returns void.
        /// </summary>
        [OpsEventArgType(typeof(OpsDetailFormatQueryEventArgs))]
        OpsDetailFormatQueryEvent = 49,

        /// <summary>
        /// Invoked by ChitQ when the currently selected detail line item changes.
        /// </summary>
        [OpsEventArgType(typeof(OpsSelectedItemChangedEventArgs))]
        OpsSelectedItemChangedEvent = 50,

        /// <summary>
        /// Comment-free entries below follow the same pairing rule: a Preview member and its plain
        /// member share one argument type.
        /// </summary>
        [OpsEventArgType(typeof(OpsSelectedItemCompleteQueryEventArgs))]
        OpsSelectedItemCompleteQueryEvent = 51,

        [OpsEventArgType(typeof(OpsAddCheckEventArgs))]
        OpsAddCheckEvent = 52,

        [OpsEventArgType(typeof(OpsAddCheckEventArgs))]
        OpsAddCheckEventPreview = 53,

        [OpsEventArgType(typeof(OpsAdjustClosedCheckEventArgs))]
        OpsAdjustClosedCheckEvent = 54,

        [OpsEventArgType(typeof(OpsAdjustClosedCheckEventArgs))]
        OpsAdjustClosedCheckEventPreview = 55,

        [OpsEventArgType(typeof(OpsBeginCheckEventArgs))]
        OpsBeginCheckEvent = 56,

        [OpsEventArgType(typeof(OpsBeginCheckEventArgs))]
        OpsBeginCheckEventPreview = 57,

        [OpsEventArgType(typeof(OpsCloseCheckEventArgs))]
        OpsCloseCheckEvent = 58,

        [OpsEventArgType(typeof(OpsCloseCheckEventArgs))]
        OpsCloseCheckEventPreview = 59,

        [OpsEventArgType(typeof(OpsReprintClosedCheckEventArgs))]
        OpsReprintClosedCheckEvent = 60,

        [OpsEventArgType(typeof(OpsReprintClosedCheckEventArgs))]
        OpsReprintClosedCheckEventPreview = 61,

        [OpsEventArgType(typeof(OpsReopenClosedCheckEventArgs))]
        OpsReopenClosedCheckEvent = 62,

        [OpsEventArgType(typeof(OpsReopenClosedCheckEventArgs))]
        OpsReopenClosedCheckEventPreview = 63,

        [OpsEventArgType(typeof(OpsPickUpCheckEventArgs))]
        OpsPickUpCheckEvent = 64,

        [OpsEventArgType(typeof(OpsPickUpCheckEventArgs))]
        OpsPickUpCheckEventPreview = 65,

        [OpsEventArgType(typeof(OpsTransferCheckEventArgs))]
        OpsTransferCheckEvent = 66,

        [OpsEventArgType(typeof(OpsTransferCheckEventArgs))]
        OpsTransferCheckEventPreview = 67,

        [OpsEventArgType(typeof(OpsVoidCheckEventArgs))]
        OpsVoidCheckEvent = 68,

        [OpsEventArgType(typeof(OpsVoidCheckEventArgs))]
        OpsVoidCheckEventPreview = 69,

        [OpsEventArgType(typeof(OpsVoidClosedCheckEventArgs))]
        OpsVoidClosedCheckEvent = 70,

        /// <summary>
        /// The closed-check void preview carries OpsVoidCheckEventArgs, while
        /// OpsVoidClosedCheckEvent carries OpsVoidClosedCheckEventArgs, so handlers for the two
        /// must expect different argument types.
        /// </summary>
        [OpsEventArgType(typeof(OpsVoidCheckEventArgs))]
        OpsVoidClosedCheckEventPreview = 71,

        [OpsEventArgType(typeof(OpsCancelOrderEventArgs))]
        OpsCancelOrderEvent = 72,

        [OpsEventArgType(typeof(OpsCancelOrderEventArgs))]
        OpsCancelOrderEventPreview = 73,

        [OpsEventArgType(typeof(OpsPrinterDataArgs))]
        OpsPrinterDataEvent = 74,

        [OpsEventArgType(typeof(OpsTransactionCancelPreviewEventArgs))]
        OpsTransactionCancelPreviewEvent = 75,

        /// <summary>
        /// Both the preview and the final transaction-cancel events carry
        /// OpsTransactionCancelPreviewEventArgs.
        /// </summary>
        [OpsEventArgType(typeof(OpsTransactionCancelPreviewEventArgs))]
        OpsTransactionCancelEvent = 76,

        /// <summary>
        /// Invoked by Ops UI shell when a user interface page is loaded.
        /// </summary>
        [OpsEventArgType(typeof(OpsPageLoadedEventArgs))]
        OpsPageLoadedEvent = 77,

        /// <summary>
        /// Notification of Command key pressed
        /// </summary>
        [OpsEventArgType(typeof(OpsCommandPreviewEventArgs))]
        OpsCommandPreviewEvent = 78,

        /// <summary>
        /// Notification of Command key pressed
        /// </summary>
        [OpsEventArgType(typeof(OpsCommandEventArgs))]
        OpsCommandEvent = 79,

        /// <summary>
        /// Requests the number of copies of a receipt type to print for this check
        /// </summary>
        [OpsEventArgType(typeof(OpsQueryPrintReceiptCountEventArgs))]
        OpsReceiptCountEvent = 80,

        /// <summary>
        /// An extensibility event that allows html consumers of POS to push a custom receipt into POS to be printed
        /// </summary>
        [OpsEventArgType(typeof(OpsCustomReceiptEventArgs))]
        OpsCustomReceiptEvent = 81,

        /// <summary>
        /// An extensibility event that fires whenever a user's electronic signature is required so that a new data to appear alongside the signature is generated for potential custom auditing
        /// </summary>
        [OpsEventArgType(typeof(OpsGenerateAlternateCheckNumberEventArgs))]
        OpsFormatCheckNumberEvent = 82,

        /// <summary>
        /// Invoked by the OTB database object when a voiding action occurs
        /// </summary>
        [OpsEventArgType(typeof(OpsVoidReasonEventArgs))]
        OpsVoidReasonEvent = 83,

        /// <summary>
        /// Invoked by the WS Protocol object when customizing an order device receipt
        /// </summary>
        [OpsEventArgType(typeof(OpsCustomOrderDeviceEventArgs))]
        OpsCustomOrderDeviceEventArgs = 84,

        /// <summary>
        /// Invoked by UfServVoucher when a service total is entered with the credit card tender option and that credit card tender contains one or more vouchers
        /// </summary>
        [OpsEventArgType(typeof(OpsVoucherEventArgs))]
        OpsVoucherEvent = 85,

        /// <summary>
        /// Invoked when an employee authorizes a task if the UI sends this event
        /// </summary>
        [OpsEventArgType(typeof(OpsAuthorizationEventArgs))]
        OpsAuthorizationEvent = 86,

        /// <summary>
        /// Pre-event versions of OpsAuthorizationEvent
        /// </summary>
        [OpsEventArgType(typeof(OpsAuthorizationEventArgs))]
        OpsAuthorizationPreviewEvent = 87,

        /// <summary>
        /// Event for the UI to send when it detectes a 'current' serving period change
        /// </summary>
        [OpsEventArgType(typeof(OpsChangeServingPeriodEventArgs))]
        OpsChangeServingPeriodEvent = 88,

        /// <summary>
        /// Preview versions of OpsChangeServingPeriodEvent
        /// </summary>
        [OpsEventArgType(typeof(OpsChangeServingPeriodEventArgs))]
        OpsChangeServingPeriodPreviewEvent = 89,

        /// <summary>
        /// Event for the UI to send when a Nosale has occured
        /// </summary>
        [OpsEventArgType(typeof(OpsNoSaleEventArgs))]
        OpsNoSaleEvent = 90,

        /// <summary>
        /// Pre-event versions of OpsNoSaleEvent
        /// </summary>
        [OpsEventArgType(typeof(OpsNoSaleEventArgs))]
        OpsNoSalePreviewEvent = 91,

        /// <summary>
        /// Event for the UI to send when it detects an order type change
        /// </summary>
        [OpsEventArgType(typeof(OpsOrderTypeChangedEventArgs))]
        OpsOrderTypeChangedEvent = 92,

        /// <summary>
        /// Preview versions of OpsOrderTypeChangedEvent
        /// </summary>
        [OpsEventArgType(typeof(OpsOrderTypeChangedEventArgs))]
        OpsOrderTypeChangedPreviewEvent = 93,

        /// <summary>
        /// Event for UI to send when cash drawer buttons are pressed
        /// </summary>
        [OpsEventArgType(typeof(OpsOpenCashDrawerEventArgs))]
        OpsOpenCashDrawerEvent = 94,

        /// <summary>
        /// Event for UI to send when cash drawer buttons are pressed
        /// </summary>
        [OpsEventArgType(typeof(OpsCloseCashDrawerEventArgs))]
        OpsCloseCashDrawerEvent = 95,

        /// <summary>
        /// Event for UI to send when cash drawer buttons are pressed
        /// </summary>
        [OpsEventArgType(typeof(OpsAssignCashDrawerEventArgs))]
        OpsAssignCashDrawerEvent = 96,

        /// <summary>
        /// Event for UI to send when cash drawer buttons are pressed
        /// </summary>
        [OpsEventArgType(typeof(OpsUnassignCashDrawerEventArgs))]
        OpsUnassignCashDrawerEvent = 97,

        /// <summary>
        /// Event for workstation start sim
        /// </summary>
        [OpsEventArgType(typeof(OpsStartSimEventArgs))]
        OpsStartSimEvent = 98,
        /// <summary>
        /// Event for on-line to OPS
        /// </summary>
        [OpsEventArgType(typeof(OpsWorkstationUpEventArgs))]
        OpsWorkstationUpEvent = 99,
        /// <summary>
        /// Event for workstation exit sim
        /// </summary>
        [OpsEventArgType(typeof(OpsStopSimEventArgs))]
        OpsExitSimEvent = 100,
        /// <summary>
        /// Event for off-line to OPS
        /// </summary>
        [OpsEventArgType(typeof(OpsWorkstationDownEventArgs))]
        OpsWorkstationDownEvent = 101,

        /// <summary>
        /// Event for UI when discount override is made
        /// </summary>
        [OpsEventArgType(typeof(OpsDiscountOverrideEventArgs))]
        OpsDiscountOverrideEvent = 102,

        /// <summary>
        /// Informs the extensible environment that the UI has finished updating change due.
        /// </summary>
        [OpsEventArgType(typeof(OpsChangeDueEventArgs))]
        OpsChangeDueEvent = 103,

        /// <summary>
        /// Informs the extensible environment that the UI has finished updating tax due.
        /// </summary>
        [OpsEventArgType(typeof(OpsTaxDueEventArgs))]
        OpsTaxDueEvent = 104,

        /// <summary>
        /// Informs the extensible environment that the UI has finished updating total due.
        /// </summary>
        [OpsEventArgType(typeof(OpsTotalDueEventArgs))]
        OpsTotalDueEvent = 105,

        /// <summary>
        /// Informs the extensible environment that OPS is ready to use extensibility
        /// </summary>
        [OpsEventArgType(typeof(OpsReadyEventArgs))]
        OpsReadyEvent = 106,

        /// <summary>
        /// Event for UI when auto-discount is applied
        /// </summary>
        [OpsEventArgType(typeof(OpsAutomaticDiscountEventArgs))]
        OpsAutomaticDiscountEvent = 107,

        /// <summary>
        /// Post generate report event
        /// </summary>
        [OpsEventArgType(typeof(OpsReportGeneratedEventArgs))]
        OpsReportGeneratedEvent = 108,

        /// <summary>
        /// Pre generate report event
        /// </summary>
        [OpsEventArgType(typeof(OpsReportGeneratedEventArgs))]
        OpsReportGeneratedPreviewEvent = 109,

        /// <summary>
        /// Post credit card authorization event
        /// </summary>
        [OpsEventArgType(typeof(OpsCreditCardAuthorizationEventArgs))]
        OpsCreditCardAuthorizationEvent = 110,

        /// <summary>
        /// Pre credit card authorization event
        /// </summary>
        [OpsEventArgType(typeof(OpsCreditCardAuthorizationEventArgs))]
        OpsCreditCardAuthorizationPreviewEvent = 111,

        /// <summary>
        /// New style Kitchen thmem event
        /// </summary>
        [OpsEventArgType(typeof(OpsActiveKithenThemeEventArgs))]
        OpsActiveKitchenThemeEvent = 112,
        /// <summary>
        /// Error message.
        /// </summary>
        [OpsEventArgType(typeof(OpsErrorMessageEventArgs))]
        OpsErrorMessageEvent = 113,
        /// <summary>
        /// Timer elapsed event.
        /// </summary>
        [OpsEventArgType(typeof(OpsTimerEventArgs))]
        OpsTimerEvent = 114,

        /// <summary>
        /// Post of new transaction event
        /// </summary>
        [OpsEventArgType(typeof(OpsNewTransactionEventArgs))]
        OpsNewTransactionEvent = 115,

        /// <summary>
        /// Post of system cancel order event
        /// </summary>
        [OpsEventArgTypeByText("OpsSystemCancelOrderEventArgs")]
        OpsSystemCancelOrderEvent = 116,
        /// <summary>
        /// The argument type here is named by text rather than typeof, so a rename of that class is
        /// not caught at compile time and the string must be kept in step by hand.
        /// </summary>
        [OpsEventArgTypeByText("OpsSystemCancelOrderEventArgs")]
        OpsSystemCancelOrderPreviewEvent = 117,

        /// <summary>
        /// Event that signals the extensibility layer is being exited (as opposed to OpsAppEvent which signals that a user is logged out)
        /// </summary>
        [OpsEventArgType(typeof(OpsExitEventArgs))]
        OpsExitEvent = 118,

        /// <summary>
        /// Event that signals the extensibility layer is being started
        /// </summary>
        [OpsEventArgType(typeof(OpsInitEventArgs))]
        OpsInitEvent = 119,

        /// <summary>
        /// This member breaks the Ops prefix naming; its name is part of the enum's public surface,
        /// so keep it as it stands.
        /// </summary>
        [OpsEventArgType(typeof(CAPSStartFailureNotificationEventArgs))]
        CAPSStartFailureNotificationEvent = 120,

        /// <summary>
        /// Event that signals the database has been updated on region because of transaction services.
        /// </summary>
        [OpsEventArgType(typeof(OpsDatabaseTablesChangedEventArgs))]
        OpsDatabaseTablesChangedEvent = 121,

        /// <summary>
        /// Event that signals the weighted menu item has added in check
        /// </summary>
        [OpsEventArgType(typeof(OpsMenuItemTareWeightEventArgs))]
        OpsWeighedMiEvent = 122,

        [OpsEventArgType(typeof(OpsNavigationItemSelectedArgs))]
        OpsNavigationItemSelectedEvent = 123,

        [OpsEventArgType(typeof(OpsBackupKdsActiveEventArgs))]
        OpsBackupKdsActiveEvent = 124,

        /// <summary>
        /// Event to deliver messages asyncrounously to extensibility
        /// </summary>
        [OpsEventArgType(typeof(OpsAsyncExtensibilityMessageArgs))]
        OpsAsyncExtensibilityMessage = 125,

        /// <summary>
        /// Event that signals the an item is completed
        /// </summary>
        [OpsEventArgType(typeof(OpsItemDoneEventArgs))]
        OpsItemDoneEvent = 126,

        /// <summary>
        /// Event that signals the an item is selected
        /// </summary>
        [OpsEventArgType(typeof(OpsItemSelectedEventArgs))]
        OpsItemSelectedEvent = 127,

        /// <summary>
        /// Event to notify OPS to calculate 3rd party discount using Non-IDS APIs
        /// </summary>
        [OpsEventArgType(typeof(OpsDiscountEngineEventArgs))]
        OpsDiscountEnginePreviewEvent = 128,

        /// <summary>
        /// Event to notify OPS that the 3rd party discounts has been applied
        /// </summary>
        [OpsEventArgType(typeof(OpsDiscountEngineEventArgs))]
        OpsDiscountEngineEvent = 129,

        /// <summary>
        /// OPS Event that communicates that the Business Date Shift is incremented
        /// </summary>
        [OpsEventArgType(typeof(OpsShiftIncrementEventArgs))]
        OpsShiftIncrementEvent = 130,

        [OpsEventArgType(typeof(OpsCheckForOpenChecksEventArgs))]
        OpsCheckForOpenChecksEvent = 131,

        [OpsEventArgType(typeof(OpsEventsStartEventArgs))]
        OpsEventsStartPreviewEvent = 132,

        [OpsEventArgType(typeof(OpsEventsStartEventArgs))]
        OpsEventsStartEvent = 133,

        [OpsEventArgType(typeof(OpsEventsEndEventArgs))]
        OpsEventsEndPreviewEvent = 134,

        [OpsEventArgType(typeof(OpsEventsEndEventArgs))]
        OpsEventsEndEvent = 135,

        [OpsEventArgType(typeof(OpsEventsSelectEventArgs))]
        OpsEventsSelectPreviewEvent = 136,

        [OpsEventArgType(typeof(OpsEventsSelectEventArgs))]
        OpsEventsSelectEvent = 137,

        [OpsEventArgType(typeof(OpsCMBankDepositReferenceEntryEventArgs))]
        OpsCMBankDepositReferenceEntryEvent = 138,

        /// <summary>
        /// This event reuses the tender-media argument type, so handlers receive OpsTmedEventArgs
        /// rather than a drawer-specific type.
        /// </summary>
        [OpsEventArgType(typeof(OpsTmedEventArgs))]
        OpsCheckCashDrawerEvent = 139,
    }
}
