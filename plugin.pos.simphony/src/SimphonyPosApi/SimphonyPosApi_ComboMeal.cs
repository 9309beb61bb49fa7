namespace Plugins.SimphonyPosApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_ComboMeal : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SimphonyPosApi_MenuItem comboMealMainItemField;
        
        private SimphonyPosApi_MenuItem comboMealMenuItemField;
        
        private int comboMealObjectNumField;
        
        private SimphonyPosApi_MenuItem[] sideItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SimphonyPosApi_MenuItem ComboMealMainItem {
            get {
                return this.comboMealMainItemField;
            }
            set {
                this.comboMealMainItemField = value;
                this.RaisePropertyChanged("ComboMealMainItem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SimphonyPosApi_MenuItem ComboMealMenuItem {
            get {
                return this.comboMealMenuItemField;
            }
            set {
                this.comboMealMenuItemField = value;
                this.RaisePropertyChanged("ComboMealMenuItem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ComboMealObjectNum {
            get {
                return this.comboMealObjectNumField;
            }
            set {
                this.comboMealObjectNumField = value;
                this.RaisePropertyChanged("ComboMealObjectNum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public SimphonyPosApi_MenuItem[] SideItems {
            get {
                return this.sideItemsField;
            }
            set {
                this.sideItemsField = value;
                this.RaisePropertyChanged("SideItems");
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
