namespace Plugins.ResPosApi {
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_SvcCharge {
        
        private int svcChgObjectNumField;
        
        private string svcChgAmountOrPercentField;
        
        private string svcChgReferenceField;
        
        public int SvcChgObjectNum {
            get {
                return this.svcChgObjectNumField;
            }
            set {
                this.svcChgObjectNumField = value;
            }
        }
        
        public string SvcChgAmountOrPercent {
            get {
                return this.svcChgAmountOrPercentField;
            }
            set {
                this.svcChgAmountOrPercentField = value;
            }
        }
        
        public string SvcChgReference {
            get {
                return this.svcChgReferenceField;
            }
            set {
                this.svcChgReferenceField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResPosAPI_ComboMeal {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    public enum EPaymentDirective {
        
        NO_E_PAYMENT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    public enum EAccountDataSource {
        
        SOURCE_UNDEFINED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    public enum EAccountType {
        
        ACCOUNT_TYPE_UNDEFINED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    public enum EActivityStatusType {
        
        ACTIVITY_UNDEFINED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    public enum ResPosAPI_EDtlType {
        
        DTL_TYPE_UNDEFINED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.elmetor.com/RESPOS")]
    public enum ResPrintAPI_Status {
        
        STATUS_UNDEFINED,
    }
}
