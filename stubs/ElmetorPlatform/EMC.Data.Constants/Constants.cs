// Stand-in for the vendor's data constants: raw file (table) names, service types, delivery/takeout order enums.
namespace EMC.Data.Constants
{
    /// <summary>Raw data-store file names; a file is named after its table.</summary>
    public static class RawFile
    {
        public const string EFFECTIVITY = "EFFECTIVITY";
        public const string EMPLOYEE = "EMPLOYEE";
        public const string EMPLOYEE_INSTANCE = "EMPLOYEE_INSTANCE";
        public const string GMS_RESERVATION_PERIOD = "GMS_RESERVATION_PERIOD";
        public const string STRING_TABLE = "STRING_TABLE";
        public const string DINING_TABLE_STATUS_DEF_SET = "DINING_TABLE_STATUS_DEF_SET";
        public const string DINING_TABLE_STATUS_DEF = "DINING_TABLE_STATUS_DEF";
        public const string SERVICE = "SERVICE";
        public const string SERVICE_HOST = "SERVICE_HOST";
        public const string LOCALE_INFORMATION = "LOCALE_INFORMATION";
    }

    /// <summary>Raw file names that lookups (LUP_*) compare a reloaded file against.</summary>
    public static class LupRawFile
    {
        public const string PRINT_CLASS = "PRINT_CLASS";
        public const string TENDER_MEDIA = "TENDER_MEDIA";
        public const string TENDER_MEDIA_ORDR_DVC = "TENDER_MEDIA_ORDR_DVC";
        public const string TENDER_MEDIA_ORDR_DVC_DISABLED = "TENDER_MEDIA_ORDR_DVC_DISABLED";
        public const string TENDER_MEDIA_MAIN_MENU_LEVEL = "TENDER_MEDIA_MAIN_MENU_LEVEL";
        public const string TENDER_MEDIA_SUB_MENU_LEVEL = "TENDER_MEDIA_SUB_MENU_LEVEL";
        public const string TENDER_MEDIA_TAX_EXEMPT = "TENDER_MEDIA_TAX_EXEMPT";
        public const string TENDER_MEDIA_PREAMBLE = "TENDER_MEDIA_PREAMBLE";
    }

    public enum ServiceType : short
    {
        Posting = 1,
        PostingBackup = 2,
        EJService = 3,
        CashManagement = 4,
    }

    public enum DTOPreparationQuoteType
    {
        NotSet = 0,
        Undefined,
        OverrideTime,
        DateTimeSpecifiedByCustomer,
        Quote_ChangeSet,
        Quote_OrderTypeOverrideQuoteTime,
        QuoteTimeNotFound,
    }

    public enum DTODeliveryQuoteType
    {
        NotSet = 0,
        Undefined,
        OverrideTime,
        MasterVariableRule,
    }

    public enum DTOOrderConfimationType
    {
        NotSet = 0,
        None,
        AutomaticConfirmation,
        ManualConfirmation,
        ConfirmPreAuthorization,
        ConfirmPreAuthorizationOrPaymentMethod,
        ConfirmTotalPayment,
        MinimumTotalConfirmation,
    }

    public enum DTOPaymentMethodType
    {
        NotSet = 0,
        Undefined,
        PrePay,
        Prepaid,
        PreAuthPayment,
        CashOnDelivery,
    }
}
