namespace Plugins.SimphonyPosApi {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public enum TransactionServices_ErrorCode {

        AmountNotEntered,

        AppInitInProgress,

        CCAuthDeclined,

        CCAuthDeclinedWithMessage,

        CCServerDown,

        CheckEmployeeNumberMismatch,

        CheckNotFound,

        CheckListNotFound,

        CheckOpenedOnSystem,

        CheckTableNumberMismatch,

        ComboMealNotFound,

        ConnectionDown,

        DataOutOfRange,

        DetailDoesNotSupportTriggeredEvents,

        DiscountNotFound,

        DiscountAmountRequired,

        DiscountAmountTooLarge,

        DiscountAmountZero,

        DiscountItemNotAllowed,

        DiscountNotAllowedFilterActive,

        DiscountOnParentCombo,

        DuplicateLineNumber,

        EGatewayClientStartError,

        EGatewayClientStopError,

        EGatewayConnectionError,

        EGatewayConnectionNotInPool,

        EGatewayWaitConnectionTimeout,

        EmployeeClockIOStatusMismatch,

        EmployeeIDMismatch,

        EmployeeNotFound,

        EmployeeRVCMismatch,

        ErrorCreatingGuestcheck,

        ErrorInvalidWorkstation,

        ErrorReadingCheck,

        ErrorPickupCheck,

        FailedDataStoreInitialization,

        FailedDbSettingLoad,

        FailedErrorTranslationInitial,

        FailedPostCARequest,

        FailedInitialization,

        FailedLoggerInitialization,

        FailedSecurityAPIInitialization,

        FailedSubmitPrintJob,

        InternalCommunicationError,

        InternalProcessingError,

        InvalidArguments,

        InvaildAuthCode,

        InvalidCheckNumber,

        InvalidCreditCardExpirationDate,

        InvalidCreditCardHost,

        InvalidCreditCardNumber,

        InvalidClientName,

        InvalidClosedDays,

        InvalidConfigInfoRequestType,

        InvalidConfigInfoType,

        InvalidCustomerInfo,

        InvalidDetailLine,

        InvalidDetailLineType,

        InvalidEmployeeNumber,

        InvalidGuestCount,

        InvalidLineNumber,

        InvalidMenuItemPrice,

        InvalidOrderTypeNumber,

        InvalidPropertyNum,

        InvalidRvcNum,

        InvalidServingPeriod,

        InvalidTableNumber,

        InvalidTranslationSpecifier,

        ItemDiscountNeedsParentItem,

        LicensingFailed,

        MenuItemOutOfOrder,

        MissingDetailLinesElement,

        MissingTransactionElement,

        MissingTransactionHeaderElement,

        NoRequestHeader,

        NoSalesForDiscount,

        NotImplemented,

        NoSalesToApplyServiceCharge,

        NullInput,

        PaidPartially,

        PaymentAborted,

        PriceMenuItemWithZeroAmount,

        SecurityInitFailed,

        ServiceChargeTaxClassNotFound,

        Success,

        TenderTypeNotFound,

        TransactionEmployeeNotFound,

        TranslationFileNotAvailable,

        UnhandledException,

        UnknownCreditCardType,

        UnknownExceptionCode,

        TransactionLocked,

        WorkstationNotification,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public enum SimphonyPrintApi_Status {

        JobPending,

        JobComplete,

        JobAborted,

        JobSentToBackup,

        JobFailed,

        JobNotFound,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://elmetor-hosting.com/EGateway/", ConfigurationName="SimphonyPosApi.SimphonyPosAPIWebSoap")]
    public interface SimphonyPosAPIWebSoap {
        
        // CODEGEN: Generating message contract since the operation CalculateTransactionTotals is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/CalculateTransactionTotals", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CalculateTransactionTotalsResponse CalculateTransactionTotals(CalculateTransactionTotalsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/CalculateTransactionTotals", ReplyAction="*")]
        System.Threading.Tasks.Task<CalculateTransactionTotalsResponse> CalculateTransactionTotalsAsync(CalculateTransactionTotalsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetConfigurationInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetConfigurationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetConfigurationInfoResponse GetConfigurationInfo(GetConfigurationInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetConfigurationInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetConfigurationInfoResponse> GetConfigurationInfoAsync(GetConfigurationInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation GetConfigurationInfoEx is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetConfigurationInfoEx", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetConfigurationInfoExResponse GetConfigurationInfoEx(GetConfigurationInfoExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetConfigurationInfoEx", ReplyAction="*")]
        System.Threading.Tasks.Task<GetConfigurationInfoExResponse> GetConfigurationInfoExAsync(GetConfigurationInfoExRequest request);
        
        // CODEGEN: Generating message contract since the operation PostTransactionEx is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/PostTransactionEx", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostTransactionExResponse PostTransactionEx(PostTransactionExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/PostTransactionEx", ReplyAction="*")]
        System.Threading.Tasks.Task<PostTransactionExResponse> PostTransactionExAsync(PostTransactionExRequest request);
        
        // CODEGEN: Generating message contract since the operation AddToExistingCheckEx is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/AddToExistingCheckEx", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddToExistingCheckExResponse AddToExistingCheckEx(AddToExistingCheckExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/AddToExistingCheckEx", ReplyAction="*")]
        System.Threading.Tasks.Task<AddToExistingCheckExResponse> AddToExistingCheckExAsync(AddToExistingCheckExRequest request);
        
        // CODEGEN: Generating message contract since the operation VoidTransaction is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/VoidTransaction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        VoidTransactionResponse VoidTransaction(VoidTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/VoidTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<VoidTransactionResponse> VoidTransactionAsync(VoidTransactionRequest request);
        
        // CODEGEN: Generating message contract since the operation CheckPrintJobStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/CheckPrintJobStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CheckPrintJobStatusResponse CheckPrintJobStatus(CheckPrintJobStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/CheckPrintJobStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckPrintJobStatusResponse> CheckPrintJobStatusAsync(CheckPrintJobStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPrintedCheck is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetPrintedCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPrintedCheckResponse GetPrintedCheck(GetPrintedCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetPrintedCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPrintedCheckResponse> GetPrintedCheckAsync(GetPrintedCheckRequest request);
        
        // CODEGEN: Generating message contract since the operation GetOpenChecks is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetOpenChecks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetOpenChecksResponse GetOpenChecks(GetOpenChecksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetOpenChecks", ReplyAction="*")]
        System.Threading.Tasks.Task<GetOpenChecksResponse> GetOpenChecksAsync(GetOpenChecksRequest request);
        
        // CODEGEN: Generating message contract since the operation GetOpenChecksEx is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetOpenChecksEx", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetOpenChecksExResponse GetOpenChecksEx(GetOpenChecksExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetOpenChecksEx", ReplyAction="*")]
        System.Threading.Tasks.Task<GetOpenChecksExResponse> GetOpenChecksExAsync(GetOpenChecksExRequest request);
        
        // CODEGEN: Generating message contract since the operation GetOpenChecksByRVC is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetOpenChecksByRVC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetOpenChecksByRVCResponse GetOpenChecksByRVC(GetOpenChecksByRVCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetOpenChecksByRVC", ReplyAction="*")]
        System.Threading.Tasks.Task<GetOpenChecksByRVCResponse> GetOpenChecksByRVCAsync(GetOpenChecksByRVCRequest request);
        
        // CODEGEN: Generating message contract since the operation GetChecks is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetChecks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetChecksResponse GetChecks(GetChecksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetChecks", ReplyAction="*")]
        System.Threading.Tasks.Task<GetChecksResponse> GetChecksAsync(GetChecksRequest request);
        
        // CODEGEN: Generating message contract since the operation GetCheckDetail is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetCheckDetail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCheckDetailResponse GetCheckDetail(GetCheckDetailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/GetCheckDetail", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCheckDetailResponse> GetCheckDetailAsync(GetCheckDetailRequest request);
        
        // CODEGEN: Generating message contract since the operation CalculateTransactionTotalsEx is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/CalculateTransactionTotalsEx", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CalculateTransactionTotalsExResponse CalculateTransactionTotalsEx(CalculateTransactionTotalsExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/CalculateTransactionTotalsEx", ReplyAction="*")]
        System.Threading.Tasks.Task<CalculateTransactionTotalsExResponse> CalculateTransactionTotalsExAsync(CalculateTransactionTotalsExRequest request);
        
        // CODEGEN: Generating message contract since the operation PostTransactionEx2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/PostTransactionEx2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PostTransactionEx2Response PostTransactionEx2(PostTransactionEx2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/PostTransactionEx2", ReplyAction="*")]
        System.Threading.Tasks.Task<PostTransactionEx2Response> PostTransactionEx2Async(PostTransactionEx2Request request);
        
        // CODEGEN: Generating message contract since the operation AddToExistingCheckEx2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/AddToExistingCheckEx2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddToExistingCheckEx2Response AddToExistingCheckEx2(AddToExistingCheckEx2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://elmetor-hosting.com/EGateway/AddToExistingCheckEx2", ReplyAction="*")]
        System.Threading.Tasks.Task<AddToExistingCheckEx2Response> AddToExistingCheckEx2Async(AddToExistingCheckEx2Request request);
    }
}
