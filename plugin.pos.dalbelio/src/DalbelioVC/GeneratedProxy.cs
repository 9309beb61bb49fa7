namespace Plugins.DalbelioVC {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TicketItemDocument", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    [System.SerializableAttribute()]
    public class TicketItemDocument : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ActualCourseIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AltDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AutoDiscountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsChoiceCategory[] ChoiceCategoriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CommitDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommitMonthNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CommitMonthNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CommitQuarterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CommitTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CommitYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CourseGroupIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsDiscount[] DiscountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EmployeeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmployeeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GrossPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GrossPriceWithAutoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HeldManuallyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLiquorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsNonSalesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemGroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ManualDiscountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NetPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PreferredCourseIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceLessTicketDiscountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal QuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RevCenterIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevCenterNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevenueClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevenueClassIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialRequestField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TaxTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsDiscount[] TicketDiscountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TicketItemGrossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TicketItemTimesheetIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TicketitemIdField;
        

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
        public int ActualCourseId {
            get {
                return this.ActualCourseIdField;
            }
            set {
                if ((this.ActualCourseIdField.Equals(value) != true)) {
                    this.ActualCourseIdField = value;
                    this.RaisePropertyChanged("ActualCourseId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AltDescription {
            get {
                return this.AltDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.AltDescriptionField, value) != true)) {
                    this.AltDescriptionField = value;
                    this.RaisePropertyChanged("AltDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AutoDiscounts {
            get {
                return this.AutoDiscountsField;
            }
            set {
                if ((this.AutoDiscountsField.Equals(value) != true)) {
                    this.AutoDiscountsField = value;
                    this.RaisePropertyChanged("AutoDiscounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsChoiceCategory[] ChoiceCategories {
            get {
                return this.ChoiceCategoriesField;
            }
            set {
                if ((object.ReferenceEquals(this.ChoiceCategoriesField, value) != true)) {
                    this.ChoiceCategoriesField = value;
                    this.RaisePropertyChanged("ChoiceCategories");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CommitDate {
            get {
                return this.CommitDateField;
            }
            set {
                if ((this.CommitDateField.Equals(value) != true)) {
                    this.CommitDateField = value;
                    this.RaisePropertyChanged("CommitDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommitMonthName {
            get {
                return this.CommitMonthNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CommitMonthNameField, value) != true)) {
                    this.CommitMonthNameField = value;
                    this.RaisePropertyChanged("CommitMonthName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CommitMonthNumber {
            get {
                return this.CommitMonthNumberField;
            }
            set {
                if ((this.CommitMonthNumberField.Equals(value) != true)) {
                    this.CommitMonthNumberField = value;
                    this.RaisePropertyChanged("CommitMonthNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CommitQuarter {
            get {
                return this.CommitQuarterField;
            }
            set {
                if ((this.CommitQuarterField.Equals(value) != true)) {
                    this.CommitQuarterField = value;
                    this.RaisePropertyChanged("CommitQuarter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CommitTime {
            get {
                return this.CommitTimeField;
            }
            set {
                if ((this.CommitTimeField.Equals(value) != true)) {
                    this.CommitTimeField = value;
                    this.RaisePropertyChanged("CommitTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CommitYear {
            get {
                return this.CommitYearField;
            }
            set {
                if ((this.CommitYearField.Equals(value) != true)) {
                    this.CommitYearField = value;
                    this.RaisePropertyChanged("CommitYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CourseGroupId {
            get {
                return this.CourseGroupIdField;
            }
            set {
                if ((this.CourseGroupIdField.Equals(value) != true)) {
                    this.CourseGroupIdField = value;
                    this.RaisePropertyChanged("CourseGroupId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsDiscount[] Discounts {
            get {
                return this.DiscountsField;
            }
            set {
                if ((object.ReferenceEquals(this.DiscountsField, value) != true)) {
                    this.DiscountsField = value;
                    this.RaisePropertyChanged("Discounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EmployeeId {
            get {
                return this.EmployeeIdField;
            }
            set {
                if ((this.EmployeeIdField.Equals(value) != true)) {
                    this.EmployeeIdField = value;
                    this.RaisePropertyChanged("EmployeeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmployeeName {
            get {
                return this.EmployeeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EmployeeNameField, value) != true)) {
                    this.EmployeeNameField = value;
                    this.RaisePropertyChanged("EmployeeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GrossPrice {
            get {
                return this.GrossPriceField;
            }
            set {
                if ((this.GrossPriceField.Equals(value) != true)) {
                    this.GrossPriceField = value;
                    this.RaisePropertyChanged("GrossPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GrossPriceWithAuto {
            get {
                return this.GrossPriceWithAutoField;
            }
            set {
                if ((this.GrossPriceWithAutoField.Equals(value) != true)) {
                    this.GrossPriceWithAutoField = value;
                    this.RaisePropertyChanged("GrossPriceWithAuto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HeldManually {
            get {
                return this.HeldManuallyField;
            }
            set {
                if ((this.HeldManuallyField.Equals(value) != true)) {
                    this.HeldManuallyField = value;
                    this.RaisePropertyChanged("HeldManually");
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
        public bool IsLiquor {
            get {
                return this.IsLiquorField;
            }
            set {
                if ((this.IsLiquorField.Equals(value) != true)) {
                    this.IsLiquorField = value;
                    this.RaisePropertyChanged("IsLiquor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNonSales {
            get {
                return this.IsNonSalesField;
            }
            set {
                if ((this.IsNonSalesField.Equals(value) != true)) {
                    this.IsNonSalesField = value;
                    this.RaisePropertyChanged("IsNonSales");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemGroup {
            get {
                return this.ItemGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemGroupField, value) != true)) {
                    this.ItemGroupField = value;
                    this.RaisePropertyChanged("ItemGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemGroupID {
            get {
                return this.ItemGroupIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemGroupIDField, value) != true)) {
                    this.ItemGroupIDField = value;
                    this.RaisePropertyChanged("ItemGroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ManualDiscounts {
            get {
                return this.ManualDiscountsField;
            }
            set {
                if ((this.ManualDiscountsField.Equals(value) != true)) {
                    this.ManualDiscountsField = value;
                    this.RaisePropertyChanged("ManualDiscounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NetPrice {
            get {
                return this.NetPriceField;
            }
            set {
                if ((this.NetPriceField.Equals(value) != true)) {
                    this.NetPriceField = value;
                    this.RaisePropertyChanged("NetPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PreferredCourseId {
            get {
                return this.PreferredCourseIdField;
            }
            set {
                if ((this.PreferredCourseIdField.Equals(value) != true)) {
                    this.PreferredCourseIdField = value;
                    this.RaisePropertyChanged("PreferredCourseId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PriceLessTicketDiscounts {
            get {
                return this.PriceLessTicketDiscountsField;
            }
            set {
                if ((this.PriceLessTicketDiscountsField.Equals(value) != true)) {
                    this.PriceLessTicketDiscountsField = value;
                    this.RaisePropertyChanged("PriceLessTicketDiscounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RevCenterId {
            get {
                return this.RevCenterIdField;
            }
            set {
                if ((this.RevCenterIdField.Equals(value) != true)) {
                    this.RevCenterIdField = value;
                    this.RaisePropertyChanged("RevCenterId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RevCenterName {
            get {
                return this.RevCenterNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RevCenterNameField, value) != true)) {
                    this.RevCenterNameField = value;
                    this.RaisePropertyChanged("RevCenterName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RevenueClass {
            get {
                return this.RevenueClassField;
            }
            set {
                if ((object.ReferenceEquals(this.RevenueClassField, value) != true)) {
                    this.RevenueClassField = value;
                    this.RaisePropertyChanged("RevenueClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RevenueClassID {
            get {
                return this.RevenueClassIDField;
            }
            set {
                if ((object.ReferenceEquals(this.RevenueClassIDField, value) != true)) {
                    this.RevenueClassIDField = value;
                    this.RaisePropertyChanged("RevenueClassID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialRequest {
            get {
                return this.SpecialRequestField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecialRequestField, value) != true)) {
                    this.SpecialRequestField = value;
                    this.RaisePropertyChanged("SpecialRequest");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TaxTotal {
            get {
                return this.TaxTotalField;
            }
            set {
                if ((this.TaxTotalField.Equals(value) != true)) {
                    this.TaxTotalField = value;
                    this.RaisePropertyChanged("TaxTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsDiscount[] TicketDiscounts {
            get {
                return this.TicketDiscountsField;
            }
            set {
                if ((object.ReferenceEquals(this.TicketDiscountsField, value) != true)) {
                    this.TicketDiscountsField = value;
                    this.RaisePropertyChanged("TicketDiscounts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TicketItemGross {
            get {
                return this.TicketItemGrossField;
            }
            set {
                if ((this.TicketItemGrossField.Equals(value) != true)) {
                    this.TicketItemGrossField = value;
                    this.RaisePropertyChanged("TicketItemGross");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TicketItemTimesheetId {
            get {
                return this.TicketItemTimesheetIdField;
            }
            set {
                if ((this.TicketItemTimesheetIdField.Equals(value) != true)) {
                    this.TicketItemTimesheetIdField = value;
                    this.RaisePropertyChanged("TicketItemTimesheetId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TicketitemId {
            get {
                return this.TicketitemIdField;
            }
            set {
                if ((this.TicketitemIdField.Equals(value) != true)) {
                    this.TicketitemIdField = value;
                    this.RaisePropertyChanged("TicketitemId");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsChoiceCategory", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    [System.SerializableAttribute()]
    public class wsChoiceCategory : wsItemTemplate {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ALTDESCRIPTIONField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsChoice[] CHOICESField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CHOICESINHERITPRICINGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PRICE_MODIFIERField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PRICE_MODIFIER_PCTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RequirementLevel REQUIREMENTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool USESPERCENTField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ALTDESCRIPTION {
            get {
                return this.ALTDESCRIPTIONField;
            }
            set {
                if ((object.ReferenceEquals(this.ALTDESCRIPTIONField, value) != true)) {
                    this.ALTDESCRIPTIONField = value;
                    this.RaisePropertyChanged("ALTDESCRIPTION");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsChoice[] CHOICES {
            get {
                return this.CHOICESField;
            }
            set {
                if ((object.ReferenceEquals(this.CHOICESField, value) != true)) {
                    this.CHOICESField = value;
                    this.RaisePropertyChanged("CHOICES");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CHOICESINHERITPRICING {
            get {
                return this.CHOICESINHERITPRICINGField;
            }
            set {
                if ((this.CHOICESINHERITPRICINGField.Equals(value) != true)) {
                    this.CHOICESINHERITPRICINGField = value;
                    this.RaisePropertyChanged("CHOICESINHERITPRICING");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PRICE_MODIFIER {
            get {
                return this.PRICE_MODIFIERField;
            }
            set {
                if ((this.PRICE_MODIFIERField.Equals(value) != true)) {
                    this.PRICE_MODIFIERField = value;
                    this.RaisePropertyChanged("PRICE_MODIFIER");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PRICE_MODIFIER_PCT {
            get {
                return this.PRICE_MODIFIER_PCTField;
            }
            set {
                if ((this.PRICE_MODIFIER_PCTField.Equals(value) != true)) {
                    this.PRICE_MODIFIER_PCTField = value;
                    this.RaisePropertyChanged("PRICE_MODIFIER_PCT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequirementLevel REQUIREMENT {
            get {
                return this.REQUIREMENTField;
            }
            set {
                if ((this.REQUIREMENTField.Equals(value) != true)) {
                    this.REQUIREMENTField = value;
                    this.RaisePropertyChanged("REQUIREMENT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool USESPERCENT {
            get {
                return this.USESPERCENTField;
            }
            set {
                if ((this.USESPERCENTField.Equals(value) != true)) {
                    this.USESPERCENTField = value;
                    this.RaisePropertyChanged("USESPERCENT");
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="wsChoiceCategory.RequirementLevel", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
        public enum RequirementLevel {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ZeroOrOne = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ZeroOrMore = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ExactlyOne = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OneOrMore = 3,
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsItemTemplate", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(wsChoice))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(wsDiscount))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(wsMenuItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(wsCategory))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(wsAddress))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(wsPerson))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(wsChoiceCategory))]
    [System.SerializableAttribute()]
    public class wsItemTemplate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NAMEField;
        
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
        public string NAME {
            get {
                return this.NAMEField;
            }
            set {
                if ((object.ReferenceEquals(this.NAMEField, value) != true)) {
                    this.NAMEField = value;
                    this.RaisePropertyChanged("NAME");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsChoice", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    [System.SerializableAttribute()]
    public class wsChoice : wsItemTemplate {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ALTDESCRIPTIONField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsChoiceCategory[] CHOICE_CATEGORIESField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OVERRIDECCATPRICEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PRICE_MODIFIERField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PRICE_MODIFIER_PCTField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool USESPERCENTField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ALTDESCRIPTION {
            get {
                return this.ALTDESCRIPTIONField;
            }
            set {
                if ((object.ReferenceEquals(this.ALTDESCRIPTIONField, value) != true)) {
                    this.ALTDESCRIPTIONField = value;
                    this.RaisePropertyChanged("ALTDESCRIPTION");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsChoiceCategory[] CHOICE_CATEGORIES {
            get {
                return this.CHOICE_CATEGORIESField;
            }
            set {
                if ((object.ReferenceEquals(this.CHOICE_CATEGORIESField, value) != true)) {
                    this.CHOICE_CATEGORIESField = value;
                    this.RaisePropertyChanged("CHOICE_CATEGORIES");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OVERRIDECCATPRICE {
            get {
                return this.OVERRIDECCATPRICEField;
            }
            set {
                if ((this.OVERRIDECCATPRICEField.Equals(value) != true)) {
                    this.OVERRIDECCATPRICEField = value;
                    this.RaisePropertyChanged("OVERRIDECCATPRICE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PRICE_MODIFIER {
            get {
                return this.PRICE_MODIFIERField;
            }
            set {
                if ((this.PRICE_MODIFIERField.Equals(value) != true)) {
                    this.PRICE_MODIFIERField = value;
                    this.RaisePropertyChanged("PRICE_MODIFIER");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PRICE_MODIFIER_PCT {
            get {
                return this.PRICE_MODIFIER_PCTField;
            }
            set {
                if ((this.PRICE_MODIFIER_PCTField.Equals(value) != true)) {
                    this.PRICE_MODIFIER_PCTField = value;
                    this.RaisePropertyChanged("PRICE_MODIFIER_PCT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool USESPERCENT {
            get {
                return this.USESPERCENTField;
            }
            set {
                if ((this.USESPERCENTField.Equals(value) != true)) {
                    this.USESPERCENTField = value;
                    this.RaisePropertyChanged("USESPERCENT");
                }
            }
        }
    }
}
