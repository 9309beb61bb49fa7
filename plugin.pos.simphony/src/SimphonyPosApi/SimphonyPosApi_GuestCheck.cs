namespace Plugins.SimphonyPosApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_GuestCheck : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SimphonyPosApi_OperationalResult operationalResultField;
        
        private System.DateTime checkDateToFireField;
        
        private int checkEmployeeObjectNumField;
        
        private int checkGuestCountField;
        
        private string checkIDField;
        
        private int checkNumField;
        
        private int checkOrderTypeField;
        
        private long checkRevenueCenterIDField;

        private int checkSeqField;

        private int checkStatusBitsField;

        private int checkTableObjectNumField;

        private string[] pCheckInfoLinesField;

        private int[] pPrintJobIdsField;

        private int eventObjectNumField;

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
        public System.DateTime CheckDateToFire {
            get {
                return this.checkDateToFireField;
            }
            set {
                this.checkDateToFireField = value;
                this.RaisePropertyChanged("CheckDateToFire");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int CheckEmployeeObjectNum {
            get {
                return this.checkEmployeeObjectNumField;
            }
            set {
                this.checkEmployeeObjectNumField = value;
                this.RaisePropertyChanged("CheckEmployeeObjectNum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int CheckGuestCount {
            get {
                return this.checkGuestCountField;
            }
            set {
                this.checkGuestCountField = value;
                this.RaisePropertyChanged("CheckGuestCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CheckID {
            get {
                return this.checkIDField;
            }
            set {
                this.checkIDField = value;
                this.RaisePropertyChanged("CheckID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int CheckNum {
            get {
                return this.checkNumField;
            }
            set {
                this.checkNumField = value;
                this.RaisePropertyChanged("CheckNum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int CheckOrderType {
            get {
                return this.checkOrderTypeField;
            }
            set {
                this.checkOrderTypeField = value;
                this.RaisePropertyChanged("CheckOrderType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long CheckRevenueCenterID {
            get {
                return this.checkRevenueCenterIDField;
            }
            set {
                this.checkRevenueCenterIDField = value;
                this.RaisePropertyChanged("CheckRevenueCenterID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int CheckSeq {
            get {
                return this.checkSeqField;
            }
            set {
                this.checkSeqField = value;
                this.RaisePropertyChanged("CheckSeq");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int CheckStatusBits {
            get {
                return this.checkStatusBitsField;
            }
            set {
                this.checkStatusBitsField = value;
                this.RaisePropertyChanged("CheckStatusBits");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int CheckTableObjectNum {
            get {
                return this.checkTableObjectNumField;
            }
            set {
                this.checkTableObjectNumField = value;
                this.RaisePropertyChanged("CheckTableObjectNum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public string[] PCheckInfoLines {
            get {
                return this.pCheckInfoLinesField;
            }
            set {
                this.pCheckInfoLinesField = value;
                this.RaisePropertyChanged("PCheckInfoLines");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        public int[] PPrintJobIds {
            get {
                return this.pPrintJobIdsField;
            }
            set {
                this.pPrintJobIdsField = value;
                this.RaisePropertyChanged("PPrintJobIds");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int EventObjectNum {
            get {
                return this.eventObjectNumField;
            }
            set {
                this.eventObjectNumField = value;
                this.RaisePropertyChanged("EventObjectNum");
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
