#pragma warning disable 1591

namespace Plugins.DalbelioVC {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsFlexReport", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public class wsFlexReport : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsAutoFilterSetting[] autoFilterSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsReport[] childReportsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsReportColumn[] columnsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string datagridSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string filterModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsReportColumn[] groupsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isStandardReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string relationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private wsSummaryDescription[] summaryDescriptionsField;
        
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
        public wsAutoFilterSetting[] AutoFilterSettings {
            get {
                return this.autoFilterSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.autoFilterSettingsField, value) != true)) {
                    this.autoFilterSettingsField = value;
                    this.RaisePropertyChanged("AutoFilterSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsReport[] ChildReports {
            get {
                return this.childReportsField;
            }
            set {
                if ((object.ReferenceEquals(this.childReportsField, value) != true)) {
                    this.childReportsField = value;
                    this.RaisePropertyChanged("ChildReports");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsReportColumn[] Columns {
            get {
                return this.columnsField;
            }
            set {
                if ((object.ReferenceEquals(this.columnsField, value) != true)) {
                    this.columnsField = value;
                    this.RaisePropertyChanged("Columns");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DatagridSettings {
            get {
                return this.datagridSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.datagridSettingsField, value) != true)) {
                    this.datagridSettingsField = value;
                    this.RaisePropertyChanged("DatagridSettings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilterMode {
            get {
                return this.filterModeField;
            }
            set {
                if ((object.ReferenceEquals(this.filterModeField, value) != true)) {
                    this.filterModeField = value;
                    this.RaisePropertyChanged("FilterMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsReportColumn[] Groups {
            get {
                return this.groupsField;
            }
            set {
                if ((object.ReferenceEquals(this.groupsField, value) != true)) {
                    this.groupsField = value;
                    this.RaisePropertyChanged("Groups");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsStandardReport {
            get {
                return this.isStandardReportField;
            }
            set {
                if ((this.isStandardReportField.Equals(value) != true)) {
                    this.isStandardReportField = value;
                    this.RaisePropertyChanged("IsStandardReport");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationName {
            get {
                return this.relationNameField;
            }
            set {
                if ((object.ReferenceEquals(this.relationNameField, value) != true)) {
                    this.relationNameField = value;
                    this.RaisePropertyChanged("RelationName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public wsSummaryDescription[] SummaryDescriptions {
            get {
                return this.summaryDescriptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.summaryDescriptionsField, value) != true)) {
                    this.summaryDescriptionsField = value;
                    this.RaisePropertyChanged("SummaryDescriptions");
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
