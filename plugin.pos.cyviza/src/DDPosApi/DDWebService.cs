namespace Plugins.DDPosApi {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DDWebServiceSoap", Namespace="https://www.CyviZa.com/Version2/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DDRECORD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKBASE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EXPORTORDER))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IMPORTORDER))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IMPORTPAYMENT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RESPONSEBASE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(REQUESTBASE))]
    public partial class DDWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public DDWebService() {
            this.Url = "http://127.0.0.1:8094/DDWebService.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.CyviZa.com/Version2/SERVICESTATUS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SERVICESTATUSRESPONSE", Namespace="https://www.CyviZa.com/Version2/")]
        public SERVICESTATUSRESPONSETYPE SERVICESTATUS([System.Xml.Serialization.XmlElementAttribute(Namespace="https://www.CyviZa.com/Version2/")] SERVICESTATUSREQUESTTYPE SERVICESTATUSREQUEST) {
            object[] results = this.Invoke("SERVICESTATUS", new object[] {
                        SERVICESTATUSREQUEST});
            return ((SERVICESTATUSRESPONSETYPE)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.CyviZa.com/Version2/MENUEXPORTLIST", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MENUEXPORTLISTRESPONSE", Namespace="https://www.CyviZa.com/Version2/")]
        public MENUEXPORTLISTRESPONSETYPE MENUEXPORTLIST([System.Xml.Serialization.XmlElementAttribute(Namespace="https://www.CyviZa.com/Version2/")] MENUEXPORTLISTREQUESTTYPE MENUEXPORTLISTREQUEST) {
            object[] results = this.Invoke("MENUEXPORTLIST", new object[] {
                        MENUEXPORTLISTREQUEST});
            return ((MENUEXPORTLISTRESPONSETYPE)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.CyviZa.com/Version2/MENUEXPORT", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MENUEXPORTRESPONSE", Namespace="https://www.CyviZa.com/Version2/")]
        public MENUEXPORTRESPONSETYPE MENUEXPORT([System.Xml.Serialization.XmlElementAttribute(Namespace="https://www.CyviZa.com/Version2/")] MENUEXPORTREQUESTTYPE MENUEXPORTREQUEST) {
            object[] results = this.Invoke("MENUEXPORT", new object[] {
                        MENUEXPORTREQUEST});
            return ((MENUEXPORTRESPONSETYPE)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.CyviZa.com/Version2/STAFFEXPORT", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("STAFFEXPORTRESPONSE", Namespace="https://www.CyviZa.com/Version2/")]
        public STAFFEXPORTRESPONSETYPE STAFFEXPORT([System.Xml.Serialization.XmlElementAttribute(Namespace="https://www.CyviZa.com/Version2/")] STAFFEXPORTREQUESTTYPE STAFFEXPORTREQUEST) {
            object[] results = this.Invoke("STAFFEXPORT", new object[] {
                        STAFFEXPORTREQUEST});
            return ((STAFFEXPORTRESPONSETYPE)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.CyviZa.com/Version2/CHECKLIST", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CHECKLISTRESPONSE", Namespace="https://www.CyviZa.com/Version2/")]
        public CHECKLISTRESPONSETYPE CHECKLIST([System.Xml.Serialization.XmlElementAttribute(Namespace="https://www.CyviZa.com/Version2/")] CHECKLISTREQUESTTYPE CHECKLISTREQUEST) {
            object[] results = this.Invoke("CHECKLIST", new object[] {
                        CHECKLISTREQUEST});
            return ((CHECKLISTRESPONSETYPE)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.CyviZa.com/Version2/CHECKEXPORT", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CHECKEXPORTRESPONSE", Namespace="https://www.CyviZa.com/Version2/")]
        public CHECKEXPORTRESPONSETYPE CHECKEXPORT([System.Xml.Serialization.XmlElementAttribute(Namespace="https://www.CyviZa.com/Version2/")] CHECKEXPORTREQUESTTYPE CHECKEXPORTREQUEST) {
            object[] results = this.Invoke("CHECKEXPORT", new object[] {
                        CHECKEXPORTREQUEST});
            return ((CHECKEXPORTRESPONSETYPE)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.CyviZa.com/Version2/CHECKIMPORT", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CHECKIMPORTRESPONSE", Namespace="https://www.CyviZa.com/Version2/")]
        public CHECKIMPORTRESPONSETYPE CHECKIMPORT([System.Xml.Serialization.XmlElementAttribute(Namespace="https://www.CyviZa.com/Version2/")] CHECKIMPORTREQUESTTYPE CHECKIMPORTREQUEST) {
            object[] results = this.Invoke("CHECKIMPORT", new object[] {
                        CHECKIMPORTREQUEST});
            return ((CHECKIMPORTRESPONSETYPE)(results[0]));
        }
    }
}
