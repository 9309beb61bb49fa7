namespace Plugins.SimphonyPosApi {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public enum EConfigurationInfoType {
        
        /// <remarks/>
        UNDEFINED,
        
        /// <remarks/>
        MENUITEMDEFINITIONS,
        
        /// <remarks/>
        MENUITEMPRICE,
        
        /// <remarks/>
        MENUITEMCLASS,
        
        /// <remarks/>
        SERVICECHARGE,
        
        /// <remarks/>
        DISCOUNTDEFINITIONS,
        
        /// <remarks/>
        TENDERMEDIA,
        
        /// <remarks/>
        ORDERTYPE,
        
        /// <remarks/>
        FAMILYGROUP,
        
        /// <remarks/>
        MAJORGROUP,
        
        /// <remarks/>
        REVENUECENTERPARAMETER,
        
        /// <remarks/>
        REVENUECENTERS,
        
        /// <remarks/>
        INTERFACES,
        
        /// <remarks/>
        MENUITEMMASTERS,
        
        /// <remarks/>
        SERVINGPERIODS,
        
        /// <remarks/>
        CURRENCY,
        
        /// <remarks/>
        VERSION,
        
        /// <remarks/>
        EMPLOYEES,
        
        /// <remarks/>
        TABLES,
        
        /// <remarks/>
        LANGUAGEINFORMATION,
        
        /// <remarks/>
        MENULEVEL,
        
        /// <remarks/>
        MENUITEMSLU,
        
        /// <remarks/>
        MAINMENULEVEL,
        
        /// <remarks/>
        SUBMENULEVEL,
        
        /// <remarks/>
        EVENTTYPES,
        
        /// <remarks/>
        EVENTSUBTYPES,
        
        /// <remarks/>
        EVENTDEFINITIONS,
        
        /// <remarks/>
        TAX,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public enum EPaymentDirective {
        
        /// <remarks/>
        NO_E_PAYMENT,
        
        /// <remarks/>
        CREDIT_AUTHORIZE_ONLY,
        
        /// <remarks/>
        CREDIT_AUTHORIZE_AND_PAY,
        
        /// <remarks/>
        DEBIT_AUTHORIZE_ONLY,
        
        /// <remarks/>
        DEBIT_AUTHORIZE_AND_PAY,
        
        /// <remarks/>
        STORED_VALUE_CARD_AUTHORIZE,
        
        /// <remarks/>
        STORED_VALUE_CARD_REDEEM,
        
        /// <remarks/>
        GET_DEBIT_CANCEL_VOUCHER,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public enum EAccountType {
        
        /// <remarks/>
        ACCOUNT_TYPE_UNDEFINED = 0,
        
        /// <remarks/>
        CHECKING,
        
        /// <remarks/>
        SAVINGS,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://elmetor-hosting.com/EGateway/")]
    public enum EAccountDataSource {
        
        /// <remarks/>
        SOURCE_UNDEFINED,
        
        /// <remarks/>
        MAGNETIC_STRIPE,
        
        /// <remarks/>
        RFID_TRACK_DATA_RULES,
        
        /// <remarks/>
        RFID_M_CHIP_RULES,
        
        /// <remarks/>
        MANUALLY_KEYED_TRACK_1_CAPABLE,
        
        /// <remarks/>
        MANUALLY_KEYED_TRACK_2_CAPABLE,
        
        /// <remarks/>
        MANUALLY_KEYED_NO_CARD_READER,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SimphonyPosAPIWebSoapClient : System.ServiceModel.ClientBase<SimphonyPosAPIWebSoap>, SimphonyPosAPIWebSoap {
        
        public SimphonyPosAPIWebSoapClient() {
        }
        
        public SimphonyPosAPIWebSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SimphonyPosAPIWebSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SimphonyPosAPIWebSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SimphonyPosAPIWebSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateTransactionTotalsResponse SimphonyPosAPIWebSoap.CalculateTransactionTotals(CalculateTransactionTotalsRequest request) {
            return base.Channel.CalculateTransactionTotals(request);
        }
        
        public void CalculateTransactionTotals(string vendorCode, ref SimphonyPosApi_MenuItem[] ppMenuItems, ref SimphonyPosApi_ComboMeal[] ppComboMeals, ref SimphonyPosApi_SvcCharge pSvcCharge, ref SimphonyPosApi_Discount pSubtotalDiscount, int revenueCenter, short orderType, int employeeNumber, ref SimphonyPosApi_TotalsResponse pTotalsResponse) {
            CalculateTransactionTotalsRequest inValue = new CalculateTransactionTotalsRequest();
            inValue.vendorCode = vendorCode;
            inValue.ppMenuItems = ppMenuItems;
            inValue.ppComboMeals = ppComboMeals;
            inValue.pSvcCharge = pSvcCharge;
            inValue.pSubtotalDiscount = pSubtotalDiscount;
            inValue.revenueCenter = revenueCenter;
            inValue.orderType = orderType;
            inValue.employeeNumber = employeeNumber;
            inValue.pTotalsResponse = pTotalsResponse;
            CalculateTransactionTotalsResponse retVal = ((SimphonyPosAPIWebSoap)(this)).CalculateTransactionTotals(inValue);
            ppMenuItems = retVal.ppMenuItems;
            ppComboMeals = retVal.ppComboMeals;
            pSvcCharge = retVal.pSvcCharge;
            pSubtotalDiscount = retVal.pSubtotalDiscount;
            pTotalsResponse = retVal.pTotalsResponse;
        }
        
        public System.Threading.Tasks.Task<CalculateTransactionTotalsResponse> CalculateTransactionTotalsAsync(CalculateTransactionTotalsRequest request) {
            return base.Channel.CalculateTransactionTotalsAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetConfigurationInfoResponse SimphonyPosAPIWebSoap.GetConfigurationInfo(GetConfigurationInfoRequest request) {
            return base.Channel.GetConfigurationInfo(request);
        }
        
        public void GetConfigurationInfo(string vendorCode, int employeeObjectNum, int[] configurationInfoType, int revenueCenter, ref SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            GetConfigurationInfoRequest inValue = new GetConfigurationInfoRequest();
            inValue.vendorCode = vendorCode;
            inValue.employeeObjectNum = employeeObjectNum;
            inValue.configurationInfoType = configurationInfoType;
            inValue.revenueCenter = revenueCenter;
            inValue.configInfoResponse = configInfoResponse;
            GetConfigurationInfoResponse retVal = ((SimphonyPosAPIWebSoap)(this)).GetConfigurationInfo(inValue);
            configInfoResponse = retVal.configInfoResponse;
        }
        
        public System.Threading.Tasks.Task<GetConfigurationInfoResponse> GetConfigurationInfoAsync(GetConfigurationInfoRequest request) {
            return base.Channel.GetConfigurationInfoAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetConfigurationInfoExResponse SimphonyPosAPIWebSoap.GetConfigurationInfoEx(GetConfigurationInfoExRequest request) {
            return base.Channel.GetConfigurationInfoEx(request);
        }
        
        public void GetConfigurationInfoEx(SimphonyPosApi_ConfigInfoRequest configInfoRequest, ref SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            GetConfigurationInfoExRequest inValue = new GetConfigurationInfoExRequest();
            inValue.configInfoRequest = configInfoRequest;
            inValue.configInfoResponse = configInfoResponse;
            GetConfigurationInfoExResponse retVal = ((SimphonyPosAPIWebSoap)(this)).GetConfigurationInfoEx(inValue);
            configInfoResponse = retVal.configInfoResponse;
        }
        
        public System.Threading.Tasks.Task<GetConfigurationInfoExResponse> GetConfigurationInfoExAsync(GetConfigurationInfoExRequest request) {
            return base.Channel.GetConfigurationInfoExAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostTransactionExResponse SimphonyPosAPIWebSoap.PostTransactionEx(PostTransactionExRequest request) {
            return base.Channel.PostTransactionEx(request);
        }
        
        public void PostTransactionEx(string vendorCode, ref SimphonyPosApi_GuestCheck pGuestCheck, ref SimphonyPosApi_MenuItem[] ppMenuItems, ref SimphonyPosApi_ComboMeal[] ppComboMeals, ref SimphonyPosApi_SvcCharge pServiceChg, ref SimphonyPosApi_Discount pSubTotalDiscount, ref SimphonyPosApi_TmedDetailItemEx pTmedDetail, ref SimphonyPosApi_TotalsResponse pTotalsResponse, ref string[] ppCheckPrintLines, ref string[] ppVoucherOutput) {
            PostTransactionExRequest inValue = new PostTransactionExRequest();
            inValue.vendorCode = vendorCode;
            inValue.pGuestCheck = pGuestCheck;
            inValue.ppMenuItems = ppMenuItems;
            inValue.ppComboMeals = ppComboMeals;
            inValue.pServiceChg = pServiceChg;
            inValue.pSubTotalDiscount = pSubTotalDiscount;
            inValue.pTmedDetail = pTmedDetail;
            inValue.pTotalsResponse = pTotalsResponse;
            inValue.ppCheckPrintLines = ppCheckPrintLines;
            inValue.ppVoucherOutput = ppVoucherOutput;
            PostTransactionExResponse retVal = ((SimphonyPosAPIWebSoap)(this)).PostTransactionEx(inValue);
            pGuestCheck = retVal.pGuestCheck;
            ppMenuItems = retVal.ppMenuItems;
            ppComboMeals = retVal.ppComboMeals;
            pServiceChg = retVal.pServiceChg;
            pSubTotalDiscount = retVal.pSubTotalDiscount;
            pTmedDetail = retVal.pTmedDetail;
            pTotalsResponse = retVal.pTotalsResponse;
            ppCheckPrintLines = retVal.ppCheckPrintLines;
            ppVoucherOutput = retVal.ppVoucherOutput;
        }
        
        public System.Threading.Tasks.Task<PostTransactionExResponse> PostTransactionExAsync(PostTransactionExRequest request) {
            return base.Channel.PostTransactionExAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddToExistingCheckExResponse SimphonyPosAPIWebSoap.AddToExistingCheckEx(AddToExistingCheckExRequest request) {
            return base.Channel.AddToExistingCheckEx(request);
        }
        
        public void AddToExistingCheckEx(string vendorCode, ref SimphonyPosApi_GuestCheck pGuestCheck, ref SimphonyPosApi_MenuItem[] ppMenuItems, ref SimphonyPosApi_ComboMeal[] ppComboMeals, ref SimphonyPosApi_SvcCharge pServiceChg, ref SimphonyPosApi_Discount pSubTotalDiscount, ref SimphonyPosApi_TmedDetailItemEx pTmedDetail, ref SimphonyPosApi_TotalsResponse pTotalsResponse, ref string[] ppCheckPrintLines, ref string[] ppVoucherOutput) {
            AddToExistingCheckExRequest inValue = new AddToExistingCheckExRequest();
            inValue.vendorCode = vendorCode;
            inValue.pGuestCheck = pGuestCheck;
            inValue.ppMenuItems = ppMenuItems;
            inValue.ppComboMeals = ppComboMeals;
            inValue.pServiceChg = pServiceChg;
            inValue.pSubTotalDiscount = pSubTotalDiscount;
            inValue.pTmedDetail = pTmedDetail;
            inValue.pTotalsResponse = pTotalsResponse;
            inValue.ppCheckPrintLines = ppCheckPrintLines;
            inValue.ppVoucherOutput = ppVoucherOutput;
            AddToExistingCheckExResponse retVal = ((SimphonyPosAPIWebSoap)(this)).AddToExistingCheckEx(inValue);
            pGuestCheck = retVal.pGuestCheck;
            ppMenuItems = retVal.ppMenuItems;
            ppComboMeals = retVal.ppComboMeals;
            pServiceChg = retVal.pServiceChg;
            pSubTotalDiscount = retVal.pSubTotalDiscount;
            pTmedDetail = retVal.pTmedDetail;
            pTotalsResponse = retVal.pTotalsResponse;
            ppCheckPrintLines = retVal.ppCheckPrintLines;
            ppVoucherOutput = retVal.ppVoucherOutput;
        }
        
        public System.Threading.Tasks.Task<AddToExistingCheckExResponse> AddToExistingCheckExAsync(AddToExistingCheckExRequest request) {
            return base.Channel.AddToExistingCheckExAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VoidTransactionResponse SimphonyPosAPIWebSoap.VoidTransaction(VoidTransactionRequest request) {
            return base.Channel.VoidTransaction(request);
        }
        
        public void VoidTransaction(string vendorCode, ref SimphonyPosApi_GuestCheck pGuestCheck) {
            VoidTransactionRequest inValue = new VoidTransactionRequest();
            inValue.vendorCode = vendorCode;
            inValue.pGuestCheck = pGuestCheck;
            VoidTransactionResponse retVal = ((SimphonyPosAPIWebSoap)(this)).VoidTransaction(inValue);
            pGuestCheck = retVal.pGuestCheck;
        }
        
        public System.Threading.Tasks.Task<VoidTransactionResponse> VoidTransactionAsync(VoidTransactionRequest request) {
            return base.Channel.VoidTransactionAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckPrintJobStatusResponse SimphonyPosAPIWebSoap.CheckPrintJobStatus(CheckPrintJobStatusRequest request) {
            return base.Channel.CheckPrintJobStatus(request);
        }
        
        public void CheckPrintJobStatus(string vendorCode, int ppJobId, ref SimphonyPrintApi_PrintJobStatus ppJobStatus) {
            CheckPrintJobStatusRequest inValue = new CheckPrintJobStatusRequest();
            inValue.vendorCode = vendorCode;
            inValue.ppJobId = ppJobId;
            inValue.ppJobStatus = ppJobStatus;
            CheckPrintJobStatusResponse retVal = ((SimphonyPosAPIWebSoap)(this)).CheckPrintJobStatus(inValue);
            ppJobStatus = retVal.ppJobStatus;
        }
        
        public System.Threading.Tasks.Task<CheckPrintJobStatusResponse> CheckPrintJobStatusAsync(CheckPrintJobStatusRequest request) {
            return base.Channel.CheckPrintJobStatusAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPrintedCheckResponse SimphonyPosAPIWebSoap.GetPrintedCheck(GetPrintedCheckRequest request) {
            return base.Channel.GetPrintedCheck(request);
        }
        
        public void GetPrintedCheck(string vendorCode, int CheckSeq, int EmplObjectnum, int TmedObjectNum, ref SimphonyPosApi_CheckPrintResponse ppCheckPrintLines) {
            GetPrintedCheckRequest inValue = new GetPrintedCheckRequest();
            inValue.vendorCode = vendorCode;
            inValue.CheckSeq = CheckSeq;
            inValue.EmplObjectnum = EmplObjectnum;
            inValue.TmedObjectNum = TmedObjectNum;
            inValue.ppCheckPrintLines = ppCheckPrintLines;
            GetPrintedCheckResponse retVal = ((SimphonyPosAPIWebSoap)(this)).GetPrintedCheck(inValue);
            ppCheckPrintLines = retVal.ppCheckPrintLines;
        }
        
        public System.Threading.Tasks.Task<GetPrintedCheckResponse> GetPrintedCheckAsync(GetPrintedCheckRequest request) {
            return base.Channel.GetPrintedCheckAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOpenChecksResponse SimphonyPosAPIWebSoap.GetOpenChecks(GetOpenChecksRequest request) {
            return base.Channel.GetOpenChecks(request);
        }
        
        public void GetOpenChecks(string vendorCode, int employeeObjectNum, ref SimphonyPosApi_OpenChecks openChecks) {
            GetOpenChecksRequest inValue = new GetOpenChecksRequest();
            inValue.vendorCode = vendorCode;
            inValue.employeeObjectNum = employeeObjectNum;
            inValue.openChecks = openChecks;
            GetOpenChecksResponse retVal = ((SimphonyPosAPIWebSoap)(this)).GetOpenChecks(inValue);
            openChecks = retVal.openChecks;
        }
        
        public System.Threading.Tasks.Task<GetOpenChecksResponse> GetOpenChecksAsync(GetOpenChecksRequest request) {
            return base.Channel.GetOpenChecksAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOpenChecksExResponse SimphonyPosAPIWebSoap.GetOpenChecksEx(GetOpenChecksExRequest request) {
            return base.Channel.GetOpenChecksEx(request);
        }
        
        public void GetOpenChecksEx(string vendorCode, int employeeObjectNum, ref SimphonyPosApi_OpenChecks openChecks) {
            GetOpenChecksExRequest inValue = new GetOpenChecksExRequest();
            inValue.vendorCode = vendorCode;
            inValue.employeeObjectNum = employeeObjectNum;
            inValue.openChecks = openChecks;
            GetOpenChecksExResponse retVal = ((SimphonyPosAPIWebSoap)(this)).GetOpenChecksEx(inValue);
            openChecks = retVal.openChecks;
        }
        
        public System.Threading.Tasks.Task<GetOpenChecksExResponse> GetOpenChecksExAsync(GetOpenChecksExRequest request) {
            return base.Channel.GetOpenChecksExAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOpenChecksByRVCResponse SimphonyPosAPIWebSoap.GetOpenChecksByRVC(GetOpenChecksByRVCRequest request) {
            return base.Channel.GetOpenChecksByRVC(request);
        }
        
        public void GetOpenChecksByRVC(string vendorCode, int employeeObjectNum, int revenueCenterObjectNum, ref SimphonyPosApi_OpenChecks openChecks) {
            GetOpenChecksByRVCRequest inValue = new GetOpenChecksByRVCRequest();
            inValue.vendorCode = vendorCode;
            inValue.employeeObjectNum = employeeObjectNum;
            inValue.revenueCenterObjectNum = revenueCenterObjectNum;
            inValue.openChecks = openChecks;
            GetOpenChecksByRVCResponse retVal = ((SimphonyPosAPIWebSoap)(this)).GetOpenChecksByRVC(inValue);
            openChecks = retVal.openChecks;
        }
        
        public System.Threading.Tasks.Task<GetOpenChecksByRVCResponse> GetOpenChecksByRVCAsync(GetOpenChecksByRVCRequest request) {
            return base.Channel.GetOpenChecksByRVCAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetChecksResponse SimphonyPosAPIWebSoap.GetChecks(GetChecksRequest request) {
            return base.Channel.GetChecks(request);
        }
        
        public void GetChecks(SimphonyPosApi_CheckRequest ppCheckFilter, ref SimphonyPosApi_CheckResponse ppChecksResponse) {
            GetChecksRequest inValue = new GetChecksRequest();
            inValue.ppCheckFilter = ppCheckFilter;
            inValue.ppChecksResponse = ppChecksResponse;
            GetChecksResponse retVal = ((SimphonyPosAPIWebSoap)(this)).GetChecks(inValue);
            ppChecksResponse = retVal.ppChecksResponse;
        }
        
        public System.Threading.Tasks.Task<GetChecksResponse> GetChecksAsync(GetChecksRequest request) {
            return base.Channel.GetChecksAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCheckDetailResponse SimphonyPosAPIWebSoap.GetCheckDetail(GetCheckDetailRequest request) {
            return base.Channel.GetCheckDetail(request);
        }
        
        public void GetCheckDetail(SimphonyPosApi_CheckDetailRequest ppCheckDetailFilter, ref SimphonyPosApi_CheckDetailResponse ppCheckDetailResponse) {
            GetCheckDetailRequest inValue = new GetCheckDetailRequest();
            inValue.ppCheckDetailFilter = ppCheckDetailFilter;
            inValue.ppCheckDetailResponse = ppCheckDetailResponse;
            GetCheckDetailResponse retVal = ((SimphonyPosAPIWebSoap)(this)).GetCheckDetail(inValue);
            ppCheckDetailResponse = retVal.ppCheckDetailResponse;
        }
        
        public System.Threading.Tasks.Task<GetCheckDetailResponse> GetCheckDetailAsync(GetCheckDetailRequest request) {
            return base.Channel.GetCheckDetailAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateTransactionTotalsExResponse SimphonyPosAPIWebSoap.CalculateTransactionTotalsEx(CalculateTransactionTotalsExRequest request) {
            return base.Channel.CalculateTransactionTotalsEx(request);
        }
        
        public void CalculateTransactionTotalsEx(ref SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, ref SimphonyPosApi_ComboMealEx[] ppComboMealsEx, ref SimphonyPosApi_SvcChargeEx pSvcChargeEx, ref SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, int revenueCenterObjectNum, short orderType, int employeeObjectNum, int checkGuestcount, ref SimphonyPosApi_TotalsResponseEx pTotalsResponseEx) {
            CalculateTransactionTotalsExRequest inValue = new CalculateTransactionTotalsExRequest();
            inValue.ppMenuItemsEx = ppMenuItemsEx;
            inValue.ppComboMealsEx = ppComboMealsEx;
            inValue.pSvcChargeEx = pSvcChargeEx;
            inValue.pSubTotalDiscountEx = pSubTotalDiscountEx;
            inValue.revenueCenterObjectNum = revenueCenterObjectNum;
            inValue.orderType = orderType;
            inValue.employeeObjectNum = employeeObjectNum;
            inValue.checkGuestcount = checkGuestcount;
            inValue.pTotalsResponseEx = pTotalsResponseEx;
            CalculateTransactionTotalsExResponse retVal = ((SimphonyPosAPIWebSoap)(this)).CalculateTransactionTotalsEx(inValue);
            ppMenuItemsEx = retVal.ppMenuItemsEx;
            ppComboMealsEx = retVal.ppComboMealsEx;
            pSvcChargeEx = retVal.pSvcChargeEx;
            pSubTotalDiscountEx = retVal.pSubTotalDiscountEx;
            pTotalsResponseEx = retVal.pTotalsResponseEx;
        }
        
        public System.Threading.Tasks.Task<CalculateTransactionTotalsExResponse> CalculateTransactionTotalsExAsync(CalculateTransactionTotalsExRequest request) {
            return base.Channel.CalculateTransactionTotalsExAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostTransactionEx2Response SimphonyPosAPIWebSoap.PostTransactionEx2(PostTransactionEx2Request request) {
            return base.Channel.PostTransactionEx2(request);
        }
        
        public void PostTransactionEx2(ref SimphonyPosApi_GuestCheck pGuestCheck, ref SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, ref SimphonyPosApi_ComboMealEx[] ppComboMealsEx, ref SimphonyPosApi_SvcChargeEx pSvcChargeEx, ref SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, ref SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx2, ref SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, ref string[] ppCheckPrintLines, ref string[] ppVoucherOutput, SimphonyPosApi_Extensibility[] checkExtensibilityDetails) {
            PostTransactionEx2Request inValue = new PostTransactionEx2Request();
            inValue.pGuestCheck = pGuestCheck;
            inValue.ppMenuItemsEx = ppMenuItemsEx;
            inValue.ppComboMealsEx = ppComboMealsEx;
            inValue.pSvcChargeEx = pSvcChargeEx;
            inValue.pSubTotalDiscountEx = pSubTotalDiscountEx;
            inValue.pTmedDetailEx2 = pTmedDetailEx2;
            inValue.pTotalsResponseEx = pTotalsResponseEx;
            inValue.ppCheckPrintLines = ppCheckPrintLines;
            inValue.ppVoucherOutput = ppVoucherOutput;
            inValue.checkExtensibilityDetails = checkExtensibilityDetails;
            PostTransactionEx2Response retVal = ((SimphonyPosAPIWebSoap)(this)).PostTransactionEx2(inValue);
            pGuestCheck = retVal.pGuestCheck;
            ppMenuItemsEx = retVal.ppMenuItemsEx;
            ppComboMealsEx = retVal.ppComboMealsEx;
            pSvcChargeEx = retVal.pSvcChargeEx;
            pSubTotalDiscountEx = retVal.pSubTotalDiscountEx;
            pTmedDetailEx2 = retVal.pTmedDetailEx2;
            pTotalsResponseEx = retVal.pTotalsResponseEx;
            ppCheckPrintLines = retVal.ppCheckPrintLines;
            ppVoucherOutput = retVal.ppVoucherOutput;
        }
        
        public System.Threading.Tasks.Task<PostTransactionEx2Response> PostTransactionEx2Async(PostTransactionEx2Request request) {
            return base.Channel.PostTransactionEx2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddToExistingCheckEx2Response SimphonyPosAPIWebSoap.AddToExistingCheckEx2(AddToExistingCheckEx2Request request) {
            return base.Channel.AddToExistingCheckEx2(request);
        }
        
        public void AddToExistingCheckEx2(ref SimphonyPosApi_GuestCheck pGuestCheck, ref SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, ref SimphonyPosApi_ComboMealEx[] ppComboMealsEx, ref SimphonyPosApi_SvcChargeEx pSvcChargeEx, ref SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, ref SimphonyPosApi_TmedDetailItemEx2 pTmedDetailEx3, ref SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, ref string[] ppCheckPrintLines, ref string[] ppVoucherOutput, SimphonyPosApi_Extensibility[] checkExtensibilityDetails) {
            AddToExistingCheckEx2Request inValue = new AddToExistingCheckEx2Request();
            inValue.pGuestCheck = pGuestCheck;
            inValue.ppMenuItemsEx = ppMenuItemsEx;
            inValue.ppComboMealsEx = ppComboMealsEx;
            inValue.pSvcChargeEx = pSvcChargeEx;
            inValue.pSubTotalDiscountEx = pSubTotalDiscountEx;
            inValue.pTmedDetailEx3 = pTmedDetailEx3;
            inValue.pTotalsResponseEx = pTotalsResponseEx;
            inValue.ppCheckPrintLines = ppCheckPrintLines;
            inValue.ppVoucherOutput = ppVoucherOutput;
            inValue.checkExtensibilityDetails = checkExtensibilityDetails;
            AddToExistingCheckEx2Response retVal = ((SimphonyPosAPIWebSoap)(this)).AddToExistingCheckEx2(inValue);
            pGuestCheck = retVal.pGuestCheck;
            ppMenuItemsEx = retVal.ppMenuItemsEx;
            ppComboMealsEx = retVal.ppComboMealsEx;
            pSvcChargeEx = retVal.pSvcChargeEx;
            pSubTotalDiscountEx = retVal.pSubTotalDiscountEx;
            pTmedDetailEx3 = retVal.pTmedDetailEx3;
            pTotalsResponseEx = retVal.pTotalsResponseEx;
            ppCheckPrintLines = retVal.ppCheckPrintLines;
            ppVoucherOutput = retVal.ppVoucherOutput;
        }
        
        public System.Threading.Tasks.Task<AddToExistingCheckEx2Response> AddToExistingCheckEx2Async(AddToExistingCheckEx2Request request) {
            return base.Channel.AddToExistingCheckEx2Async(request);
        }
    }
}
