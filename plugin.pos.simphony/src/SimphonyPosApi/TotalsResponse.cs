namespace Plugins.SimphonyPosApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimphonyPosApi_TotalsResponseEx))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_TotalsResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SimphonyPosApi_OperationalResult operationalResultField;
        
        private string totalsAutoSvcChgTotalsField;
        
        private string totalsOtherTotalsField;
        
        private string totalsSubTotalField;
        
        private string totalsTaxTotalsField;
        
        private string totalsTotalDueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SimphonyPosApi_OperationalResult OperationalResult {
            get {
                return this.operationalResultField;
            }
            set {
                this.operationalResultField = value;
                this.RaisePropertyChanged("OperationalResult");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TotalsAutoSvcChgTotals {
            get {
                return this.totalsAutoSvcChgTotalsField;
            }
            set {
                this.totalsAutoSvcChgTotalsField = value;
                this.RaisePropertyChanged("TotalsAutoSvcChgTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TotalsOtherTotals {
            get {
                return this.totalsOtherTotalsField;
            }
            set {
                this.totalsOtherTotalsField = value;
                this.RaisePropertyChanged("TotalsOtherTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TotalsSubTotal {
            get {
                return this.totalsSubTotalField;
            }
            set {
                this.totalsSubTotalField = value;
                this.RaisePropertyChanged("TotalsSubTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TotalsTaxTotals {
            get {
                return this.totalsTaxTotalsField;
            }
            set {
                this.totalsTaxTotalsField = value;
                this.RaisePropertyChanged("TotalsTaxTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TotalsTotalDue {
            get {
                return this.totalsTotalDueField;
            }
            set {
                this.totalsTotalDueField = value;
                this.RaisePropertyChanged("TotalsTotalDue");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_TotalsResponseEx : SimphonyPosApi_TotalsResponse {
        
        private CheckTaxDataPerRate[] checkTaxDataPerRateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public CheckTaxDataPerRate[] CheckTaxDataPerRate {
            get {
                return this.checkTaxDataPerRateField;
            }
            set {
                this.checkTaxDataPerRateField = value;
                this.RaisePropertyChanged("CheckTaxDataPerRate");
            }
        }
    }
}
