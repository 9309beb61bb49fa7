// Recreated from the plug-in's calls: EmployeeService contract, client and Employee of the belmeTix DesktopPOS client library, not in the source (generated-proxy style).
namespace belmeTix.DesktopPOS.API.Client.EmployeeService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Employee", Namespace="http://belmeTix.com/DesktopPOS/EmployeeService/DataContracts/2009/10/26")]
    [System.SerializableAttribute()]
    public class Employee : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://belmeTix.com/DesktopPOS/EmployeeService/ServiceContracts/2010/07/27", ConfigurationName="EmployeeService.EmployeeService")]
    public interface EmployeeService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/EmployeeService/ServiceContracts/2010/07/27/EmployeeService" +
            "/GetCurrentUser", ReplyAction="http://belmeTix.com/DesktopPOS/EmployeeService/ServiceContracts/2010/07/27/EmployeeService" +
            "/GetCurrentUserResponse")]
        Employee GetCurrentUser();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://belmeTix.com/DesktopPOS/EmployeeService/ServiceContracts/2010/07/27/EmployeeService" +
            "/AuthenticateEmployee", ReplyAction="http://belmeTix.com/DesktopPOS/EmployeeService/ServiceContracts/2010/07/27/EmployeeService" +
            "/AuthenticateEmployeeResponse")]
        Employee AuthenticateEmployee(string userName, string password);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EmployeeServiceClient : System.ServiceModel.ClientBase<belmeTix.DesktopPOS.API.Client.EmployeeService.EmployeeService>, belmeTix.DesktopPOS.API.Client.EmployeeService.EmployeeService {
        
        public EmployeeServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Employee GetCurrentUser() {
            return base.Channel.GetCurrentUser();
        }
        
        public Employee AuthenticateEmployee(string userName, string password) {
            return base.Channel.AuthenticateEmployee(userName, password);
        }
    }
}
