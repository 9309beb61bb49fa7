namespace belmeTix.DesktopPOS.API.Client.SalesService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppliedPaymentResponse", Namespace="http://belmeTix.com/DesktopPOS/PaymentService/DataContracts/2009/10/26")]
    [System.SerializableAttribute()]
    public class AppliedPaymentResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ChangeAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PaymentIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TipAmountField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ChangeAmount {
            get {
                return this.ChangeAmountField;
            }
            set {
                if ((this.ChangeAmountField.Equals(value) != true)) {
                    this.ChangeAmountField = value;
                    this.RaisePropertyChanged("ChangeAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PaymentIndex {
            get {
                return this.PaymentIndexField;
            }
            set {
                if ((this.PaymentIndexField.Equals(value) != true)) {
                    this.PaymentIndexField = value;
                    this.RaisePropertyChanged("PaymentIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TipAmount {
            get {
                return this.TipAmountField;
            }
            set {
                if ((this.TipAmountField.Equals(value) != true)) {
                    this.TipAmountField = value;
                    this.RaisePropertyChanged("TipAmount");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace belmeTix.DesktopPOS.API.Client.SalesService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SalesServiceClient : System.ServiceModel.ClientBase<belmeTix.DesktopPOS.API.Client.SalesService.SalesService>, belmeTix.DesktopPOS.API.Client.SalesService.SalesService {
        
        public SalesServiceClient() {
        }
        
        public SalesServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SalesServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SalesServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SalesServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.SalesTotals GetTotals(System.DateTime StartDateTime, System.DateTime EndDateTime) {
            return base.Channel.GetTotals(StartDateTime, EndDateTime);
        }
        
        public System.Collections.Generic.List<belmeTix.DesktopPOS.API.Client.SalesService.ItemSale> GetItemsSold(System.DateTime StartDateTime, System.DateTime EndDateTime) {
            return base.Channel.GetItemsSold(StartDateTime, EndDateTime);
        }
        
        public System.Collections.Generic.List<belmeTix.DesktopPOS.API.Client.SalesService.OnHoldInfo> GetOnHoldInvoicesForCashier(belmeTix.DesktopPOS.API.Client.SalesService.Context context) {
            return base.Channel.GetOnHoldInvoicesForCashier(context);
        }
        
        public System.Collections.Generic.List<belmeTix.DesktopPOS.API.Client.SalesService.OnHoldInfo> GetAllOnHoldInvoices(belmeTix.DesktopPOS.API.Client.SalesService.Context context) {
            return base.Channel.GetAllOnHoldInvoices(context);
        }
        
        public bool VoidInvoice(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber, bool SendVoidToKitchen) {
            return base.Channel.VoidInvoice(context, invoiceNumber, SendVoidToKitchen);
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.Invoice StartNewInvoice(belmeTix.DesktopPOS.API.Client.SalesService.Context context, string onHoldID, string SectionID) {
            return base.Channel.StartNewInvoice(context, onHoldID, SectionID);
        }
        
        public bool SetPartySizeForInvoice(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long InvoiceNumber, int PartySize) {
            return base.Channel.SetPartySizeForInvoice(context, InvoiceNumber, PartySize);
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.Invoice GetInvoice(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber) {
            return base.Channel.GetInvoice(context, invoiceNumber);
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.Invoice GetInvoiceHeader(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber) {
            return base.Channel.GetInvoiceHeader(context, invoiceNumber);
        }
        
        public bool LockInvoice(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber) {
            return base.Channel.LockInvoice(context, invoiceNumber);
        }
        
        public bool UnLockInvoice(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber) {
            return base.Channel.UnLockInvoice(context, invoiceNumber);
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.Invoice ModifyItems(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber, System.Collections.Generic.List<belmeTix.DesktopPOS.API.Client.SalesService.LineItem> items) {
            return base.Channel.ModifyItems(context, invoiceNumber, items);
        }
        
        public bool PrintReceipt(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber, int splitCheckNumber) {
            return base.Channel.PrintReceipt(context, invoiceNumber, splitCheckNumber);
        }
        
        public bool EmailReceipt(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber, int splitCheckNumber, string emailAddress) {
            return base.Channel.EmailReceipt(context, invoiceNumber, splitCheckNumber, emailAddress);
        }
        
        public bool SendToKitchen(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber) {
            return base.Channel.SendToKitchen(context, invoiceNumber);
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.AppliedPaymentResponse ApplyCardPayment(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber, int subCheckNumber, belmeTix.DesktopPOS.API.Client.SalesService.CreditCardPaymentProcessingResponse response, int paymentIndex) {
            return base.Channel.ApplyCardPayment(context, invoiceNumber, subCheckNumber, response, paymentIndex);
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.AppliedPaymentResponse ApplyCashPayment(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber, int subCheckNumber, decimal Amount) {
            return base.Channel.ApplyCashPayment(context, invoiceNumber, subCheckNumber, Amount);
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.Invoice SplitInvoice(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber, int numberOfWays) {
            return base.Channel.SplitInvoice(context, invoiceNumber, numberOfWays);
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.Invoice SplitInvoiceByGuest(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber) {
            return base.Channel.SplitInvoiceByGuest(context, invoiceNumber);
        }
        
        public belmeTix.DesktopPOS.API.Client.SalesService.Invoice CombineSplits(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber) {
            return base.Channel.CombineSplits(context, invoiceNumber);
        }
        
        public bool EndInvoice(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber) {
            return base.Channel.EndInvoice(context, invoiceNumber);
        }
        
        public bool EndSubCheck(belmeTix.DesktopPOS.API.Client.SalesService.Context context, long invoiceNumber, short subCheckNumber) {
            return base.Channel.EndSubCheck(context, invoiceNumber, subCheckNumber);
        }
    }
}
