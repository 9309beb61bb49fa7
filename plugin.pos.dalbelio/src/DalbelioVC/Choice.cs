namespace Plugins.DalbelioVC {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Choice", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    [System.SerializableAttribute()]
    public class Choice : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AdjustedPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChoiceAlternateKprintNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ChoiceCategoryCollection ChoiceCategoriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChoiceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CourseIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DoNotShowOnTicketField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsNotRealField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OriginalQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OriginalShareQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideCategoryPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceModifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceModifierPctField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PricePerUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrintRedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal QuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SKUField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TicketChoiceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimeAddedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsesPercentField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal AdjustedPrice {
            get {
                return this.AdjustedPriceField;
            }
            set {
                if ((this.AdjustedPriceField.Equals(value) != true)) {
                    this.AdjustedPriceField = value;
                    this.RaisePropertyChanged("AdjustedPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChoiceAlternateKprintName {
            get {
                return this.ChoiceAlternateKprintNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ChoiceAlternateKprintNameField, value) != true)) {
                    this.ChoiceAlternateKprintNameField = value;
                    this.RaisePropertyChanged("ChoiceAlternateKprintName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ChoiceCategoryCollection ChoiceCategories {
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
        public string ChoiceName {
            get {
                return this.ChoiceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ChoiceNameField, value) != true)) {
                    this.ChoiceNameField = value;
                    this.RaisePropertyChanged("ChoiceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Cost {
            get {
                return this.CostField;
            }
            set {
                if ((this.CostField.Equals(value) != true)) {
                    this.CostField = value;
                    this.RaisePropertyChanged("Cost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CourseID {
            get {
                return this.CourseIDField;
            }
            set {
                if ((this.CourseIDField.Equals(value) != true)) {
                    this.CourseIDField = value;
                    this.RaisePropertyChanged("CourseID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool DoNotShowOnTicket {
            get {
                return this.DoNotShowOnTicketField;
            }
            set {
                if ((this.DoNotShowOnTicketField.Equals(value) != true)) {
                    this.DoNotShowOnTicketField = value;
                    this.RaisePropertyChanged("DoNotShowOnTicket");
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsNotReal {
            get {
                return this.IsNotRealField;
            }
            set {
                if ((this.IsNotRealField.Equals(value) != true)) {
                    this.IsNotRealField = value;
                    this.RaisePropertyChanged("IsNotReal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal OriginalQuantity {
            get {
                return this.OriginalQuantityField;
            }
            set {
                if ((this.OriginalQuantityField.Equals(value) != true)) {
                    this.OriginalQuantityField = value;
                    this.RaisePropertyChanged("OriginalQuantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal OriginalShareQuantity {
            get {
                return this.OriginalShareQuantityField;
            }
            set {
                if ((this.OriginalShareQuantityField.Equals(value) != true)) {
                    this.OriginalShareQuantityField = value;
                    this.RaisePropertyChanged("OriginalShareQuantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideCategoryPrice {
            get {
                return this.OverrideCategoryPriceField;
            }
            set {
                if ((this.OverrideCategoryPriceField.Equals(value) != true)) {
                    this.OverrideCategoryPriceField = value;
                    this.RaisePropertyChanged("OverrideCategoryPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal Price {
            get {
                return this.PriceField;
            }
            set {
                if ((this.PriceField.Equals(value) != true)) {
                    this.PriceField = value;
                    this.RaisePropertyChanged("Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PriceModifier {
            get {
                return this.PriceModifierField;
            }
            set {
                if ((this.PriceModifierField.Equals(value) != true)) {
                    this.PriceModifierField = value;
                    this.RaisePropertyChanged("PriceModifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PriceModifierPct {
            get {
                return this.PriceModifierPctField;
            }
            set {
                if ((this.PriceModifierPctField.Equals(value) != true)) {
                    this.PriceModifierPctField = value;
                    this.RaisePropertyChanged("PriceModifierPct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal PricePerUnit {
            get {
                return this.PricePerUnitField;
            }
            set {
                if ((this.PricePerUnitField.Equals(value) != true)) {
                    this.PricePerUnitField = value;
                    this.RaisePropertyChanged("PricePerUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintRed {
            get {
                return this.PrintRedField;
            }
            set {
                if ((this.PrintRedField.Equals(value) != true)) {
                    this.PrintRedField = value;
                    this.RaisePropertyChanged("PrintRed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        public string SKU {
            get {
                return this.SKUField;
            }
            set {
                if ((object.ReferenceEquals(this.SKUField, value) != true)) {
                    this.SKUField = value;
                    this.RaisePropertyChanged("SKU");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TicketChoiceID {
            get {
                return this.TicketChoiceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TicketChoiceIDField, value) != true)) {
                    this.TicketChoiceIDField = value;
                    this.RaisePropertyChanged("TicketChoiceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime TimeAdded {
            get {
                return this.TimeAddedField;
            }
            set {
                if ((this.TimeAddedField.Equals(value) != true)) {
                    this.TimeAddedField = value;
                    this.RaisePropertyChanged("TimeAdded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsesPercent {
            get {
                return this.UsesPercentField;
            }
            set {
                if ((this.UsesPercentField.Equals(value) != true)) {
                    this.UsesPercentField = value;
                    this.RaisePropertyChanged("UsesPercent");
                }
            }
        }
    }
}
