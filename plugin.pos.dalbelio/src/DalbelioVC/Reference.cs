using System;

namespace Plugins.DalbelioVC {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Discount", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class Discount : DataObject {
        [System.Runtime.Serialization.OptionalField()]
        private bool ActiveField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal AmountDeltaField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesOnFridayField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesOnMondayField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesOnSaturdayField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesOnSundayField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesOnThursdayField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesOnTuesdayField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesOnWednesdayField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesToItemsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AppliesToTicketsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AutoApplyField;
        [System.Runtime.Serialization.OptionalField()]
        private ComboDiscountData ComboDataField;
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DoNotRecalculateField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime EndDateField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime EndTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private string ExportIDField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal ForceAmountField;
        [System.Runtime.Serialization.OptionalField()]
        private string InstanceIDField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IsAmountDeltaField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IsCombinationDiscountField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IsForceAmountField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IsPercentField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IsProRatedInstanceField;
        [System.Runtime.Serialization.OptionalField()]
        private bool MustGiveReasonField;
        [System.Runtime.Serialization.OptionalField()]
        private string NameField;
        [System.Runtime.Serialization.OptionalField()]
        private bool NotOnPriceChangingChoicesField;
        [System.Runtime.Serialization.OptionalField()]
        private MemberOffer OfferField;
        [System.Runtime.Serialization.OptionalField()]
        private int OfferIdField;
        [System.Runtime.Serialization.OptionalField()]
        private bool OpenDiscountField;
        [System.Runtime.Serialization.OptionalField()]
        private string ParentInstanceIdField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal PercentField;
        [System.Runtime.Serialization.OptionalField()]
        private string ReasonField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ReasonIsNumericField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime StartDateField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime StartTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private string TypeIDField;
        [System.Runtime.Serialization.OptionalField()]
        private bool UseItemFilterField;
        [System.Runtime.Serialization.OptionalField()]
        private int UserIDField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal ValueField;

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
        public decimal AmountDelta {
            get {
                return this.AmountDeltaField;
            }
            set {
                if ((this.AmountDeltaField.Equals(value) != true)) {
                    this.AmountDeltaField = value;
                    this.RaisePropertyChanged("AmountDelta");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesOnFriday {
            get {
                return this.AppliesOnFridayField;
            }
            set {
                if ((this.AppliesOnFridayField.Equals(value) != true)) {
                    this.AppliesOnFridayField = value;
                    this.RaisePropertyChanged("AppliesOnFriday");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesOnMonday {
            get {
                return this.AppliesOnMondayField;
            }
            set {
                if ((this.AppliesOnMondayField.Equals(value) != true)) {
                    this.AppliesOnMondayField = value;
                    this.RaisePropertyChanged("AppliesOnMonday");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesOnSaturday {
            get {
                return this.AppliesOnSaturdayField;
            }
            set {
                if ((this.AppliesOnSaturdayField.Equals(value) != true)) {
                    this.AppliesOnSaturdayField = value;
                    this.RaisePropertyChanged("AppliesOnSaturday");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesOnSunday {
            get {
                return this.AppliesOnSundayField;
            }
            set {
                if ((this.AppliesOnSundayField.Equals(value) != true)) {
                    this.AppliesOnSundayField = value;
                    this.RaisePropertyChanged("AppliesOnSunday");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesOnThursday {
            get {
                return this.AppliesOnThursdayField;
            }
            set {
                if ((this.AppliesOnThursdayField.Equals(value) != true)) {
                    this.AppliesOnThursdayField = value;
                    this.RaisePropertyChanged("AppliesOnThursday");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesOnTuesday {
            get {
                return this.AppliesOnTuesdayField;
            }
            set {
                if ((this.AppliesOnTuesdayField.Equals(value) != true)) {
                    this.AppliesOnTuesdayField = value;
                    this.RaisePropertyChanged("AppliesOnTuesday");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesOnWednesday {
            get {
                return this.AppliesOnWednesdayField;
            }
            set {
                if ((this.AppliesOnWednesdayField.Equals(value) != true)) {
                    this.AppliesOnWednesdayField = value;
                    this.RaisePropertyChanged("AppliesOnWednesday");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesToItems {
            get {
                return this.AppliesToItemsField;
            }
            set {
                if ((this.AppliesToItemsField.Equals(value) != true)) {
                    this.AppliesToItemsField = value;
                    this.RaisePropertyChanged("AppliesToItems");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesToTickets {
            get {
                return this.AppliesToTicketsField;
            }
            set {
                if ((this.AppliesToTicketsField.Equals(value) != true)) {
                    this.AppliesToTicketsField = value;
                    this.RaisePropertyChanged("AppliesToTickets");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoApply {
            get {
                return this.AutoApplyField;
            }
            set {
                if ((this.AutoApplyField.Equals(value) != true)) {
                    this.AutoApplyField = value;
                    this.RaisePropertyChanged("AutoApply");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ComboDiscountData ComboData {
            get {
                return this.ComboDataField;
            }
            set {
                if ((object.ReferenceEquals(this.ComboDataField, value) != true)) {
                    this.ComboDataField = value;
                    this.RaisePropertyChanged("ComboData");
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
        public bool DoNotRecalculate {
            get {
                return this.DoNotRecalculateField;
            }
            set {
                if ((this.DoNotRecalculateField.Equals(value) != true)) {
                    this.DoNotRecalculateField = value;
                    this.RaisePropertyChanged("DoNotRecalculate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                if ((this.EndTimeField.Equals(value) != true)) {
                    this.EndTimeField = value;
                    this.RaisePropertyChanged("EndTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExportID {
            get {
                return this.ExportIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ExportIDField, value) != true)) {
                    this.ExportIDField = value;
                    this.RaisePropertyChanged("ExportID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ForceAmount {
            get {
                return this.ForceAmountField;
            }
            set {
                if ((this.ForceAmountField.Equals(value) != true)) {
                    this.ForceAmountField = value;
                    this.RaisePropertyChanged("ForceAmount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAmountDelta {
            get {
                return this.IsAmountDeltaField;
            }
            set {
                if ((this.IsAmountDeltaField.Equals(value) != true)) {
                    this.IsAmountDeltaField = value;
                    this.RaisePropertyChanged("IsAmountDelta");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCombinationDiscount {
            get {
                return this.IsCombinationDiscountField;
            }
            set {
                if ((this.IsCombinationDiscountField.Equals(value) != true)) {
                    this.IsCombinationDiscountField = value;
                    this.RaisePropertyChanged("IsCombinationDiscount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsForceAmount {
            get {
                return this.IsForceAmountField;
            }
            set {
                if ((this.IsForceAmountField.Equals(value) != true)) {
                    this.IsForceAmountField = value;
                    this.RaisePropertyChanged("IsForceAmount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPercent {
            get {
                return this.IsPercentField;
            }
            set {
                if ((this.IsPercentField.Equals(value) != true)) {
                    this.IsPercentField = value;
                    this.RaisePropertyChanged("IsPercent");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProRatedInstance {
            get {
                return this.IsProRatedInstanceField;
            }
            set {
                if ((this.IsProRatedInstanceField.Equals(value) != true)) {
                    this.IsProRatedInstanceField = value;
                    this.RaisePropertyChanged("IsProRatedInstance");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MustGiveReason {
            get {
                return this.MustGiveReasonField;
            }
            set {
                if ((this.MustGiveReasonField.Equals(value) != true)) {
                    this.MustGiveReasonField = value;
                    this.RaisePropertyChanged("MustGiveReason");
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
        public bool NotOnPriceChangingChoices {
            get {
                return this.NotOnPriceChangingChoicesField;
            }
            set {
                if ((this.NotOnPriceChangingChoicesField.Equals(value) != true)) {
                    this.NotOnPriceChangingChoicesField = value;
                    this.RaisePropertyChanged("NotOnPriceChangingChoices");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MemberOffer Offer {
            get {
                return this.OfferField;
            }
            set {
                if ((object.ReferenceEquals(this.OfferField, value) != true)) {
                    this.OfferField = value;
                    this.RaisePropertyChanged("Offer");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OfferId {
            get {
                return this.OfferIdField;
            }
            set {
                if ((this.OfferIdField.Equals(value) != true)) {
                    this.OfferIdField = value;
                    this.RaisePropertyChanged("OfferId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenDiscount {
            get {
                return this.OpenDiscountField;
            }
            set {
                if ((this.OpenDiscountField.Equals(value) != true)) {
                    this.OpenDiscountField = value;
                    this.RaisePropertyChanged("OpenDiscount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentInstanceId {
            get {
                return this.ParentInstanceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentInstanceIdField, value) != true)) {
                    this.ParentInstanceIdField = value;
                    this.RaisePropertyChanged("ParentInstanceId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Percent {
            get {
                return this.PercentField;
            }
            set {
                if ((this.PercentField.Equals(value) != true)) {
                    this.PercentField = value;
                    this.RaisePropertyChanged("Percent");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reason {
            get {
                return this.ReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonField, value) != true)) {
                    this.ReasonField = value;
                    this.RaisePropertyChanged("Reason");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReasonIsNumeric {
            get {
                return this.ReasonIsNumericField;
            }
            set {
                if ((this.ReasonIsNumericField.Equals(value) != true)) {
                    this.ReasonIsNumericField = value;
                    this.RaisePropertyChanged("ReasonIsNumeric");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                if ((this.StartTimeField.Equals(value) != true)) {
                    this.StartTimeField = value;
                    this.RaisePropertyChanged("StartTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeID {
            get {
                return this.TypeIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeIDField, value) != true)) {
                    this.TypeIDField = value;
                    this.RaisePropertyChanged("TypeID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseItemFilter {
            get {
                return this.UseItemFilterField;
            }
            set {
                if ((this.UseItemFilterField.Equals(value) != true)) {
                    this.UseItemFilterField = value;
                    this.RaisePropertyChanged("UseItemFilter");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Value {
            get {
                return this.ValueField;
            }
            set {
                if ((this.ValueField.Equals(value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComboDiscountData", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class ComboDiscountData : DataObject {
        [System.Runtime.Serialization.OptionalField()]
        private bool allowCombinationsCrossCoversField;
        [System.Runtime.Serialization.OptionalField()]
        private bool alterCritPriceField;
        [System.Runtime.Serialization.OptionalField()]
        private ComboCriteria[] comboCriteriaField;
        [System.Runtime.Serialization.OptionalField()]
        private int comboItemGroupQtyField;
        [System.Runtime.Serialization.OptionalField()]
        private ItemGroup[] comboItemGroupsField;
        [System.Runtime.Serialization.OptionalField()]
        private int comboItemQtyField;
        [System.Runtime.Serialization.OptionalField()]
        private MenuItem[] comboItemsField;
        [System.Runtime.Serialization.OptionalField()]
        private int comboRevClassQtyField;
        [System.Runtime.Serialization.OptionalField()]
        private RevenueClass[] comboRevClassesField;
        [System.Runtime.Serialization.OptionalField()]
        private bool isComboDiscountField;
        [System.Runtime.Serialization.OptionalField()]
        private bool isCriteriaDiscountField;
        [System.Runtime.Serialization.OptionalField()]
        private bool maximizeAutoDiscountField;
        [System.Runtime.Serialization.OptionalField()]
        private bool newItemsOnlyField;
        [System.Runtime.Serialization.OptionalField()]
        private bool proRataDiscountField;
        [System.Runtime.Serialization.OptionalField()]
        private bool zeroCritPriceField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool allowCombinationsCrossCovers {
            get {
                return this.allowCombinationsCrossCoversField;
            }
            set {
                if ((this.allowCombinationsCrossCoversField.Equals(value) != true)) {
                    this.allowCombinationsCrossCoversField = value;
                    this.RaisePropertyChanged("allowCombinationsCrossCovers");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool alterCritPrice {
            get {
                return this.alterCritPriceField;
            }
            set {
                if ((this.alterCritPriceField.Equals(value) != true)) {
                    this.alterCritPriceField = value;
                    this.RaisePropertyChanged("alterCritPrice");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ComboCriteria[] comboCriteria {
            get {
                return this.comboCriteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.comboCriteriaField, value) != true)) {
                    this.comboCriteriaField = value;
                    this.RaisePropertyChanged("comboCriteria");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int comboItemGroupQty {
            get {
                return this.comboItemGroupQtyField;
            }
            set {
                if ((this.comboItemGroupQtyField.Equals(value) != true)) {
                    this.comboItemGroupQtyField = value;
                    this.RaisePropertyChanged("comboItemGroupQty");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ItemGroup[] comboItemGroups {
            get {
                return this.comboItemGroupsField;
            }
            set {
                if ((object.ReferenceEquals(this.comboItemGroupsField, value) != true)) {
                    this.comboItemGroupsField = value;
                    this.RaisePropertyChanged("comboItemGroups");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int comboItemQty {
            get {
                return this.comboItemQtyField;
            }
            set {
                if ((this.comboItemQtyField.Equals(value) != true)) {
                    this.comboItemQtyField = value;
                    this.RaisePropertyChanged("comboItemQty");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MenuItem[] comboItems {
            get {
                return this.comboItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.comboItemsField, value) != true)) {
                    this.comboItemsField = value;
                    this.RaisePropertyChanged("comboItems");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int comboRevClassQty {
            get {
                return this.comboRevClassQtyField;
            }
            set {
                if ((this.comboRevClassQtyField.Equals(value) != true)) {
                    this.comboRevClassQtyField = value;
                    this.RaisePropertyChanged("comboRevClassQty");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RevenueClass[] comboRevClasses {
            get {
                return this.comboRevClassesField;
            }
            set {
                if ((object.ReferenceEquals(this.comboRevClassesField, value) != true)) {
                    this.comboRevClassesField = value;
                    this.RaisePropertyChanged("comboRevClasses");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isComboDiscount {
            get {
                return this.isComboDiscountField;
            }
            set {
                if ((this.isComboDiscountField.Equals(value) != true)) {
                    this.isComboDiscountField = value;
                    this.RaisePropertyChanged("isComboDiscount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isCriteriaDiscount {
            get {
                return this.isCriteriaDiscountField;
            }
            set {
                if ((this.isCriteriaDiscountField.Equals(value) != true)) {
                    this.isCriteriaDiscountField = value;
                    this.RaisePropertyChanged("isCriteriaDiscount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool maximizeAutoDiscount {
            get {
                return this.maximizeAutoDiscountField;
            }
            set {
                if ((this.maximizeAutoDiscountField.Equals(value) != true)) {
                    this.maximizeAutoDiscountField = value;
                    this.RaisePropertyChanged("maximizeAutoDiscount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool newItemsOnly {
            get {
                return this.newItemsOnlyField;
            }
            set {
                if ((this.newItemsOnlyField.Equals(value) != true)) {
                    this.newItemsOnlyField = value;
                    this.RaisePropertyChanged("newItemsOnly");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool proRataDiscount {
            get {
                return this.proRataDiscountField;
            }
            set {
                if ((this.proRataDiscountField.Equals(value) != true)) {
                    this.proRataDiscountField = value;
                    this.RaisePropertyChanged("proRataDiscount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool zeroCritPrice {
            get {
                return this.zeroCritPriceField;
            }
            set {
                if ((this.zeroCritPriceField.Equals(value) != true)) {
                    this.zeroCritPriceField = value;
                    this.RaisePropertyChanged("zeroCritPrice");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemGroup", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class ItemGroup : DataObject {
        [System.Runtime.Serialization.OptionalField()]
        private int CourseGroupIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal DollarAmountField;
        [System.Runtime.Serialization.OptionalField()]
        private string ExportIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string IDField;
        [System.Runtime.Serialization.OptionalField()]
        private int PreferredCourseIDField;
        [System.Runtime.Serialization.OptionalField()]
        private int PriceLevelChoiceCategoryField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CourseGroupID {
            get {
                return this.CourseGroupIDField;
            }
            set {
                if ((this.CourseGroupIDField.Equals(value) != true)) {
                    this.CourseGroupIDField = value;
                    this.RaisePropertyChanged("CourseGroupID");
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
        public decimal DollarAmount {
            get {
                return this.DollarAmountField;
            }
            set {
                if ((this.DollarAmountField.Equals(value) != true)) {
                    this.DollarAmountField = value;
                    this.RaisePropertyChanged("DollarAmount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExportID {
            get {
                return this.ExportIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ExportIDField, value) != true)) {
                    this.ExportIDField = value;
                    this.RaisePropertyChanged("ExportID");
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
        public int PreferredCourseID {
            get {
                return this.PreferredCourseIDField;
            }
            set {
                if ((this.PreferredCourseIDField.Equals(value) != true)) {
                    this.PreferredCourseIDField = value;
                    this.RaisePropertyChanged("PreferredCourseID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PriceLevelChoiceCategory {
            get {
                return this.PriceLevelChoiceCategoryField;
            }
            set {
                if ((this.PriceLevelChoiceCategoryField.Equals(value) != true)) {
                    this.PriceLevelChoiceCategoryField = value;
                    this.RaisePropertyChanged("PriceLevelChoiceCategory");
                }
            }
        }
    }
}
