/*
 * Carries one revenue class record across the data contract serializer. Each value sits in an
 * OptionalField backing field behind a DataMember property, and the serializer goes through those
 * properties. A setter writes the field and calls the inherited RaisePropertyChanged with the
 * property's name only when the new value differs. Strings compare by reference; bools, ints and
 * the decimal compare with Equals.
 */
using System.Runtime.Serialization;
namespace Plugins.DalbelioVC {
    /// <summary>
    /// The contract Name and Namespace must match what the other side writes, or the elements are
    /// not mapped onto this type.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RevenueClass", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    [System.SerializableAttribute()]
    public class RevenueClass : Plugins.DalbelioVC.DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExportIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FavoritesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeInGratuityCalculationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsGiftCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsIncludedInFavoritesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLiquorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsNonSalesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTipOutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TipOutPercentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                // Reference comparison means an equal but separate string still counts as a change
                // and raises a notification.
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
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
        public int FavoritesCount {
            get {
                return this.FavoritesCountField;
            }
            set {
                // FavoritesCount is not checked against zero or negatives, so any int is stored.
                if ((this.FavoritesCountField.Equals(value) != true)) {
                    this.FavoritesCountField = value;
                    this.RaisePropertyChanged("FavoritesCount");
                }
            }
        }
        
        /// <summary>
        /// ID is text here and compares by reference like the other strings. If it is absent from a
        /// payload, it stays null.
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeInGratuityCalculations {
            get {
                return this.IncludeInGratuityCalculationsField;
            }
            set {
                if ((this.IncludeInGratuityCalculationsField.Equals(value) != true)) {
                    this.IncludeInGratuityCalculationsField = value;
                    this.RaisePropertyChanged("IncludeInGratuityCalculations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGiftCard {
            get {
                return this.IsGiftCardField;
            }
            set {
                if ((this.IsGiftCardField.Equals(value) != true)) {
                    this.IsGiftCardField = value;
                    this.RaisePropertyChanged("IsGiftCard");
                }
            }
        }
        
        /// <summary>
        /// This class does not link IsIncludedInFavorites to FavoritesCount. Setting one neither
        /// adjusts nor notifies the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsIncludedInFavorites {
            get {
                return this.IsIncludedInFavoritesField;
            }
            set {
                if ((this.IsIncludedInFavoritesField.Equals(value) != true)) {
                    this.IsIncludedInFavoritesField = value;
                    this.RaisePropertyChanged("IsIncludedInFavorites");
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
        
        /// <summary>
        /// IsTipOut and TipOutPercent are stored independently. A percent may be set while the flag
        /// is false, and this class does nothing about it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTipOut {
            get {
                return this.IsTipOutField;
            }
            set {
                if ((this.IsTipOutField.Equals(value) != true)) {
                    this.IsTipOutField = value;
                    this.RaisePropertyChanged("IsTipOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TipOutPercent {
            get {
                return this.TipOutPercentField;
            }
            set {
                // No range check is made on TipOutPercent. Because decimal.Equals ignores scale,
                // changing 2.5m to 2.50m is no change, so the stored scale stays 2.5m and no
                // notification is raised.
                if ((this.TipOutPercentField.Equals(value) != true)) {
                    this.TipOutPercentField = value;
                    this.RaisePropertyChanged("TipOutPercent");
                }
            }
        }
    }
}
