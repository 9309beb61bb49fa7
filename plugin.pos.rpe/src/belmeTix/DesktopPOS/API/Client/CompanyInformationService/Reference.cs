// Recreated from the plug-in's calls: CompanyInformationService contract and client of the belmeTix DesktopPOS client library, not in the source (generated-proxy style).
namespace belmeTix.DesktopPOS.API.Client.CompanyInformationService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://belmeTix.com/DesktopPOS/CompanyInformationService/ServiceContracts/2010/07/27", ConfigurationName="CompanyInformationService.CompanyInformationService")]
    public interface CompanyInformationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/CompanyInformationService/ServiceContracts/2010/07/27/CompanyInformationService" +
            "/GetDBInfo", ReplyAction="http://belmeTix.com/DesktopPOS/CompanyInformationService/ServiceContracts/2010/07/27/CompanyInformationService" +
            "/GetDBInfoResponse")]
        void GetDBInfo(ref string dbName, ref string instanceName);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CompanyInformationServiceClient : System.ServiceModel.ClientBase<belmeTix.DesktopPOS.API.Client.CompanyInformationService.CompanyInformationService>, belmeTix.DesktopPOS.API.Client.CompanyInformationService.CompanyInformationService {
        
        public CompanyInformationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void GetDBInfo(ref string dbName, ref string instanceName) {
            base.Channel.GetDBInfo(ref dbName, ref instanceName);
        }
    }
}
