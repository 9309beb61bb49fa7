#pragma warning disable 1591

namespace Plugins.DalbelioVC {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardTransaction", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class CardTransaction : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountType_EnumStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuthCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceAmountReturnedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BatchErrorRawDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanBeSanitizedEarlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardTransactionType_StringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardTransactionVerb_StringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ConnectDurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConnectSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CardCardType CreditCardTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DBTransIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayFooterMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EXMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EXReferenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EXRequestDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EXResponseDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EXResponseWarningsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EXTransactionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtraReceiptDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForceDuplicateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] FullReceiptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HandledByAddInField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime InitiatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBarTabField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsForcedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPartialApprovalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPinPadExternalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSettleImmediateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsVoiceAuthorizedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastFourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotReallyCreditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float PreauthExpansionFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PreauthIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RefNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ResponseBalanceAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseRawDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResultCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResultMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Result_StringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SettingsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SettledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SettledBatchIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SettledBatchNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceTenderTypeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Status_EnumStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SurchargeCollection SurchargesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TicketIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TransactionAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TransactionAuthAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TransactionChangeDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TransactionFinalAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransactionProviderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TransactionSalesTaxAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TransactionTipAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransactionUserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountType_EnumString {
            get {
                return this.AccountType_EnumStringField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountType_EnumStringField, value) != true)) {
                    this.AccountType_EnumStringField = value;
                    this.RaisePropertyChanged("AccountType_EnumString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalData {
            get {
                return this.AdditionalDataField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalDataField, value) != true)) {
                    this.AdditionalDataField = value;
                    this.RaisePropertyChanged("AdditionalData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthCode {
            get {
                return this.AuthCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthCodeField, value) != true)) {
                    this.AuthCodeField = value;
                    this.RaisePropertyChanged("AuthCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceAmountReturned {
            get {
                return this.BalanceAmountReturnedField;
            }
            set {
                if ((this.BalanceAmountReturnedField.Equals(value) != true)) {
                    this.BalanceAmountReturnedField = value;
                    this.RaisePropertyChanged("BalanceAmountReturned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BatchErrorRawData {
            get {
                return this.BatchErrorRawDataField;
            }
            set {
                if ((object.ReferenceEquals(this.BatchErrorRawDataField, value) != true)) {
                    this.BatchErrorRawDataField = value;
                    this.RaisePropertyChanged("BatchErrorRawData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanBeSanitizedEarly {
            get {
                return this.CanBeSanitizedEarlyField;
            }
            set {
                if ((this.CanBeSanitizedEarlyField.Equals(value) != true)) {
                    this.CanBeSanitizedEarlyField = value;
                    this.RaisePropertyChanged("CanBeSanitizedEarly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardMember {
            get {
                return this.CardMemberField;
            }
            set {
                if ((object.ReferenceEquals(this.CardMemberField, value) != true)) {
                    this.CardMemberField = value;
                    this.RaisePropertyChanged("CardMember");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardTransactionType_String {
            get {
                return this.CardTransactionType_StringField;
            }
            set {
                if ((object.ReferenceEquals(this.CardTransactionType_StringField, value) != true)) {
                    this.CardTransactionType_StringField = value;
                    this.RaisePropertyChanged("CardTransactionType_String");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardTransactionVerb_String {
            get {
                return this.CardTransactionVerb_StringField;
            }
            set {
                if ((object.ReferenceEquals(this.CardTransactionVerb_StringField, value) != true)) {
                    this.CardTransactionVerb_StringField = value;
                    this.RaisePropertyChanged("CardTransactionVerb_String");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ConnectDuration {
            get {
                return this.ConnectDurationField;
            }
            set {
                if ((this.ConnectDurationField.Equals(value) != true)) {
                    this.ConnectDurationField = value;
                    this.RaisePropertyChanged("ConnectDuration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConnectSuccess {
            get {
                return this.ConnectSuccessField;
            }
            set {
                if ((this.ConnectSuccessField.Equals(value) != true)) {
                    this.ConnectSuccessField = value;
                    this.RaisePropertyChanged("ConnectSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardCardType CreditCardType {
            get {
                return this.CreditCardTypeField;
            }
            set {
                if ((this.CreditCardTypeField.Equals(value) != true)) {
                    this.CreditCardTypeField = value;
                    this.RaisePropertyChanged("CreditCardType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Currency {
            get {
                return this.CurrencyField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyField, value) != true)) {
                    this.CurrencyField = value;
                    this.RaisePropertyChanged("Currency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DBTransID {
            get {
                return this.DBTransIDField;
            }
            set {
                if ((this.DBTransIDField.Equals(value) != true)) {
                    this.DBTransIDField = value;
                    this.RaisePropertyChanged("DBTransID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Deleted {
            get {
                return this.DeletedField;
            }
            set {
                if ((this.DeletedField.Equals(value) != true)) {
                    this.DeletedField = value;
                    this.RaisePropertyChanged("Deleted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayFooterMessage {
            get {
                return this.DisplayFooterMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayFooterMessageField, value) != true)) {
                    this.DisplayFooterMessageField = value;
                    this.RaisePropertyChanged("DisplayFooterMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EXMessage {
            get {
                return this.EXMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.EXMessageField, value) != true)) {
                    this.EXMessageField = value;
                    this.RaisePropertyChanged("EXMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EXReferenceNumber {
            get {
                return this.EXReferenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.EXReferenceNumberField, value) != true)) {
                    this.EXReferenceNumberField = value;
                    this.RaisePropertyChanged("EXReferenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EXRequestData {
            get {
                return this.EXRequestDataField;
            }
            set {
                if ((object.ReferenceEquals(this.EXRequestDataField, value) != true)) {
                    this.EXRequestDataField = value;
                    this.RaisePropertyChanged("EXRequestData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EXResponseData {
            get {
                return this.EXResponseDataField;
            }
            set {
                if ((object.ReferenceEquals(this.EXResponseDataField, value) != true)) {
                    this.EXResponseDataField = value;
                    this.RaisePropertyChanged("EXResponseData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EXResponseWarnings {
            get {
                return this.EXResponseWarningsField;
            }
            set {
                if ((object.ReferenceEquals(this.EXResponseWarningsField, value) != true)) {
                    this.EXResponseWarningsField = value;
                    this.RaisePropertyChanged("EXResponseWarnings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EXTransactionID {
            get {
                return this.EXTransactionIDField;
            }
            set {
                if ((object.ReferenceEquals(this.EXTransactionIDField, value) != true)) {
                    this.EXTransactionIDField = value;
                    this.RaisePropertyChanged("EXTransactionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMessageField, value) != true)) {
                    this.ErrorMessageField = value;
                    this.RaisePropertyChanged("ErrorMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtraReceiptData {
            get {
                return this.ExtraReceiptDataField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtraReceiptDataField, value) != true)) {
                    this.ExtraReceiptDataField = value;
                    this.RaisePropertyChanged("ExtraReceiptData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceDuplicate {
            get {
                return this.ForceDuplicateField;
            }
            set {
                if ((this.ForceDuplicateField.Equals(value) != true)) {
                    this.ForceDuplicateField = value;
                    this.RaisePropertyChanged("ForceDuplicate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FullReceipt {
            get {
                return this.FullReceiptField;
            }
            set {
                if ((object.ReferenceEquals(this.FullReceiptField, value) != true)) {
                    this.FullReceiptField = value;
                    this.RaisePropertyChanged("FullReceipt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HandledByAddIn {
            get {
                return this.HandledByAddInField;
            }
            set {
                if ((this.HandledByAddInField.Equals(value) != true)) {
                    this.HandledByAddInField = value;
                    this.RaisePropertyChanged("HandledByAddIn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Initiated {
            get {
                return this.InitiatedField;
            }
            set {
                if ((this.InitiatedField.Equals(value) != true)) {
                    this.InitiatedField = value;
                    this.RaisePropertyChanged("Initiated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBarTab {
            get {
                return this.IsBarTabField;
            }
            set {
                if ((this.IsBarTabField.Equals(value) != true)) {
                    this.IsBarTabField = value;
                    this.RaisePropertyChanged("IsBarTab");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsForced {
            get {
                return this.IsForcedField;
            }
            set {
                if ((this.IsForcedField.Equals(value) != true)) {
                    this.IsForcedField = value;
                    this.RaisePropertyChanged("IsForced");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPartialApproval {
            get {
                return this.IsPartialApprovalField;
            }
            set {
                if ((this.IsPartialApprovalField.Equals(value) != true)) {
                    this.IsPartialApprovalField = value;
                    this.RaisePropertyChanged("IsPartialApproval");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPinPadExternal {
            get {
                return this.IsPinPadExternalField;
            }
            set {
                if ((this.IsPinPadExternalField.Equals(value) != true)) {
                    this.IsPinPadExternalField = value;
                    this.RaisePropertyChanged("IsPinPadExternal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSettleImmediate {
            get {
                return this.IsSettleImmediateField;
            }
            set {
                if ((this.IsSettleImmediateField.Equals(value) != true)) {
                    this.IsSettleImmediateField = value;
                    this.RaisePropertyChanged("IsSettleImmediate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVoiceAuthorized {
            get {
                return this.IsVoiceAuthorizedField;
            }
            set {
                if ((this.IsVoiceAuthorizedField.Equals(value) != true)) {
                    this.IsVoiceAuthorizedField = value;
                    this.RaisePropertyChanged("IsVoiceAuthorized");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastFour {
            get {
                return this.LastFourField;
            }
            set {
                if ((object.ReferenceEquals(this.LastFourField, value) != true)) {
                    this.LastFourField = value;
                    this.RaisePropertyChanged("LastFour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotReallyCredit {
            get {
                return this.NotReallyCreditField;
            }
            set {
                if ((this.NotReallyCreditField.Equals(value) != true)) {
                    this.NotReallyCreditField = value;
                    this.RaisePropertyChanged("NotReallyCredit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float PreauthExpansionFactor {
            get {
                return this.PreauthExpansionFactorField;
            }
            set {
                if ((this.PreauthExpansionFactorField.Equals(value) != true)) {
                    this.PreauthExpansionFactorField = value;
                    this.RaisePropertyChanged("PreauthExpansionFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PreauthId {
            get {
                return this.PreauthIdField;
            }
            set {
                if ((this.PreauthIdField.Equals(value) != true)) {
                    this.PreauthIdField = value;
                    this.RaisePropertyChanged("PreauthId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RefNum {
            get {
                return this.RefNumField;
            }
            set {
                if ((object.ReferenceEquals(this.RefNumField, value) != true)) {
                    this.RefNumField = value;
                    this.RaisePropertyChanged("RefNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ResponseBalanceAmount {
            get {
                return this.ResponseBalanceAmountField;
            }
            set {
                if ((this.ResponseBalanceAmountField.Equals(value) != true)) {
                    this.ResponseBalanceAmountField = value;
                    this.RaisePropertyChanged("ResponseBalanceAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseRawData {
            get {
                return this.ResponseRawDataField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseRawDataField, value) != true)) {
                    this.ResponseRawDataField = value;
                    this.RaisePropertyChanged("ResponseRawData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultCode {
            get {
                return this.ResultCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultCodeField, value) != true)) {
                    this.ResultCodeField = value;
                    this.RaisePropertyChanged("ResultCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResultMessage {
            get {
                return this.ResultMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultMessageField, value) != true)) {
                    this.ResultMessageField = value;
                    this.RaisePropertyChanged("ResultMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Result_String {
            get {
                return this.Result_StringField;
            }
            set {
                if ((object.ReferenceEquals(this.Result_StringField, value) != true)) {
                    this.Result_StringField = value;
                    this.RaisePropertyChanged("Result_String");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SequenceNumber {
            get {
                return this.SequenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SequenceNumberField, value) != true)) {
                    this.SequenceNumberField = value;
                    this.RaisePropertyChanged("SequenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SettingsName {
            get {
                return this.SettingsNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SettingsNameField, value) != true)) {
                    this.SettingsNameField = value;
                    this.RaisePropertyChanged("SettingsName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Settled {
            get {
                return this.SettledField;
            }
            set {
                if ((this.SettledField.Equals(value) != true)) {
                    this.SettledField = value;
                    this.RaisePropertyChanged("Settled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SettledBatchID {
            get {
                return this.SettledBatchIDField;
            }
            set {
                if ((this.SettledBatchIDField.Equals(value) != true)) {
                    this.SettledBatchIDField = value;
                    this.RaisePropertyChanged("SettledBatchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SettledBatchName {
            get {
                return this.SettledBatchNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SettledBatchNameField, value) != true)) {
                    this.SettledBatchNameField = value;
                    this.RaisePropertyChanged("SettledBatchName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceTenderTypeName {
            get {
                return this.SourceTenderTypeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceTenderTypeNameField, value) != true)) {
                    this.SourceTenderTypeNameField = value;
                    this.RaisePropertyChanged("SourceTenderTypeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status_EnumString {
            get {
                return this.Status_EnumStringField;
            }
            set {
                if ((object.ReferenceEquals(this.Status_EnumStringField, value) != true)) {
                    this.Status_EnumStringField = value;
                    this.RaisePropertyChanged("Status_EnumString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SurchargeCollection Surcharges {
            get {
                return this.SurchargesField;
            }
            set {
                if ((object.ReferenceEquals(this.SurchargesField, value) != true)) {
                    this.SurchargesField = value;
                    this.RaisePropertyChanged("Surcharges");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TransactionAmount {
            get {
                return this.TransactionAmountField;
            }
            set {
                if ((this.TransactionAmountField.Equals(value) != true)) {
                    this.TransactionAmountField = value;
                    this.RaisePropertyChanged("TransactionAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TransactionAuthAmount {
            get {
                return this.TransactionAuthAmountField;
            }
            set {
                if ((this.TransactionAuthAmountField.Equals(value) != true)) {
                    this.TransactionAuthAmountField = value;
                    this.RaisePropertyChanged("TransactionAuthAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TransactionChangeDue {
            get {
                return this.TransactionChangeDueField;
            }
            set {
                if ((this.TransactionChangeDueField.Equals(value) != true)) {
                    this.TransactionChangeDueField = value;
                    this.RaisePropertyChanged("TransactionChangeDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TransactionFinalAmount {
            get {
                return this.TransactionFinalAmountField;
            }
            set {
                if ((this.TransactionFinalAmountField.Equals(value) != true)) {
                    this.TransactionFinalAmountField = value;
                    this.RaisePropertyChanged("TransactionFinalAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionProvider {
            get {
                return this.TransactionProviderField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionProviderField, value) != true)) {
                    this.TransactionProviderField = value;
                    this.RaisePropertyChanged("TransactionProvider");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TransactionSalesTaxAmount {
            get {
                return this.TransactionSalesTaxAmountField;
            }
            set {
                if ((this.TransactionSalesTaxAmountField.Equals(value) != true)) {
                    this.TransactionSalesTaxAmountField = value;
                    this.RaisePropertyChanged("TransactionSalesTaxAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TransactionTipAmount {
            get {
                return this.TransactionTipAmountField;
            }
            set {
                if ((this.TransactionTipAmountField.Equals(value) != true)) {
                    this.TransactionTipAmountField = value;
                    this.RaisePropertyChanged("TransactionTipAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransactionUserID {
            get {
                return this.TransactionUserIDField;
            }
            set {
                if ((this.TransactionUserIDField.Equals(value) != true)) {
                    this.TransactionUserIDField = value;
                    this.RaisePropertyChanged("TransactionUserID");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransactionResponse", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio")]
    public class TransactionResponse : DataObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CardTransaction ActualTransactionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuthCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ChangeDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayCardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TransactionFailureReason FailureReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GiftCardFailure GcResultDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBalancePresentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PaymentAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseWarningField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResponseWarningPresentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TipAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TransactionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resultDescriptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardTransaction ActualTransaction {
            get {
                return this.ActualTransactionField;
            }
            set {
                if ((object.ReferenceEquals(this.ActualTransactionField, value) != true)) {
                    this.ActualTransactionField = value;
                    this.RaisePropertyChanged("ActualTransaction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalData {
            get {
                return this.AdditionalDataField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalDataField, value) != true)) {
                    this.AdditionalDataField = value;
                    this.RaisePropertyChanged("AdditionalData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthCode {
            get {
                return this.AuthCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthCodeField, value) != true)) {
                    this.AuthCodeField = value;
                    this.RaisePropertyChanged("AuthCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Balance {
            get {
                return this.BalanceField;
            }
            set {
                if ((this.BalanceField.Equals(value) != true)) {
                    this.BalanceField = value;
                    this.RaisePropertyChanged("Balance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ChangeDue {
            get {
                return this.ChangeDueField;
            }
            set {
                if ((this.ChangeDueField.Equals(value) != true)) {
                    this.ChangeDueField = value;
                    this.RaisePropertyChanged("ChangeDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayCardNumber {
            get {
                return this.DisplayCardNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayCardNumberField, value) != true)) {
                    this.DisplayCardNumberField = value;
                    this.RaisePropertyChanged("DisplayCardNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransactionFailureReason FailureReason {
            get {
                return this.FailureReasonField;
            }
            set {
                if ((this.FailureReasonField.Equals(value) != true)) {
                    this.FailureReasonField = value;
                    this.RaisePropertyChanged("FailureReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GiftCardFailure GcResultDetail {
            get {
                return this.GcResultDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.GcResultDetailField, value) != true)) {
                    this.GcResultDetailField = value;
                    this.RaisePropertyChanged("GcResultDetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBalancePresent {
            get {
                return this.IsBalancePresentField;
            }
            set {
                if ((this.IsBalancePresentField.Equals(value) != true)) {
                    this.IsBalancePresentField = value;
                    this.RaisePropertyChanged("IsBalancePresent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PaymentAmount {
            get {
                return this.PaymentAmountField;
            }
            set {
                if ((this.PaymentAmountField.Equals(value) != true)) {
                    this.PaymentAmountField = value;
                    this.RaisePropertyChanged("PaymentAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseWarning {
            get {
                return this.ResponseWarningField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseWarningField, value) != true)) {
                    this.ResponseWarningField = value;
                    this.RaisePropertyChanged("ResponseWarning");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResponseWarningPresent {
            get {
                return this.ResponseWarningPresentField;
            }
            set {
                if ((this.ResponseWarningPresentField.Equals(value) != true)) {
                    this.ResponseWarningPresentField = value;
                    this.RaisePropertyChanged("ResponseWarningPresent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TipAmount {
            get {
                return this.TipAmountField;
            }
            set {
                if ((this.TipAmountField.Equals(value) != true)) {
                    this.TipAmountField = value;
                    this.RaisePropertyChanged("TipAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransactionID {
            get {
                return this.TransactionIDField;
            }
            set {
                if ((this.TransactionIDField.Equals(value) != true)) {
                    this.TransactionIDField = value;
                    this.RaisePropertyChanged("TransactionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string resultDescription {
            get {
                return this.resultDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.resultDescriptionField, value) != true)) {
                    this.resultDescriptionField = value;
                    this.RaisePropertyChanged("resultDescription");
                }
            }
        }
    }
}

#pragma warning restore 1591
