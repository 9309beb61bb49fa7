#pragma warning disable 1591

namespace Plugins.DalbelioVC {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsReportColumn", Namespace="http://schemas.datacontract.org/2004/07/Dalbelio.API.v01")]
    public class wsReportColumn : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string backgroundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool deleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fontNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double fontSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fontStyleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fontWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string foregroundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string formatStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string horizontalAlignmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string titleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string typeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string verticalAlignmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool visibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double widthField;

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
        public string Background {
            get {
                return this.backgroundField;
            }
            set {
                if ((object.ReferenceEquals(this.backgroundField, value) != true)) {
                    this.backgroundField = value;
                    this.RaisePropertyChanged("Background");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Delete {
            get {
                return this.deleteField;
            }
            set {
                if ((this.deleteField.Equals(value) != true)) {
                    this.deleteField = value;
                    this.RaisePropertyChanged("Delete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.fieldNameField, value) != true)) {
                    this.fieldNameField = value;
                    this.RaisePropertyChanged("FieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FontName {
            get {
                return this.fontNameField;
            }
            set {
                if ((object.ReferenceEquals(this.fontNameField, value) != true)) {
                    this.fontNameField = value;
                    this.RaisePropertyChanged("FontName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FontSize {
            get {
                return this.fontSizeField;
            }
            set {
                if ((this.fontSizeField.Equals(value) != true)) {
                    this.fontSizeField = value;
                    this.RaisePropertyChanged("FontSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FontStyle {
            get {
                return this.fontStyleField;
            }
            set {
                if ((object.ReferenceEquals(this.fontStyleField, value) != true)) {
                    this.fontStyleField = value;
                    this.RaisePropertyChanged("FontStyle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FontWeight {
            get {
                return this.fontWeightField;
            }
            set {
                if ((object.ReferenceEquals(this.fontWeightField, value) != true)) {
                    this.fontWeightField = value;
                    this.RaisePropertyChanged("FontWeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Foreground {
            get {
                return this.foregroundField;
            }
            set {
                if ((object.ReferenceEquals(this.foregroundField, value) != true)) {
                    this.foregroundField = value;
                    this.RaisePropertyChanged("Foreground");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormatString {
            get {
                return this.formatStringField;
            }
            set {
                if ((object.ReferenceEquals(this.formatStringField, value) != true)) {
                    this.formatStringField = value;
                    this.RaisePropertyChanged("FormatString");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HorizontalAlignment {
            get {
                return this.horizontalAlignmentField;
            }
            set {
                if ((object.ReferenceEquals(this.horizontalAlignmentField, value) != true)) {
                    this.horizontalAlignmentField = value;
                    this.RaisePropertyChanged("HorizontalAlignment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                if ((object.ReferenceEquals(this.titleField, value) != true)) {
                    this.titleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.typeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.typeNameField, value) != true)) {
                    this.typeNameField = value;
                    this.RaisePropertyChanged("TypeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VerticalAlignment {
            get {
                return this.verticalAlignmentField;
            }
            set {
                if ((object.ReferenceEquals(this.verticalAlignmentField, value) != true)) {
                    this.verticalAlignmentField = value;
                    this.RaisePropertyChanged("VerticalAlignment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visible {
            get {
                return this.visibleField;
            }
            set {
                if ((this.visibleField.Equals(value) != true)) {
                    this.visibleField = value;
                    this.RaisePropertyChanged("Visible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Width {
            get {
                return this.widthField;
            }
            set {
                if ((this.widthField.Equals(value) != true)) {
                    this.widthField = value;
                    this.RaisePropertyChanged("Width");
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
