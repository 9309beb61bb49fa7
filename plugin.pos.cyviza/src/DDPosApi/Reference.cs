namespace Plugins.DDPosApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class DDREFERENCE {
        
        private int idField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class RESULT {
        
        private int cODEField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CODE {
            get {
                return this.cODEField;
            }
            set {
                this.cODEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class USERFIELD {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class WINDOWPREFIXES : DDRECORD {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class MENUITEMPOSITION : DDRECORD {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class POSWINDOW : DDRECORD {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class IMPORTTAX : DDRECORD {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKTAX : DDRECORD {
        
        private decimal tAXAMOUNTField;
        
        /// <remarks/>
        public decimal TAXAMOUNT {
            get {
                return this.tAXAMOUNTField;
            }
            set {
                this.tAXAMOUNTField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SERVICESTATUSREQUESTTYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MENUEXPORTLISTREQUESTTYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MENUEXPORTREQUESTTYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAFFEXPORTREQUESTTYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKLISTREQUESTTYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKEXPORTREQUESTTYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKIMPORTREQUESTTYPE))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public abstract partial class REQUESTBASE {
        
        private CODEVERSION cLIENTSOFTWAREField;
        
        private string rEQUESTUNIQUEIDField;
        
        /// <remarks/>
        public CODEVERSION CLIENTSOFTWARE {
            get {
                return this.cLIENTSOFTWAREField;
            }
            set {
                this.cLIENTSOFTWAREField = value;
            }
        }
        
        /// <remarks/>
        public string REQUESTUNIQUEID {
            get {
                return this.rEQUESTUNIQUEIDField;
            }
            set {
                this.rEQUESTUNIQUEIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class SERVICESTATUSREQUESTTYPE : REQUESTBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class MENUEXPORTLISTREQUESTTYPE : REQUESTBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class MENUEXPORTREQUESTTYPE : REQUESTBASE {
        
        private string mENUEXPORTNAMEField;
        
        private MenuType mENUEXPORTTYPEField;
        
        /// <remarks/>
        public string MENUEXPORTNAME {
            get {
                return this.mENUEXPORTNAMEField;
            }
            set {
                this.mENUEXPORTNAMEField = value;
            }
        }
        
        /// <remarks/>
        public MenuType MENUEXPORTTYPE {
            get {
                return this.mENUEXPORTTYPEField;
            }
            set {
                this.mENUEXPORTTYPEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class STAFFEXPORTREQUESTTYPE : REQUESTBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKEXPORTREQUESTTYPE : REQUESTBASE {
        
        private int cHECKNUMBERField;
        
        /// <remarks/>
        public int CHECKNUMBER {
            get {
                return this.cHECKNUMBERField;
            }
            set {
                this.cHECKNUMBERField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKIMPORTREQUESTTYPE : REQUESTBASE {
        
        private int cHECKNUMBERField;
        
        private int tABLENUMBERField;
        
        private DDREFERENCE sERVERField;
        
        private string cHECKNAMEField;
        
        private CheckAccess cHECKACCESSField;
        
        private System.DateTime sERVICETIMEField;
        
        private PERSON[] pERSONSField;
        
        private IMPORTORDER[] oRDERSField;
        
        private IMPORTPAYMENT[] pAYMENTSField;
        
        /// <remarks/>
        public int CHECKNUMBER {
            get {
                return this.cHECKNUMBERField;
            }
            set {
                this.cHECKNUMBERField = value;
            }
        }
        
        /// <remarks/>
        public int TABLENUMBER {
            get {
                return this.tABLENUMBERField;
            }
            set {
                this.tABLENUMBERField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE SERVER {
            get {
                return this.sERVERField;
            }
            set {
                this.sERVERField = value;
            }
        }
        
        /// <remarks/>
        public string CHECKNAME {
            get {
                return this.cHECKNAMEField;
            }
            set {
                this.cHECKNAMEField = value;
            }
        }
        
        /// <remarks/>
        public CheckAccess CHECKACCESS {
            get {
                return this.cHECKACCESSField;
            }
            set {
                this.cHECKACCESSField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SERVICETIME {
            get {
                return this.sERVICETIMEField;
            }
            set {
                this.sERVICETIMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PERSON", IsNullable=false)]
        public PERSON[] PERSONS {
            get {
                return this.pERSONSField;
            }
            set {
                this.pERSONSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MENUITEM", typeof(IMPORTMENUITEM), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CHARGE", typeof(IMPORTCHARGE), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DISCOUNT", typeof(IMPORTDISCOUNT), IsNullable=false)]
        public IMPORTORDER[] ORDERS {
            get {
                return this.oRDERSField;
            }
            set {
                this.oRDERSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PAYMENTOTHERCLIENTSIDE", typeof(PAYMENTOTHERCLIENTSIDE), IsNullable=false)]
        public IMPORTPAYMENT[] PAYMENTS {
            get {
                return this.pAYMENTSField;
            }
            set {
                this.pAYMENTSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class PERSON {
        
        private int nUMBERField;
        
        private string nAMEField;
        
        /// <remarks/>
        public int NUMBER {
            get {
                return this.nUMBERField;
            }
            set {
                this.nUMBERField = value;
            }
        }
        
        /// <remarks/>
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class PERSONREFERENCE {
        
        private int nUMBERField;
        
        /// <remarks/>
        public int NUMBER {
            get {
                return this.nUMBERField;
            }
            set {
                this.nUMBERField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IMPORTMENUITEM))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IMPORTCHARGE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IMPORTDISCOUNT))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public abstract partial class IMPORTORDER {
        
        private PERSONREFERENCE pERSONField;
        
        /// <remarks/>
        public PERSONREFERENCE PERSON {
            get {
                return this.pERSONField;
            }
            set {
                this.pERSONField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class IMPORTMENUITEM : IMPORTORDER {
        
        private DDREFERENCE mENUITEMField;
        
        private string dETAILField;
        
        private int iTEMLEVELField;
        
        private decimal pRICEField;
        
        private decimal qUANTITYField;
        
        private ToppingPart tOPPINGPARTField;
        
        /// <remarks/>
        public DDREFERENCE MENUITEM {
            get {
                return this.mENUITEMField;
            }
            set {
                this.mENUITEMField = value;
            }
        }
        
        /// <remarks/>
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        /// <remarks/>
        public int ITEMLEVEL {
            get {
                return this.iTEMLEVELField;
            }
            set {
                this.iTEMLEVELField = value;
            }
        }
        
        /// <remarks/>
        public decimal PRICE {
            get {
                return this.pRICEField;
            }
            set {
                this.pRICEField = value;
            }
        }
        
        /// <remarks/>
        public decimal QUANTITY {
            get {
                return this.qUANTITYField;
            }
            set {
                this.qUANTITYField = value;
            }
        }
        
        /// <remarks/>
        public ToppingPart TOPPINGPART {
            get {
                return this.tOPPINGPARTField;
            }
            set {
                this.tOPPINGPARTField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class IMPORTCHARGE : IMPORTORDER {
        
        private DDREFERENCE cHARGEField;
        
        private string dETAILField;
        
        private decimal aMOUNTField;
        
        /// <remarks/>
        public DDREFERENCE CHARGE {
            get {
                return this.cHARGEField;
            }
            set {
                this.cHARGEField = value;
            }
        }
        
        /// <remarks/>
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        /// <remarks/>
        public decimal AMOUNT {
            get {
                return this.aMOUNTField;
            }
            set {
                this.aMOUNTField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class IMPORTDISCOUNT : IMPORTORDER {
        
        private DDREFERENCE dISCOUNTField;
        
        private string dETAILField;
        
        private decimal aMOUNTField;
        
        /// <remarks/>
        public DDREFERENCE DISCOUNT {
            get {
                return this.dISCOUNTField;
            }
            set {
                this.dISCOUNTField = value;
            }
        }
        
        /// <remarks/>
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        /// <remarks/>
        public decimal AMOUNT {
            get {
                return this.aMOUNTField;
            }
            set {
                this.aMOUNTField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PAYMENTOTHERCLIENTSIDE))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public abstract partial class IMPORTPAYMENT {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class PAYMENTOTHERCLIENTSIDE : IMPORTPAYMENT {
        
        private OtherPaymentType oTHERPAYMENTTYPEField;
        
        private decimal aMOUNTField;
        
        private decimal tIPField;
        
        private string dETAILField;
        
        private PERSONREFERENCE pERSONField;
        
        /// <remarks/>
        public OtherPaymentType OTHERPAYMENTTYPE {
            get {
                return this.oTHERPAYMENTTYPEField;
            }
            set {
                this.oTHERPAYMENTTYPEField = value;
            }
        }
        
        /// <remarks/>
        public decimal AMOUNT {
            get {
                return this.aMOUNTField;
            }
            set {
                this.aMOUNTField = value;
            }
        }
        
        /// <remarks/>
        public decimal TIP {
            get {
                return this.tIPField;
            }
            set {
                this.tIPField = value;
            }
        }
        
        /// <remarks/>
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        /// <remarks/>
        public PERSONREFERENCE PERSON {
            get {
                return this.pERSONField;
            }
            set {
                this.pERSONField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKSUMMARY : CHECKBASE {
        
        private System.DateTime tIMEOPENEDField;
        
        /// <remarks/>
        public System.DateTime TIMEOPENED {
            get {
                return this.tIMEOPENEDField;
            }
            set {
                this.tIMEOPENEDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKFILTER : CHECKBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class SERVICESTATUSRESPONSETYPE : RESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKIMPORTRESPONSETYPE : RESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERCHECKRESPONSETYPE : RESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class SERVICELOGRESPONSETYPE : RESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class STAFFSTATUSRESPONSETYPE : RESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class ITEMOUTEXPORTRESPONSETYPE : RESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class ITEMOUTEXPORTLISTRESPONSETYPE : RESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKPRINTRESPONSETYPE : RESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERLOOKUPRESPONSETYPE : FREQUENTDINERCUSTOMERRESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINEREDITCARDRESPONSETYPE : FREQUENTDINERCUSTOMERRESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINEREDITCUSTOMERRESPONSETYPE : FREQUENTDINERCUSTOMERRESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERDELETERESPONSETYPE : FREQUENTDINERCUSTOMERRESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERCUSTOMERRESPONSETYPE : FREQUENTDINERCUSTOMERRESPONSEBASE {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class MENUEXPORTLISTRESPONSETYPE : RESPONSEBASE {
        
        private string[] mENUEXPORTNAMESField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MENUEXPORTNAME", IsNullable=false)]
        public string[] MENUEXPORTNAMES {
            get {
                return this.mENUEXPORTNAMESField;
            }
            set {
                this.mENUEXPORTNAMESField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class MENUEXPORTRESPONSETYPE : RESPONSEBASE {
        
        private MENUITEM[] mENUITEMSField;
        
        private CHARGE[] cHARGESField;
        
        private DISCOUNT[] dISCOUNTSField;
        
        private TAX[] tAXESField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MENUITEM", IsNullable=false)]
        public MENUITEM[] MENUITEMS {
            get {
                return this.mENUITEMSField;
            }
            set {
                this.mENUITEMSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CHARGE", IsNullable=false)]
        public CHARGE[] CHARGES {
            get {
                return this.cHARGESField;
            }
            set {
                this.cHARGESField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DISCOUNT", IsNullable=false)]
        public DISCOUNT[] DISCOUNTS {
            get {
                return this.dISCOUNTSField;
            }
            set {
                this.dISCOUNTSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TAX", IsNullable=false)]
        public TAX[] TAXES {
            get {
                return this.tAXESField;
            }
            set {
                this.tAXESField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class STAFFEXPORTRESPONSETYPE : RESPONSEBASE {
        
        private STAFFDATA[] eMPLOYEESField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EMPLOYEE", IsNullable=false)]
        public STAFFDATA[] EMPLOYEES {
            get {
                return this.eMPLOYEESField;
            }
            set {
                this.eMPLOYEESField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKLISTRESPONSETYPE : RESPONSEBASE {
        
        private CHECKSUMMARY[] cHECKSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CHECK", IsNullable=false)]
        public CHECKSUMMARY[] CHECKS {
            get {
                return this.cHECKSField;
            }
            set {
                this.cHECKSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKEXPORTRESPONSETYPE : RESPONSEBASE {
        
        private EXPORTCHECK cHECKField;
        
        private CHECKTOTALS tOTALSField;
        
        private PERSON[] pERSONSField;
        
        private EXPORTORDER[] oRDERSField;
        
        private EXPORTRECEIPT[] rECEIPTSField;
        
        /// <remarks/>
        public EXPORTCHECK CHECK {
            get {
                return this.cHECKField;
            }
            set {
                this.cHECKField = value;
            }
        }
        
        /// <remarks/>
        public CHECKTOTALS TOTALS {
            get {
                return this.tOTALSField;
            }
            set {
                this.tOTALSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PERSON", IsNullable=false)]
        public PERSON[] PERSONS {
            get {
                return this.pERSONSField;
            }
            set {
                this.pERSONSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MENUITEM", typeof(EXPORTORDERMENUITEM), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MODIFIER", typeof(EXPORTORDERMODIFIER), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CHARGE", typeof(EXPORTORDERCHARGE), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DISCOUNT", typeof(EXPORTORDERDISCOUNT), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("GIFTCARDPURCHASE", typeof(EXPORTORDERGIFTCARDPURCHASE), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PAIDIN", typeof(EXPORTORDERPAIDIN), IsNullable=false)]
        public EXPORTORDER[] ORDERS {
            get {
                return this.oRDERSField;
            }
            set {
                this.oRDERSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RECEIPT", IsNullable=false)]
        public EXPORTRECEIPT[] RECEIPTS {
            get {
                return this.rECEIPTSField;
            }
            set {
                this.rECEIPTSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPORTCHECK {
        
        private int cHECKNUMBERField;
        
        private int tABLENUMBERField;
        
        private DDREFERENCE sERVERField;
        
        private string cHECKNAMEField;
        
        private System.DateTime tIMEOPENEDField;
        
        private System.DateTime tIMECLOSEField;
        
        /// <remarks/>
        public int CHECKNUMBER {
            get {
                return this.cHECKNUMBERField;
            }
            set {
                this.cHECKNUMBERField = value;
            }
        }
        
        /// <remarks/>
        public int TABLENUMBER {
            get {
                return this.tABLENUMBERField;
            }
            set {
                this.tABLENUMBERField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE SERVER {
            get {
                return this.sERVERField;
            }
            set {
                this.sERVERField = value;
            }
        }
        
        /// <remarks/>
        public string CHECKNAME {
            get {
                return this.cHECKNAMEField;
            }
            set {
                this.cHECKNAMEField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TIMEOPENED {
            get {
                return this.tIMEOPENEDField;
            }
            set {
                this.tIMEOPENEDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TIMECLOSE {
            get {
                return this.tIMECLOSEField;
            }
            set {
                this.tIMECLOSEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKTOTALS {
        
        private CHECKTAX[] tAXESField;
        
        private decimal cHARGESField;
        
        private decimal tIPField;
        
        private decimal cHECKTOTALField;
        
        private decimal pAIDField;
        
        private decimal oWEDField;
        
        private CheckStatus cHECKSTATUSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TAX", IsNullable=false)]
        public CHECKTAX[] TAXES {
            get {
                return this.tAXESField;
            }
            set {
                this.tAXESField = value;
            }
        }
        
        /// <remarks/>
        public decimal CHARGES {
            get {
                return this.cHARGESField;
            }
            set {
                this.cHARGESField = value;
            }
        }
        
        /// <remarks/>
        public decimal TIP {
            get {
                return this.tIPField;
            }
            set {
                this.tIPField = value;
            }
        }
        
        /// <remarks/>
        public decimal CHECKTOTAL {
            get {
                return this.cHECKTOTALField;
            }
            set {
                this.cHECKTOTALField = value;
            }
        }
        
        /// <remarks/>
        public decimal PAID {
            get {
                return this.pAIDField;
            }
            set {
                this.pAIDField = value;
            }
        }
        
        /// <remarks/>
        public decimal OWED {
            get {
                return this.oWEDField;
            }
            set {
                this.oWEDField = value;
            }
        }
        
        /// <remarks/>
        public CheckStatus CHECKSTATUS {
            get {
                return this.cHECKSTATUSField;
            }
            set {
                this.cHECKSTATUSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EXPORTORDERMENUITEM))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EXPORTORDERMODIFIER))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EXPORTORDERCHARGE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EXPORTORDERDISCOUNT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EXPORTORDERGIFTCARDPURCHASE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EXPORTORDERPAIDIN))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public abstract partial class EXPORTORDER {
        
        private PERSONREFERENCE pERSONField;
        
        private DDREFERENCE sERVERField;
        
        /// <remarks/>
        public PERSONREFERENCE PERSON {
            get {
                return this.pERSONField;
            }
            set {
                this.pERSONField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE SERVER {
            get {
                return this.sERVERField;
            }
            set {
                this.sERVERField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPORTORDERMENUITEM : EXPORTORDER {
        
        private DDREFERENCE mENUITEMField;
        
        private MainType mAINTYPEField;
        
        private DDREFERENCE cOURSEField;
        
        private decimal iTEMPRICEField;
        
        private decimal iTEMQUANTITYField;
        
        /// <remarks/>
        public DDREFERENCE MENUITEM {
            get {
                return this.mENUITEMField;
            }
            set {
                this.mENUITEMField = value;
            }
        }
        
        /// <remarks/>
        public MainType MAINTYPE {
            get {
                return this.mAINTYPEField;
            }
            set {
                this.mAINTYPEField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE COURSE {
            get {
                return this.cOURSEField;
            }
            set {
                this.cOURSEField = value;
            }
        }
        
        /// <remarks/>
        public decimal ITEMPRICE {
            get {
                return this.iTEMPRICEField;
            }
            set {
                this.iTEMPRICEField = value;
            }
        }
        
        /// <remarks/>
        public decimal ITEMQUANTITY {
            get {
                return this.iTEMQUANTITYField;
            }
            set {
                this.iTEMQUANTITYField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPORTORDERMODIFIER : EXPORTORDER {
        
        private DDREFERENCE mENUITEMField;
        
        private int iTEMLEVELField;
        
        private string dETAILField;
        
        private decimal iTEMPRICEField;
        
        private decimal iTEMQUANTITYField;
        
        /// <remarks/>
        public DDREFERENCE MENUITEM {
            get {
                return this.mENUITEMField;
            }
            set {
                this.mENUITEMField = value;
            }
        }
        
        /// <remarks/>
        public int ITEMLEVEL {
            get {
                return this.iTEMLEVELField;
            }
            set {
                this.iTEMLEVELField = value;
            }
        }
        
        /// <remarks/>
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        /// <remarks/>
        public decimal ITEMPRICE {
            get {
                return this.iTEMPRICEField;
            }
            set {
                this.iTEMPRICEField = value;
            }
        }
        
        /// <remarks/>
        public decimal ITEMQUANTITY {
            get {
                return this.iTEMQUANTITYField;
            }
            set {
                this.iTEMQUANTITYField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPORTORDERCHARGE : EXPORTORDER {
        
        private DDREFERENCE cHARGEField;
        
        private string dETAILField;
        
        private decimal aMOUNTField;
        
        /// <remarks/>
        public DDREFERENCE CHARGE {
            get {
                return this.cHARGEField;
            }
            set {
                this.cHARGEField = value;
            }
        }
        
        /// <remarks/>
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        /// <remarks/>
        public decimal AMOUNT {
            get {
                return this.aMOUNTField;
            }
            set {
                this.aMOUNTField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPORTORDERDISCOUNT : EXPORTORDER {
        
        private DDREFERENCE dISCOUNTField;
        
        private string dETAILField;
        
        private decimal aMOUNTField;
        
        private System.DateTime tIMEORDEREDField;
        
        /// <remarks/>
        public DDREFERENCE DISCOUNT {
            get {
                return this.dISCOUNTField;
            }
            set {
                this.dISCOUNTField = value;
            }
        }
        
        /// <remarks/>
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        /// <remarks/>
        public decimal AMOUNT {
            get {
                return this.aMOUNTField;
            }
            set {
                this.aMOUNTField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TIMEORDERED {
            get {
                return this.tIMEORDEREDField;
            }
            set {
                this.tIMEORDEREDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPORTORDERGIFTCARDPURCHASE : EXPORTORDER {
        
        private string dETAILField;
        
        private decimal aMOUNTField;
        
        private System.DateTime tIMEORDEREDField;
        
        /// <remarks/>
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        /// <remarks/>
        public decimal AMOUNT {
            get {
                return this.aMOUNTField;
            }
            set {
                this.aMOUNTField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TIMEORDERED {
            get {
                return this.tIMEORDEREDField;
            }
            set {
                this.tIMEORDEREDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPORTORDERPAIDIN : EXPORTORDER {
        
        private string dETAILField;
        
        private decimal aMOUNTField;
        
        private System.DateTime tIMEORDEREDField;
        
        /// <remarks/>
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        /// <remarks/>
        public decimal AMOUNT {
            get {
                return this.aMOUNTField;
            }
            set {
                this.aMOUNTField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TIMEORDERED {
            get {
                return this.tIMEORDEREDField;
            }
            set {
                this.tIMEORDEREDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPORTRECEIPT {
        
        private PERSONREFERENCE pERSONField;
        
        private decimal pAIDField;
        
        private decimal tIPField;
        
        private System.DateTime tIMERECEIPTField;
        
        private DDREFERENCE rECEIPTCATEGORYField;
        
        private DDREFERENCE rECEIPTTRANSACTIONField;
        
        /// <remarks/>
        public PERSONREFERENCE PERSON {
            get {
                return this.pERSONField;
            }
            set {
                this.pERSONField = value;
            }
        }
        
        /// <remarks/>
        public decimal PAID {
            get {
                return this.pAIDField;
            }
            set {
                this.pAIDField = value;
            }
        }
        
        /// <remarks/>
        public decimal TIP {
            get {
                return this.tIPField;
            }
            set {
                this.tIPField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TIMERECEIPT {
            get {
                return this.tIMERECEIPTField;
            }
            set {
                this.tIMERECEIPTField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE RECEIPTCATEGORY {
            get {
                return this.rECEIPTCATEGORYField;
            }
            set {
                this.rECEIPTCATEGORYField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE RECEIPTTRANSACTION {
            get {
                return this.rECEIPTTRANSACTIONField;
            }
            set {
                this.rECEIPTTRANSACTIONField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum SalesMode {
        
        /// <remarks/>
        MenuItem,
        
        /// <remarks/>
        Modifier,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum TaxCalculationMethod {
        
        /// <remarks/>
        Cumulative,
        
        /// <remarks/>
        Surcharge,
        
        /// <remarks/>
        ValueAddedTax,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum MenuType {
        
        /// <remarks/>
        MenuFull,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum CheckAccess {
        
        /// <remarks/>
        FindOnly,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum CheckStatus {
        
        /// <remarks/>
        OPEN,
        
        /// <remarks/>
        CLOSED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum ToppingPart {
        
        /// <remarks/>
        Whole,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum OtherPaymentType {
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum MainType {
        
        /// <remarks/>
        Food,
        
        /// <remarks/>
        Beverage,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum CalculationMethod {
        
        /// <remarks/>
        Amount,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum DiscountCategory {
        
        /// <remarks/>
        Discount,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum RoundingMethod {
        
        /// <remarks/>
        Normal,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum QuantityMode {
        
        /// <remarks/>
        Whole,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum DepartmentType {
        
        /// <remarks/>
        FrontOfHouse,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum GenderType {
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum PayModeType {
        
        /// <remarks/>
        Hourly,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum WorkStatusType {
        
        /// <remarks/>
        Active,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum FrequentDinerCustomerStatus {
        
        /// <remarks/>
        Active,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum AddressType {
        
        /// <remarks/>
        Home,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum PhoneType {
        
        /// <remarks/>
        Home,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum EmailType {
        
        /// <remarks/>
        Home,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public enum CardType {
        
        /// <remarks/>
        Other,
    }
}
