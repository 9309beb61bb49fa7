namespace belmeTix.DesktopPOS.API.Client.SalesService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderTypes", Namespace="http://belmeTix.com/DesktopPOS/General/DataContracts/2009/10/26")]
    public enum OrderTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToStay = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToGo = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delivery = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AskBefore = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AskAfter = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewAuction = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuctionPickup = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DriveThru = 11,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27", ConfigurationName="SalesService.SalesService")]
    public interface SalesService {
        
        /// <summary>
        /// Returns Totals for the date and time range specified
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetTotals", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetTotalsResponse")]
        SalesTotals GetTotals(System.DateTime StartDateTime, System.DateTime EndDateTime);

        /// <summary>
        /// Gets the Items sold in the specified date time range
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetItemsSold", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetItemsSoldResponse")]
        System.Collections.Generic.List<ItemSale> GetItemsSold(System.DateTime StartDateTime, System.DateTime EndDateTime);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetOnHoldInvoicesForCashier", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetOnHoldInvoicesForCashierResponse")]
        System.Collections.Generic.List<OnHoldInfo> GetOnHoldInvoicesForCashier(Context context);

        /// <summary>
        /// Gets all the on hold invoices
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetAllOnHoldInvoices", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetAllOnHoldInvoicesResponse")]
        System.Collections.Generic.List<OnHoldInfo> GetAllOnHoldInvoices(Context context);

        /// <summary>
        /// Voids the specified invoice number
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/VoidInvoice", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/VoidInvoiceResponse")]
        bool VoidInvoice(Context context, long invoiceNumber, bool SendVoidToKitchen);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/StartNewInvoice", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/StartNewInvoiceResponse")]
        Invoice StartNewInvoice(Context context, string onHoldID, string SectionID);

        /// <summary>
        /// sets the party size for a specific invoice
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/SetPartySizeForInvoice", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/SetPartySizeForInvoiceResponse")]
        bool SetPartySizeForInvoice(Context context, long InvoiceNumber, int PartySize);

        /// <summary>
        /// Returns an invoice
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetInvoice", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetInvoiceResponse")]
        Invoice GetInvoice(Context context, long invoiceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetInvoiceHeader", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/GetInvoiceHeaderResponse")]
        Invoice GetInvoiceHeader(Context context, long invoiceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/LockInvoice", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/LockInvoiceResponse")]
        bool LockInvoice(Context context, long invoiceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/UnLockInvoice", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/UnLockInvoiceResponse")]
        bool UnLockInvoice(Context context, long invoiceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/ModifyItems", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/ModifyItemsResponse")]
        Invoice ModifyItems(Context context, long invoiceNumber, System.Collections.Generic.List<LineItem> items);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/PrintReceipt", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/PrintReceiptResponse")]
        bool PrintReceipt(Context context, long invoiceNumber, int splitCheckNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/EmailReceipt", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/EmailReceiptResponse")]
        bool EmailReceipt(Context context, long invoiceNumber, int splitCheckNumber, string emailAddress);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/SendToKitchen", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/SendToKitchenResponse")]
        bool SendToKitchen(Context context, long invoiceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/ApplyCardPayment", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/ApplyCardPaymentResponse")]
        AppliedPaymentResponse ApplyCardPayment(Context context, 
                    long invoiceNumber, 
                    int subCheckNumber, 
                    CreditCardPaymentProcessingResponse response, 
                    int paymentIndex);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/ApplyCashPayment", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/ApplyCashPaymentResponse")]
        AppliedPaymentResponse ApplyCashPayment(Context context, long invoiceNumber, int subCheckNumber, decimal Amount);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/SplitInvoice", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/SplitInvoiceResponse")]
        Invoice SplitInvoice(Context context, long invoiceNumber, int numberOfWays);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/SplitInvoiceByGuest", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/SplitInvoiceByGuestResponse")]
        Invoice SplitInvoiceByGuest(Context context, long invoiceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/CombineSplits", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/CombineSplitsResponse")]
        Invoice CombineSplits(Context context, long invoiceNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/EndInvoice", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/EndInvoiceResponse")]
        bool EndInvoice(Context context, long invoiceNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/EndSubCheck", ReplyAction="http://belmeTix.com/DesktopPOS/SalesService/ServiceContracts/2010/07/27/SalesService" +
            "/EndSubCheckResponse")]
        bool EndSubCheck(Context context, long invoiceNumber, short subCheckNumber);
    }
}
