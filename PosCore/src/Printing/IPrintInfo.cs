/*
 * Collects the shared types of the printing code. IPrintInfo gives print code one object through
 * which it reads the check, session, configuration records and language settings. Through the same
 * object it converts and formats currency, shows errors or feedback dialogs and raises OPS or SIM
 * events. Several delegates have the same signature as IPrintInfo methods, so those methods can be
 * passed as callbacks. The status-changed delegates report the outcome for a print job or order
 * device along with a gateway return code. The structs and enums are plain data carriers for
 * chits, vouchers, summaries and order-device alerts.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.State;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Transaction;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Only VoucherOutputData has a setter; every other property is read-only, so the implementer
    /// owns the state and print code only reads it through this interface.
    /// </summary>
    public interface IPrintInfo
    {
        /// <summary>
        /// Receives the sorted detail list itself rather than a copy, so an implementation can
        /// change the lines that get printed. Its shape matches DelegateModifyDetailData.
        /// </summary>
        void AddPrinterExtensibilityData(List<SortedDetailBase> sortedDetailList, Extensibility.Ops.DeviceType deviceType, int langId);
        /// <summary>
        /// The flag picks the direction: true converts from the base currency to the foreign one,
        /// and false converts the other way.
        /// </summary>
        decimal ConvertCurrency(decimal amount, bool baseToForeign);
        bool Print2Vouchers();
        void InitPrinterDefinitions(PrintDefinitions defs, int langId);
        void ShowException(string s, Exception ex);
        void ShowError(ITranslatableString message);
        /// <summary>
        /// Overload that takes an enum value instead of an ITranslatableString.
        /// </summary>
        void ShowError(Enum e);
        void ShowMessageWithTimer(string message, string printJobGuid);
        /// <summary>
        /// The user's choice comes back through the out parameter rather than a return value. The
        /// three flags say whether cancel, backup and continue apply.
        /// </summary>
        void DisplayFeedbackDialog(ITranslatableString message, bool cancelAllowed, bool backupAllowed, bool isContinueMessage, out Elmetor.Printing.EPrintUserFeedback feedback);
        /// <summary>
        /// Has the same parameters and return type as DelegateGetCustomPrintData. It returns
        /// object, so the caller must cast the result to whatever type the name calls for.
        /// </summary>
        object CustomFormatting(List<SortedDetailBase> sortedDetail, Extensibility.Ops.DeviceType deviceType, string name);
        /// <summary>
        /// Formats an amount using the NumberFormatInfo the caller supplies, which sets the
        /// separators and currency symbol.
        /// </summary>
        string CurrencyToString(decimal data, System.Globalization.NumberFormatInfo numberFormatInfo);
        /// <summary>
        /// RaiseEvent and RaiseSimEvent have the same signature as DelegateRaiseEvent and
        /// DelegateRaiseSimEvent respectively, and each returns a bool.
        /// </summary>
        bool RaiseEvent(EventMonitorArgs args);
        bool RaiseSimEvent(EventMonitorArgs args);
        int CashDrawerNumber();
        int GetLanguagesLocaleId(int langId);

        int GuestCheckAndCustomerDisplayLangId { get; }
        /// <summary>
        /// A separate property from GuestCheckAndCustomerDisplayLangId, so popup output can use a
        /// different language.
        /// </summary>
        int PopupGuestCheckAndCustomerDisplayLangId { get; }
        GuestCheck GuestChk { get; }
        EmployeeSession EmplSession { get; }
        DbTaxParameters TaxParm { get; }
        DbWorkstation UwsDef { get; }
        DbPropertyParameter PropertyParm { get; }
        DbPropertyDescriptor PropertyDesc { get; }
        DbLanguages Languages { get; }
        DbCurrencyParameters CurrencyParm { get; }
        DbRevenueCenterParameter RvcParm { get; }
        DbRvcConfiguration RvcConfig { get; }
        DbRevenueCenterDescriptor RvcDesc { get; }
        int BaseCurrencyDp { get; }
        TranslatedText Text { get; }
        int CurrentLangId { get; }
        CurrentServingPeriod CurrentServingPeriod { get; }
        KdsDomState KdsDomState { get; }
        /// <summary>
        /// The only settable member, so print code can store voucher output back on the shared
        /// context.
        /// </summary>
        VoucherOutput VoucherOutputData { get; set; }
        long ActiveKitchenThemeID { get; }
    }

    /// <summary>Signature for delegates that can raise OPS events.</summary>
    public delegate bool DelegateRaiseEvent(EventMonitorArgs args);
    /// <summary>Signature for delegates that can raise SIM events.</summary>
    public delegate bool DelegateRaiseSimEvent(EventMonitorArgs args);

    /// <summary>
    /// Same shape as IPrintInfo.CustomFormatting, so that method can be handed around as this
    /// delegate.
    /// </summary>
    public delegate object DelegateGetCustomPrintData(List<SortedDetailBase> list, Extensibility.Ops.DeviceType deviceType, string name);

    /// <summary>
    /// Same shape as IPrintInfo.AddPrinterExtensibilityData, including the language id.
    /// </summary>
    public delegate void DelegateModifyDetailData(List<SortedDetailBase> list, Extensibility.Ops.DeviceType deviceType, int langId);

    /// <summary>
    /// Reports a print job's status. isBackup tells whether the backup device was involved, and rc
    /// carries the gateway return code.
    /// </summary>
    public delegate void PrintStatusChangedEvent(Printing.PrintJob printJob, bool isBackup, LES.EGateway.EGatewayDefs.EGatewayRC rc);

    /// <summary>
    /// Order-device counterpart of PrintStatusChangedEvent, which also passes the print definitions
    /// and the sorted detail lines that were sent.
    /// </summary>
    public delegate void OrderDeviceStatusChangedEvent(PrintDefinitions printDefs, DbOrderDevice device, List<SortedDetailBase> sortedList, bool isBackup, LES.EGateway.EGatewayDefs.EGatewayRC rc);

    /// <summary>
    /// A struct, so assigning it copies every field; changing a field on a copy leaves the original
    /// untouched.
    /// </summary>
    internal struct CashPullChitData
    {
        internal ITranslatableString        ReceptacleName;
        internal long                       SessionId;
        internal DbEmployee                 Employee;
        internal decimal                    Amount;
        internal string                     Reference;
        internal int                        CashDrawerNumber;
        internal DbStringEntry              ServiceHostName;
        /// <summary>
        /// CurrentChitNumber is read together with ChitCount to place one chit within a set.
        /// </summary>
        internal int                        CurrentChitNumber;
        internal int                        ChitCount;
        internal DbStringEntry              ClassName;
        /// <summary>
        /// The four Currency fields describe how Amount is written: the symbol, the decimal places,
        /// whether the symbol trails, and whether thousands separators are used.
        /// </summary>
        internal string                     CurrencySymbol;
        internal int                        CurrencyDecimalPlaces;
        internal bool                       CurrencyTrailingSymbol;
        internal bool                       CurrencyUseThousandsChar;
    }

    /// <summary>
    /// Groups the guest check with the override flag, the chit header name and the delivery and
    /// courier details, so they can be passed as one value.
    /// </summary>
    internal struct DTOPrintParameters
    {
            internal GuestCheck GC;
            internal bool Override;
            internal string ChitHeaderName;
            internal string DeliveryProvider;
            internal string CourierName;
            internal string CourierPhone;
    }

    /// <summary>
    /// Pending and Success are each split into primary and backup device states, while Failed is a
    /// single state.
    /// </summary>
    public enum OrderDeviceAlertStatus
    {
        PendingToPrimary,
        PendingToBackup,
        SuccessPrimary,
        SuccessBackup,
        Failed
    }

    public enum KdsMessageState
    {
        Pending,
        Failed,
        WaitingForResponse
    }

    /// <summary>
    /// Starts at SALES_ITEMIZERS = 0 and numbers the rest by position, so TAX_LABEL_SUMMARY is 13.
    /// </summary>
    public enum ESummaryType
    {
        SALES_ITEMIZERS = 0,
        SUBTOTAL,
        DISCOUNT_TOTAL,
        SVC_CHG_TOTAL,
        AUTO_SVC_CHG_TOTAL,
        TAX_RATE_TOTALS,
        TAX_TOTAL,
        PAYMENT_TOTAL,
        BLANK_LINE,
        TAX_RATE_TOTALS_NET,
        ITEM_INCLUSIVE_TAX_TOTAL,
        CHECK_INCLUSIVE_TAX_TOTAL,
        PAYMENT_TOTAL_NO_ROUNDING,
        TAX_LABEL_SUMMARY
    }

    public enum FontMapping
    {
        Amap,
        Vmap
    }

    internal struct PaidInPaidOutData
    {
        internal Ops.PosCoreText.EPrintingIds       ChitNamePrintingId;
        internal ITranslatableString                ReceptacleName;
        internal DbEmployee                         Employee;
        internal DbCmItem                           CmClass;
        internal DbCmVendor                         Vendor;
        internal DbCmAccount                        Account;
        internal Descriptor                         Reason;
        internal decimal                            Amount;
        internal string                             Reference;
        internal long                               SessionId;
        internal string                             InvoiceDescription;
        internal string                             InvoiceNumber;
        /// <summary>
        /// UTC and local invoice dates are separate fields, so both must be filled; nothing here
        /// derives one from the other.
        /// </summary>
        internal DateTime                           InvoiceDateUtc;
        internal DateTime                           InvoiceDateLocal;
        internal string                             VendorReference;
        internal int                                DrawerNumber;
        internal string                             CurrencySymbol;
        internal int                                CurrencyDecimalPlaces;
        internal bool                               CurrencyTrailingSymbol;
        internal bool                               CurrencyUseThousandsChar;
    }

    internal struct ECMHeaderData
    {
        internal ITranslatableString ReceptacleName;
        internal long SessionID;
        internal string Reference;
        internal DbEmployee Employee;
        internal DateTime LocalPrintTime;
        internal long ChangeOrderID;
        /// <summary>
        /// ClassName is a plain string here, while CashPullChitData carries it as a DbStringEntry.
        /// </summary>
        internal string ClassName;
    }

    /// <summary>
    /// Public struct pairing a check number with an amount.
    /// </summary>
    public struct SplitCheckData
    {
        public int CheckNumber;
        public decimal Amount;
    }

    internal enum VoucherType
    {
        RoomCharge,
        Core,
        Standard
    }

    internal enum Sizing
    {
        None,
        Max
    }
}
