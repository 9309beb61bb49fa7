#pragma warning disable 1591

namespace Plugins.DalbelioVC {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionDocument", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public class TransactionDocument : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal amountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardExpiryDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardLastFourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int cashDrawerIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cashDrawerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dayNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int dayNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dayPartNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int dayPartOrdinalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string monthNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int monthNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int quarterOfYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int referenceTransactionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int revenueCenterIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string revenueCenterNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ticketIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int timesheetIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime transDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime transactionTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string typeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int userIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int yearField;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                if ((this.amountField.Equals(value) != true)) {
                    this.amountField = value;
                    this.RaisePropertyChanged("Amount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardExpiryDate {
            get {
                return this.cardExpiryDateField;
            }
            set {
                if ((object.ReferenceEquals(this.cardExpiryDateField, value) != true)) {
                    this.cardExpiryDateField = value;
                    this.RaisePropertyChanged("CardExpiryDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardLastFour {
            get {
                return this.cardLastFourField;
            }
            set {
                if ((object.ReferenceEquals(this.cardLastFourField, value) != true)) {
                    this.cardLastFourField = value;
                    this.RaisePropertyChanged("CardLastFour");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardType {
            get {
                return this.cardTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.cardTypeField, value) != true)) {
                    this.cardTypeField = value;
                    this.RaisePropertyChanged("CardType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CashDrawerID {
            get {
                return this.cashDrawerIDField;
            }
            set {
                if ((this.cashDrawerIDField.Equals(value) != true)) {
                    this.cashDrawerIDField = value;
                    this.RaisePropertyChanged("CashDrawerID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CashDrawerName {
            get {
                return this.cashDrawerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.cashDrawerNameField, value) != true)) {
                    this.cashDrawerNameField = value;
                    this.RaisePropertyChanged("CashDrawerName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayName {
            get {
                return this.dayNameField;
            }
            set {
                if ((object.ReferenceEquals(this.dayNameField, value) != true)) {
                    this.dayNameField = value;
                    this.RaisePropertyChanged("DayName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DayNumber {
            get {
                return this.dayNumberField;
            }
            set {
                if ((this.dayNumberField.Equals(value) != true)) {
                    this.dayNumberField = value;
                    this.RaisePropertyChanged("DayNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayPartName {
            get {
                return this.dayPartNameField;
            }
            set {
                if ((object.ReferenceEquals(this.dayPartNameField, value) != true)) {
                    this.dayPartNameField = value;
                    this.RaisePropertyChanged("DayPartName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DayPartOrdinal {
            get {
                return this.dayPartOrdinalField;
            }
            set {
                if ((this.dayPartOrdinalField.Equals(value) != true)) {
                    this.dayPartOrdinalField = value;
                    this.RaisePropertyChanged("DayPartOrdinal");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.idField;
            }
            set {
                if ((object.ReferenceEquals(this.idField, value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MonthName {
            get {
                return this.monthNameField;
            }
            set {
                if ((object.ReferenceEquals(this.monthNameField, value) != true)) {
                    this.monthNameField = value;
                    this.RaisePropertyChanged("MonthName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MonthNumber {
            get {
                return this.monthNumberField;
            }
            set {
                if ((this.monthNumberField.Equals(value) != true)) {
                    this.monthNumberField = value;
                    this.RaisePropertyChanged("MonthNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuarterOfYear {
            get {
                return this.quarterOfYearField;
            }
            set {
                if ((this.quarterOfYearField.Equals(value) != true)) {
                    this.quarterOfYearField = value;
                    this.RaisePropertyChanged("QuarterOfYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReferenceTransactionID {
            get {
                return this.referenceTransactionIDField;
            }
            set {
                if ((this.referenceTransactionIDField.Equals(value) != true)) {
                    this.referenceTransactionIDField = value;
                    this.RaisePropertyChanged("ReferenceTransactionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RevenueCenterID {
            get {
                return this.revenueCenterIDField;
            }
            set {
                if ((this.revenueCenterIDField.Equals(value) != true)) {
                    this.revenueCenterIDField = value;
                    this.RaisePropertyChanged("RevenueCenterID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RevenueCenterName {
            get {
                return this.revenueCenterNameField;
            }
            set {
                if ((object.ReferenceEquals(this.revenueCenterNameField, value) != true)) {
                    this.revenueCenterNameField = value;
                    this.RaisePropertyChanged("RevenueCenterName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TicketID {
            get {
                return this.ticketIDField;
            }
            set {
                if ((this.ticketIDField.Equals(value) != true)) {
                    this.ticketIDField = value;
                    this.RaisePropertyChanged("TicketID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimesheetID {
            get {
                return this.timesheetIDField;
            }
            set {
                if ((this.timesheetIDField.Equals(value) != true)) {
                    this.timesheetIDField = value;
                    this.RaisePropertyChanged("TimesheetID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TransDate {
            get {
                return this.transDateField;
            }
            set {
                if ((this.transDateField.Equals(value) != true)) {
                    this.transDateField = value;
                    this.RaisePropertyChanged("TransDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TransactionTime {
            get {
                return this.transactionTimeField;
            }
            set {
                if ((this.transactionTimeField.Equals(value) != true)) {
                    this.transactionTimeField = value;
                    this.RaisePropertyChanged("TransactionTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                if ((object.ReferenceEquals(this.typeField, value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.userIDField;
            }
            set {
                if ((this.userIDField.Equals(value) != true)) {
                    this.userIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                if ((object.ReferenceEquals(this.userNameField, value) != true)) {
                    this.userNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Year {
            get {
                return this.yearField;
            }
            set {
                if ((this.yearField.Equals(value) != true)) {
                    this.yearField = value;
                    this.RaisePropertyChanged("Year");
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

#pragma warning restore 1591
