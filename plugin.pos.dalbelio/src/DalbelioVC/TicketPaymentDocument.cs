namespace Plugins.DalbelioVC {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TicketPaymentDocument", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public class TicketPaymentDocument : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CardTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal ChargebackAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private float ChargebackPercentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal GratuityAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime PaymentTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ReportTenderTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TenderTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal TenderedAmountField;
        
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
        public string CardType {
            get {
                return this.CardTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CardTypeField, value) != true)) {
                    this.CardTypeField = value;
                    this.RaisePropertyChanged("CardType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ChargebackAmount {
            get {
                return this.ChargebackAmountField;
            }
            set {
                if ((this.ChargebackAmountField.Equals(value) != true)) {
                    this.ChargebackAmountField = value;
                    this.RaisePropertyChanged("ChargebackAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float ChargebackPercent {
            get {
                return this.ChargebackPercentField;
            }
            set {
                if ((this.ChargebackPercentField.Equals(value) != true)) {
                    this.ChargebackPercentField = value;
                    this.RaisePropertyChanged("ChargebackPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GratuityAmount {
            get {
                return this.GratuityAmountField;
            }
            set {
                if ((this.GratuityAmountField.Equals(value) != true)) {
                    this.GratuityAmountField = value;
                    this.RaisePropertyChanged("GratuityAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PaymentTime {
            get {
                return this.PaymentTimeField;
            }
            set {
                if ((this.PaymentTimeField.Equals(value) != true)) {
                    this.PaymentTimeField = value;
                    this.RaisePropertyChanged("PaymentTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportTenderType {
            get {
                return this.ReportTenderTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportTenderTypeField, value) != true)) {
                    this.ReportTenderTypeField = value;
                    this.RaisePropertyChanged("ReportTenderType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TenderType {
            get {
                return this.TenderTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TenderTypeField, value) != true)) {
                    this.TenderTypeField = value;
                    this.RaisePropertyChanged("TenderType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TenderedAmount {
            get {
                return this.TenderedAmountField;
            }
            set {
                if ((this.TenderedAmountField.Equals(value) != true)) {
                    this.TenderedAmountField = value;
                    this.RaisePropertyChanged("TenderedAmount");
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
