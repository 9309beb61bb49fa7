#pragma warning disable 1591

namespace Plugins.DalbelioVC {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsReport", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public class wsReport : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string categoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataSetIdentifierStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataSetNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string descriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string filenameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsFlexReport flexReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fullNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string localNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsReportParameter[] reportParametersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReportTypes reportTypeField;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                if ((object.ReferenceEquals(this.categoryField, value) != true)) {
                    this.categoryField = value;
                    this.RaisePropertyChanged("Category");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataSetIdentifierString {
            get {
                return this.dataSetIdentifierStringField;
            }
            set {
                if ((object.ReferenceEquals(this.dataSetIdentifierStringField, value) != true)) {
                    this.dataSetIdentifierStringField = value;
                    this.RaisePropertyChanged("DataSetIdentifierString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataSetName {
            get {
                return this.dataSetNameField;
            }
            set {
                if ((object.ReferenceEquals(this.dataSetNameField, value) != true)) {
                    this.dataSetNameField = value;
                    this.RaisePropertyChanged("DataSetName");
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
        public string Filename {
            get {
                return this.filenameField;
            }
            set {
                if ((object.ReferenceEquals(this.filenameField, value) != true)) {
                    this.filenameField = value;
                    this.RaisePropertyChanged("Filename");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsFlexReport FlexReport {
            get {
                return this.flexReportField;
            }
            set {
                if ((object.ReferenceEquals(this.flexReportField, value) != true)) {
                    this.flexReportField = value;
                    this.RaisePropertyChanged("FlexReport");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                if ((object.ReferenceEquals(this.fullNameField, value) != true)) {
                    this.fullNameField = value;
                    this.RaisePropertyChanged("FullName");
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
        public wsReportParameter[] ReportParameters {
            get {
                return this.reportParametersField;
            }
            set {
                if ((object.ReferenceEquals(this.reportParametersField, value) != true)) {
                    this.reportParametersField = value;
                    this.RaisePropertyChanged("ReportParameters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReportTypes ReportType {
            get {
                return this.reportTypeField;
            }
            set {
                if ((this.reportTypeField.Equals(value) != true)) {
                    this.reportTypeField = value;
                    this.RaisePropertyChanged("ReportType");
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
}

#pragma warning restore 1591
