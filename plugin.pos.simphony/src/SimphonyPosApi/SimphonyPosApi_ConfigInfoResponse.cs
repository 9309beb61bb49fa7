namespace Plugins.SimphonyPosApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_ConfigInfoResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SimphonyPosApi_OperationalResult operationalResultField;
        
        private EConfigurationInfoType[] configInfoTypeField;
        
        private string languageInformationField;

        private string servingPeriodField;

        private string serviceChargeField;

        private string versionField;

        private string menuLevelField;

        private string tenderMediaField;

        private string tablesField;

        private string revenueCentersField;

        private string revenueCenterParameterField;

        private string orderTypeField;

        private string majorGroupField;

        private string menuItemClassField;

        private string menuItemPriceField;

        private string employeesField;

        private string discountsField;

        private string currencyField;

        private string menuItemDefinitionsField;

        private string familyGroupsField;

        private string interfacesField;

        private string menuItemMastersField;

        private string menuItemSluField;

        private string mainMenuLevelField;

        private string subMenuLevelField;

        private string eventTypesField;

        private string eventSubTypesField;

        private string eventDefinitionsField;

        private string taxField;
        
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public EConfigurationInfoType[] ConfigInfoType {
            get {
                return this.configInfoTypeField;
            }
            set {
                this.configInfoTypeField = value;
                this.RaisePropertyChanged("ConfigInfoType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LanguageInformation {
            get {
                return this.languageInformationField;
            }
            set {
                this.languageInformationField = value;
                this.RaisePropertyChanged("LanguageInformation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ServingPeriod {
            get {
                return this.servingPeriodField;
            }
            set {
                this.servingPeriodField = value;
                this.RaisePropertyChanged("ServingPeriod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ServiceCharge {
            get {
                return this.serviceChargeField;
            }
            set {
                this.serviceChargeField = value;
                this.RaisePropertyChanged("ServiceCharge");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("Version");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string MenuLevel {
            get {
                return this.menuLevelField;
            }
            set {
                this.menuLevelField = value;
                this.RaisePropertyChanged("MenuLevel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string TenderMedia {
            get {
                return this.tenderMediaField;
            }
            set {
                this.tenderMediaField = value;
                this.RaisePropertyChanged("TenderMedia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Tables {
            get {
                return this.tablesField;
            }
            set {
                this.tablesField = value;
                this.RaisePropertyChanged("Tables");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string RevenueCenters {
            get {
                return this.revenueCentersField;
            }
            set {
                this.revenueCentersField = value;
                this.RaisePropertyChanged("RevenueCenters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string RevenueCenterParameter {
            get {
                return this.revenueCenterParameterField;
            }
            set {
                this.revenueCenterParameterField = value;
                this.RaisePropertyChanged("RevenueCenterParameter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                this.RaisePropertyChanged("OrderType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string MajorGroup {
            get {
                return this.majorGroupField;
            }
            set {
                this.majorGroupField = value;
                this.RaisePropertyChanged("MajorGroup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string MenuItemClass {
            get {
                return this.menuItemClassField;
            }
            set {
                this.menuItemClassField = value;
                this.RaisePropertyChanged("MenuItemClass");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string MenuItemPrice {
            get {
                return this.menuItemPriceField;
            }
            set {
                this.menuItemPriceField = value;
                this.RaisePropertyChanged("MenuItemPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Employees {
            get {
                return this.employeesField;
            }
            set {
                this.employeesField = value;
                this.RaisePropertyChanged("Employees");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string Discounts {
            get {
                return this.discountsField;
            }
            set {
                this.discountsField = value;
                this.RaisePropertyChanged("Discounts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
                this.RaisePropertyChanged("Currency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string MenuItemDefinitions {
            get {
                return this.menuItemDefinitionsField;
            }
            set {
                this.menuItemDefinitionsField = value;
                this.RaisePropertyChanged("MenuItemDefinitions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string FamilyGroups {
            get {
                return this.familyGroupsField;
            }
            set {
                this.familyGroupsField = value;
                this.RaisePropertyChanged("FamilyGroups");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string Interfaces {
            get {
                return this.interfacesField;
            }
            set {
                this.interfacesField = value;
                this.RaisePropertyChanged("Interfaces");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string MenuItemMasters {
            get {
                return this.menuItemMastersField;
            }
            set {
                this.menuItemMastersField = value;
                this.RaisePropertyChanged("MenuItemMasters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string MenuItemSlu {
            get {
                return this.menuItemSluField;
            }
            set {
                this.menuItemSluField = value;
                this.RaisePropertyChanged("MenuItemSlu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string MainMenuLevel {
            get {
                return this.mainMenuLevelField;
            }
            set {
                this.mainMenuLevelField = value;
                this.RaisePropertyChanged("MainMenuLevel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string SubMenuLevel {
            get {
                return this.subMenuLevelField;
            }
            set {
                this.subMenuLevelField = value;
                this.RaisePropertyChanged("SubMenuLevel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string EventTypes {
            get {
                return this.eventTypesField;
            }
            set {
                this.eventTypesField = value;
                this.RaisePropertyChanged("EventTypes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string EventSubTypes {
            get {
                return this.eventSubTypesField;
            }
            set {
                this.eventSubTypesField = value;
                this.RaisePropertyChanged("EventSubTypes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string EventDefinitions {
            get {
                return this.eventDefinitionsField;
            }
            set {
                this.eventDefinitionsField = value;
                this.RaisePropertyChanged("EventDefinitions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
                this.RaisePropertyChanged("Tax");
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
