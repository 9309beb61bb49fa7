namespace Plugins.DalbelioVC {
  using System.Runtime.Serialization;
  
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="MenuItem", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
  public partial class MenuItem : DataObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool ActiveField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int ActualCourseIDField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool AlwaysShowSpecialRequestField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string ApplicableTicketDiscountsStringField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string ApplicableTicketTaxesStringField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal AutoGratuityAmountField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private ChoiceCategoryCollection ChoiceCatsField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int ChoiceHoldField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private ChoiceCollection ChoicesField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Guid CombinationGUIDField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.DateTime CommitTimeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal CostField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int CourseGroupIDField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool CourseInheritanceOverrideField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal DecimalSplitField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal DefaultQuantityField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string DescriptionField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private DiscountCollection DiscountsField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string DisplayCourseNameField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal DisplayPriceField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.DateTime EntryDateField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string EntryDateStringField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal ExpandedPriceField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string FractionSplitField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal FreshThresholdField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private GiftCard GiftCardDataField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal HiddenTaxTotalField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int HoldStatusField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string IDField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool IsLiquorField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool ItemIsGiftCardField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string ItemNameField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string MenuDescriptionField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool NoPrintField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool OpenItemField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.DateTime OriginalAddTimeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string ParentScreenCatNameField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int PreferredCourseIDField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int PrepTimeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal PriceField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int PriceCatIDField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string PriceCatNameField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int PriceLevelChoiceCategoryField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal PriceXQuantityField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal QuantityField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal RealQtyField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int RevenueCenterIDField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string RevenueCenterNameField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int RevenueClassIDField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string RevenueClassNameField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string SKUField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool SelectedField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool SoldByWeightField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal SpecialGrossWithOnlyHiddenTaxRemovedField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string SpecialRequestField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int SplitGroupField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string TIIDField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private decimal TareWeightField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private TaxCollection TaxesField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool UsesFixedPriceField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private VoidInstance VoidField;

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
    public int ActualCourseID {
      get {
        return this.ActualCourseIDField;
      }
      set {
        if ((this.ActualCourseIDField.Equals(value) != true)) {
          this.ActualCourseIDField = value;
          this.RaisePropertyChanged("ActualCourseID");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool AlwaysShowSpecialRequest {
      get {
        return this.AlwaysShowSpecialRequestField;
      }
      set {
        if ((this.AlwaysShowSpecialRequestField.Equals(value) != true)) {
          this.AlwaysShowSpecialRequestField = value;
          this.RaisePropertyChanged("AlwaysShowSpecialRequest");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string ApplicableTicketDiscountsString {
      get {
        return this.ApplicableTicketDiscountsStringField;
      }
      set {
        if ((object.ReferenceEquals(this.ApplicableTicketDiscountsStringField, value) != true)) {
          this.ApplicableTicketDiscountsStringField = value;
          this.RaisePropertyChanged("ApplicableTicketDiscountsString");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string ApplicableTicketTaxesString {
      get {
        return this.ApplicableTicketTaxesStringField;
      }
      set {
        if ((object.ReferenceEquals(this.ApplicableTicketTaxesStringField, value) != true)) {
          this.ApplicableTicketTaxesStringField = value;
          this.RaisePropertyChanged("ApplicableTicketTaxesString");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public decimal AutoGratuityAmount {
      get {
        return this.AutoGratuityAmountField;
      }
      set {
        if ((this.AutoGratuityAmountField.Equals(value) != true)) {
          this.AutoGratuityAmountField = value;
          this.RaisePropertyChanged("AutoGratuityAmount");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public ChoiceCategoryCollection ChoiceCats {
      get {
        return this.ChoiceCatsField;
      }
      set {
        if ((object.ReferenceEquals(this.ChoiceCatsField, value) != true)) {
          this.ChoiceCatsField = value;
          this.RaisePropertyChanged("ChoiceCats");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public int ChoiceHold {
      get {
        return this.ChoiceHoldField;
      }
      set {
        if ((this.ChoiceHoldField.Equals(value) != true)) {
          this.ChoiceHoldField = value;
          this.RaisePropertyChanged("ChoiceHold");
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
    public System.Guid CombinationGUID {
      get {
        return this.CombinationGUIDField;
      }
      set {
        if ((this.CombinationGUIDField.Equals(value) != true)) {
          this.CombinationGUIDField = value;
          this.RaisePropertyChanged("CombinationGUID");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public bool CourseInheritanceOverride {
      get {
        return this.CourseInheritanceOverrideField;
      }
      set {
        if ((this.CourseInheritanceOverrideField.Equals(value) != true)) {
          this.CourseInheritanceOverrideField = value;
          this.RaisePropertyChanged("CourseInheritanceOverride");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public decimal DecimalSplit {
      get {
        return this.DecimalSplitField;
      }
      set {
        if ((this.DecimalSplitField.Equals(value) != true)) {
          this.DecimalSplitField = value;
          this.RaisePropertyChanged("DecimalSplit");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public decimal DefaultQuantity {
      get {
        return this.DefaultQuantityField;
      }
      set {
        if ((this.DefaultQuantityField.Equals(value) != true)) {
          this.DefaultQuantityField = value;
          this.RaisePropertyChanged("DefaultQuantity");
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

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public DiscountCollection Discounts {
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

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string DisplayCourseName {
      get {
        return this.DisplayCourseNameField;
      }
      set {
        if ((object.ReferenceEquals(this.DisplayCourseNameField, value) != true)) {
          this.DisplayCourseNameField = value;
          this.RaisePropertyChanged("DisplayCourseName");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public decimal DisplayPrice {
      get {
        return this.DisplayPriceField;
      }
      set {
        if ((this.DisplayPriceField.Equals(value) != true)) {
          this.DisplayPriceField = value;
          this.RaisePropertyChanged("DisplayPrice");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public System.DateTime EntryDate {
      get {
        return this.EntryDateField;
      }
      set {
        if ((this.EntryDateField.Equals(value) != true)) {
          this.EntryDateField = value;
          this.RaisePropertyChanged("EntryDate");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string EntryDateString {
      get {
        return this.EntryDateStringField;
      }
      set {
        if ((object.ReferenceEquals(this.EntryDateStringField, value) != true)) {
          this.EntryDateStringField = value;
          this.RaisePropertyChanged("EntryDateString");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public decimal ExpandedPrice {
      get {
        return this.ExpandedPriceField;
      }
      set {
        if ((this.ExpandedPriceField.Equals(value) != true)) {
          this.ExpandedPriceField = value;
          this.RaisePropertyChanged("ExpandedPrice");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string FractionSplit {
      get {
        return this.FractionSplitField;
      }
      set {
        if ((object.ReferenceEquals(this.FractionSplitField, value) != true)) {
          this.FractionSplitField = value;
          this.RaisePropertyChanged("FractionSplit");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public decimal FreshThreshold {
      get {
        return this.FreshThresholdField;
      }
      set {
        if ((this.FreshThresholdField.Equals(value) != true)) {
          this.FreshThresholdField = value;
          this.RaisePropertyChanged("FreshThreshold");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public GiftCard GiftCardData {
      get {
        return this.GiftCardDataField;
      }
      set {
        if ((object.ReferenceEquals(this.GiftCardDataField, value) != true)) {
          this.GiftCardDataField = value;
          this.RaisePropertyChanged("GiftCardData");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public decimal HiddenTaxTotal {
      get {
        return this.HiddenTaxTotalField;
      }
      set {
        if ((this.HiddenTaxTotalField.Equals(value) != true)) {
          this.HiddenTaxTotalField = value;
          this.RaisePropertyChanged("HiddenTaxTotal");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public int HoldStatus {
      get {
        return this.HoldStatusField;
      }
      set {
        if ((this.HoldStatusField.Equals(value) != true)) {
          this.HoldStatusField = value;
          this.RaisePropertyChanged("HoldStatus");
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

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public bool ItemIsGiftCard {
      get {
        return this.ItemIsGiftCardField;
      }
      set {
        if ((this.ItemIsGiftCardField.Equals(value) != true)) {
          this.ItemIsGiftCardField = value;
          this.RaisePropertyChanged("ItemIsGiftCard");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string ItemName {
      get {
        return this.ItemNameField;
      }
      set {
        if ((object.ReferenceEquals(this.ItemNameField, value) != true)) {
          this.ItemNameField = value;
          this.RaisePropertyChanged("ItemName");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string MenuDescription {
      get {
        return this.MenuDescriptionField;
      }
      set {
        if ((object.ReferenceEquals(this.MenuDescriptionField, value) != true)) {
          this.MenuDescriptionField = value;
          this.RaisePropertyChanged("MenuDescription");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool NoPrint {
      get {
        return this.NoPrintField;
      }
      set {
        if ((this.NoPrintField.Equals(value) != true)) {
          this.NoPrintField = value;
          this.RaisePropertyChanged("NoPrint");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool OpenItem {
      get {
        return this.OpenItemField;
      }
      set {
        if ((this.OpenItemField.Equals(value) != true)) {
          this.OpenItemField = value;
          this.RaisePropertyChanged("OpenItem");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public System.DateTime OriginalAddTime {
      get {
        return this.OriginalAddTimeField;
      }
      set {
        if ((this.OriginalAddTimeField.Equals(value) != true)) {
          this.OriginalAddTimeField = value;
          this.RaisePropertyChanged("OriginalAddTime");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string ParentScreenCatName {
      get {
        return this.ParentScreenCatNameField;
      }
      set {
        if ((object.ReferenceEquals(this.ParentScreenCatNameField, value) != true)) {
          this.ParentScreenCatNameField = value;
          this.RaisePropertyChanged("ParentScreenCatName");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public int PrepTime {
      get {
        return this.PrepTimeField;
      }
      set {
        if ((this.PrepTimeField.Equals(value) != true)) {
          this.PrepTimeField = value;
          this.RaisePropertyChanged("PrepTime");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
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
    public int PriceCatID {
      get {
        return this.PriceCatIDField;
      }
      set {
        if ((this.PriceCatIDField.Equals(value) != true)) {
          this.PriceCatIDField = value;
          this.RaisePropertyChanged("PriceCatID");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string PriceCatName {
      get {
        return this.PriceCatNameField;
      }
      set {
        if ((object.ReferenceEquals(this.PriceCatNameField, value) != true)) {
          this.PriceCatNameField = value;
          this.RaisePropertyChanged("PriceCatName");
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

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public decimal PriceXQuantity {
      get {
        return this.PriceXQuantityField;
      }
      set {
        if ((this.PriceXQuantityField.Equals(value) != true)) {
          this.PriceXQuantityField = value;
          this.RaisePropertyChanged("PriceXQuantity");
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

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public decimal RealQty {
      get {
        return this.RealQtyField;
      }
      set {
        if ((this.RealQtyField.Equals(value) != true)) {
          this.RealQtyField = value;
          this.RaisePropertyChanged("RealQty");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public int RevenueCenterID {
      get {
        return this.RevenueCenterIDField;
      }
      set {
        if ((this.RevenueCenterIDField.Equals(value) != true)) {
          this.RevenueCenterIDField = value;
          this.RaisePropertyChanged("RevenueCenterID");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string RevenueCenterName {
      get {
        return this.RevenueCenterNameField;
      }
      set {
        if ((object.ReferenceEquals(this.RevenueCenterNameField, value) != true)) {
          this.RevenueCenterNameField = value;
          this.RaisePropertyChanged("RevenueCenterName");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int RevenueClassID {
      get {
        return this.RevenueClassIDField;
      }
      set {
        if ((this.RevenueClassIDField.Equals(value) != true)) {
          this.RevenueClassIDField = value;
          this.RaisePropertyChanged("RevenueClassID");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string RevenueClassName {
      get {
        return this.RevenueClassNameField;
      }
      set {
        if ((object.ReferenceEquals(this.RevenueClassNameField, value) != true)) {
          this.RevenueClassNameField = value;
          this.RaisePropertyChanged("RevenueClassName");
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
    public bool Selected {
      get {
        return this.SelectedField;
      }
      set {
        if ((this.SelectedField.Equals(value) != true)) {
          this.SelectedField = value;
          this.RaisePropertyChanged("Selected");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool SoldByWeight {
      get {
        return this.SoldByWeightField;
      }
      set {
        if ((this.SoldByWeightField.Equals(value) != true)) {
          this.SoldByWeightField = value;
          this.RaisePropertyChanged("SoldByWeight");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public decimal SpecialGrossWithOnlyHiddenTaxRemoved {
      get {
        return this.SpecialGrossWithOnlyHiddenTaxRemovedField;
      }
      set {
        if ((this.SpecialGrossWithOnlyHiddenTaxRemovedField.Equals(value) != true)) {
          this.SpecialGrossWithOnlyHiddenTaxRemovedField = value;
          this.RaisePropertyChanged("SpecialGrossWithOnlyHiddenTaxRemoved");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public int SplitGroup {
      get {
        return this.SplitGroupField;
      }
      set {
        if ((this.SplitGroupField.Equals(value) != true)) {
          this.SplitGroupField = value;
          this.RaisePropertyChanged("SplitGroup");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string TIID {
      get {
        return this.TIIDField;
      }
      set {
        if ((object.ReferenceEquals(this.TIIDField, value) != true)) {
          this.TIIDField = value;
          this.RaisePropertyChanged("TIID");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public decimal TareWeight {
      get {
        return this.TareWeightField;
      }
      set {
        if ((this.TareWeightField.Equals(value) != true)) {
          this.TareWeightField = value;
          this.RaisePropertyChanged("TareWeight");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public TaxCollection Taxes {
      get {
        return this.TaxesField;
      }
      set {
        if ((object.ReferenceEquals(this.TaxesField, value) != true)) {
          this.TaxesField = value;
          this.RaisePropertyChanged("Taxes");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool UsesFixedPrice {
      get {
        return this.UsesFixedPriceField;
      }
      set {
        if ((this.UsesFixedPriceField.Equals(value) != true)) {
          this.UsesFixedPriceField = value;
          this.RaisePropertyChanged("UsesFixedPrice");
        }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public VoidInstance Void {
      get {
        return this.VoidField;
      }
      set {
        if ((object.ReferenceEquals(this.VoidField, value) != true)) {
          this.VoidField = value;
          this.RaisePropertyChanged("Void");
        }
      }
    }
  }
}
