namespace Plugins.DalbelioVC {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Shift", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class Shift : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal cCTipsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal cashTipsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal cumulativeHoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime endDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string externalIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal hoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string iDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string jobIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string jobNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal oTHoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal overtimeRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal payField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal payRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shiftDurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime startDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string totalPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal totalTipsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int editingUserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CCTips {
            get {
                return this.cCTipsField;
            }
            set {
                if ((this.cCTipsField.Equals(value) != true)) {
                    this.cCTipsField = value;
                    this.RaisePropertyChanged("CCTips");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CashTips {
            get {
                return this.cashTipsField;
            }
            set {
                if ((this.cashTipsField.Equals(value) != true)) {
                    this.cashTipsField = value;
                    this.RaisePropertyChanged("CashTips");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CumulativeHours {
            get {
                return this.cumulativeHoursField;
            }
            set {
                if ((this.cumulativeHoursField.Equals(value) != true)) {
                    this.cumulativeHoursField = value;
                    this.RaisePropertyChanged("CumulativeHours");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                if ((this.endDateField.Equals(value) != true)) {
                    this.endDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalIDs {
            get {
                return this.externalIDsField;
            }
            set {
                if ((object.ReferenceEquals(this.externalIDsField, value) != true)) {
                    this.externalIDsField = value;
                    this.RaisePropertyChanged("ExternalIDs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Hours {
            get {
                return this.hoursField;
            }
            set {
                if ((this.hoursField.Equals(value) != true)) {
                    this.hoursField = value;
                    this.RaisePropertyChanged("Hours");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                if ((object.ReferenceEquals(this.iDField, value) != true)) {
                    this.iDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JobID {
            get {
                return this.jobIDField;
            }
            set {
                if ((object.ReferenceEquals(this.jobIDField, value) != true)) {
                    this.jobIDField = value;
                    this.RaisePropertyChanged("JobID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JobName {
            get {
                return this.jobNameField;
            }
            set {
                if ((object.ReferenceEquals(this.jobNameField, value) != true)) {
                    this.jobNameField = value;
                    this.RaisePropertyChanged("JobName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OTHours {
            get {
                return this.oTHoursField;
            }
            set {
                if ((this.oTHoursField.Equals(value) != true)) {
                    this.oTHoursField = value;
                    this.RaisePropertyChanged("OTHours");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OvertimeRate {
            get {
                return this.overtimeRateField;
            }
            set {
                if ((this.overtimeRateField.Equals(value) != true)) {
                    this.overtimeRateField = value;
                    this.RaisePropertyChanged("OvertimeRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Pay {
            get {
                return this.payField;
            }
            set {
                if ((this.payField.Equals(value) != true)) {
                    this.payField = value;
                    this.RaisePropertyChanged("Pay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PayRate {
            get {
                return this.payRateField;
            }
            set {
                if ((this.payRateField.Equals(value) != true)) {
                    this.payRateField = value;
                    this.RaisePropertyChanged("PayRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShiftDuration {
            get {
                return this.shiftDurationField;
            }
            set {
                if ((object.ReferenceEquals(this.shiftDurationField, value) != true)) {
                    this.shiftDurationField = value;
                    this.RaisePropertyChanged("ShiftDuration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                if ((this.startDateField.Equals(value) != true)) {
                    this.startDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalPay {
            get {
                return this.totalPayField;
            }
            set {
                if ((object.ReferenceEquals(this.totalPayField, value) != true)) {
                    this.totalPayField = value;
                    this.RaisePropertyChanged("TotalPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalTips {
            get {
                return this.totalTipsField;
            }
            set {
                if ((this.totalTipsField.Equals(value) != true)) {
                    this.totalTipsField = value;
                    this.RaisePropertyChanged("TotalTips");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                if ((object.ReferenceEquals(this.userIDField, value) != true)) {
                    this.userIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                if ((object.ReferenceEquals(this.userNameField, value) != true)) {
                    this.userNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int editingUserID {
            get {
                return this.editingUserIDField;
            }
            set {
                if ((this.editingUserIDField.Equals(value) != true)) {
                    this.editingUserIDField = value;
                    this.RaisePropertyChanged("editingUserID");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RelationalSqlDataProvider", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class RelationalSqlDataProvider : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string datasetDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid guidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SqlParameterMappingCollection sqlParametersMapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SqlDataProviderRelationCollection sqlRelationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SqlStatementCollection sqlStatementsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DatasetDescription {
            get {
                return this.datasetDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.datasetDescriptionField, value) != true)) {
                    this.datasetDescriptionField = value;
                    this.RaisePropertyChanged("DatasetDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                if ((this.guidField.Equals(value) != true)) {
                    this.guidField = value;
                    this.RaisePropertyChanged("Guid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((object.ReferenceEquals(this.nameField, value) != true)) {
                    this.nameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SqlParameterMappingCollection SqlParametersMap {
            get {
                return this.sqlParametersMapField;
            }
            set {
                if ((object.ReferenceEquals(this.sqlParametersMapField, value) != true)) {
                    this.sqlParametersMapField = value;
                    this.RaisePropertyChanged("SqlParametersMap");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SqlDataProviderRelationCollection SqlRelations {
            get {
                return this.sqlRelationsField;
            }
            set {
                if ((object.ReferenceEquals(this.sqlRelationsField, value) != true)) {
                    this.sqlRelationsField = value;
                    this.RaisePropertyChanged("SqlRelations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SqlStatementCollection SqlStatements {
            get {
                return this.sqlStatementsField;
            }
            set {
                if ((object.ReferenceEquals(this.sqlStatementsField, value) != true)) {
                    this.sqlStatementsField = value;
                    this.RaisePropertyChanged("SqlStatements");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SqlDataProviderRelation", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class SqlDataProviderRelation : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string childTableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string parentTableNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RelatedColumnsCollection relatedColumnsListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string relationNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChildTableName {
            get {
                return this.childTableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.childTableNameField, value) != true)) {
                    this.childTableNameField = value;
                    this.RaisePropertyChanged("ChildTableName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentTableName {
            get {
                return this.parentTableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.parentTableNameField, value) != true)) {
                    this.parentTableNameField = value;
                    this.RaisePropertyChanged("ParentTableName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RelatedColumnsCollection RelatedColumnsList {
            get {
                return this.relatedColumnsListField;
            }
            set {
                if ((object.ReferenceEquals(this.relatedColumnsListField, value) != true)) {
                    this.relatedColumnsListField = value;
                    this.RaisePropertyChanged("RelatedColumnsList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationName {
            get {
                return this.relationNameField;
            }
            set {
                if ((object.ReferenceEquals(this.relationNameField, value) != true)) {
                    this.relationNameField = value;
                    this.RaisePropertyChanged("RelationName");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RelatedColumns", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class RelatedColumns : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string childColumnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string parentColumnField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChildColumn {
            get {
                return this.childColumnField;
            }
            set {
                if ((object.ReferenceEquals(this.childColumnField, value) != true)) {
                    this.childColumnField = value;
                    this.RaisePropertyChanged("ChildColumn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentColumn {
            get {
                return this.parentColumnField;
            }
            set {
                if ((object.ReferenceEquals(this.parentColumnField, value) != true)) {
                    this.parentColumnField = value;
                    this.RaisePropertyChanged("ParentColumn");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TenderType", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class TenderType : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool activeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool allowChangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool allowTipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool cancelOnNoAuthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool cashDrawerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string customMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool customerRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string descriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool editableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string exchangeAbbrevField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string exchangeRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string exportIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool hasSurchargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string iDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isForeignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isRoundableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string localNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int lookupTypeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ordinalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OverageBehavior overTenderDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string providerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int receiptCopiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReferenceMode refModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string refPromptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool showOnAllGuestChecksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal surchargeFixedAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string surchargeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float surchargePercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal surchargeThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tenderTypeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool visibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string workstationAddInNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                if ((this.activeField.Equals(value) != true)) {
                    this.activeField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowChange {
            get {
                return this.allowChangeField;
            }
            set {
                if ((this.allowChangeField.Equals(value) != true)) {
                    this.allowChangeField = value;
                    this.RaisePropertyChanged("AllowChange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowTip {
            get {
                return this.allowTipField;
            }
            set {
                if ((this.allowTipField.Equals(value) != true)) {
                    this.allowTipField = value;
                    this.RaisePropertyChanged("AllowTip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CancelOnNoAuth {
            get {
                return this.cancelOnNoAuthField;
            }
            set {
                if ((this.cancelOnNoAuthField.Equals(value) != true)) {
                    this.cancelOnNoAuthField = value;
                    this.RaisePropertyChanged("CancelOnNoAuth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CashDrawer {
            get {
                return this.cashDrawerField;
            }
            set {
                if ((this.cashDrawerField.Equals(value) != true)) {
                    this.cashDrawerField = value;
                    this.RaisePropertyChanged("CashDrawer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomMessage {
            get {
                return this.customMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.customMessageField, value) != true)) {
                    this.customMessageField = value;
                    this.RaisePropertyChanged("CustomMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerRequired {
            get {
                return this.customerRequiredField;
            }
            set {
                if ((this.customerRequiredField.Equals(value) != true)) {
                    this.customerRequiredField = value;
                    this.RaisePropertyChanged("CustomerRequired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                    this.descriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Editable {
            get {
                return this.editableField;
            }
            set {
                if ((this.editableField.Equals(value) != true)) {
                    this.editableField = value;
                    this.RaisePropertyChanged("Editable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchangeAbbrev {
            get {
                return this.exchangeAbbrevField;
            }
            set {
                if ((object.ReferenceEquals(this.exchangeAbbrevField, value) != true)) {
                    this.exchangeAbbrevField = value;
                    this.RaisePropertyChanged("ExchangeAbbrev");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                if ((object.ReferenceEquals(this.exchangeRateField, value) != true)) {
                    this.exchangeRateField = value;
                    this.RaisePropertyChanged("ExchangeRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExportID {
            get {
                return this.exportIDField;
            }
            set {
                if ((object.ReferenceEquals(this.exportIDField, value) != true)) {
                    this.exportIDField = value;
                    this.RaisePropertyChanged("ExportID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSurcharge {
            get {
                return this.hasSurchargeField;
            }
            set {
                if ((this.hasSurchargeField.Equals(value) != true)) {
                    this.hasSurchargeField = value;
                    this.RaisePropertyChanged("HasSurcharge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                if ((object.ReferenceEquals(this.iDField, value) != true)) {
                    this.iDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsForeign {
            get {
                return this.isForeignField;
            }
            set {
                if ((this.isForeignField.Equals(value) != true)) {
                    this.isForeignField = value;
                    this.RaisePropertyChanged("IsForeign");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRoundable {
            get {
                return this.isRoundableField;
            }
            set {
                if ((this.isRoundableField.Equals(value) != true)) {
                    this.isRoundableField = value;
                    this.RaisePropertyChanged("IsRoundable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalName {
            get {
                return this.localNameField;
            }
            set {
                if ((object.ReferenceEquals(this.localNameField, value) != true)) {
                    this.localNameField = value;
                    this.RaisePropertyChanged("LocalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LookupTypeID {
            get {
                return this.lookupTypeIDField;
            }
            set {
                if ((this.lookupTypeIDField.Equals(value) != true)) {
                    this.lookupTypeIDField = value;
                    this.RaisePropertyChanged("LookupTypeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Ordinal {
            get {
                return this.ordinalField;
            }
            set {
                if ((this.ordinalField.Equals(value) != true)) {
                    this.ordinalField = value;
                    this.RaisePropertyChanged("Ordinal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OverageBehavior OverTenderDefault {
            get {
                return this.overTenderDefaultField;
            }
            set {
                if ((this.overTenderDefaultField.Equals(value) != true)) {
                    this.overTenderDefaultField = value;
                    this.RaisePropertyChanged("OverTenderDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProviderName {
            get {
                return this.providerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.providerNameField, value) != true)) {
                    this.providerNameField = value;
                    this.RaisePropertyChanged("ProviderName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReceiptCopies {
            get {
                return this.receiptCopiesField;
            }
            set {
                if ((this.receiptCopiesField.Equals(value) != true)) {
                    this.receiptCopiesField = value;
                    this.RaisePropertyChanged("ReceiptCopies");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReferenceMode RefMode {
            get {
                return this.refModeField;
            }
            set {
                if ((this.refModeField.Equals(value) != true)) {
                    this.refModeField = value;
                    this.RaisePropertyChanged("RefMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RefPrompt {
            get {
                return this.refPromptField;
            }
            set {
                if ((object.ReferenceEquals(this.refPromptField, value) != true)) {
                    this.refPromptField = value;
                    this.RaisePropertyChanged("RefPrompt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowOnAllGuestChecks {
            get {
                return this.showOnAllGuestChecksField;
            }
            set {
                if ((this.showOnAllGuestChecksField.Equals(value) != true)) {
                    this.showOnAllGuestChecksField = value;
                    this.RaisePropertyChanged("ShowOnAllGuestChecks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SurchargeFixedAmount {
            get {
                return this.surchargeFixedAmountField;
            }
            set {
                if ((this.surchargeFixedAmountField.Equals(value) != true)) {
                    this.surchargeFixedAmountField = value;
                    this.RaisePropertyChanged("SurchargeFixedAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SurchargeName {
            get {
                return this.surchargeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.surchargeNameField, value) != true)) {
                    this.surchargeNameField = value;
                    this.RaisePropertyChanged("SurchargeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float SurchargePercentage {
            get {
                return this.surchargePercentageField;
            }
            set {
                if ((this.surchargePercentageField.Equals(value) != true)) {
                    this.surchargePercentageField = value;
                    this.RaisePropertyChanged("SurchargePercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SurchargeThreshold {
            get {
                return this.surchargeThresholdField;
            }
            set {
                if ((this.surchargeThresholdField.Equals(value) != true)) {
                    this.surchargeThresholdField = value;
                    this.RaisePropertyChanged("SurchargeThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TenderTypeName {
            get {
                return this.tenderTypeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.tenderTypeNameField, value) != true)) {
                    this.tenderTypeNameField = value;
                    this.RaisePropertyChanged("TenderTypeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visible {
            get {
                return this.visibleField;
            }
            set {
                if ((this.visibleField.Equals(value) != true)) {
                    this.visibleField = value;
                    this.RaisePropertyChanged("Visible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkstationAddInName {
            get {
                return this.workstationAddInNameField;
            }
            set {
                if ((object.ReferenceEquals(this.workstationAddInNameField, value) != true)) {
                    this.workstationAddInNameField = value;
                    this.RaisePropertyChanged("WorkstationAddInName");
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="TenderType.OverageBehavior", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
        public enum OverageBehavior : int {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Change = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Tip = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Cash = 3,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="TenderType.ReferenceMode", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
        public enum ReferenceMode : int {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Numeric = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Alphanumeric = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Lookup = 4,
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CategorySet", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class CategorySet : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string iDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                if ((object.ReferenceEquals(this.iDField, value) != true)) {
                    this.iDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((object.ReferenceEquals(this.nameField, value) != true)) {
                    this.nameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
    }
}
