/*
 * Carries one member offer across the data contract serializer. Each value sits in a private
 * backing field behind a public property marked DataMember, so the serializer reads and writes
 * through the properties. OptionalField on the fields lets the [Serializable] formatter path
 * accept data that lacks a field, which then keeps its default. Every setter stores a value only
 * when it differs from the current one, then calls the inherited RaisePropertyChanged with the
 * property's name. Value-typed members compare with Equals; the Discount object and the strings
 * compare by reference.
 */
using System.Runtime.Serialization;
namespace Plugins.DalbelioVC {
    /// <summary>
    /// The Name and Namespace here decide which XML elements map onto this type, so changing either
    /// stops payloads written under the old contract from being read into it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MemberOffer", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    [System.SerializableAttribute()]
    public class MemberOffer : Plugins.DalbelioVC.DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AcceptedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustomerMembershipIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Plugins.DalbelioVC.Discount DiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DiscountIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ForceDiscountAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OfferInstanceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PointCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PromotionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProviderGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProviderNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceIDField;
        
        /// <summary>
        /// With no Order given, the data contract serializer writes this type's members after any
        /// that the base contract contributes, in ordinal name order; the declaration order here
        /// matches that.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Accepted {
            get {
                return this.AcceptedField;
            }
            set {
                // A bool has only two values, so a notification follows only a real flip. When the
                // deserializer sets this property, a received false equals the field's default and
                // raises nothing, while true raises one notification.
                if ((this.AcceptedField.Equals(value) != true)) {
                    this.AcceptedField = value;
                    this.RaisePropertyChanged("Accepted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerMembershipId {
            get {
                return this.CustomerMembershipIdField;
            }
            set {
                if ((this.CustomerMembershipIdField.Equals(value) != true)) {
                    this.CustomerMembershipIdField = value;
                    this.RaisePropertyChanged("CustomerMembershipId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Plugins.DalbelioVC.Discount Discount {
            get {
                return this.DiscountField;
            }
            set {
                // Discount compares by reference. Changing the contents of the current Discount
                // instance and assigning that same instance again raises no notification; only a
                // different instance, or null, counts as a change.
                if ((object.ReferenceEquals(this.DiscountField, value) != true)) {
                    this.DiscountField = value;
                    this.RaisePropertyChanged("Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DiscountID {
            get {
                return this.DiscountIDField;
            }
            set {
                if ((this.DiscountIDField.Equals(value) != true)) {
                    this.DiscountIDField = value;
                    this.RaisePropertyChanged("DiscountID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ForceDiscountAmount {
            get {
                return this.ForceDiscountAmountField;
            }
            set {
                // decimal.Equals ignores scale. Setting 5.00m while the field holds 5.0m counts as
                // no change, so the field keeps 5.0m and no notification is raised.
                if ((this.ForceDiscountAmountField.Equals(value) != true)) {
                    this.ForceDiscountAmountField = value;
                    this.RaisePropertyChanged("ForceDiscountAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OfferInstanceId {
            get {
                return this.OfferInstanceIdField;
            }
            set {
                if ((this.OfferInstanceIdField.Equals(value) != true)) {
                    this.OfferInstanceIdField = value;
                    this.RaisePropertyChanged("OfferInstanceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PointCost {
            get {
                return this.PointCostField;
            }
            set {
                // The same scale rule applies to PointCost. No range check is made, so negative or
                // fractional values are stored as given.
                if ((this.PointCostField.Equals(value) != true)) {
                    this.PointCostField = value;
                    this.RaisePropertyChanged("PointCost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PromotionName {
            get {
                return this.PromotionNameField;
            }
            set {
                // Strings compare by reference, not by text. Assigning a new "A" over a different
                // instance that also holds "A" stores it and raises a notification even though the
                // text is unchanged.
                if ((object.ReferenceEquals(this.PromotionNameField, value) != true)) {
                    this.PromotionNameField = value;
                    this.RaisePropertyChanged("PromotionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProviderGuid {
            get {
                return this.ProviderGuidField;
            }
            set {
                // Guid compares by value, so assigning an equal Guid raises nothing.
                if ((this.ProviderGuidField.Equals(value) != true)) {
                    this.ProviderGuidField = value;
                    this.RaisePropertyChanged("ProviderGuid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProviderName {
            get {
                return this.ProviderNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ProviderNameField, value) != true)) {
                    this.ProviderNameField = value;
                    this.RaisePropertyChanged("ProviderName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferenceID {
            get {
                return this.ReferenceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceIDField, value) != true)) {
                    this.ReferenceIDField = value;
                    this.RaisePropertyChanged("ReferenceID");
                }
            }
        }
    }
}
