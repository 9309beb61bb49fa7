using System.ServiceModel;

namespace Plugins.SimphonyPosApi
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetOpenChecksExResponse", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class GetOpenChecksExResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_OpenChecks openChecks;

        public GetOpenChecksExResponse()
        {
        }

        public GetOpenChecksExResponse(SimphonyPosApi_OpenChecks openChecks)
        {
            this.openChecks = openChecks;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetOpenChecksByRVC", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class GetOpenChecksByRVCRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public string vendorCode;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 1)]
        public int employeeObjectNum;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 2)]
        public int revenueCenterObjectNum;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 3)]
        public SimphonyPosApi_OpenChecks openChecks;

        public GetOpenChecksByRVCRequest()
        {
        }

        public GetOpenChecksByRVCRequest(string vendorCode, int employeeObjectNum, int revenueCenterObjectNum, SimphonyPosApi_OpenChecks openChecks)
        {
            this.vendorCode = vendorCode;
            this.employeeObjectNum = employeeObjectNum;
            this.revenueCenterObjectNum = revenueCenterObjectNum;
            this.openChecks = openChecks;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetOpenChecksByRVCResponse", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class GetOpenChecksByRVCResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_OpenChecks openChecks;

        public GetOpenChecksByRVCResponse()
        {
        }

        public GetOpenChecksByRVCResponse(SimphonyPosApi_OpenChecks openChecks)
        {
            this.openChecks = openChecks;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetChecks", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class GetChecksRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_CheckRequest ppCheckFilter;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 1)]
        public SimphonyPosApi_CheckResponse ppChecksResponse;

        public GetChecksRequest()
        {
        }

        public GetChecksRequest(SimphonyPosApi_CheckRequest ppCheckFilter, SimphonyPosApi_CheckResponse ppChecksResponse)
        {
            this.ppCheckFilter = ppCheckFilter;
            this.ppChecksResponse = ppChecksResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetChecksResponse", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class GetChecksResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_CheckResponse ppChecksResponse;

        public GetChecksResponse()
        {
        }

        public GetChecksResponse(SimphonyPosApi_CheckResponse ppChecksResponse)
        {
            this.ppChecksResponse = ppChecksResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetCheckDetail", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class GetCheckDetailRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_CheckDetailRequest ppCheckDetailFilter;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 1)]
        public SimphonyPosApi_CheckDetailResponse ppCheckDetailResponse;

        public GetCheckDetailRequest()
        {
        }

        public GetCheckDetailRequest(SimphonyPosApi_CheckDetailRequest ppCheckDetailFilter, SimphonyPosApi_CheckDetailResponse ppCheckDetailResponse)
        {
            this.ppCheckDetailFilter = ppCheckDetailFilter;
            this.ppCheckDetailResponse = ppCheckDetailResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GetCheckDetailResponse", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class GetCheckDetailResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_CheckDetailResponse ppCheckDetailResponse;

        public GetCheckDetailResponse()
        {
        }

        public GetCheckDetailResponse(SimphonyPosApi_CheckDetailResponse ppCheckDetailResponse)
        {
            this.ppCheckDetailResponse = ppCheckDetailResponse;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CalculateTransactionTotalsEx", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class CalculateTransactionTotalsExRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 1)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 2)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 3)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 4)]
        public int revenueCenterObjectNum;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 5)]
        public short orderType;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 6)]
        public int employeeObjectNum;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 7)]
        public int checkGuestcount;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 8)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;
        public CalculateTransactionTotalsExRequest()
        {
        }

        public CalculateTransactionTotalsExRequest(SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, SimphonyPosApi_ComboMealEx[] ppComboMealsEx, SimphonyPosApi_SvcChargeEx pSvcChargeEx, SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, int revenueCenterObjectNum, short orderType, int employeeObjectNum, int checkGuestcount, SimphonyPosApi_TotalsResponseEx pTotalsResponseEx)
        {
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.revenueCenterObjectNum = revenueCenterObjectNum;
            this.orderType = orderType;
            this.employeeObjectNum = employeeObjectNum;
            this.checkGuestcount = checkGuestcount;
            this.pTotalsResponseEx = pTotalsResponseEx;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CalculateTransactionTotalsExResponse", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class CalculateTransactionTotalsExResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 1)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 2)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 3)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 4)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;

        public CalculateTransactionTotalsExResponse()
        {
        }

        public CalculateTransactionTotalsExResponse(SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, SimphonyPosApi_ComboMealEx[] ppComboMealsEx, SimphonyPosApi_SvcChargeEx pSvcChargeEx, SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, SimphonyPosApi_TotalsResponseEx pTotalsResponseEx)
        {
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTotalsResponseEx = pTotalsResponseEx;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "PostTransactionEx2", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class PostTransactionEx2Request
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 1)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 2)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 3)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 4)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 5)]
        public SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx2;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 6)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 7)]
        public string[] ppCheckPrintLines;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 8)]
        public string[] ppVoucherOutput;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 9)]
        public SimphonyPosApi_Extensibility[] checkExtensibilityDetails;

        public PostTransactionEx2Request()
        {
        }

        public PostTransactionEx2Request(SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, SimphonyPosApi_ComboMealEx[] ppComboMealsEx, SimphonyPosApi_SvcChargeEx pSvcChargeEx, SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx2, SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, string[] ppCheckPrintLines, string[] ppVoucherOutput, SimphonyPosApi_Extensibility[] checkExtensibilityDetails)
        {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTmedDetailEx2 = pTmedDetailEx2;
            this.pTotalsResponseEx = pTotalsResponseEx;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
            this.checkExtensibilityDetails = checkExtensibilityDetails;
        }
    }


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "PostTransactionEx2Response", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class PostTransactionEx2Response
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 1)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 2)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 3)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 4)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 5)]
        public SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx2;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 6)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 7)]
        public string[] ppCheckPrintLines;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 8)]
        public string[] ppVoucherOutput;

        public PostTransactionEx2Response()
        {
        }

        public PostTransactionEx2Response(SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, SimphonyPosApi_ComboMealEx[] ppComboMealsEx, SimphonyPosApi_SvcChargeEx pSvcChargeEx, SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx2, SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, string[] ppCheckPrintLines, string[] ppVoucherOutput)
        {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTmedDetailEx2 = pTmedDetailEx2;
            this.pTotalsResponseEx = pTotalsResponseEx;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContract(WrapperName = "AddToExistingCheckEx2", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class AddToExistingCheckEx2Request
    {

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 1)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 2)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 3)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 4)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 5)]
        public SimphonyPosApi_TmedDetailItemEx2 pTmedDetailEx3;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 6)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 7)]
        public string[] ppCheckPrintLines;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 8)]
        public string[] ppVoucherOutput;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 9)]
        public SimphonyPosApi_Extensibility[] checkExtensibilityDetails;

        public AddToExistingCheckEx2Request()
        {
        }

        public AddToExistingCheckEx2Request(SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, SimphonyPosApi_ComboMealEx[] ppComboMealsEx, SimphonyPosApi_SvcChargeEx pSvcChargeEx, SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, SimphonyPosApi_TmedDetailItemEx2 pTmedDetailEx3, SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, string[] ppCheckPrintLines, string[] ppVoucherOutput, SimphonyPosApi_Extensibility[] checkExtensibilityDetails)
        {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTmedDetailEx3 = pTmedDetailEx3;
            this.pTotalsResponseEx = pTotalsResponseEx;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
            this.checkExtensibilityDetails = checkExtensibilityDetails;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContract(WrapperName = "AddToExistingCheckEx2Response", WrapperNamespace = "http://elmetor-hosting.com/EGateway/", IsWrapped = true)]
    public partial class AddToExistingCheckEx2Response
    {

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 1)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 2)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 3)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 4)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 5)]
        public SimphonyPosApi_TmedDetailItemEx2 pTmedDetailEx3;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 6)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 7)]
        public string[] ppCheckPrintLines;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://elmetor-hosting.com/EGateway/", Order = 8)]
        public string[] ppVoucherOutput;

        public AddToExistingCheckEx2Response()
        {
        }

        public AddToExistingCheckEx2Response(SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, SimphonyPosApi_ComboMealEx[] ppComboMealsEx, SimphonyPosApi_SvcChargeEx pSvcChargeEx, SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, SimphonyPosApi_TmedDetailItemEx2 pTmedDetailEx3, SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, string[] ppCheckPrintLines, string[] ppVoucherOutput)
        {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTmedDetailEx3 = pTmedDetailEx3;
            this.pTotalsResponseEx = pTotalsResponseEx;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }


}
