/*
 * Carries one tax definition across the data contract serializer: flags, amounts, printing text,
 * and int arrays of ids. Each value sits in an OptionalField backing field behind a DataMember
 * property, and the serializer reads and writes through those properties. A setter stores a value
 * and calls the inherited RaisePropertyChanged with the property's name only when it counts as
 * different. Strings, arrays and other reference-typed members compare by reference; bools, ints
 * and decimals compare with Equals. No member checks ranges or reconciles one value with another,
 * so related flags and amounts can be set in any combination and order.
 */
using System.Runtime.Serialization;
namespace Plugins.DalbelioVC {
    /// <summary>
    /// The contract Name and Namespace decide which XML elements map onto this type, so they must
    /// match what the other side writes.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Tax", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    [System.SerializableAttribute()]
    public class Tax : Plugins.DalbelioVC.DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddInDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AppliesAllField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AppliesGratuityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtraHeaderLineTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtraHeaderLineTwoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExtraHeaderOnGuestChecksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExtraHeaderOnReceiptsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FlatFeeAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GratuityAppliesAfterVATField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HiddenTaxOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HideWhenAllLiquorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InclusiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFloridaTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsProRatedInstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsVATField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarkCharacterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MarkItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarkLegendField;
        
        /// <summary>
        /// When the serializer finds no element for an array member, the field stays null, not an
        /// empty array, so a reader must handle null.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] MenuItemIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NonLiquorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PerPersonThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PerPersonThresholdAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RCThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RCThresholdAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RateNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RemovedAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] RevClassIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] RevenueCenterIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoundingTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] SectionIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowActualPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowExtraHeaderLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowSubtotalLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubtotalLineTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsesFlatFeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isTicketLevelField;
        
        /// <summary>
        /// During deserialization the setter runs for each member received. A value equal to the
        /// field's default raises no notification, while any other value raises one.
        /// </summary>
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
        public string AddInData {
            get {
                return this.AddInDataField;
            }
            set {
                // AddInData is kept as an opaque string. Nothing here parses or validates it.
                if ((object.ReferenceEquals(this.AddInDataField, value) != true)) {
                    this.AddInDataField = value;
                    this.RaisePropertyChanged("AddInData");
                }
            }
        }
        
        /// <summary>
        /// Setting AppliesAll does not clear or read MenuItemIDs, RevClassIDs, RevenueCenterIds or
        /// SectionIds. Both kinds of value can be present at once.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesAll {
            get {
                return this.AppliesAllField;
            }
            set {
                if ((this.AppliesAllField.Equals(value) != true)) {
                    this.AppliesAllField = value;
                    this.RaisePropertyChanged("AppliesAll");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AppliesGratuity {
            get {
                return this.AppliesGratuityField;
            }
            set {
                if ((this.AppliesGratuityField.Equals(value) != true)) {
                    this.AppliesGratuityField = value;
                    this.RaisePropertyChanged("AppliesGratuity");
                }
            }
        }
        
        /// <summary>
        /// ExtraHeaderLineText, ExtraHeaderLineTwo, ShowExtraHeaderLine and the two ExtraHeaderOn
        /// flags are independent. Text may be set while every flag is false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtraHeaderLineText {
            get {
                return this.ExtraHeaderLineTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtraHeaderLineTextField, value) != true)) {
                    this.ExtraHeaderLineTextField = value;
                    this.RaisePropertyChanged("ExtraHeaderLineText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtraHeaderLineTwo {
            get {
                return this.ExtraHeaderLineTwoField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtraHeaderLineTwoField, value) != true)) {
                    this.ExtraHeaderLineTwoField = value;
                    this.RaisePropertyChanged("ExtraHeaderLineTwo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExtraHeaderOnGuestChecks {
            get {
                return this.ExtraHeaderOnGuestChecksField;
            }
            set {
                if ((this.ExtraHeaderOnGuestChecksField.Equals(value) != true)) {
                    this.ExtraHeaderOnGuestChecksField = value;
                    this.RaisePropertyChanged("ExtraHeaderOnGuestChecks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExtraHeaderOnReceipts {
            get {
                return this.ExtraHeaderOnReceiptsField;
            }
            set {
                if ((this.ExtraHeaderOnReceiptsField.Equals(value) != true)) {
                    this.ExtraHeaderOnReceiptsField = value;
                    this.RaisePropertyChanged("ExtraHeaderOnReceipts");
                }
            }
        }
        
        /// <summary>
        /// FlatFeeAmount is not tied to UsesFlatFee or Percent. Each can be set without the others,
        /// and changing one raises no notification for them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FlatFeeAmount {
            get {
                return this.FlatFeeAmountField;
            }
            set {
                // decimal.Equals ignores scale. Setting 1.50m over 1.5m keeps 1.5m and raises
                // nothing.
                if ((this.FlatFeeAmountField.Equals(value) != true)) {
                    this.FlatFeeAmountField = value;
                    this.RaisePropertyChanged("FlatFeeAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GratuityAppliesAfterVAT {
            get {
                return this.GratuityAppliesAfterVATField;
            }
            set {
                if ((this.GratuityAppliesAfterVATField.Equals(value) != true)) {
                    this.GratuityAppliesAfterVATField = value;
                    this.RaisePropertyChanged("GratuityAppliesAfterVAT");
                }
            }
        }
        
        /// <summary>
        /// HiddenTaxOrder is not checked for range or for uniqueness across Tax objects.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HiddenTaxOrder {
            get {
                return this.HiddenTaxOrderField;
            }
            set {
                if ((this.HiddenTaxOrderField.Equals(value) != true)) {
                    this.HiddenTaxOrderField = value;
                    this.RaisePropertyChanged("HiddenTaxOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HideWhenAllLiquor {
            get {
                return this.HideWhenAllLiquorField;
            }
            set {
                if ((this.HideWhenAllLiquorField.Equals(value) != true)) {
                    this.HideWhenAllLiquorField = value;
                    this.RaisePropertyChanged("HideWhenAllLiquor");
                }
            }
        }
        
        /// <summary>
        /// ID is a string compared by reference, while the id lists below are int arrays. This
        /// class converts between neither.
        /// </summary>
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
        
        /// <summary>
        /// Inclusive, IsVAT and GratuityAppliesAfterVAT are separate flags. No combination of them
        /// is rejected or adjusted here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inclusive {
            get {
                return this.InclusiveField;
            }
            set {
                if ((this.InclusiveField.Equals(value) != true)) {
                    this.InclusiveField = value;
                    this.RaisePropertyChanged("Inclusive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFloridaTax {
            get {
                return this.IsFloridaTaxField;
            }
            set {
                if ((this.IsFloridaTaxField.Equals(value) != true)) {
                    this.IsFloridaTaxField = value;
                    this.RaisePropertyChanged("IsFloridaTax");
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
        public bool IsVAT {
            get {
                return this.IsVATField;
            }
            set {
                if ((this.IsVATField.Equals(value) != true)) {
                    this.IsVATField = value;
                    this.RaisePropertyChanged("IsVAT");
                }
            }
        }
        
        /// <summary>
        /// Level takes any int, including zero and negatives.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Level {
            get {
                return this.LevelField;
            }
            set {
                if ((this.LevelField.Equals(value) != true)) {
                    this.LevelField = value;
                    this.RaisePropertyChanged("Level");
                }
            }
        }
        
        /// <summary>
        /// MarkCharacter is a string, not a char, so no length of one is enforced. Null or longer
        /// text is stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarkCharacter {
            get {
                return this.MarkCharacterField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkCharacterField, value) != true)) {
                    this.MarkCharacterField = value;
                    this.RaisePropertyChanged("MarkCharacter");
                }
            }
        }
        
        /// <summary>
        /// MarkItems does not require MarkCharacter or MarkLegend to be set, and setting it leaves
        /// them unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MarkItems {
            get {
                return this.MarkItemsField;
            }
            set {
                if ((this.MarkItemsField.Equals(value) != true)) {
                    this.MarkItemsField = value;
                    this.RaisePropertyChanged("MarkItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarkLegend {
            get {
                return this.MarkLegendField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkLegendField, value) != true)) {
                    this.MarkLegendField = value;
                    this.RaisePropertyChanged("MarkLegend");
                }
            }
        }
        
        /// <summary>
        /// The array compares by reference. Editing an element of the current array raises no
        /// notification; to raise one, assign a different array instance.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] MenuItemIDs {
            get {
                return this.MenuItemIDsField;
            }
            set {
                if ((object.ReferenceEquals(this.MenuItemIDsField, value) != true)) {
                    this.MenuItemIDsField = value;
                    this.RaisePropertyChanged("MenuItemIDs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NonLiquor {
            get {
                return this.NonLiquorField;
            }
            set {
                if ((this.NonLiquorField.Equals(value) != true)) {
                    this.NonLiquorField = value;
                    this.RaisePropertyChanged("NonLiquor");
                }
            }
        }
        
        /// <summary>
        /// PerPersonThreshold and PerPersonThresholdAmount are stored separately. The amount is
        /// kept even when the flag is false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PerPersonThreshold {
            get {
                return this.PerPersonThresholdField;
            }
            set {
                if ((this.PerPersonThresholdField.Equals(value) != true)) {
                    this.PerPersonThresholdField = value;
                    this.RaisePropertyChanged("PerPersonThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PerPersonThresholdAmount {
            get {
                return this.PerPersonThresholdAmountField;
            }
            set {
                if ((this.PerPersonThresholdAmountField.Equals(value) != true)) {
                    this.PerPersonThresholdAmountField = value;
                    this.RaisePropertyChanged("PerPersonThresholdAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Percent {
            get {
                return this.PercentField;
            }
            set {
                // Percent is not limited to any range. As with the other decimals, changing 8.25m
                // to 8.250m is no change, so the field keeps 8.25m.
                if ((this.PercentField.Equals(value) != true)) {
                    this.PercentField = value;
                    this.RaisePropertyChanged("Percent");
                }
            }
        }
        
        /// <summary>
        /// RCThreshold and RCThresholdAmount are likewise independent. Neither setter reads the
        /// other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RCThreshold {
            get {
                return this.RCThresholdField;
            }
            set {
                if ((this.RCThresholdField.Equals(value) != true)) {
                    this.RCThresholdField = value;
                    this.RaisePropertyChanged("RCThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RCThresholdAmount {
            get {
                return this.RCThresholdAmountField;
            }
            set {
                if ((this.RCThresholdAmountField.Equals(value) != true)) {
                    this.RCThresholdAmountField = value;
                    this.RaisePropertyChanged("RCThresholdAmount");
                }
            }
        }
        
        /// <summary>
        /// RateName, like the other strings, is null when absent from the payload.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RateName {
            get {
                return this.RateNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RateNameField, value) != true)) {
                    this.RateNameField = value;
                    this.RaisePropertyChanged("RateName");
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
        
        /// <summary>
        /// RemovedAmount and TotalAmount are plain stored values. Nothing in this class derives
        /// them from Percent, FlatFeeAmount or each other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RemovedAmount {
            get {
                return this.RemovedAmountField;
            }
            set {
                if ((this.RemovedAmountField.Equals(value) != true)) {
                    this.RemovedAmountField = value;
                    this.RaisePropertyChanged("RemovedAmount");
                }
            }
        }
        
        /// <summary>
        /// RevClassIDs, RevenueCenterIds and SectionIds follow the same reference rule. If one
        /// array instance is assigned to two of them, an in-place edit shows through both with no
        /// notification.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] RevClassIDs {
            get {
                return this.RevClassIDsField;
            }
            set {
                if ((object.ReferenceEquals(this.RevClassIDsField, value) != true)) {
                    this.RevClassIDsField = value;
                    this.RaisePropertyChanged("RevClassIDs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] RevenueCenterIds {
            get {
                return this.RevenueCenterIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.RevenueCenterIdsField, value) != true)) {
                    this.RevenueCenterIdsField = value;
                    this.RaisePropertyChanged("RevenueCenterIds");
                }
            }
        }
        
        /// <summary>
        /// RoundingType is free text. No set of allowed values is enforced here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoundingType {
            get {
                return this.RoundingTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoundingTypeField, value) != true)) {
                    this.RoundingTypeField = value;
                    this.RaisePropertyChanged("RoundingType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] SectionIds {
            get {
                return this.SectionIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionIdsField, value) != true)) {
                    this.SectionIdsField = value;
                    this.RaisePropertyChanged("SectionIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowActualPrice {
            get {
                return this.ShowActualPriceField;
            }
            set {
                if ((this.ShowActualPriceField.Equals(value) != true)) {
                    this.ShowActualPriceField = value;
                    this.RaisePropertyChanged("ShowActualPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowExtraHeaderLine {
            get {
                return this.ShowExtraHeaderLineField;
            }
            set {
                if ((this.ShowExtraHeaderLineField.Equals(value) != true)) {
                    this.ShowExtraHeaderLineField = value;
                    this.RaisePropertyChanged("ShowExtraHeaderLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowSubtotalLine {
            get {
                return this.ShowSubtotalLineField;
            }
            set {
                if ((this.ShowSubtotalLineField.Equals(value) != true)) {
                    this.ShowSubtotalLineField = value;
                    this.RaisePropertyChanged("ShowSubtotalLine");
                }
            }
        }
        
        /// <summary>
        /// SubtotalLineText is kept whether or not ShowSubtotalLine is true.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubtotalLineText {
            get {
                return this.SubtotalLineTextField;
            }
            set {
                if ((object.ReferenceEquals(this.SubtotalLineTextField, value) != true)) {
                    this.SubtotalLineTextField = value;
                    this.RaisePropertyChanged("SubtotalLineText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalAmount {
            get {
                return this.TotalAmountField;
            }
            set {
                // TotalAmount follows the same scale rule: a value equal under decimal.Equals is
                // not stored.
                if ((this.TotalAmountField.Equals(value) != true)) {
                    this.TotalAmountField = value;
                    this.RaisePropertyChanged("TotalAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsesFlatFee {
            get {
                return this.UsesFlatFeeField;
            }
            set {
                if ((this.UsesFlatFeeField.Equals(value) != true)) {
                    this.UsesFlatFeeField = value;
                    this.RaisePropertyChanged("UsesFlatFee");
                }
            }
        }
        
        /// <summary>
        /// The lower-case name is also the XML element name, and matching is case-sensitive.
        /// Renaming the property changes the wire name unless a Name is set on DataMember. In
        /// ordinal order the lower-case letter places it after every upper-case-led member, so it
        /// is written last.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isTicketLevel {
            get {
                return this.isTicketLevelField;
            }
            set {
                if ((this.isTicketLevelField.Equals(value) != true)) {
                    this.isTicketLevelField = value;
                    this.RaisePropertyChanged("isTicketLevel");
                }
            }
        }
    }
}
