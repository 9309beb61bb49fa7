namespace Plugins.ResPosApi {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_MenuItem {
        
        private ResPosAPI_MenuItemDefinition menuItemField;
        
        private ResPosAPI_MenuItemDefinition[] condimentsField;
        
        public ResPosAPI_MenuItemDefinition MenuItem {
            get {
                return this.menuItemField;
            }
            set {
                this.menuItemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ResPosAPI_MenuItemDefinition[] Condiments {
            get {
                return this.condimentsField;
            }
            set {
                this.condimentsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_MenuItemDefinition {
        
        private int miObjectNumField;
        
        private int miMenuLevelField;
        
        private string miOverridePriceField;
        
        private string miWeightField;
        
        private string miReferenceField;
        
        private ResPosAPI_Discount itemDiscountField;
        
        public int MiObjectNum {
            get {
                return this.miObjectNumField;
            }
            set {
                this.miObjectNumField = value;
            }
        }
        
        public int MiMenuLevel {
            get {
                return this.miMenuLevelField;
            }
            set {
                this.miMenuLevelField = value;
            }
        }
        
        public string MiOverridePrice {
            get {
                return this.miOverridePriceField;
            }
            set {
                this.miOverridePriceField = value;
            }
        }
        
        public string MiWeight {
            get {
                return this.miWeightField;
            }
            set {
                this.miWeightField = value;
            }
        }
        
        public string MiReference {
            get {
                return this.miReferenceField;
            }
            set {
                this.miReferenceField = value;
            }
        }
        
        public ResPosAPI_Discount ItemDiscount {
            get {
                return this.itemDiscountField;
            }
            set {
                this.itemDiscountField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_Discount {
        
        private int discObjectNumField;
        
        private string discAmountOrPercentField;
        
        private string discReferenceField;
        
        public int DiscObjectNum {
            get {
                return this.discObjectNumField;
            }
            set {
                this.discObjectNumField = value;
            }
        }
        
        public string DiscAmountOrPercent {
            get {
                return this.discAmountOrPercentField;
            }
            set {
                this.discAmountOrPercentField = value;
            }
        }
        
        public string DiscReference {
            get {
                return this.discReferenceField;
            }
            set {
                this.discReferenceField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_ActivityStatus {
        
        private EActivityStatusType activity_typeField;
        
        private string originField;
        
        private string statusField;
        
        private System.DateTime status_change_tmField;
        
        private short expire_secondsField;
        
        public EActivityStatusType activity_type {
            get {
                return this.activity_typeField;
            }
            set {
                this.activity_typeField = value;
            }
        }
        
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public System.DateTime status_change_tm {
            get {
                return this.status_change_tmField;
            }
            set {
                this.status_change_tmField = value;
            }
        }
        
        public short expire_seconds {
            get {
                return this.expire_secondsField;
            }
            set {
                this.expire_secondsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_GiftCardItem {
        
        private ResPosApi_GiftCardItemDef itemDefField;
        
        private int dtlIdField;
        
        private short isVoidField;
        
        private string amountField;
        
        private string accountField;
        
        private string voucherField;
        
        private int actionField;
        
        public ResPosApi_GiftCardItemDef itemDef {
            get {
                return this.itemDefField;
            }
            set {
                this.itemDefField = value;
            }
        }
        
        public int dtlId {
            get {
                return this.dtlIdField;
            }
            set {
                this.dtlIdField = value;
            }
        }
        
        public short isVoid {
            get {
                return this.isVoidField;
            }
            set {
                this.isVoidField = value;
            }
        }
        
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public string account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        public string voucher {
            get {
                return this.voucherField;
            }
            set {
                this.voucherField = value;
            }
        }
        
        public int action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosApi_GiftCardItemDef {
        
        private int numField;
        
        private ResPosAPI_EDtlType dtlTypeField;
        
        public int num {
            get {
                return this.numField;
            }
            set {
                this.numField = value;
            }
        }
        
        public ResPosAPI_EDtlType dtlType {
            get {
                return this.dtlTypeField;
            }
            set {
                this.dtlTypeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_SeatTmedVoucher {
        
        private int seatNumField;
        
        private string[] ppVoucherOutputField;
        
        public int SeatNum {
            get {
                return this.seatNumField;
            }
            set {
                this.seatNumField = value;
            }
        }
        
        public string[] ppVoucherOutput {
            get {
                return this.ppVoucherOutputField;
            }
            set {
                this.ppVoucherOutputField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_SeatPayment {
        
        private int seatNumField;
        
        private ResPosAPI_TmedDetailItemEx[] pSeatPaymentsField;
        
        public int SeatNum {
            get {
                return this.seatNumField;
            }
            set {
                this.seatNumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ResPosAPI_TmedDetailItemEx[] pSeatPayments {
            get {
                return this.pSeatPaymentsField;
            }
            set {
                this.pSeatPaymentsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_TmedDetailItemEx {
        
        private int tmedObjectNumField;
        
        private string tmedPartialPaymentField;
        
        private string tmedReferenceField;
        
        private ResPosAPI_EPayment tmedEPaymentField;
        
        public int TmedObjectNum {
            get {
                return this.tmedObjectNumField;
            }
            set {
                this.tmedObjectNumField = value;
            }
        }
        
        public string TmedPartialPayment {
            get {
                return this.tmedPartialPaymentField;
            }
            set {
                this.tmedPartialPaymentField = value;
            }
        }
        
        public string TmedReference {
            get {
                return this.tmedReferenceField;
            }
            set {
                this.tmedReferenceField = value;
            }
        }
        
        public ResPosAPI_EPayment TmedEPayment {
            get {
                return this.tmedEPaymentField;
            }
            set {
                this.tmedEPaymentField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_EPayment {
        
        private EPaymentDirective paymentCommandField;
        
        private EAccountDataSource accountDataSourceField;
        
        private EAccountType accountTypeField;
        
        private string acctNumberField;
        
        private System.DateTime expirationDateField;
        
        private string authorizationCodeField;

        private System.DateTime startDateField;

        private short issueNumberField;

        private string track1DataField;

        private string track2DataField;

        private string track3DataField;

        private string baseAmountField;

        private string tipAmountField;

        private string cashBackAmountField;

        private string keySerialNumField;

        private string deviceIdField;

        private string pinBlockField;

        private string cVVNumberField;

        private string addressVerificationField;

        private string interfaceNameField;

        private string svcResponseField;

        private string svcAccountTypeField;

        public EPaymentDirective PaymentCommand {
            get {
                return this.paymentCommandField;
            }
            set {
                this.paymentCommandField = value;
            }
        }
        
        public EAccountDataSource AccountDataSource {
            get {
                return this.accountDataSourceField;
            }
            set {
                this.accountDataSourceField = value;
            }
        }
        
        public EAccountType AccountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }
        
        public string AcctNumber {
            get {
                return this.acctNumberField;
            }
            set {
                this.acctNumberField = value;
            }
        }
        
        public System.DateTime ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        public string AuthorizationCode {
            get {
                return this.authorizationCodeField;
            }
            set {
                this.authorizationCodeField = value;
            }
        }
        
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public short IssueNumber {
            get {
                return this.issueNumberField;
            }
            set {
                this.issueNumberField = value;
            }
        }
        
        public string Track1Data {
            get {
                return this.track1DataField;
            }
            set {
                this.track1DataField = value;
            }
        }
        
        public string Track2Data {
            get {
                return this.track2DataField;
            }
            set {
                this.track2DataField = value;
            }
        }
        
        public string Track3Data {
            get {
                return this.track3DataField;
            }
            set {
                this.track3DataField = value;
            }
        }
        
        public string BaseAmount {
            get {
                return this.baseAmountField;
            }
            set {
                this.baseAmountField = value;
            }
        }
        
        public string TipAmount {
            get {
                return this.tipAmountField;
            }
            set {
                this.tipAmountField = value;
            }
        }
        
        public string CashBackAmount {
            get {
                return this.cashBackAmountField;
            }
            set {
                this.cashBackAmountField = value;
            }
        }
        
        public string KeySerialNum {
            get {
                return this.keySerialNumField;
            }
            set {
                this.keySerialNumField = value;
            }
        }
        
        public string DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        public string PinBlock {
            get {
                return this.pinBlockField;
            }
            set {
                this.pinBlockField = value;
            }
        }
        
        public string CVVNumber {
            get {
                return this.cVVNumberField;
            }
            set {
                this.cVVNumberField = value;
            }
        }
        
        public string AddressVerification {
            get {
                return this.addressVerificationField;
            }
            set {
                this.addressVerificationField = value;
            }
        }

        public string InterfaceName {
            get {
                return this.interfaceNameField;
            }
            set {
                this.interfaceNameField = value;
            }
        }

        public string SvcResponse {
            get {
                return this.svcResponseField;
            }
            set {
                this.svcResponseField = value;
            }
        }

        public string SvcAccountType {
            get {
                return this.svcAccountTypeField;
            }
            set {
                this.svcAccountTypeField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_SeatSummary {
        
        private int seatNumField;
        
        private ResPosAPI_TotalsResponse seatTotalsField;
        
        private string seatTotalPaymentField;
        
        public int SeatNum {
            get {
                return this.seatNumField;
            }
            set {
                this.seatNumField = value;
            }
        }
        
        public ResPosAPI_TotalsResponse SeatTotals {
            get {
                return this.seatTotalsField;
            }
            set {
                this.seatTotalsField = value;
            }
        }
        
        public string SeatTotalPayment {
            get {
                return this.seatTotalPaymentField;
            }
            set {
                this.seatTotalPaymentField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_TotalsResponse {
        
        private string totalsSubTotalField;
        
        private string totalsTaxTotalsField;
        
        private string totalsOtherTotalsField;
        
        private string totalsAutoSvcChgTotalsField;
        
        private string totalsTotalDueField;
        
        public string TotalsSubTotal {
            get {
                return this.totalsSubTotalField;
            }
            set {
                this.totalsSubTotalField = value;
            }
        }
        
        public string TotalsTaxTotals {
            get {
                return this.totalsTaxTotalsField;
            }
            set {
                this.totalsTaxTotalsField = value;
            }
        }
        
        public string TotalsOtherTotals {
            get {
                return this.totalsOtherTotalsField;
            }
            set {
                this.totalsOtherTotalsField = value;
            }
        }
        
        public string TotalsAutoSvcChgTotals {
            get {
                return this.totalsAutoSvcChgTotalsField;
            }
            set {
                this.totalsAutoSvcChgTotalsField = value;
            }
        }
        
        public string TotalsTotalDue {
            get {
                return this.totalsTotalDueField;
            }
            set {
                this.totalsTotalDueField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_CheckSummaryWithSeats {
        
        private int checkSeqField;
        
        private int checkNumField;
        
        private int checkEmployeeObjectNumField;
        
        private int checkRevenueCenterObjectNumField;
        
        private int checkLastWorkstationOwnerField;
        
        private int checkCurrentlyOpenOnWorkstationField;
        
        private int checkTableObjectNumField;
        
        private short checkTableGroupField;
        
        private short checkOrderTypeField;
        
        private string checkIDField;
        
        private string checkTotalDueField;
        
        private string checkTotalPaymentField;
        
        private System.DateTime checkLastServiceTimeField;
        
        private System.DateTime checkOpenTimeField;
        
        private System.DateTime checkAutoFireTimeField;
        
        private short checkInTrainingField;
        
        private short checkInsufficientBeverageField;
        
        private short checkTransferedToDriverField;
        
        private short checkIsDelayedOrderField;
        
        private short checkIsFutureOrderField;
        
        private short checkIsClosedField;
        
        private ResPosAPI_SeatSummary[] seatsField;
        
        public int CheckSeq {
            get {
                return this.checkSeqField;
            }
            set {
                this.checkSeqField = value;
            }
        }
        
        public int CheckNum {
            get {
                return this.checkNumField;
            }
            set {
                this.checkNumField = value;
            }
        }
        
        public int CheckEmployeeObjectNum {
            get {
                return this.checkEmployeeObjectNumField;
            }
            set {
                this.checkEmployeeObjectNumField = value;
            }
        }
        
        public int CheckRevenueCenterObjectNum {
            get {
                return this.checkRevenueCenterObjectNumField;
            }
            set {
                this.checkRevenueCenterObjectNumField = value;
            }
        }
        
        public int CheckLastWorkstationOwner {
            get {
                return this.checkLastWorkstationOwnerField;
            }
            set {
                this.checkLastWorkstationOwnerField = value;
            }
        }
        
        public int CheckCurrentlyOpenOnWorkstation {
            get {
                return this.checkCurrentlyOpenOnWorkstationField;
            }
            set {
                this.checkCurrentlyOpenOnWorkstationField = value;
            }
        }
        
        public int CheckTableObjectNum {
            get {
                return this.checkTableObjectNumField;
            }
            set {
                this.checkTableObjectNumField = value;
            }
        }
        
        public short CheckTableGroup {
            get {
                return this.checkTableGroupField;
            }
            set {
                this.checkTableGroupField = value;
            }
        }
        
        public short CheckOrderType {
            get {
                return this.checkOrderTypeField;
            }
            set {
                this.checkOrderTypeField = value;
            }
        }
        
        public string CheckID {
            get {
                return this.checkIDField;
            }
            set {
                this.checkIDField = value;
            }
        }
        
        public string CheckTotalDue {
            get {
                return this.checkTotalDueField;
            }
            set {
                this.checkTotalDueField = value;
            }
        }
        
        public string CheckTotalPayment {
            get {
                return this.checkTotalPaymentField;
            }
            set {
                this.checkTotalPaymentField = value;
            }
        }
        
        public System.DateTime CheckLastServiceTime {
            get {
                return this.checkLastServiceTimeField;
            }
            set {
                this.checkLastServiceTimeField = value;
            }
        }
        
        public System.DateTime CheckOpenTime {
            get {
                return this.checkOpenTimeField;
            }
            set {
                this.checkOpenTimeField = value;
            }
        }
        
        public System.DateTime CheckAutoFireTime {
            get {
                return this.checkAutoFireTimeField;
            }
            set {
                this.checkAutoFireTimeField = value;
            }
        }
        
        public short CheckInTraining {
            get {
                return this.checkInTrainingField;
            }
            set {
                this.checkInTrainingField = value;
            }
        }
        
        public short CheckInsufficientBeverage {
            get {
                return this.checkInsufficientBeverageField;
            }
            set {
                this.checkInsufficientBeverageField = value;
            }
        }
        
        public short CheckTransferedToDriver {
            get {
                return this.checkTransferedToDriverField;
            }
            set {
                this.checkTransferedToDriverField = value;
            }
        }
        
        public short CheckIsDelayedOrder {
            get {
                return this.checkIsDelayedOrderField;
            }
            set {
                this.checkIsDelayedOrderField = value;
            }
        }
        
        public short CheckIsFutureOrder {
            get {
                return this.checkIsFutureOrderField;
            }
            set {
                this.checkIsFutureOrderField = value;
            }
        }
        
        public short CheckIsClosed {
            get {
                return this.checkIsClosedField;
            }
            set {
                this.checkIsClosedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ResPosAPI_SeatSummary[] Seats {
            get {
                return this.seatsField;
            }
            set {
                this.seatsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_CheckSummary {
        
        private int checkSeqField;
        
        private int checkNumField;
        
        private int checkEmployeeObjectNumField;
        
        private int checkRevenueCenterObjectNumField;
        
        private int checkLastWorkstationOwnerField;
        
        private int checkCurrentlyOpenOnWorkstationField;
        
        private int checkTableObjectNumField;
        
        private short checkTableGroupField;
        
        private short checkOrderTypeField;
        
        private string checkIDField;
        
        private string checkTotalDueField;
        
        private System.DateTime checkLastServiceTimeField;
        
        private System.DateTime checkOpenTimeField;
        
        private System.DateTime checkAutoFireTimeField;
        
        private short checkInTrainingField;
        
        private short checkInsufficientBeverageField;
        
        private short checkTransferedToDriverField;
        
        private short checkIsDelayedOrderField;
        
        private short checkIsFutureOrderField;
        
        public int CheckSeq {
            get {
                return this.checkSeqField;
            }
            set {
                this.checkSeqField = value;
            }
        }
        
        public int CheckNum {
            get {
                return this.checkNumField;
            }
            set {
                this.checkNumField = value;
            }
        }
        
        public int CheckEmployeeObjectNum {
            get {
                return this.checkEmployeeObjectNumField;
            }
            set {
                this.checkEmployeeObjectNumField = value;
            }
        }
        
        public int CheckRevenueCenterObjectNum {
            get {
                return this.checkRevenueCenterObjectNumField;
            }
            set {
                this.checkRevenueCenterObjectNumField = value;
            }
        }
        
        public int CheckLastWorkstationOwner {
            get {
                return this.checkLastWorkstationOwnerField;
            }
            set {
                this.checkLastWorkstationOwnerField = value;
            }
        }
        
        public int CheckCurrentlyOpenOnWorkstation {
            get {
                return this.checkCurrentlyOpenOnWorkstationField;
            }
            set {
                this.checkCurrentlyOpenOnWorkstationField = value;
            }
        }
        
        public int CheckTableObjectNum {
            get {
                return this.checkTableObjectNumField;
            }
            set {
                this.checkTableObjectNumField = value;
            }
        }
        
        public short CheckTableGroup {
            get {
                return this.checkTableGroupField;
            }
            set {
                this.checkTableGroupField = value;
            }
        }
        
        public short CheckOrderType {
            get {
                return this.checkOrderTypeField;
            }
            set {
                this.checkOrderTypeField = value;
            }
        }
        
        public string CheckID {
            get {
                return this.checkIDField;
            }
            set {
                this.checkIDField = value;
            }
        }
        
        public string CheckTotalDue {
            get {
                return this.checkTotalDueField;
            }
            set {
                this.checkTotalDueField = value;
            }
        }
        
        public System.DateTime CheckLastServiceTime {
            get {
                return this.checkLastServiceTimeField;
            }
            set {
                this.checkLastServiceTimeField = value;
            }
        }
        
        public System.DateTime CheckOpenTime {
            get {
                return this.checkOpenTimeField;
            }
            set {
                this.checkOpenTimeField = value;
            }
        }
        
        public System.DateTime CheckAutoFireTime {
            get {
                return this.checkAutoFireTimeField;
            }
            set {
                this.checkAutoFireTimeField = value;
            }
        }
        
        public short CheckInTraining {
            get {
                return this.checkInTrainingField;
            }
            set {
                this.checkInTrainingField = value;
            }
        }
        
        public short CheckInsufficientBeverage {
            get {
                return this.checkInsufficientBeverageField;
            }
            set {
                this.checkInsufficientBeverageField = value;
            }
        }
        
        public short CheckTransferedToDriver {
            get {
                return this.checkTransferedToDriverField;
            }
            set {
                this.checkTransferedToDriverField = value;
            }
        }
        
        public short CheckIsDelayedOrder {
            get {
                return this.checkIsDelayedOrderField;
            }
            set {
                this.checkIsDelayedOrderField = value;
            }
        }
        
        public short CheckIsFutureOrder {
            get {
                return this.checkIsFutureOrderField;
            }
            set {
                this.checkIsFutureOrderField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPrintAPI_PrintJobStatus {
        
        private ResPrintAPI_Status statusField;
        
        private string statusMsgField;
        
        private string systemStatusMsgField;
        
        public ResPrintAPI_Status Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string StatusMsg {
            get {
                return this.statusMsgField;
            }
            set {
                this.statusMsgField = value;
            }
        }
        
        public string SystemStatusMsg {
            get {
                return this.systemStatusMsgField;
            }
            set {
                this.systemStatusMsgField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_CreditCard {
        
        private string cCAcctNumberField;
        
        private System.DateTime cCExpirationDateField;
        
        private string cCAuthorizationCodeField;
        
        private System.DateTime cCStartDateField;
        
        private short cCIssueNumberField;
        
        private string cCTrack1DataField;
        
        private string cCTrack2DataField;
        
        private string cCTrack3DataField;
        
        private string cCBaseAmountField;
        
        private string cCTipAmountField;
        
        private string cCCVVNumberField;
        
        private string cCAddressVerificationField;
        
        public string CCAcctNumber {
            get {
                return this.cCAcctNumberField;
            }
            set {
                this.cCAcctNumberField = value;
            }
        }
        
        public System.DateTime CCExpirationDate {
            get {
                return this.cCExpirationDateField;
            }
            set {
                this.cCExpirationDateField = value;
            }
        }
        
        public string CCAuthorizationCode {
            get {
                return this.cCAuthorizationCodeField;
            }
            set {
                this.cCAuthorizationCodeField = value;
            }
        }
        
        public System.DateTime CCStartDate {
            get {
                return this.cCStartDateField;
            }
            set {
                this.cCStartDateField = value;
            }
        }
        
        public short CCIssueNumber {
            get {
                return this.cCIssueNumberField;
            }
            set {
                this.cCIssueNumberField = value;
            }
        }
        
        public string CCTrack1Data {
            get {
                return this.cCTrack1DataField;
            }
            set {
                this.cCTrack1DataField = value;
            }
        }
        
        public string CCTrack2Data {
            get {
                return this.cCTrack2DataField;
            }
            set {
                this.cCTrack2DataField = value;
            }
        }
        
        public string CCTrack3Data {
            get {
                return this.cCTrack3DataField;
            }
            set {
                this.cCTrack3DataField = value;
            }
        }
        
        public string CCBaseAmount {
            get {
                return this.cCBaseAmountField;
            }
            set {
                this.cCBaseAmountField = value;
            }
        }
        
        public string CCTipAmount {
            get {
                return this.cCTipAmountField;
            }
            set {
                this.cCTipAmountField = value;
            }
        }
        
        public string CCCVVNumber {
            get {
                return this.cCCVVNumberField;
            }
            set {
                this.cCCVVNumberField = value;
            }
        }
        
        public string CCAddressVerification {
            get {
                return this.cCAddressVerificationField;
            }
            set {
                this.cCAddressVerificationField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_TmedDetailItem {
        
        private int tmedObjectNumField;
        
        private string tmedPartialPaymentField;
        
        private string tmedReferenceField;
        
        private ResPosAPI_CreditCard tmedCreditCardField;
        
        public int TmedObjectNum {
            get {
                return this.tmedObjectNumField;
            }
            set {
                this.tmedObjectNumField = value;
            }
        }
        
        public string TmedPartialPayment {
            get {
                return this.tmedPartialPaymentField;
            }
            set {
                this.tmedPartialPaymentField = value;
            }
        }
        
        public string TmedReference {
            get {
                return this.tmedReferenceField;
            }
            set {
                this.tmedReferenceField = value;
            }
        }
        
        public ResPosAPI_CreditCard TmedCreditCard {
            get {
                return this.tmedCreditCardField;
            }
            set {
                this.tmedCreditCardField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_GuestCheck {
        
        private string checkIDField;
        
        private int checkTableObjectNumField;
        
        private int checkRevenueCenterObjectNumField;
        
        private short checkOrderTypeField;
        
        private int checkEmployeeObjectNumField;
        
        private int checkSeqField;
        
        private int checkNumField;
        
        private System.DateTime checkDateToFireField;
        
        private short checkGuestCountField;
        
        private string[] pCheckInfoLinesField;
        
        private int checkStatusBitsField;
        
        private int[] pPrintJobIdsField;
        
        public string CheckID {
            get {
                return this.checkIDField;
            }
            set {
                this.checkIDField = value;
            }
        }
        
        public int CheckTableObjectNum {
            get {
                return this.checkTableObjectNumField;
            }
            set {
                this.checkTableObjectNumField = value;
            }
        }
        
        public int CheckRevenueCenterObjectNum {
            get {
                return this.checkRevenueCenterObjectNumField;
            }
            set {
                this.checkRevenueCenterObjectNumField = value;
            }
        }
        
        public short CheckOrderType {
            get {
                return this.checkOrderTypeField;
            }
            set {
                this.checkOrderTypeField = value;
            }
        }
        
        public int CheckEmployeeObjectNum {
            get {
                return this.checkEmployeeObjectNumField;
            }
            set {
                this.checkEmployeeObjectNumField = value;
            }
        }
        
        public int CheckSeq {
            get {
                return this.checkSeqField;
            }
            set {
                this.checkSeqField = value;
            }
        }
        
        public int CheckNum {
            get {
                return this.checkNumField;
            }
            set {
                this.checkNumField = value;
            }
        }
        
        public System.DateTime CheckDateToFire {
            get {
                return this.checkDateToFireField;
            }
            set {
                this.checkDateToFireField = value;
            }
        }
        
        public short CheckGuestCount {
            get {
                return this.checkGuestCountField;
            }
            set {
                this.checkGuestCountField = value;
            }
        }
        
        public string[] pCheckInfoLines {
            get {
                return this.pCheckInfoLinesField;
            }
            set {
                this.pCheckInfoLinesField = value;
            }
        }
        
        public int CheckStatusBits {
            get {
                return this.checkStatusBitsField;
            }
            set {
                this.checkStatusBitsField = value;
            }
        }
        
        public int[] pPrintJobIds {
            get {
                return this.pPrintJobIdsField;
            }
            set {
                this.pPrintJobIdsField = value;
            }
        }
    }
}
