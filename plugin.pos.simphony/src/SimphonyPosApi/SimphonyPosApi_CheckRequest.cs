// Recreated from the controller's use of the EGateway service (generated-proxy style); the service's own WSDL is not to be had.
namespace Plugins.SimphonyPosApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_CheckRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool includeClosedCheckField;
        
        private System.DateTime lookUpStartDateField;
        
        private int rvcObjectNumField;
        
        private string vendorCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IncludeClosedCheck {
            get {
                return this.includeClosedCheckField;
            }
            set {
                this.includeClosedCheckField = value;
                this.RaisePropertyChanged("IncludeClosedCheck");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime LookUpStartDate {
            get {
                return this.lookUpStartDateField;
            }
            set {
                this.lookUpStartDateField = value;
                this.RaisePropertyChanged("LookUpStartDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int RvcObjectNum {
            get {
                return this.rvcObjectNumField;
            }
            set {
                this.rvcObjectNumField = value;
                this.RaisePropertyChanged("RvcObjectNum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string VendorCode {
            get {
                return this.vendorCodeField;
            }
            set {
                this.vendorCodeField = value;
                this.RaisePropertyChanged("VendorCode");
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
