#pragma warning disable 1591

namespace Plugins.SimphonyPosApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateTransactionTotals", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class CalculateTransactionTotalsRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcCharge pSvcCharge;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_Discount pSubtotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=5)]
        public int revenueCenter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=6)]
        public short orderType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=7)]
        public int employeeNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=8)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        public CalculateTransactionTotalsRequest() {
        }
        
        public CalculateTransactionTotalsRequest(string vendorCode, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pSvcCharge, SimphonyPosApi_Discount pSubtotalDiscount, int revenueCenter, short orderType, int employeeNumber, SimphonyPosApi_TotalsResponse pTotalsResponse) {
            this.vendorCode = vendorCode;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pSvcCharge = pSvcCharge;
            this.pSubtotalDiscount = pSubtotalDiscount;
            this.revenueCenter = revenueCenter;
            this.orderType = orderType;
            this.employeeNumber = employeeNumber;
            this.pTotalsResponse = pTotalsResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateTransactionTotalsResponse", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class CalculateTransactionTotalsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_SvcCharge pSvcCharge;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_Discount pSubtotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        public CalculateTransactionTotalsResponse() {
        }
        
        public CalculateTransactionTotalsResponse(SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pSvcCharge, SimphonyPosApi_Discount pSubtotalDiscount, SimphonyPosApi_TotalsResponse pTotalsResponse) {
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pSvcCharge = pSvcCharge;
            this.pSubtotalDiscount = pSubtotalDiscount;
            this.pTotalsResponse = pTotalsResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationInfo", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class GetConfigurationInfoRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public int employeeObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public int[] configurationInfoType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=3)]
        public int revenueCenter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_ConfigInfoResponse configInfoResponse;
        
        public GetConfigurationInfoRequest() {
        }
        
        public GetConfigurationInfoRequest(string vendorCode, int employeeObjectNum, int[] configurationInfoType, int revenueCenter, SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            this.vendorCode = vendorCode;
            this.employeeObjectNum = employeeObjectNum;
            this.configurationInfoType = configurationInfoType;
            this.revenueCenter = revenueCenter;
            this.configInfoResponse = configInfoResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationInfoResponse", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class GetConfigurationInfoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_ConfigInfoResponse configInfoResponse;
        
        public GetConfigurationInfoResponse() {
        }
        
        public GetConfigurationInfoResponse(SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            this.configInfoResponse = configInfoResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationInfoEx", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class GetConfigurationInfoExRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_ConfigInfoRequest configInfoRequest;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_ConfigInfoResponse configInfoResponse;
        
        public GetConfigurationInfoExRequest() {
        }
        
        public GetConfigurationInfoExRequest(SimphonyPosApi_ConfigInfoRequest configInfoRequest, SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            this.configInfoRequest = configInfoRequest;
            this.configInfoResponse = configInfoResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationInfoExResponse", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class GetConfigurationInfoExResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_ConfigInfoResponse configInfoResponse;
        
        public GetConfigurationInfoExResponse() {
        }
        
        public GetConfigurationInfoExResponse(SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            this.configInfoResponse = configInfoResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostTransactionEx", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class PostTransactionExRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_SvcCharge pServiceChg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_Discount pSubTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TmedDetailItemEx pTmedDetail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=7)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=8)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=9)]
        public string[] ppVoucherOutput;
        
        public PostTransactionExRequest() {
        }
        
        public PostTransactionExRequest(string vendorCode, SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pServiceChg, SimphonyPosApi_Discount pSubTotalDiscount, SimphonyPosApi_TmedDetailItemEx pTmedDetail, SimphonyPosApi_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
            this.vendorCode = vendorCode;
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostTransactionExResponse", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class PostTransactionExResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcCharge pServiceChg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_Discount pSubTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_TmedDetailItemEx pTmedDetail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=7)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=8)]
        public string[] ppVoucherOutput;
        
        public PostTransactionExResponse() {
        }
        
        public PostTransactionExResponse(SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pServiceChg, SimphonyPosApi_Discount pSubTotalDiscount, SimphonyPosApi_TmedDetailItemEx pTmedDetail, SimphonyPosApi_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddToExistingCheckEx", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class AddToExistingCheckExRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_SvcCharge pServiceChg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_Discount pSubTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TmedDetailItemEx pTmedDetail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=7)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=8)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=9)]
        public string[] ppVoucherOutput;
        
        public AddToExistingCheckExRequest() {
        }
        
        public AddToExistingCheckExRequest(string vendorCode, SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pServiceChg, SimphonyPosApi_Discount pSubTotalDiscount, SimphonyPosApi_TmedDetailItemEx pTmedDetail, SimphonyPosApi_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
            this.vendorCode = vendorCode;
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddToExistingCheckExResponse", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class AddToExistingCheckExResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcCharge pServiceChg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_Discount pSubTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_TmedDetailItemEx pTmedDetail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=7)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=8)]
        public string[] ppVoucherOutput;
        
        public AddToExistingCheckExResponse() {
        }
        
        public AddToExistingCheckExResponse(SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pServiceChg, SimphonyPosApi_Discount pSubTotalDiscount, SimphonyPosApi_TmedDetailItemEx pTmedDetail, SimphonyPosApi_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VoidTransaction", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class VoidTransactionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        public VoidTransactionRequest() {
        }
        
        public VoidTransactionRequest(string vendorCode, SimphonyPosApi_GuestCheck pGuestCheck) {
            this.vendorCode = vendorCode;
            this.pGuestCheck = pGuestCheck;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VoidTransactionResponse", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class VoidTransactionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        public VoidTransactionResponse() {
        }
        
        public VoidTransactionResponse(SimphonyPosApi_GuestCheck pGuestCheck) {
            this.pGuestCheck = pGuestCheck;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckPrintJobStatus", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class CheckPrintJobStatusRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public int ppJobId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public SimphonyPrintApi_PrintJobStatus ppJobStatus;
        
        public CheckPrintJobStatusRequest() {
        }
        
        public CheckPrintJobStatusRequest(string vendorCode, int ppJobId, SimphonyPrintApi_PrintJobStatus ppJobStatus) {
            this.vendorCode = vendorCode;
            this.ppJobId = ppJobId;
            this.ppJobStatus = ppJobStatus;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckPrintJobStatusResponse", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class CheckPrintJobStatusResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPrintApi_PrintJobStatus ppJobStatus;
        
        public CheckPrintJobStatusResponse() {
        }
        
        public CheckPrintJobStatusResponse(SimphonyPrintApi_PrintJobStatus ppJobStatus) {
            this.ppJobStatus = ppJobStatus;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrintedCheck", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class GetPrintedCheckRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public int CheckSeq;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public int EmplObjectnum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=3)]
        public int TmedObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_CheckPrintResponse ppCheckPrintLines;
        
        public GetPrintedCheckRequest() {
        }
        
        public GetPrintedCheckRequest(string vendorCode, int CheckSeq, int EmplObjectnum, int TmedObjectNum, SimphonyPosApi_CheckPrintResponse ppCheckPrintLines) {
            this.vendorCode = vendorCode;
            this.CheckSeq = CheckSeq;
            this.EmplObjectnum = EmplObjectnum;
            this.TmedObjectNum = TmedObjectNum;
            this.ppCheckPrintLines = ppCheckPrintLines;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrintedCheckResponse", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class GetPrintedCheckResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_CheckPrintResponse ppCheckPrintLines;
        
        public GetPrintedCheckResponse() {
        }
        
        public GetPrintedCheckResponse(SimphonyPosApi_CheckPrintResponse ppCheckPrintLines) {
            this.ppCheckPrintLines = ppCheckPrintLines;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOpenChecks", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class GetOpenChecksRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public int employeeObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_OpenChecks openChecks;
        
        public GetOpenChecksRequest() {
        }
        
        public GetOpenChecksRequest(string vendorCode, int employeeObjectNum, SimphonyPosApi_OpenChecks openChecks) {
            this.vendorCode = vendorCode;
            this.employeeObjectNum = employeeObjectNum;
            this.openChecks = openChecks;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOpenChecksResponse", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class GetOpenChecksResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_OpenChecks openChecks;
        
        public GetOpenChecksResponse() {
        }
        
        public GetOpenChecksResponse(SimphonyPosApi_OpenChecks openChecks) {
            this.openChecks = openChecks;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOpenChecksEx", WrapperNamespace="http://elmetor-hosting.com/EGateway/", IsWrapped=true)]
    public class GetOpenChecksExRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=1)]
        public int employeeObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://elmetor-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_OpenChecks openChecks;
        
        public GetOpenChecksExRequest() {
        }
        
        public GetOpenChecksExRequest(string vendorCode, int employeeObjectNum, SimphonyPosApi_OpenChecks openChecks) {
            this.vendorCode = vendorCode;
            this.employeeObjectNum = employeeObjectNum;
            this.openChecks = openChecks;
        }
    }
}
