// Recreated from the controller's use of the EGateway service (generated-proxy style); the service's own WSDL is not to be had.
namespace Plugins.SimphonyPosApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_CheckDetailResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SimphonyPosApi_OperationalResult operationalResultField;
        
        private string checkDetailField;
        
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
        public string CheckDetail {
            get {
                return this.checkDetailField;
            }
            set {
                this.checkDetailField = value;
                this.RaisePropertyChanged("CheckDetail");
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
