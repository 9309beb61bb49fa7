namespace Plugins.DalbelioVC {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChoiceCategory", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    [System.SerializableAttribute()]
    public class ChoiceCategory : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlternateKprintNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BartenderExemptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ChoiceCategory.QuantityBehavior CatQuantityBehaviorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ChoiceCollection ChoicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultChoiceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InheritPricingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InstanceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsNotRealField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsOptionalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaxChoiceQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MinChoiceQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MultiSelectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrdinalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentChoiceInstanceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrependNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceModifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceModifierPctField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrintRedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseLargeUIField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlternateKprintName {
            get {
                return this.AlternateKprintNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AlternateKprintNameField, value) != true)) {
                    this.AlternateKprintNameField = value;
                    this.RaisePropertyChanged("AlternateKprintName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BartenderExemption {
            get {
                return this.BartenderExemptionField;
            }
            set {
                if ((this.BartenderExemptionField.Equals(value) != true)) {
                    this.BartenderExemptionField = value;
                    this.RaisePropertyChanged("BartenderExemption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ChoiceCategory.QuantityBehavior CatQuantityBehavior {
            get {
                return this.CatQuantityBehaviorField;
            }
            set {
                if ((this.CatQuantityBehaviorField.Equals(value) != true)) {
                    this.CatQuantityBehaviorField = value;
                    this.RaisePropertyChanged("CatQuantityBehavior");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryName {
            get {
                return this.CategoryNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryNameField, value) != true)) {
                    this.CategoryNameField = value;
                    this.RaisePropertyChanged("CategoryName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ChoiceCollection Choices {
            get {
                return this.ChoicesField;
            }
            set {
                if ((object.ReferenceEquals(this.ChoicesField, value) != true)) {
                    this.ChoicesField = value;
                    this.RaisePropertyChanged("Choices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DefaultChoiceID {
            get {
                return this.DefaultChoiceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultChoiceIDField, value) != true)) {
                    this.DefaultChoiceIDField = value;
                    this.RaisePropertyChanged("DefaultChoiceID");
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
        public bool InheritPricing {
            get {
                return this.InheritPricingField;
            }
            set {
                if ((this.InheritPricingField.Equals(value) != true)) {
                    this.InheritPricingField = value;
                    this.RaisePropertyChanged("InheritPricing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string InstanceID {
            get {
                return this.InstanceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.InstanceIDField, value) != true)) {
                    this.InstanceIDField = value;
                    this.RaisePropertyChanged("InstanceID");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOptional {
            get {
                return this.IsOptionalField;
            }
            set {
                if ((this.IsOptionalField.Equals(value) != true)) {
                    this.IsOptionalField = value;
                    this.RaisePropertyChanged("IsOptional");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxChoiceQty {
            get {
                return this.MaxChoiceQtyField;
            }
            set {
                if ((this.MaxChoiceQtyField.Equals(value) != true)) {
                    this.MaxChoiceQtyField = value;
                    this.RaisePropertyChanged("MaxChoiceQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MinChoiceQty {
            get {
                return this.MinChoiceQtyField;
            }
            set {
                if ((this.MinChoiceQtyField.Equals(value) != true)) {
                    this.MinChoiceQtyField = value;
                    this.RaisePropertyChanged("MinChoiceQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MultiSelect {
            get {
                return this.MultiSelectField;
            }
            set {
                if ((this.MultiSelectField.Equals(value) != true)) {
                    this.MultiSelectField = value;
                    this.RaisePropertyChanged("MultiSelect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Ordinal {
            get {
                return this.OrdinalField;
            }
            set {
                if ((this.OrdinalField.Equals(value) != true)) {
                    this.OrdinalField = value;
                    this.RaisePropertyChanged("Ordinal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ParentChoiceInstanceID {
            get {
                return this.ParentChoiceInstanceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentChoiceInstanceIDField, value) != true)) {
                    this.ParentChoiceInstanceIDField = value;
                    this.RaisePropertyChanged("ParentChoiceInstanceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrependName {
            get {
                return this.PrependNameField;
            }
            set {
                if ((this.PrependNameField.Equals(value) != true)) {
                    this.PrependNameField = value;
                    this.RaisePropertyChanged("PrependName");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Timid {
            get {
                return this.TimidField;
            }
            set {
                if ((this.TimidField.Equals(value) != true)) {
                    this.TimidField = value;
                    this.RaisePropertyChanged("Timid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool UseLargeUI {
            get {
                return this.UseLargeUIField;
            }
            set {
                if ((this.UseLargeUIField.Equals(value) != true)) {
                    this.UseLargeUIField = value;
                    this.RaisePropertyChanged("UseLargeUI");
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="ChoiceCategory.QuantityBehavior", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
        public enum QuantityBehavior : int {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SameAsParent = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OnePerParent = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MinMax = 2,
        }
    }
}
