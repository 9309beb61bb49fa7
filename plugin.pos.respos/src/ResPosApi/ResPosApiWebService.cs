namespace Plugins.ResPosApi {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ResPosApiWebServiceSoap", Namespace="http://schemas.elmetor.com/RESPOS")]
    public partial class ResPosApiWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CalculateTransactionTotalsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostTransactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostTransactionExOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddToExistingCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddToExistingCheckExOperationCompleted;
        
        private System.Threading.SendOrPostCallback VoidTransactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPrintJobStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintedCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOpenChecksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOpenChecksWithSeatsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCheckSummaryWithSeatsOperationCompleted;
        
        private System.Threading.SendOrPostCallback LockDispatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPaymentBySeatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGiftCardItemsOnCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddVouchersOnExistingCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetActivityStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetActivityStatusListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearAllActivityStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPaymentBySeatOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDDCallTimeOnExistingCheckOperationCompleted;

        private System.Threading.SendOrPostCallback LockDispatchExOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        public ResPosApiWebService() {
            this.Url = global::Plugins.Properties.Settings.Default.Plugin_Elmetor_ElmetorSim_ResPosApiWebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event CalculateTransactionTotalsCompletedEventHandler CalculateTransactionTotalsCompleted;
        
        public event PostTransactionCompletedEventHandler PostTransactionCompleted;
        
        public event PostTransactionExCompletedEventHandler PostTransactionExCompleted;
        
        public event AddToExistingCheckCompletedEventHandler AddToExistingCheckCompleted;
        
        public event AddToExistingCheckExCompletedEventHandler AddToExistingCheckExCompleted;
        
        public event VoidTransactionCompletedEventHandler VoidTransactionCompleted;
        
        public event CheckPrintJobStatusCompletedEventHandler CheckPrintJobStatusCompleted;
        
        public event GetPrintedCheckCompletedEventHandler GetPrintedCheckCompleted;
        
        public event GetOpenChecksCompletedEventHandler GetOpenChecksCompleted;
        
        public event GetOpenChecksWithSeatsCompletedEventHandler GetOpenChecksWithSeatsCompleted;
        
        public event GetCheckSummaryWithSeatsCompletedEventHandler GetCheckSummaryWithSeatsCompleted;
        
        public event LockDispatchCompletedEventHandler LockDispatchCompleted;
        
        public event AddPaymentBySeatCompletedEventHandler AddPaymentBySeatCompleted;
        
        public event GetGiftCardItemsOnCheckCompletedEventHandler GetGiftCardItemsOnCheckCompleted;
        
        public event AddVouchersOnExistingCheckCompletedEventHandler AddVouchersOnExistingCheckCompleted;
        
        public event SetActivityStatusCompletedEventHandler SetActivityStatusCompleted;
        
        public event SetActivityStatusListCompletedEventHandler SetActivityStatusListCompleted;
        
        public event ClearAllActivityStatusCompletedEventHandler ClearAllActivityStatusCompleted;
        
        public event GetPaymentBySeatCompletedEventHandler GetPaymentBySeatCompleted;
        
        public event SetDDCallTimeOnExistingCheckCompletedEventHandler SetDDCallTimeOnExistingCheckCompleted;

        public event LockDispatchExCompletedEventHandler LockDispatchExCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/CalculateTransactionTotals", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CalculateTransactionTotals([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_MenuItem[] ppMenuItems, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_ComboMeal[] ppComboMeals, ref ResPosAPI_SvcCharge pSvcCharge, ref ResPosAPI_Discount pSubtotalDiscount, int revenueCenter, short orderType, int employeeNumber, ref ResPosAPI_TotalsResponse pTotalsResponse) {
            object[] results = this.Invoke("CalculateTransactionTotals", new object[] {
                        ppMenuItems,
                        ppComboMeals,
                        pSvcCharge,
                        pSubtotalDiscount,
                        revenueCenter,
                        orderType,
                        employeeNumber,
                        pTotalsResponse});
            ppMenuItems = ((ResPosAPI_MenuItem[])(results[0]));
            ppComboMeals = ((ResPosAPI_ComboMeal[])(results[1]));
            pSvcCharge = ((ResPosAPI_SvcCharge)(results[2]));
            pSubtotalDiscount = ((ResPosAPI_Discount)(results[3]));
            pTotalsResponse = ((ResPosAPI_TotalsResponse)(results[4]));
        }
        
        public void CalculateTransactionTotalsAsync(ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pSvcCharge, ResPosAPI_Discount pSubtotalDiscount, int revenueCenter, short orderType, int employeeNumber, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.CalculateTransactionTotalsAsync(ppMenuItems, ppComboMeals, pSvcCharge, pSubtotalDiscount, revenueCenter, orderType, employeeNumber, pTotalsResponse, null);
        }
        
        public void CalculateTransactionTotalsAsync(ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pSvcCharge, ResPosAPI_Discount pSubtotalDiscount, int revenueCenter, short orderType, int employeeNumber, ResPosAPI_TotalsResponse pTotalsResponse, object userState) {
            if ((this.CalculateTransactionTotalsOperationCompleted == null)) {
                this.CalculateTransactionTotalsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCalculateTransactionTotalsOperationCompleted);
            }
            this.InvokeAsync("CalculateTransactionTotals", new object[] {
                        ppMenuItems,
                        ppComboMeals,
                        pSvcCharge,
                        pSubtotalDiscount,
                        revenueCenter,
                        orderType,
                        employeeNumber,
                        pTotalsResponse}, this.CalculateTransactionTotalsOperationCompleted, userState);
        }
        
        private void OnCalculateTransactionTotalsOperationCompleted(object arg) {
            if ((this.CalculateTransactionTotalsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CalculateTransactionTotalsCompleted(this, new CalculateTransactionTotalsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/PostTransaction", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PostTransaction(ref ResPosAPI_GuestCheck pGuestCheck, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_MenuItem[] ppMenuItems, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_ComboMeal[] ppComboMeals, ref ResPosAPI_SvcCharge pServiceChg, ref ResPosAPI_Discount pSubTotalDiscount, ref ResPosAPI_TmedDetailItem pTmedDetail, ref ResPosAPI_TotalsResponse pTotalsResponse) {
            object[] results = this.Invoke("PostTransaction", new object[] {
                        pGuestCheck,
                        ppMenuItems,
                        ppComboMeals,
                        pServiceChg,
                        pSubTotalDiscount,
                        pTmedDetail,
                        pTotalsResponse});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
            ppMenuItems = ((ResPosAPI_MenuItem[])(results[1]));
            ppComboMeals = ((ResPosAPI_ComboMeal[])(results[2]));
            pServiceChg = ((ResPosAPI_SvcCharge)(results[3]));
            pSubTotalDiscount = ((ResPosAPI_Discount)(results[4]));
            pTmedDetail = ((ResPosAPI_TmedDetailItem)(results[5]));
            pTotalsResponse = ((ResPosAPI_TotalsResponse)(results[6]));
        }
        
        public void PostTransactionAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItem pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.PostTransactionAsync(pGuestCheck, ppMenuItems, ppComboMeals, pServiceChg, pSubTotalDiscount, pTmedDetail, pTotalsResponse, null);
        }
        
        public void PostTransactionAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItem pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse, object userState) {
            if ((this.PostTransactionOperationCompleted == null)) {
                this.PostTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPostTransactionOperationCompleted);
            }
            this.InvokeAsync("PostTransaction", new object[] {
                        pGuestCheck,
                        ppMenuItems,
                        ppComboMeals,
                        pServiceChg,
                        pSubTotalDiscount,
                        pTmedDetail,
                        pTotalsResponse}, this.PostTransactionOperationCompleted, userState);
        }
        
        private void OnPostTransactionOperationCompleted(object arg) {
            if ((this.PostTransactionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PostTransactionCompleted(this, new PostTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/PostTransactionEx", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PostTransactionEx(ref ResPosAPI_GuestCheck pGuestCheck, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_MenuItem[] ppMenuItems, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_ComboMeal[] ppComboMeals, ref ResPosAPI_SvcCharge pServiceChg, ref ResPosAPI_Discount pSubTotalDiscount, ref ResPosAPI_TmedDetailItemEx pTmedDetail, ref ResPosAPI_TotalsResponse pTotalsResponse, ref string[] ppCheckPrintLines, ref string[] ppVoucherOutput) {
            object[] results = this.Invoke("PostTransactionEx", new object[] {
                        pGuestCheck,
                        ppMenuItems,
                        ppComboMeals,
                        pServiceChg,
                        pSubTotalDiscount,
                        pTmedDetail,
                        pTotalsResponse,
                        ppCheckPrintLines,
                        ppVoucherOutput});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
            ppMenuItems = ((ResPosAPI_MenuItem[])(results[1]));
            ppComboMeals = ((ResPosAPI_ComboMeal[])(results[2]));
            pServiceChg = ((ResPosAPI_SvcCharge)(results[3]));
            pSubTotalDiscount = ((ResPosAPI_Discount)(results[4]));
            pTmedDetail = ((ResPosAPI_TmedDetailItemEx)(results[5]));
            pTotalsResponse = ((ResPosAPI_TotalsResponse)(results[6]));
            ppCheckPrintLines = ((string[])(results[7]));
            ppVoucherOutput = ((string[])(results[8]));
        }
        
        public void PostTransactionExAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItemEx pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
            this.PostTransactionExAsync(pGuestCheck, ppMenuItems, ppComboMeals, pServiceChg, pSubTotalDiscount, pTmedDetail, pTotalsResponse, ppCheckPrintLines, ppVoucherOutput, null);
        }
        
        public void PostTransactionExAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItemEx pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput, object userState) {
            if ((this.PostTransactionExOperationCompleted == null)) {
                this.PostTransactionExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPostTransactionExOperationCompleted);
            }
            this.InvokeAsync("PostTransactionEx", new object[] {
                        pGuestCheck,
                        ppMenuItems,
                        ppComboMeals,
                        pServiceChg,
                        pSubTotalDiscount,
                        pTmedDetail,
                        pTotalsResponse,
                        ppCheckPrintLines,
                        ppVoucherOutput}, this.PostTransactionExOperationCompleted, userState);
        }
        
        private void OnPostTransactionExOperationCompleted(object arg) {
            if ((this.PostTransactionExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PostTransactionExCompleted(this, new PostTransactionExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/AddToExistingCheck", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToExistingCheck(ref ResPosAPI_GuestCheck pGuestCheck, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_MenuItem[] ppMenuItems, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_ComboMeal[] ppComboMeals, ref ResPosAPI_SvcCharge pServiceChg, ref ResPosAPI_Discount pSubTotalDiscount, ref ResPosAPI_TmedDetailItem pTmedDetail, ref ResPosAPI_TotalsResponse pTotalsResponse) {
            object[] results = this.Invoke("AddToExistingCheck", new object[] {
                        pGuestCheck,
                        ppMenuItems,
                        ppComboMeals,
                        pServiceChg,
                        pSubTotalDiscount,
                        pTmedDetail,
                        pTotalsResponse});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
            ppMenuItems = ((ResPosAPI_MenuItem[])(results[1]));
            ppComboMeals = ((ResPosAPI_ComboMeal[])(results[2]));
            pServiceChg = ((ResPosAPI_SvcCharge)(results[3]));
            pSubTotalDiscount = ((ResPosAPI_Discount)(results[4]));
            pTmedDetail = ((ResPosAPI_TmedDetailItem)(results[5]));
            pTotalsResponse = ((ResPosAPI_TotalsResponse)(results[6]));
        }
        
        public void AddToExistingCheckAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItem pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.AddToExistingCheckAsync(pGuestCheck, ppMenuItems, ppComboMeals, pServiceChg, pSubTotalDiscount, pTmedDetail, pTotalsResponse, null);
        }
        
        public void AddToExistingCheckAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItem pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse, object userState) {
            if ((this.AddToExistingCheckOperationCompleted == null)) {
                this.AddToExistingCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToExistingCheckOperationCompleted);
            }
            this.InvokeAsync("AddToExistingCheck", new object[] {
                        pGuestCheck,
                        ppMenuItems,
                        ppComboMeals,
                        pServiceChg,
                        pSubTotalDiscount,
                        pTmedDetail,
                        pTotalsResponse}, this.AddToExistingCheckOperationCompleted, userState);
        }
        
        private void OnAddToExistingCheckOperationCompleted(object arg) {
            if ((this.AddToExistingCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddToExistingCheckCompleted(this, new AddToExistingCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/AddToExistingCheckEx", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToExistingCheckEx(ref ResPosAPI_GuestCheck pGuestCheck, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_MenuItem[] ppMenuItems, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_ComboMeal[] ppComboMeals, ref ResPosAPI_SvcCharge pServiceChg, ref ResPosAPI_Discount pSubTotalDiscount, ref ResPosAPI_TmedDetailItemEx pTmedDetail, ref ResPosAPI_TotalsResponse pTotalsResponse, ref string[] ppCheckPrintLines, ref string[] ppVoucherOutput) {
            object[] results = this.Invoke("AddToExistingCheckEx", new object[] {
                        pGuestCheck,
                        ppMenuItems,
                        ppComboMeals,
                        pServiceChg,
                        pSubTotalDiscount,
                        pTmedDetail,
                        pTotalsResponse,
                        ppCheckPrintLines,
                        ppVoucherOutput});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
            ppMenuItems = ((ResPosAPI_MenuItem[])(results[1]));
            ppComboMeals = ((ResPosAPI_ComboMeal[])(results[2]));
            pServiceChg = ((ResPosAPI_SvcCharge)(results[3]));
            pSubTotalDiscount = ((ResPosAPI_Discount)(results[4]));
            pTmedDetail = ((ResPosAPI_TmedDetailItemEx)(results[5]));
            pTotalsResponse = ((ResPosAPI_TotalsResponse)(results[6]));
            ppCheckPrintLines = ((string[])(results[7]));
            ppVoucherOutput = ((string[])(results[8]));
        }
        
        public void AddToExistingCheckExAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItemEx pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
            this.AddToExistingCheckExAsync(pGuestCheck, ppMenuItems, ppComboMeals, pServiceChg, pSubTotalDiscount, pTmedDetail, pTotalsResponse, ppCheckPrintLines, ppVoucherOutput, null);
        }
        
        public void AddToExistingCheckExAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItemEx pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput, object userState) {
            if ((this.AddToExistingCheckExOperationCompleted == null)) {
                this.AddToExistingCheckExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToExistingCheckExOperationCompleted);
            }
            this.InvokeAsync("AddToExistingCheckEx", new object[] {
                        pGuestCheck,
                        ppMenuItems,
                        ppComboMeals,
                        pServiceChg,
                        pSubTotalDiscount,
                        pTmedDetail,
                        pTotalsResponse,
                        ppCheckPrintLines,
                        ppVoucherOutput}, this.AddToExistingCheckExOperationCompleted, userState);
        }
        
        private void OnAddToExistingCheckExOperationCompleted(object arg) {
            if ((this.AddToExistingCheckExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddToExistingCheckExCompleted(this, new AddToExistingCheckExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/VoidTransaction", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void VoidTransaction(ref ResPosAPI_GuestCheck pGuestCheck) {
            object[] results = this.Invoke("VoidTransaction", new object[] {
                        pGuestCheck});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
        }
        
        public void VoidTransactionAsync(ResPosAPI_GuestCheck pGuestCheck) {
            this.VoidTransactionAsync(pGuestCheck, null);
        }
        
        public void VoidTransactionAsync(ResPosAPI_GuestCheck pGuestCheck, object userState) {
            if ((this.VoidTransactionOperationCompleted == null)) {
                this.VoidTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVoidTransactionOperationCompleted);
            }
            this.InvokeAsync("VoidTransaction", new object[] {
                        pGuestCheck}, this.VoidTransactionOperationCompleted, userState);
        }
        
        private void OnVoidTransactionOperationCompleted(object arg) {
            if ((this.VoidTransactionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VoidTransactionCompleted(this, new VoidTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/CheckPrintJobStatus", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckPrintJobStatus(ref int[] ppJobIdList, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPrintAPI_PrintJobStatus[] ppJobStatusList) {
            object[] results = this.Invoke("CheckPrintJobStatus", new object[] {
                        ppJobIdList,
                        ppJobStatusList});
            ppJobIdList = ((int[])(results[0]));
            ppJobStatusList = ((ResPrintAPI_PrintJobStatus[])(results[1]));
        }
        
        public void CheckPrintJobStatusAsync(int[] ppJobIdList, ResPrintAPI_PrintJobStatus[] ppJobStatusList) {
            this.CheckPrintJobStatusAsync(ppJobIdList, ppJobStatusList, null);
        }
        
        public void CheckPrintJobStatusAsync(int[] ppJobIdList, ResPrintAPI_PrintJobStatus[] ppJobStatusList, object userState) {
            if ((this.CheckPrintJobStatusOperationCompleted == null)) {
                this.CheckPrintJobStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckPrintJobStatusOperationCompleted);
            }
            this.InvokeAsync("CheckPrintJobStatus", new object[] {
                        ppJobIdList,
                        ppJobStatusList}, this.CheckPrintJobStatusOperationCompleted, userState);
        }
        
        private void OnCheckPrintJobStatusOperationCompleted(object arg) {
            if ((this.CheckPrintJobStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckPrintJobStatusCompleted(this, new CheckPrintJobStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/GetPrintedCheck", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetPrintedCheck(int CheckSeq, int EmplObjectnum, int TmedObjectNum, ref string[] ppCheckPrintLines, ref ResPosAPI_GuestCheck pGuestCheck, ref ResPosAPI_TotalsResponse pTotalsResponse) {
            object[] results = this.Invoke("GetPrintedCheck", new object[] {
                        CheckSeq,
                        EmplObjectnum,
                        TmedObjectNum,
                        ppCheckPrintLines,
                        pGuestCheck,
                        pTotalsResponse});
            ppCheckPrintLines = ((string[])(results[0]));
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[1]));
            pTotalsResponse = ((ResPosAPI_TotalsResponse)(results[2]));
        }
        
        public void GetPrintedCheckAsync(int CheckSeq, int EmplObjectnum, int TmedObjectNum, string[] ppCheckPrintLines, ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.GetPrintedCheckAsync(CheckSeq, EmplObjectnum, TmedObjectNum, ppCheckPrintLines, pGuestCheck, pTotalsResponse, null);
        }
        
        public void GetPrintedCheckAsync(int CheckSeq, int EmplObjectnum, int TmedObjectNum, string[] ppCheckPrintLines, ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_TotalsResponse pTotalsResponse, object userState) {
            if ((this.GetPrintedCheckOperationCompleted == null)) {
                this.GetPrintedCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintedCheckOperationCompleted);
            }
            this.InvokeAsync("GetPrintedCheck", new object[] {
                        CheckSeq,
                        EmplObjectnum,
                        TmedObjectNum,
                        ppCheckPrintLines,
                        pGuestCheck,
                        pTotalsResponse}, this.GetPrintedCheckOperationCompleted, userState);
        }
        
        private void OnGetPrintedCheckOperationCompleted(object arg) {
            if ((this.GetPrintedCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintedCheckCompleted(this, new GetPrintedCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/GetOpenChecks", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetOpenChecks(int employeeObjectNum, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_CheckSummary[] ppCheckSummaryArray) {
            object[] results = this.Invoke("GetOpenChecks", new object[] {
                        employeeObjectNum,
                        ppCheckSummaryArray});
            ppCheckSummaryArray = ((ResPosAPI_CheckSummary[])(results[0]));
        }
        
        public void GetOpenChecksAsync(int employeeObjectNum, ResPosAPI_CheckSummary[] ppCheckSummaryArray) {
            this.GetOpenChecksAsync(employeeObjectNum, ppCheckSummaryArray, null);
        }
        
        public void GetOpenChecksAsync(int employeeObjectNum, ResPosAPI_CheckSummary[] ppCheckSummaryArray, object userState) {
            if ((this.GetOpenChecksOperationCompleted == null)) {
                this.GetOpenChecksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOpenChecksOperationCompleted);
            }
            this.InvokeAsync("GetOpenChecks", new object[] {
                        employeeObjectNum,
                        ppCheckSummaryArray}, this.GetOpenChecksOperationCompleted, userState);
        }
        
        private void OnGetOpenChecksOperationCompleted(object arg) {
            if ((this.GetOpenChecksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOpenChecksCompleted(this, new GetOpenChecksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/GetOpenChecksWithSeats", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetOpenChecksWithSeats(int employeeObjectNum, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats) {
            object[] results = this.Invoke("GetOpenChecksWithSeats", new object[] {
                        employeeObjectNum,
                        ppCheckSummaryArrayWithSeats});
            ppCheckSummaryArrayWithSeats = ((ResPosAPI_CheckSummaryWithSeats[])(results[0]));
        }
        
        public void GetOpenChecksWithSeatsAsync(int employeeObjectNum, ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats) {
            this.GetOpenChecksWithSeatsAsync(employeeObjectNum, ppCheckSummaryArrayWithSeats, null);
        }
        
        public void GetOpenChecksWithSeatsAsync(int employeeObjectNum, ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats, object userState) {
            if ((this.GetOpenChecksWithSeatsOperationCompleted == null)) {
                this.GetOpenChecksWithSeatsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOpenChecksWithSeatsOperationCompleted);
            }
            this.InvokeAsync("GetOpenChecksWithSeats", new object[] {
                        employeeObjectNum,
                        ppCheckSummaryArrayWithSeats}, this.GetOpenChecksWithSeatsOperationCompleted, userState);
        }
        
        private void OnGetOpenChecksWithSeatsOperationCompleted(object arg) {
            if ((this.GetOpenChecksWithSeatsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOpenChecksWithSeatsCompleted(this, new GetOpenChecksWithSeatsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/GetCheckSummaryWithSeats", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetCheckSummaryWithSeats(int checkSeq, string employeeIdNum, ref int employeeObjectNum, ref ResPosAPI_CheckSummaryWithSeats pCheckSummary) {
            object[] results = this.Invoke("GetCheckSummaryWithSeats", new object[] {
                        checkSeq,
                        employeeIdNum,
                        employeeObjectNum,
                        pCheckSummary});
            employeeObjectNum = ((int)(results[0]));
            pCheckSummary = ((ResPosAPI_CheckSummaryWithSeats)(results[1]));
        }
        
        public void GetCheckSummaryWithSeatsAsync(int checkSeq, string employeeIdNum, int employeeObjectNum, ResPosAPI_CheckSummaryWithSeats pCheckSummary) {
            this.GetCheckSummaryWithSeatsAsync(checkSeq, employeeIdNum, employeeObjectNum, pCheckSummary, null);
        }
        
        public void GetCheckSummaryWithSeatsAsync(int checkSeq, string employeeIdNum, int employeeObjectNum, ResPosAPI_CheckSummaryWithSeats pCheckSummary, object userState) {
            if ((this.GetCheckSummaryWithSeatsOperationCompleted == null)) {
                this.GetCheckSummaryWithSeatsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCheckSummaryWithSeatsOperationCompleted);
            }
            this.InvokeAsync("GetCheckSummaryWithSeats", new object[] {
                        checkSeq,
                        employeeIdNum,
                        employeeObjectNum,
                        pCheckSummary}, this.GetCheckSummaryWithSeatsOperationCompleted, userState);
        }
        
        private void OnGetCheckSummaryWithSeatsOperationCompleted(object arg) {
            if ((this.GetCheckSummaryWithSeatsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCheckSummaryWithSeatsCompleted(this, new GetCheckSummaryWithSeatsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/LockDispatch", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LockDispatch(ref ResPosAPI_GuestCheck pGuestCheck, bool bLock) {
            object[] results = this.Invoke("LockDispatch", new object[] {
                        pGuestCheck,
                        bLock});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
        }
        
        public void LockDispatchAsync(ResPosAPI_GuestCheck pGuestCheck, bool bLock) {
            this.LockDispatchAsync(pGuestCheck, bLock, null);
        }
        
        public void LockDispatchAsync(ResPosAPI_GuestCheck pGuestCheck, bool bLock, object userState) {
            if ((this.LockDispatchOperationCompleted == null)) {
                this.LockDispatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockDispatchOperationCompleted);
            }
            this.InvokeAsync("LockDispatch", new object[] {
                        pGuestCheck,
                        bLock}, this.LockDispatchOperationCompleted, userState);
        }
        
        private void OnLockDispatchOperationCompleted(object arg) {
            if ((this.LockDispatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LockDispatchCompleted(this, new LockDispatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/AddPaymentBySeat", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddPaymentBySeat(ref ResPosAPI_GuestCheck pGuestCheck, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_SeatPayment[] ppCheckSeatPayment, ref string[] ppCheckPrintLines, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_SeatSummary[] ppSeatResponse, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput) {
            object[] results = this.Invoke("AddPaymentBySeat", new object[] {
                        pGuestCheck,
                        ppCheckSeatPayment,
                        ppCheckPrintLines,
                        ppSeatResponse,
                        ppSeatVoucherOutput});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
            ppCheckSeatPayment = ((ResPosAPI_SeatPayment[])(results[1]));
            ppCheckPrintLines = ((string[])(results[2]));
            ppSeatResponse = ((ResPosAPI_SeatSummary[])(results[3]));
            ppSeatVoucherOutput = ((ResPosAPI_SeatTmedVoucher[])(results[4]));
        }
        
        public void AddPaymentBySeatAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_SeatPayment[] ppCheckSeatPayment, string[] ppCheckPrintLines, ResPosAPI_SeatSummary[] ppSeatResponse, ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput) {
            this.AddPaymentBySeatAsync(pGuestCheck, ppCheckSeatPayment, ppCheckPrintLines, ppSeatResponse, ppSeatVoucherOutput, null);
        }
        
        public void AddPaymentBySeatAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_SeatPayment[] ppCheckSeatPayment, string[] ppCheckPrintLines, ResPosAPI_SeatSummary[] ppSeatResponse, ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput, object userState) {
            if ((this.AddPaymentBySeatOperationCompleted == null)) {
                this.AddPaymentBySeatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddPaymentBySeatOperationCompleted);
            }
            this.InvokeAsync("AddPaymentBySeat", new object[] {
                        pGuestCheck,
                        ppCheckSeatPayment,
                        ppCheckPrintLines,
                        ppSeatResponse,
                        ppSeatVoucherOutput}, this.AddPaymentBySeatOperationCompleted, userState);
        }
        
        private void OnAddPaymentBySeatOperationCompleted(object arg) {
            if ((this.AddPaymentBySeatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddPaymentBySeatCompleted(this, new AddPaymentBySeatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/GetGiftCardItemsOnCheck", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetGiftCardItemsOnCheck(int checkSeq, int employeeObjectNum, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ResPosApi_GiftCardItemDef[] pRequestedGiftCardItems, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_GiftCardItem[] ppItems) {
            object[] results = this.Invoke("GetGiftCardItemsOnCheck", new object[] {
                        checkSeq,
                        employeeObjectNum,
                        pRequestedGiftCardItems,
                        ppItems});
            ppItems = ((ResPosAPI_GiftCardItem[])(results[0]));
        }
        
        public void GetGiftCardItemsOnCheckAsync(int checkSeq, int employeeObjectNum, ResPosApi_GiftCardItemDef[] pRequestedGiftCardItems, ResPosAPI_GiftCardItem[] ppItems) {
            this.GetGiftCardItemsOnCheckAsync(checkSeq, employeeObjectNum, pRequestedGiftCardItems, ppItems, null);
        }
        
        public void GetGiftCardItemsOnCheckAsync(int checkSeq, int employeeObjectNum, ResPosApi_GiftCardItemDef[] pRequestedGiftCardItems, ResPosAPI_GiftCardItem[] ppItems, object userState) {
            if ((this.GetGiftCardItemsOnCheckOperationCompleted == null)) {
                this.GetGiftCardItemsOnCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGiftCardItemsOnCheckOperationCompleted);
            }
            this.InvokeAsync("GetGiftCardItemsOnCheck", new object[] {
                        checkSeq,
                        employeeObjectNum,
                        pRequestedGiftCardItems,
                        ppItems}, this.GetGiftCardItemsOnCheckOperationCompleted, userState);
        }
        
        private void OnGetGiftCardItemsOnCheckOperationCompleted(object arg) {
            if ((this.GetGiftCardItemsOnCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGiftCardItemsOnCheckCompleted(this, new GetGiftCardItemsOnCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/AddVouchersOnExistingCheck", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddVouchersOnExistingCheck(ref ResPosAPI_GuestCheck pGuestCheck, ref ResPosAPI_TmedDetailItemEx pSvtTmedDetail, ref ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_GiftCardItem[] ppItems) {
            object[] results = this.Invoke("AddVouchersOnExistingCheck", new object[] {
                        pGuestCheck,
                        pSvtTmedDetail,
                        pGiftCardTmedDetail,
                        ppItems});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
            pSvtTmedDetail = ((ResPosAPI_TmedDetailItemEx)(results[1]));
            pGiftCardTmedDetail = ((ResPosAPI_TmedDetailItemEx)(results[2]));
            ppItems = ((ResPosAPI_GiftCardItem[])(results[3]));
        }
        
        public void AddVouchersOnExistingCheckAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_TmedDetailItemEx pSvtTmedDetail, ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail, ResPosAPI_GiftCardItem[] ppItems) {
            this.AddVouchersOnExistingCheckAsync(pGuestCheck, pSvtTmedDetail, pGiftCardTmedDetail, ppItems, null);
        }
        
        public void AddVouchersOnExistingCheckAsync(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_TmedDetailItemEx pSvtTmedDetail, ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail, ResPosAPI_GiftCardItem[] ppItems, object userState) {
            if ((this.AddVouchersOnExistingCheckOperationCompleted == null)) {
                this.AddVouchersOnExistingCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddVouchersOnExistingCheckOperationCompleted);
            }
            this.InvokeAsync("AddVouchersOnExistingCheck", new object[] {
                        pGuestCheck,
                        pSvtTmedDetail,
                        pGiftCardTmedDetail,
                        ppItems}, this.AddVouchersOnExistingCheckOperationCompleted, userState);
        }
        
        private void OnAddVouchersOnExistingCheckOperationCompleted(object arg) {
            if ((this.AddVouchersOnExistingCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddVouchersOnExistingCheckCompleted(this, new AddVouchersOnExistingCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/SetActivityStatus", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetActivityStatus(ref ResPosAPI_ActivityStatus pActivity) {
            object[] results = this.Invoke("SetActivityStatus", new object[] {
                        pActivity});
            pActivity = ((ResPosAPI_ActivityStatus)(results[0]));
        }
        
        public void SetActivityStatusAsync(ResPosAPI_ActivityStatus pActivity) {
            this.SetActivityStatusAsync(pActivity, null);
        }
        
        public void SetActivityStatusAsync(ResPosAPI_ActivityStatus pActivity, object userState) {
            if ((this.SetActivityStatusOperationCompleted == null)) {
                this.SetActivityStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetActivityStatusOperationCompleted);
            }
            this.InvokeAsync("SetActivityStatus", new object[] {
                        pActivity}, this.SetActivityStatusOperationCompleted, userState);
        }
        
        private void OnSetActivityStatusOperationCompleted(object arg) {
            if ((this.SetActivityStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetActivityStatusCompleted(this, new SetActivityStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/SetActivityStatusList", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetActivityStatusList([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_ActivityStatus[] ppActivity) {
            object[] results = this.Invoke("SetActivityStatusList", new object[] {
                        ppActivity});
            ppActivity = ((ResPosAPI_ActivityStatus[])(results[0]));
        }
        
        public void SetActivityStatusListAsync(ResPosAPI_ActivityStatus[] ppActivity) {
            this.SetActivityStatusListAsync(ppActivity, null);
        }
        
        public void SetActivityStatusListAsync(ResPosAPI_ActivityStatus[] ppActivity, object userState) {
            if ((this.SetActivityStatusListOperationCompleted == null)) {
                this.SetActivityStatusListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetActivityStatusListOperationCompleted);
            }
            this.InvokeAsync("SetActivityStatusList", new object[] {
                        ppActivity}, this.SetActivityStatusListOperationCompleted, userState);
        }
        
        private void OnSetActivityStatusListOperationCompleted(object arg) {
            if ((this.SetActivityStatusListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetActivityStatusListCompleted(this, new SetActivityStatusListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/ClearAllActivityStatus", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClearAllActivityStatus() {
            this.Invoke("ClearAllActivityStatus", new object[0]);
        }
        
        public void ClearAllActivityStatusAsync() {
            this.ClearAllActivityStatusAsync(null);
        }
        
        public void ClearAllActivityStatusAsync(object userState) {
            if ((this.ClearAllActivityStatusOperationCompleted == null)) {
                this.ClearAllActivityStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearAllActivityStatusOperationCompleted);
            }
            this.InvokeAsync("ClearAllActivityStatus", new object[0], this.ClearAllActivityStatusOperationCompleted, userState);
        }
        
        private void OnClearAllActivityStatusOperationCompleted(object arg) {
            if ((this.ClearAllActivityStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearAllActivityStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/GetPaymentBySeat", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetPaymentBySeat(ref ResPosAPI_GuestCheck pGuestCheck, bool bGetVoidedPayments, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ref ResPosAPI_SeatPayment[] ppCheckSeatPayment) {
            object[] results = this.Invoke("GetPaymentBySeat", new object[] {
                        pGuestCheck,
                        bGetVoidedPayments,
                        ppCheckSeatPayment});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
            ppCheckSeatPayment = ((ResPosAPI_SeatPayment[])(results[1]));
        }
        
        public void GetPaymentBySeatAsync(ResPosAPI_GuestCheck pGuestCheck, bool bGetVoidedPayments, ResPosAPI_SeatPayment[] ppCheckSeatPayment) {
            this.GetPaymentBySeatAsync(pGuestCheck, bGetVoidedPayments, ppCheckSeatPayment, null);
        }
        
        public void GetPaymentBySeatAsync(ResPosAPI_GuestCheck pGuestCheck, bool bGetVoidedPayments, ResPosAPI_SeatPayment[] ppCheckSeatPayment, object userState) {
            if ((this.GetPaymentBySeatOperationCompleted == null)) {
                this.GetPaymentBySeatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPaymentBySeatOperationCompleted);
            }
            this.InvokeAsync("GetPaymentBySeat", new object[] {
                        pGuestCheck,
                        bGetVoidedPayments,
                        ppCheckSeatPayment}, this.GetPaymentBySeatOperationCompleted, userState);
        }
        
        private void OnGetPaymentBySeatOperationCompleted(object arg) {
            if ((this.GetPaymentBySeatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPaymentBySeatCompleted(this, new GetPaymentBySeatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/SetDDCallTimeOnExistingCheck", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDDCallTimeOnExistingCheck(ref ResPosAPI_GuestCheck pGuestCheck, System.DateTime call_begun_tm, System.DateTime call_answer_tm) {
            object[] results = this.Invoke("SetDDCallTimeOnExistingCheck", new object[] {
                        pGuestCheck,
                        call_begun_tm,
                        call_answer_tm});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
        }
        
        public void SetDDCallTimeOnExistingCheckAsync(ResPosAPI_GuestCheck pGuestCheck, System.DateTime call_begun_tm, System.DateTime call_answer_tm) {
            this.SetDDCallTimeOnExistingCheckAsync(pGuestCheck, call_begun_tm, call_answer_tm, null);
        }
        
        public void SetDDCallTimeOnExistingCheckAsync(ResPosAPI_GuestCheck pGuestCheck, System.DateTime call_begun_tm, System.DateTime call_answer_tm, object userState) {
            if ((this.SetDDCallTimeOnExistingCheckOperationCompleted == null)) {
                this.SetDDCallTimeOnExistingCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDDCallTimeOnExistingCheckOperationCompleted);
            }
            this.InvokeAsync("SetDDCallTimeOnExistingCheck", new object[] {
                        pGuestCheck,
                        call_begun_tm,
                        call_answer_tm}, this.SetDDCallTimeOnExistingCheckOperationCompleted, userState);
        }
        
        private void OnSetDDCallTimeOnExistingCheckOperationCompleted(object arg) {
            if ((this.SetDDCallTimeOnExistingCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDDCallTimeOnExistingCheckCompleted(this, new SetDDCallTimeOnExistingCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.elmetor.com/RESPOS/LockDispatchEx", RequestNamespace="http://schemas.elmetor.com/RESPOS", ResponseNamespace="http://schemas.elmetor.com/RESPOS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LockDispatchEx(ref ResPosAPI_GuestCheck pGuestCheck, bool bLock, string appID) {
            object[] results = this.Invoke("LockDispatchEx", new object[] {
                        pGuestCheck,
                        bLock,
                        appID});
            pGuestCheck = ((ResPosAPI_GuestCheck)(results[0]));
        }

        public void LockDispatchExAsync(ResPosAPI_GuestCheck pGuestCheck, bool bLock, string appID) {
            this.LockDispatchExAsync(pGuestCheck, bLock, appID, null);
        }

        public void LockDispatchExAsync(ResPosAPI_GuestCheck pGuestCheck, bool bLock, string appID, object userState) {
            if ((this.LockDispatchExOperationCompleted == null)) {
                this.LockDispatchExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockDispatchExOperationCompleted);
            }
            this.InvokeAsync("LockDispatchEx", new object[] {
                        pGuestCheck,
                        bLock,
                        appID}, this.LockDispatchExOperationCompleted, userState);
        }
        
        private void OnLockDispatchExOperationCompleted(object arg) {
            if ((this.LockDispatchExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LockDispatchExCompleted(this, new LockDispatchExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
