namespace Plugins.DalbelioVC {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ticket", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    [System.SerializableAttribute()]
    public class Ticket : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ActiveSeatcountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AddressIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AutoGratApplicableAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChoiceHoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CloseImmediatelyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CloseTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CoverCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Person CustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DeliveryTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DiscountFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DiscountTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DiscountCollection DiscountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FastPayCashDrawerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FirstItemTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FirstPaymentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Gratuity GratuityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GratuityAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsClosedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastGuestCheckPrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastItemTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastPaymentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LoyaltyTicketEvaluation LoyaltyEvaluationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ManualHoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MembershipCollection MembershipsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OldSubtotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OverrideKitchenPrinterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OwnerIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PMSRevCenterIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PaymentTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PaymentCollection PaymentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SurchargeCollection PotentialSurchargesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PreauthTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PreauthTotalExcludingBarTabField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PromiseTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RealSubtotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RealTaxTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RevCenterIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevCenterNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CoverCollection SeatsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TableArea SectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SectionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CalculatedTicketStatus StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StatusTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SubtotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TaxTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaxCollection TaxesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TicketDiscountsRemovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TicketGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Table TicketTableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseCustomStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VoidInstance VoidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VoidIDField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int ActiveSeatcount {
            get {
                return this.ActiveSeatcountField;
            }
            set {
                if ((this.ActiveSeatcountField.Equals(value) != true)) {
                    this.ActiveSeatcountField = value;
                    this.RaisePropertyChanged("ActiveSeatcount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AddressID {
            get {
                return this.AddressIDField;
            }
            set {
                if ((this.AddressIDField.Equals(value) != true)) {
                    this.AddressIDField = value;
                    this.RaisePropertyChanged("AddressID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal AutoGratApplicableAmount {
            get {
                return this.AutoGratApplicableAmountField;
            }
            set {
                if ((this.AutoGratApplicableAmountField.Equals(value) != true)) {
                    this.AutoGratApplicableAmountField = value;
                    this.RaisePropertyChanged("AutoGratApplicableAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ChoiceHold {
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
        public bool CloseImmediately {
            get {
                return this.CloseImmediatelyField;
            }
            set {
                if ((this.CloseImmediatelyField.Equals(value) != true)) {
                    this.CloseImmediatelyField = value;
                    this.RaisePropertyChanged("CloseImmediately");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime CloseTime {
            get {
                return this.CloseTimeField;
            }
            set {
                if ((this.CloseTimeField.Equals(value) != true)) {
                    this.CloseTimeField = value;
                    this.RaisePropertyChanged("CloseTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> CoverCount {
            get {
                return this.CoverCountField;
            }
            set {
                if ((this.CoverCountField.Equals(value) != true)) {
                    this.CoverCountField = value;
                    this.RaisePropertyChanged("CoverCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime CreateTime {
            get {
                return this.CreateTimeField;
            }
            set {
                if ((this.CreateTimeField.Equals(value) != true)) {
                    this.CreateTimeField = value;
                    this.RaisePropertyChanged("CreateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomStatus {
            get {
                return this.CustomStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomStatusField, value) != true)) {
                    this.CustomStatusField = value;
                    this.RaisePropertyChanged("CustomStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Person Customer {
            get {
                return this.CustomerField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerField, value) != true)) {
                    this.CustomerField = value;
                    this.RaisePropertyChanged("Customer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime DeliveryTime {
            get {
                return this.DeliveryTimeField;
            }
            set {
                if ((this.DeliveryTimeField.Equals(value) != true)) {
                    this.DeliveryTimeField = value;
                    this.RaisePropertyChanged("DeliveryTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal DiscountFactor {
            get {
                return this.DiscountFactorField;
            }
            set {
                if ((this.DiscountFactorField.Equals(value) != true)) {
                    this.DiscountFactorField = value;
                    this.RaisePropertyChanged("DiscountFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal DiscountTotal {
            get {
                return this.DiscountTotalField;
            }
            set {
                if ((this.DiscountTotalField.Equals(value) != true)) {
                    this.DiscountTotalField = value;
                    this.RaisePropertyChanged("DiscountTotal");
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
        public string FastPayCashDrawer {
            get {
                return this.FastPayCashDrawerField;
            }
            set {
                if ((object.ReferenceEquals(this.FastPayCashDrawerField, value) != true)) {
                    this.FastPayCashDrawerField = value;
                    this.RaisePropertyChanged("FastPayCashDrawer");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime FirstItemTime {
            get {
                return this.FirstItemTimeField;
            }
            set {
                if ((this.FirstItemTimeField.Equals(value) != true)) {
                    this.FirstItemTimeField = value;
                    this.RaisePropertyChanged("FirstItemTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime FirstPaymentTime {
            get {
                return this.FirstPaymentTimeField;
            }
            set {
                if ((this.FirstPaymentTimeField.Equals(value) != true)) {
                    this.FirstPaymentTimeField = value;
                    this.RaisePropertyChanged("FirstPaymentTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Gratuity Gratuity {
            get {
                return this.GratuityField;
            }
            set {
                if ((object.ReferenceEquals(this.GratuityField, value) != true)) {
                    this.GratuityField = value;
                    this.RaisePropertyChanged("Gratuity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal GratuityAmount {
            get {
                return this.GratuityAmountField;
            }
            set {
                if ((this.GratuityAmountField.Equals(value) != true)) {
                    this.GratuityAmountField = value;
                    this.RaisePropertyChanged("GratuityAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        public bool IsClosed {
            get {
                return this.IsClosedField;
            }
            set {
                if ((this.IsClosedField.Equals(value) != true)) {
                    this.IsClosedField = value;
                    this.RaisePropertyChanged("IsClosed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastGuestCheckPrint {
            get {
                return this.LastGuestCheckPrintField;
            }
            set {
                if ((this.LastGuestCheckPrintField.Equals(value) != true)) {
                    this.LastGuestCheckPrintField = value;
                    this.RaisePropertyChanged("LastGuestCheckPrint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastItemTime {
            get {
                return this.LastItemTimeField;
            }
            set {
                if ((this.LastItemTimeField.Equals(value) != true)) {
                    this.LastItemTimeField = value;
                    this.RaisePropertyChanged("LastItemTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastPaymentTime {
            get {
                return this.LastPaymentTimeField;
            }
            set {
                if ((this.LastPaymentTimeField.Equals(value) != true)) {
                    this.LastPaymentTimeField = value;
                    this.RaisePropertyChanged("LastPaymentTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LocationID {
            get {
                return this.LocationIDField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationIDField, value) != true)) {
                    this.LocationIDField = value;
                    this.RaisePropertyChanged("LocationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public LoyaltyTicketEvaluation LoyaltyEvaluation {
            get {
                return this.LoyaltyEvaluationField;
            }
            set {
                if ((object.ReferenceEquals(this.LoyaltyEvaluationField, value) != true)) {
                    this.LoyaltyEvaluationField = value;
                    this.RaisePropertyChanged("LoyaltyEvaluation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ManualHold {
            get {
                return this.ManualHoldField;
            }
            set {
                if ((this.ManualHoldField.Equals(value) != true)) {
                    this.ManualHoldField = value;
                    this.RaisePropertyChanged("ManualHold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public MembershipCollection Memberships {
            get {
                return this.MembershipsField;
            }
            set {
                if ((object.ReferenceEquals(this.MembershipsField, value) != true)) {
                    this.MembershipsField = value;
                    this.RaisePropertyChanged("Memberships");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal OldSubtotal {
            get {
                return this.OldSubtotalField;
            }
            set {
                if ((this.OldSubtotalField.Equals(value) != true)) {
                    this.OldSubtotalField = value;
                    this.RaisePropertyChanged("OldSubtotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OverrideKitchenPrinter {
            get {
                return this.OverrideKitchenPrinterField;
            }
            set {
                if ((object.ReferenceEquals(this.OverrideKitchenPrinterField, value) != true)) {
                    this.OverrideKitchenPrinterField = value;
                    this.RaisePropertyChanged("OverrideKitchenPrinter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int OwnerID {
            get {
                return this.OwnerIDField;
            }
            set {
                if ((this.OwnerIDField.Equals(value) != true)) {
                    this.OwnerIDField = value;
                    this.RaisePropertyChanged("OwnerID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PMSRevCenterId {
            get {
                return this.PMSRevCenterIdField;
            }
            set {
                if ((this.PMSRevCenterIdField.Equals(value) != true)) {
                    this.PMSRevCenterIdField = value;
                    this.RaisePropertyChanged("PMSRevCenterId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal PaymentTotal {
            get {
                return this.PaymentTotalField;
            }
            set {
                if ((this.PaymentTotalField.Equals(value) != true)) {
                    this.PaymentTotalField = value;
                    this.RaisePropertyChanged("PaymentTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PaymentCollection Payments {
            get {
                return this.PaymentsField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentsField, value) != true)) {
                    this.PaymentsField = value;
                    this.RaisePropertyChanged("Payments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SurchargeCollection PotentialSurcharges {
            get {
                return this.PotentialSurchargesField;
            }
            set {
                if ((object.ReferenceEquals(this.PotentialSurchargesField, value) != true)) {
                    this.PotentialSurchargesField = value;
                    this.RaisePropertyChanged("PotentialSurcharges");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal PreauthTotal {
            get {
                return this.PreauthTotalField;
            }
            set {
                if ((this.PreauthTotalField.Equals(value) != true)) {
                    this.PreauthTotalField = value;
                    this.RaisePropertyChanged("PreauthTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal PreauthTotalExcludingBarTab {
            get {
                return this.PreauthTotalExcludingBarTabField;
            }
            set {
                if ((this.PreauthTotalExcludingBarTabField.Equals(value) != true)) {
                    this.PreauthTotalExcludingBarTabField = value;
                    this.RaisePropertyChanged("PreauthTotalExcludingBarTab");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime PromiseTime {
            get {
                return this.PromiseTimeField;
            }
            set {
                if ((this.PromiseTimeField.Equals(value) != true)) {
                    this.PromiseTimeField = value;
                    this.RaisePropertyChanged("PromiseTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal RealSubtotal {
            get {
                return this.RealSubtotalField;
            }
            set {
                if ((this.RealSubtotalField.Equals(value) != true)) {
                    this.RealSubtotalField = value;
                    this.RaisePropertyChanged("RealSubtotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal RealTaxTotal {
            get {
                return this.RealTaxTotalField;
            }
            set {
                if ((this.RealTaxTotalField.Equals(value) != true)) {
                    this.RealTaxTotalField = value;
                    this.RaisePropertyChanged("RealTaxTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public CoverCollection Seats {
            get {
                return this.SeatsField;
            }
            set {
                if ((object.ReferenceEquals(this.SeatsField, value) != true)) {
                    this.SeatsField = value;
                    this.RaisePropertyChanged("Seats");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public TableArea Section {
            get {
                return this.SectionField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionField, value) != true)) {
                    this.SectionField = value;
                    this.RaisePropertyChanged("Section");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int SectionId {
            get {
                return this.SectionIdField;
            }
            set {
                if ((this.SectionIdField.Equals(value) != true)) {
                    this.SectionIdField = value;
                    this.RaisePropertyChanged("SectionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SequenceNum {
            get {
                return this.SequenceNumField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceNumField, value) != true)) {
                    this.SequenceNumField = value;
                    this.RaisePropertyChanged("SequenceNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public CalculatedTicketStatus Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime StatusTime {
            get {
                return this.StatusTimeField;
            }
            set {
                if ((this.StatusTimeField.Equals(value) != true)) {
                    this.StatusTimeField = value;
                    this.RaisePropertyChanged("StatusTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal Subtotal {
            get {
                return this.SubtotalField;
            }
            set {
                if ((this.SubtotalField.Equals(value) != true)) {
                    this.SubtotalField = value;
                    this.RaisePropertyChanged("Subtotal");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TableName {
            get {
                return this.TableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TableNameField, value) != true)) {
                    this.TableNameField = value;
                    this.RaisePropertyChanged("TableName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool TicketDiscountsRemoved {
            get {
                return this.TicketDiscountsRemovedField;
            }
            set {
                if ((this.TicketDiscountsRemovedField.Equals(value) != true)) {
                    this.TicketDiscountsRemovedField = value;
                    this.RaisePropertyChanged("TicketDiscountsRemoved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid TicketGuid {
            get {
                return this.TicketGuidField;
            }
            set {
                if ((this.TicketGuidField.Equals(value) != true)) {
                    this.TicketGuidField = value;
                    this.RaisePropertyChanged("TicketGuid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Table TicketTable {
            get {
                return this.TicketTableField;
            }
            set {
                if ((object.ReferenceEquals(this.TicketTableField, value) != true)) {
                    this.TicketTableField = value;
                    this.RaisePropertyChanged("TicketTable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public decimal Total {
            get {
                return this.TotalField;
            }
            set {
                if ((this.TotalField.Equals(value) != true)) {
                    this.TotalField = value;
                    this.RaisePropertyChanged("Total");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCustomStatus {
            get {
                return this.UseCustomStatusField;
            }
            set {
                if ((this.UseCustomStatusField.Equals(value) != true)) {
                    this.UseCustomStatusField = value;
                    this.RaisePropertyChanged("UseCustomStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int VoidID {
            get {
                return this.VoidIDField;
            }
            set {
                if ((this.VoidIDField.Equals(value) != true)) {
                    this.VoidIDField = value;
                    this.RaisePropertyChanged("VoidID");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoyaltyTicketEvaluation", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    [System.SerializableAttribute()]
    public class LoyaltyTicketEvaluation : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LoyaltyProviderPointsSummary[] ProviderSummariesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LoyaltyTicketTypeRuleEvaluation[] RuleEvaluationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TicketGUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TicketIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoyaltyProviderPointsSummary[] ProviderSummaries {
            get {
                return this.ProviderSummariesField;
            }
            set {
                if ((object.ReferenceEquals(this.ProviderSummariesField, value) != true)) {
                    this.ProviderSummariesField = value;
                    this.RaisePropertyChanged("ProviderSummaries");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoyaltyTicketTypeRuleEvaluation[] RuleEvaluations {
            get {
                return this.RuleEvaluationsField;
            }
            set {
                if ((object.ReferenceEquals(this.RuleEvaluationsField, value) != true)) {
                    this.RuleEvaluationsField = value;
                    this.RaisePropertyChanged("RuleEvaluations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TicketGUID {
            get {
                return this.TicketGUIDField;
            }
            set {
                if ((this.TicketGUIDField.Equals(value) != true)) {
                    this.TicketGUIDField = value;
                    this.RaisePropertyChanged("TicketGUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TicketID {
            get {
                return this.TicketIDField;
            }
            set {
                if ((this.TicketIDField.Equals(value) != true)) {
                    this.TicketIDField = value;
                    this.RaisePropertyChanged("TicketID");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoyaltyProviderPointsSummary", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    [System.SerializableAttribute()]
    public class LoyaltyProviderPointsSummary : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DBIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PointsEarnedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PointsSpentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProviderAddinKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProviderNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TicketIdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DBId {
            get {
                return this.DBIdField;
            }
            set {
                if ((this.DBIdField.Equals(value) != true)) {
                    this.DBIdField = value;
                    this.RaisePropertyChanged("DBId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PointsEarned {
            get {
                return this.PointsEarnedField;
            }
            set {
                if ((this.PointsEarnedField.Equals(value) != true)) {
                    this.PointsEarnedField = value;
                    this.RaisePropertyChanged("PointsEarned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PointsSpent {
            get {
                return this.PointsSpentField;
            }
            set {
                if ((this.PointsSpentField.Equals(value) != true)) {
                    this.PointsSpentField = value;
                    this.RaisePropertyChanged("PointsSpent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProviderAddinKey {
            get {
                return this.ProviderAddinKeyField;
            }
            set {
                if ((this.ProviderAddinKeyField.Equals(value) != true)) {
                    this.ProviderAddinKeyField = value;
                    this.RaisePropertyChanged("ProviderAddinKey");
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
        public int TicketId {
            get {
                return this.TicketIdField;
            }
            set {
                if ((this.TicketIdField.Equals(value) != true)) {
                    this.TicketIdField = value;
                    this.RaisePropertyChanged("TicketId");
                }
            }
        }
    }
}
