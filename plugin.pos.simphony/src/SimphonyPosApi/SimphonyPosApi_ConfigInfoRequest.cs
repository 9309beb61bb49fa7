namespace Plugins.SimphonyPosApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_ConfigInfoRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string vendorCodeField;
        
        private int employeeObjectNumberField;
        
        private int rVCObjectNumberField;
        
        private SimphonyPosApi_ConfigInfo[] configurationInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VendorCode {
            get {
                return this.vendorCodeField;
            }
            set {
                this.vendorCodeField = value;
                this.RaisePropertyChanged("VendorCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int EmployeeObjectNumber {
            get {
                return this.employeeObjectNumberField;
            }
            set {
                this.employeeObjectNumberField = value;
                this.RaisePropertyChanged("EmployeeObjectNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int RVCObjectNumber {
            get {
                return this.rVCObjectNumberField;
            }
            set {
                this.rVCObjectNumberField = value;
                this.RaisePropertyChanged("RVCObjectNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public SimphonyPosApi_ConfigInfo[] ConfigurationInfo {
            get {
                return this.configurationInfoField;
            }
            set {
                this.configurationInfoField = value;
                this.RaisePropertyChanged("ConfigurationInfo");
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
