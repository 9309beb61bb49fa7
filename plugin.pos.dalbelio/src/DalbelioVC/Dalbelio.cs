namespace Plugins.DalbelioVC
{
    #region etc...
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DataObject", Namespace = "http://schemas.datacontract.org/2004/07/Dalbelio")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SqlStatement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SqlStatementParameter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SqlParameterMapping))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SqlParameterTarget))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TableLocation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Shift))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelationalSqlDataProvider))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SqlDataProviderRelation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelatedColumns))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TenderType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CategorySet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Table))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(User))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Security))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SecurityTemplateInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Job))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Course))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VoidReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Person))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Address))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VoidInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GiftCard))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiscountSet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Discount))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ComboDiscountData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MenuItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ChoiceCategory))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Choice))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tax))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RevenueClass))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MemberOffer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrintQueueSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CourseGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TableArea))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TaxTable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TaxTableEntry))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CategoryMap))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Category))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AreaSet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CashDrawerTransaction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RevenueCenter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TicketStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RevenueCenterSource))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KeyPair))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoggableEventDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoggableEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Workstation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Preference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtendedData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RestaurantStatusUpdate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LocationStatusUpdate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TicketStatusUpdate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Gratuity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TicketReopenLog))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ParameterValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FavoriteReport))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SecurityTemplate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TicketList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Ticket))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoyaltyTicketEvaluation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoyaltyProviderPointsSummary))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoyaltyTicketTypeRuleEvaluation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoyaltyProviderRuleEvaluation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoyaltyProviderRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoyaltyTypeRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Membership))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Payment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Surcharge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CardTransaction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TransactionResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GiftCardFailure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cover))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LocationStatusInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TicketStatusInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(postalLookupResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DataProviderDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ParameterDescription))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DataRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Message))]
    public class DataObject : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ArbitraryLabelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid InstanceGuidField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ArbitraryLabel {
            get {
                return this.ArbitraryLabelField;
            }
            set {
                if ((object.ReferenceEquals(this.ArbitraryLabelField, value) != true)) {
                    this.ArbitraryLabelField = value;
                    this.RaisePropertyChanged("ArbitraryLabel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid InstanceGuid {
            get {
                return this.InstanceGuidField;
            }
            set {
                if ((this.InstanceGuidField.Equals(value) != true)) {
                    this.InstanceGuidField = value;
                    this.RaisePropertyChanged("InstanceGuid");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SqlStatement", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class SqlStatement : DataObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommandTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SqlStatementParameterCollection ParametersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SchemaDefinitionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommandText {
            get {
                return this.CommandTextField;
            }
            set {
                if ((object.ReferenceEquals(this.CommandTextField, value) != true)) {
                    this.CommandTextField = value;
                    this.RaisePropertyChanged("CommandText");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SqlStatementParameterCollection Parameters {
            get {
                return this.ParametersField;
            }
            set {
                if ((object.ReferenceEquals(this.ParametersField, value) != true)) {
                    this.ParametersField = value;
                    this.RaisePropertyChanged("Parameters");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SchemaDefinition {
            get {
                return this.SchemaDefinitionField;
            }
            set {
                if ((object.ReferenceEquals(this.SchemaDefinitionField, value) != true)) {
                    this.SchemaDefinitionField = value;
                    this.RaisePropertyChanged("SchemaDefinition");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SqlStatementParameter", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class SqlStatementParameter : DataObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataFieldField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HelpTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ParameterMultiplicity MultiplicityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SqlParameterBaseNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataField {
            get {
                return this.DataFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.DataFieldField, value) != true)) {
                    this.DataFieldField = value;
                    this.RaisePropertyChanged("DataField");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HelpText {
            get {
                return this.HelpTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HelpTextField, value) != true)) {
                    this.HelpTextField = value;
                    this.RaisePropertyChanged("HelpText");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterMultiplicity Multiplicity {
            get {
                return this.MultiplicityField;
            }
            set {
                if ((this.MultiplicityField.Equals(value) != true)) {
                    this.MultiplicityField = value;
                    this.RaisePropertyChanged("Multiplicity");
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
        public string SqlParameterBaseName {
            get {
                return this.SqlParameterBaseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SqlParameterBaseNameField, value) != true)) {
                    this.SqlParameterBaseNameField = value;
                    this.RaisePropertyChanged("SqlParameterBaseName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SqlParameterMapping", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class SqlParameterMapping : DataObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HelpTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ParameterMultiplicity MultiplicityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SqlParameterTargetCollection SqlParameterTargetsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HelpText {
            get {
                return this.HelpTextField;
            }
            set {
                if ((object.ReferenceEquals(this.HelpTextField, value) != true)) {
                    this.HelpTextField = value;
                    this.RaisePropertyChanged("HelpText");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterMultiplicity Multiplicity {
            get {
                return this.MultiplicityField;
            }
            set {
                if ((this.MultiplicityField.Equals(value) != true)) {
                    this.MultiplicityField = value;
                    this.RaisePropertyChanged("Multiplicity");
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
        public SqlParameterTargetCollection SqlParameterTargets {
            get {
                return this.SqlParameterTargetsField;
            }
            set {
                if ((object.ReferenceEquals(this.SqlParameterTargetsField, value) != true)) {
                    this.SqlParameterTargetsField = value;
                    this.RaisePropertyChanged("SqlParameterTargets");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SqlParameterTarget", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class SqlParameterTarget : DataObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParameterNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParameterName {
            get {
                return this.ParameterNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ParameterNameField, value) != true)) {
                    this.ParameterNameField = value;
                    this.RaisePropertyChanged("ParameterName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableLocation", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class TableLocation : DataObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPixelLocationField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PixelXField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PixelYField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TableScaleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableShapeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int XCoOrdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int YCoOrdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPixelLocation {
            get {
                return this.HasPixelLocationField;
            }
            set {
                if ((this.HasPixelLocationField.Equals(value) != true)) {
                    this.HasPixelLocationField = value;
                    this.RaisePropertyChanged("HasPixelLocation");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Page {
            get {
                return this.PageField;
            }
            set {
                if ((this.PageField.Equals(value) != true)) {
                    this.PageField = value;
                    this.RaisePropertyChanged("Page");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PixelX {
            get {
                return this.PixelXField;
            }
            set {
                if ((this.PixelXField.Equals(value) != true)) {
                    this.PixelXField = value;
                    this.RaisePropertyChanged("PixelX");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PixelY {
            get {
                return this.PixelYField;
            }
            set {
                if ((this.PixelYField.Equals(value) != true)) {
                    this.PixelYField = value;
                    this.RaisePropertyChanged("PixelY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TableScale {
            get {
                return this.TableScaleField;
            }
            set {
                if ((this.TableScaleField.Equals(value) != true)) {
                    this.TableScaleField = value;
                    this.RaisePropertyChanged("TableScale");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TableShape {
            get {
                return this.TableShapeField;
            }
            set {
                if ((object.ReferenceEquals(this.TableShapeField, value) != true)) {
                    this.TableShapeField = value;
                    this.RaisePropertyChanged("TableShape");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int XCoOrd {
            get {
                return this.XCoOrdField;
            }
            set {
                if ((this.XCoOrdField.Equals(value) != true)) {
                    this.XCoOrdField = value;
                    this.RaisePropertyChanged("XCoOrd");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int YCoOrd {
            get {
                return this.YCoOrdField;
            }
            set {
                if ((this.YCoOrdField.Equals(value) != true)) {
                    this.YCoOrdField = value;
                    this.RaisePropertyChanged("YCoOrd");
                }
            }
        }
    }
    #endregion
}
