namespace Plugins.DalbelioVC {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsDiscount", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public class wsDiscount : wsItemTemplate {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ACTIVEField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal AMOUNT_DELTAField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool APPLIES_ON_FRIDAYField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool APPLIES_ON_MONDAYField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool APPLIES_ON_SATURDAYField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool APPLIES_ON_SUNDAYField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool APPLIES_ON_THURSDAYField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool APPLIES_ON_TUESDAYField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool APPLIES_ON_WEDNESDAYField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool APPLIES_TO_ITEMSField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool APPLIES_TO_TICKETSField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AUTOAPPLYField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DESCRIPTIONField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DISCOUNT_TYPEField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string END_DATEField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string END_TIMEField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ExportIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal FORCE_AMOUNTField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IS_FORCE_AMOUNTField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LABELField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool MUST_GIVE_REASONField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NOT_ON_PRICE_CHANGING_CHOICESField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal PERCENTField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string REASONField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string START_DATEField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string START_TIMEField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal VALUEField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ACTIVE {
            get {
                return this.ACTIVEField;
            }
            set {
                if ((this.ACTIVEField.Equals(value) != true)) {
                    this.ACTIVEField = value;
                    this.RaisePropertyChanged("ACTIVE");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AMOUNT_DELTA {
            get {
                return this.AMOUNT_DELTAField;
            }
            set {
                if ((this.AMOUNT_DELTAField.Equals(value) != true)) {
                    this.AMOUNT_DELTAField = value;
                    this.RaisePropertyChanged("AMOUNT_DELTA");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool APPLIES_ON_FRIDAY {
            get {
                return this.APPLIES_ON_FRIDAYField;
            }
            set {
                if ((this.APPLIES_ON_FRIDAYField.Equals(value) != true)) {
                    this.APPLIES_ON_FRIDAYField = value;
                    this.RaisePropertyChanged("APPLIES_ON_FRIDAY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool APPLIES_ON_MONDAY {
            get {
                return this.APPLIES_ON_MONDAYField;
            }
            set {
                if ((this.APPLIES_ON_MONDAYField.Equals(value) != true)) {
                    this.APPLIES_ON_MONDAYField = value;
                    this.RaisePropertyChanged("APPLIES_ON_MONDAY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool APPLIES_ON_SATURDAY {
            get {
                return this.APPLIES_ON_SATURDAYField;
            }
            set {
                if ((this.APPLIES_ON_SATURDAYField.Equals(value) != true)) {
                    this.APPLIES_ON_SATURDAYField = value;
                    this.RaisePropertyChanged("APPLIES_ON_SATURDAY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool APPLIES_ON_SUNDAY {
            get {
                return this.APPLIES_ON_SUNDAYField;
            }
            set {
                if ((this.APPLIES_ON_SUNDAYField.Equals(value) != true)) {
                    this.APPLIES_ON_SUNDAYField = value;
                    this.RaisePropertyChanged("APPLIES_ON_SUNDAY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool APPLIES_ON_THURSDAY {
            get {
                return this.APPLIES_ON_THURSDAYField;
            }
            set {
                if ((this.APPLIES_ON_THURSDAYField.Equals(value) != true)) {
                    this.APPLIES_ON_THURSDAYField = value;
                    this.RaisePropertyChanged("APPLIES_ON_THURSDAY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool APPLIES_ON_TUESDAY {
            get {
                return this.APPLIES_ON_TUESDAYField;
            }
            set {
                if ((this.APPLIES_ON_TUESDAYField.Equals(value) != true)) {
                    this.APPLIES_ON_TUESDAYField = value;
                    this.RaisePropertyChanged("APPLIES_ON_TUESDAY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool APPLIES_ON_WEDNESDAY {
            get {
                return this.APPLIES_ON_WEDNESDAYField;
            }
            set {
                if ((this.APPLIES_ON_WEDNESDAYField.Equals(value) != true)) {
                    this.APPLIES_ON_WEDNESDAYField = value;
                    this.RaisePropertyChanged("APPLIES_ON_WEDNESDAY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool APPLIES_TO_ITEMS {
            get {
                return this.APPLIES_TO_ITEMSField;
            }
            set {
                if ((this.APPLIES_TO_ITEMSField.Equals(value) != true)) {
                    this.APPLIES_TO_ITEMSField = value;
                    this.RaisePropertyChanged("APPLIES_TO_ITEMS");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool APPLIES_TO_TICKETS {
            get {
                return this.APPLIES_TO_TICKETSField;
            }
            set {
                if ((this.APPLIES_TO_TICKETSField.Equals(value) != true)) {
                    this.APPLIES_TO_TICKETSField = value;
                    this.RaisePropertyChanged("APPLIES_TO_TICKETS");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AUTOAPPLY {
            get {
                return this.AUTOAPPLYField;
            }
            set {
                if ((this.AUTOAPPLYField.Equals(value) != true)) {
                    this.AUTOAPPLYField = value;
                    this.RaisePropertyChanged("AUTOAPPLY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DESCRIPTION {
            get {
                return this.DESCRIPTIONField;
            }
            set {
                if ((object.ReferenceEquals(this.DESCRIPTIONField, value) != true)) {
                    this.DESCRIPTIONField = value;
                    this.RaisePropertyChanged("DESCRIPTION");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DISCOUNT_TYPE {
            get {
                return this.DISCOUNT_TYPEField;
            }
            set {
                if ((object.ReferenceEquals(this.DISCOUNT_TYPEField, value) != true)) {
                    this.DISCOUNT_TYPEField = value;
                    this.RaisePropertyChanged("DISCOUNT_TYPE");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string END_DATE {
            get {
                return this.END_DATEField;
            }
            set {
                if ((object.ReferenceEquals(this.END_DATEField, value) != true)) {
                    this.END_DATEField = value;
                    this.RaisePropertyChanged("END_DATE");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string END_TIME {
            get {
                return this.END_TIMEField;
            }
            set {
                if ((object.ReferenceEquals(this.END_TIMEField, value) != true)) {
                    this.END_TIMEField = value;
                    this.RaisePropertyChanged("END_TIME");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExportID {
            get {
                return this.ExportIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ExportIDField, value) != true)) {
                    this.ExportIDField = value;
                    this.RaisePropertyChanged("ExportID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FORCE_AMOUNT {
            get {
                return this.FORCE_AMOUNTField;
            }
            set {
                if ((this.FORCE_AMOUNTField.Equals(value) != true)) {
                    this.FORCE_AMOUNTField = value;
                    this.RaisePropertyChanged("FORCE_AMOUNT");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IS_FORCE_AMOUNT {
            get {
                return this.IS_FORCE_AMOUNTField;
            }
            set {
                if ((this.IS_FORCE_AMOUNTField.Equals(value) != true)) {
                    this.IS_FORCE_AMOUNTField = value;
                    this.RaisePropertyChanged("IS_FORCE_AMOUNT");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LABEL {
            get {
                return this.LABELField;
            }
            set {
                if ((object.ReferenceEquals(this.LABELField, value) != true)) {
                    this.LABELField = value;
                    this.RaisePropertyChanged("LABEL");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MUST_GIVE_REASON {
            get {
                return this.MUST_GIVE_REASONField;
            }
            set {
                if ((this.MUST_GIVE_REASONField.Equals(value) != true)) {
                    this.MUST_GIVE_REASONField = value;
                    this.RaisePropertyChanged("MUST_GIVE_REASON");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NOT_ON_PRICE_CHANGING_CHOICES {
            get {
                return this.NOT_ON_PRICE_CHANGING_CHOICESField;
            }
            set {
                if ((this.NOT_ON_PRICE_CHANGING_CHOICESField.Equals(value) != true)) {
                    this.NOT_ON_PRICE_CHANGING_CHOICESField = value;
                    this.RaisePropertyChanged("NOT_ON_PRICE_CHANGING_CHOICES");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PERCENT {
            get {
                return this.PERCENTField;
            }
            set {
                if ((this.PERCENTField.Equals(value) != true)) {
                    this.PERCENTField = value;
                    this.RaisePropertyChanged("PERCENT");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string REASON {
            get {
                return this.REASONField;
            }
            set {
                if ((object.ReferenceEquals(this.REASONField, value) != true)) {
                    this.REASONField = value;
                    this.RaisePropertyChanged("REASON");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string START_DATE {
            get {
                return this.START_DATEField;
            }
            set {
                if ((object.ReferenceEquals(this.START_DATEField, value) != true)) {
                    this.START_DATEField = value;
                    this.RaisePropertyChanged("START_DATE");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string START_TIME {
            get {
                return this.START_TIMEField;
            }
            set {
                if ((object.ReferenceEquals(this.START_TIMEField, value) != true)) {
                    this.START_TIMEField = value;
                    this.RaisePropertyChanged("START_TIME");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal VALUE {
            get {
                return this.VALUEField;
            }
            set {
                if ((this.VALUEField.Equals(value) != true)) {
                    this.VALUEField = value;
                    this.RaisePropertyChanged("VALUE");
                }
            }
        }
    }
}
namespace Plugins.DalbelioVC {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsTax", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public struct wsTax : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ActiveField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesAllField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesGratuityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal FlatFeeAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool HideWhenAllLiquorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool InclusiveField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsFloridaTaxField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int LevelField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NonLiquorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PerPersonThresholdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal PerPersonThresholdAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal PercentField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RCThresholdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal RCThresholdAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RateNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ReasonField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal RemovedAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RoundingTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotalAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool UsesFlatFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string addInDataField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool isProratedInstanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool isTicketlevelField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                if ((this.ActiveField.Equals(value) != true)) {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesAll {
            get {
                return this.AppliesAllField;
            }
            set {
                if ((this.AppliesAllField.Equals(value) != true)) {
                    this.AppliesAllField = value;
                    this.RaisePropertyChanged("AppliesAll");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesGratuity {
            get {
                return this.AppliesGratuityField;
            }
            set {
                if ((this.AppliesGratuityField.Equals(value) != true)) {
                    this.AppliesGratuityField = value;
                    this.RaisePropertyChanged("AppliesGratuity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FlatFeeAmount {
            get {
                return this.FlatFeeAmountField;
            }
            set {
                if ((this.FlatFeeAmountField.Equals(value) != true)) {
                    this.FlatFeeAmountField = value;
                    this.RaisePropertyChanged("FlatFeeAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HideWhenAllLiquor {
            get {
                return this.HideWhenAllLiquorField;
            }
            set {
                if ((this.HideWhenAllLiquorField.Equals(value) != true)) {
                    this.HideWhenAllLiquorField = value;
                    this.RaisePropertyChanged("HideWhenAllLiquor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inclusive {
            get {
                return this.InclusiveField;
            }
            set {
                if ((this.InclusiveField.Equals(value) != true)) {
                    this.InclusiveField = value;
                    this.RaisePropertyChanged("Inclusive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFloridaTax {
            get {
                return this.IsFloridaTaxField;
            }
            set {
                if ((this.IsFloridaTaxField.Equals(value) != true)) {
                    this.IsFloridaTaxField = value;
                    this.RaisePropertyChanged("IsFloridaTax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Level {
            get {
                return this.LevelField;
            }
            set {
                if ((this.LevelField.Equals(value) != true)) {
                    this.LevelField = value;
                    this.RaisePropertyChanged("Level");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NonLiquor {
            get {
                return this.NonLiquorField;
            }
            set {
                if ((this.NonLiquorField.Equals(value) != true)) {
                    this.NonLiquorField = value;
                    this.RaisePropertyChanged("NonLiquor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PerPersonThreshold {
            get {
                return this.PerPersonThresholdField;
            }
            set {
                if ((this.PerPersonThresholdField.Equals(value) != true)) {
                    this.PerPersonThresholdField = value;
                    this.RaisePropertyChanged("PerPersonThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PerPersonThresholdAmount {
            get {
                return this.PerPersonThresholdAmountField;
            }
            set {
                if ((this.PerPersonThresholdAmountField.Equals(value) != true)) {
                    this.PerPersonThresholdAmountField = value;
                    this.RaisePropertyChanged("PerPersonThresholdAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Percent {
            get {
                return this.PercentField;
            }
            set {
                if ((this.PercentField.Equals(value) != true)) {
                    this.PercentField = value;
                    this.RaisePropertyChanged("Percent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RCThreshold {
            get {
                return this.RCThresholdField;
            }
            set {
                if ((this.RCThresholdField.Equals(value) != true)) {
                    this.RCThresholdField = value;
                    this.RaisePropertyChanged("RCThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RCThresholdAmount {
            get {
                return this.RCThresholdAmountField;
            }
            set {
                if ((this.RCThresholdAmountField.Equals(value) != true)) {
                    this.RCThresholdAmountField = value;
                    this.RaisePropertyChanged("RCThresholdAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RateName {
            get {
                return this.RateNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RateNameField, value) != true)) {
                    this.RateNameField = value;
                    this.RaisePropertyChanged("RateName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reason {
            get {
                return this.ReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonField, value) != true)) {
                    this.ReasonField = value;
                    this.RaisePropertyChanged("Reason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RemovedAmount {
            get {
                return this.RemovedAmountField;
            }
            set {
                if ((this.RemovedAmountField.Equals(value) != true)) {
                    this.RemovedAmountField = value;
                    this.RaisePropertyChanged("RemovedAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoundingType {
            get {
                return this.RoundingTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoundingTypeField, value) != true)) {
                    this.RoundingTypeField = value;
                    this.RaisePropertyChanged("RoundingType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalAmount {
            get {
                return this.TotalAmountField;
            }
            set {
                if ((this.TotalAmountField.Equals(value) != true)) {
                    this.TotalAmountField = value;
                    this.RaisePropertyChanged("TotalAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsesFlatFee {
            get {
                return this.UsesFlatFeeField;
            }
            set {
                if ((this.UsesFlatFeeField.Equals(value) != true)) {
                    this.UsesFlatFeeField = value;
                    this.RaisePropertyChanged("UsesFlatFee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string addInData {
            get {
                return this.addInDataField;
            }
            set {
                if ((object.ReferenceEquals(this.addInDataField, value) != true)) {
                    this.addInDataField = value;
                    this.RaisePropertyChanged("addInData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isProratedInstance {
            get {
                return this.isProratedInstanceField;
            }
            set {
                if ((this.isProratedInstanceField.Equals(value) != true)) {
                    this.isProratedInstanceField = value;
                    this.RaisePropertyChanged("isProratedInstance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isTicketlevel {
            get {
                return this.isTicketlevelField;
            }
            set {
                if ((this.isTicketlevelField.Equals(value) != true)) {
                    this.isTicketlevelField = value;
                    this.RaisePropertyChanged("isTicketlevel");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        private void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
