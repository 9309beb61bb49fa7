namespace Plugins.DDPosApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OCCASION))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERCUSTOMERTYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(REWARD))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PLAN))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DEPARTMENT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PERSONDATA))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAFFDATA))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MENUPREFIX))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHARGE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DISCOUNT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TAX))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MENUITEM))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WINDOWPREFIXES))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MENUITEMPOSITION))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(POSWINDOW))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKTAX))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IMPORTTAX))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public abstract partial class DDRECORD {
        
        private string dESCRIPTIONField;
        
        private int idField;
        
        /// <remarks/>
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
            }
        }
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class REWARD : DDRECORD {
        
        private string rEWARDIDField;
        
        private decimal qUANTITYField;
        
        private string pOSMESSAGEField;
        
        private EXPIRATION[] eXPIRATIONSField;
        
        /// <remarks/>
        public string REWARDID {
            get {
                return this.rEWARDIDField;
            }
            set {
                this.rEWARDIDField = value;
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
        public string POSMESSAGE {
            get {
                return this.pOSMESSAGEField;
            }
            set {
                this.pOSMESSAGEField = value;
            }
        }
        
        /// <remarks/>
        public EXPIRATION[] EXPIRATIONS {
            get {
                return this.eXPIRATIONSField;
            }
            set {
                this.eXPIRATIONSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPIRATION {
        
        private decimal qUANTITYField;
        
        private string eXPIRESField;
        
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
        public string EXPIRES {
            get {
                return this.eXPIRESField;
            }
            set {
                this.eXPIRESField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class PLAN : DDRECORD {
        
        private System.DateTime lASTPURCHASEDATEField;
        
        private string pOSMESSAGEField;
        
        private PLANPOINT[] pLANPOINTSField;
        
        /// <remarks/>
        public System.DateTime LASTPURCHASEDATE {
            get {
                return this.lASTPURCHASEDATEField;
            }
            set {
                this.lASTPURCHASEDATEField = value;
            }
        }
        
        /// <remarks/>
        public string POSMESSAGE {
            get {
                return this.pOSMESSAGEField;
            }
            set {
                this.pOSMESSAGEField = value;
            }
        }
        
        /// <remarks/>
        public PLANPOINT[] PLANPOINTS {
            get {
                return this.pLANPOINTSField;
            }
            set {
                this.pLANPOINTSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class PLANPOINT {
        
        private string descriptionField;
        
        private decimal quantityField;
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public decimal Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class DEPARTMENT : DDRECORD {
        
        private DDREFERENCE dEPARTMENTGROUPField;
        
        private DepartmentType dEPARTMENTTYPEField;
        
        private HOURLYPAYRATE dEFAULT_HOURLY_PAY_RATEField;
        
        /// <remarks/>
        public DDREFERENCE DEPARTMENTGROUP {
            get {
                return this.dEPARTMENTGROUPField;
            }
            set {
                this.dEPARTMENTGROUPField = value;
            }
        }
        
        /// <remarks/>
        public DepartmentType DEPARTMENTTYPE {
            get {
                return this.dEPARTMENTTYPEField;
            }
            set {
                this.dEPARTMENTTYPEField = value;
            }
        }
        
        /// <remarks/>
        public HOURLYPAYRATE DEFAULT_HOURLY_PAY_RATE {
            get {
                return this.dEFAULT_HOURLY_PAY_RATEField;
            }
            set {
                this.dEFAULT_HOURLY_PAY_RATEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class HOURLYPAYRATE {
        
        private decimal rEGULARField;
        
        private decimal oVERTIMEField;
        
        private decimal oNCALLField;
        
        /// <remarks/>
        public decimal REGULAR {
            get {
                return this.rEGULARField;
            }
            set {
                this.rEGULARField = value;
            }
        }
        
        /// <remarks/>
        public decimal OVERTIME {
            get {
                return this.oVERTIMEField;
            }
            set {
                this.oVERTIMEField = value;
            }
        }
        
        /// <remarks/>
        public decimal ONCALL {
            get {
                return this.oNCALLField;
            }
            set {
                this.oNCALLField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAFFDATA))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public abstract partial class PERSONDATA : DDRECORD {
        
        private ADDRESS[] aDDRESSESField;
        
        private PHONE[] pHONESField;
        
        private EMAIL[] eMAILSField;
        
        private IMPORTANTDATE[] iMPORTANTDATESField;
        
        private GenderType gENDERField;
        
        private string fIRSTNAMEField;
        
        private string lASTNAMEField;
        
        /// <remarks/>
        public ADDRESS[] ADDRESSES {
            get {
                return this.aDDRESSESField;
            }
            set {
                this.aDDRESSESField = value;
            }
        }
        
        /// <remarks/>
        public PHONE[] PHONES {
            get {
                return this.pHONESField;
            }
            set {
                this.pHONESField = value;
            }
        }
        
        /// <remarks/>
        public EMAIL[] EMAILS {
            get {
                return this.eMAILSField;
            }
            set {
                this.eMAILSField = value;
            }
        }
        
        /// <remarks/>
        public IMPORTANTDATE[] IMPORTANTDATES {
            get {
                return this.iMPORTANTDATESField;
            }
            set {
                this.iMPORTANTDATESField = value;
            }
        }
        
        /// <remarks/>
        public GenderType GENDER {
            get {
                return this.gENDERField;
            }
            set {
                this.gENDERField = value;
            }
        }
        
        /// <remarks/>
        public string FIRSTNAME {
            get {
                return this.fIRSTNAMEField;
            }
            set {
                this.fIRSTNAMEField = value;
            }
        }
        
        /// <remarks/>
        public string LASTNAME {
            get {
                return this.lASTNAMEField;
            }
            set {
                this.lASTNAMEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class IMPORTANTDATE {
        
        private string dESCRIPTIONField;
        
        private string dETAILSField;
        
        private System.DateTime dATEField;
        
        /// <remarks/>
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        public string DETAILS {
            get {
                return this.dETAILSField;
            }
            set {
                this.dETAILSField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DATE {
            get {
                return this.dATEField;
            }
            set {
                this.dATEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class STAFFDATA : PERSONDATA {
        
        private string rEPORTNAMEField;
        
        private string pOSNAMEField;
        
        private DDREFERENCE sECURITYPOSITIONField;
        
        private STAFFDEPARTMENT[] dEPARTMENTSField;
        
        private string pAYROLLIDField;
        
        private DDREFERENCE oVERTIMEMETHODField;
        
        private WITHHOLDING wITHHOLDINGField;
        
        private PayModeType pAYMODEField;
        
        private WorkStatusType wORKSTATUSField;
        
        private decimal vACATIONHOURLYPAYRATEField;
        
        /// <remarks/>
        public string REPORTNAME {
            get {
                return this.rEPORTNAMEField;
            }
            set {
                this.rEPORTNAMEField = value;
            }
        }
        
        /// <remarks/>
        public string POSNAME {
            get {
                return this.pOSNAMEField;
            }
            set {
                this.pOSNAMEField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE SECURITYPOSITION {
            get {
                return this.sECURITYPOSITIONField;
            }
            set {
                this.sECURITYPOSITIONField = value;
            }
        }
        
        /// <remarks/>
        public STAFFDEPARTMENT[] DEPARTMENTS {
            get {
                return this.dEPARTMENTSField;
            }
            set {
                this.dEPARTMENTSField = value;
            }
        }
        
        /// <remarks/>
        public string PAYROLLID {
            get {
                return this.pAYROLLIDField;
            }
            set {
                this.pAYROLLIDField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE OVERTIMEMETHOD {
            get {
                return this.oVERTIMEMETHODField;
            }
            set {
                this.oVERTIMEMETHODField = value;
            }
        }
        
        /// <remarks/>
        public WITHHOLDING WITHHOLDING {
            get {
                return this.wITHHOLDINGField;
            }
            set {
                this.wITHHOLDINGField = value;
            }
        }
        
        /// <remarks/>
        public PayModeType PAYMODE {
            get {
                return this.pAYMODEField;
            }
            set {
                this.pAYMODEField = value;
            }
        }
        
        /// <remarks/>
        public WorkStatusType WORKSTATUS {
            get {
                return this.wORKSTATUSField;
            }
            set {
                this.wORKSTATUSField = value;
            }
        }
        
        /// <remarks/>
        public decimal VACATIONHOURLYPAYRATE {
            get {
                return this.vACATIONHOURLYPAYRATEField;
            }
            set {
                this.vACATIONHOURLYPAYRATEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class STAFFDEPARTMENT {
        
        private bool pRIMARYField;
        
        private bool aCTIVEField;
        
        private DDREFERENCE dEPARTMENTField;
        
        private DDREFERENCE rATINGLEVELField;
        
        private System.DateTime lASTCHANGEDField;
        
        private HOURLYPAYRATE hOURLY_PAY_RATEField;
        
        /// <remarks/>
        public bool PRIMARY {
            get {
                return this.pRIMARYField;
            }
            set {
                this.pRIMARYField = value;
            }
        }
        
        /// <remarks/>
        public bool ACTIVE {
            get {
                return this.aCTIVEField;
            }
            set {
                this.aCTIVEField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE DEPARTMENT {
            get {
                return this.dEPARTMENTField;
            }
            set {
                this.dEPARTMENTField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE RATINGLEVEL {
            get {
                return this.rATINGLEVELField;
            }
            set {
                this.rATINGLEVELField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LASTCHANGED {
            get {
                return this.lASTCHANGEDField;
            }
            set {
                this.lASTCHANGEDField = value;
            }
        }
        
        /// <remarks/>
        public HOURLYPAYRATE HOURLY_PAY_RATE {
            get {
                return this.hOURLY_PAY_RATEField;
            }
            set {
                this.hOURLY_PAY_RATEField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class WITHHOLDING {
        
        private int sTATEALLOWANCESField;
        
        private decimal sTATEEXTRADEDUCTIONSField;
        
        private int fEDERALALLOWANCESField;
        
        private decimal fEDERALEXTRADEDUCTIONSField;
        
        /// <remarks/>
        public int STATEALLOWANCES {
            get {
                return this.sTATEALLOWANCESField;
            }
            set {
                this.sTATEALLOWANCESField = value;
            }
        }
        
        /// <remarks/>
        public decimal STATEEXTRADEDUCTIONS {
            get {
                return this.sTATEEXTRADEDUCTIONSField;
            }
            set {
                this.sTATEEXTRADEDUCTIONSField = value;
            }
        }
        
        /// <remarks/>
        public int FEDERALALLOWANCES {
            get {
                return this.fEDERALALLOWANCESField;
            }
            set {
                this.fEDERALALLOWANCESField = value;
            }
        }
        
        /// <remarks/>
        public decimal FEDERALEXTRADEDUCTIONS {
            get {
                return this.fEDERALEXTRADEDUCTIONSField;
            }
            set {
                this.fEDERALEXTRADEDUCTIONSField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class MENUPREFIX : DDRECORD {
        
        private decimal qUANTITY_MULTIPLERField;
        
        /// <remarks/>
        public decimal QUANTITY_MULTIPLER {
            get {
                return this.qUANTITY_MULTIPLERField;
            }
            set {
                this.qUANTITY_MULTIPLERField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHARGE : DDRECORD {
        
        private CalculationMethod cALCULATIONMETHODField;
        
        private decimal cALCULATIONAMOUNTField;
        
        private int mINIMUMPLUField;
        
        private int mAXIMUMPLUField;
        
        private decimal mINIMUMCHARGEField;
        
        private decimal mAXIMUMCHARGEField;
        
        private int mINIMUMCOVERSField;
        
        private int mAXIMUMCOVERSField;
        
        private decimal mINIMUMCHECKTOTALField;
        
        private decimal mAXIMUMCHECKTOTALField;
        
        /// <remarks/>
        public CalculationMethod CALCULATIONMETHOD {
            get {
                return this.cALCULATIONMETHODField;
            }
            set {
                this.cALCULATIONMETHODField = value;
            }
        }
        
        /// <remarks/>
        public decimal CALCULATIONAMOUNT {
            get {
                return this.cALCULATIONAMOUNTField;
            }
            set {
                this.cALCULATIONAMOUNTField = value;
            }
        }
        
        /// <remarks/>
        public int MINIMUMPLU {
            get {
                return this.mINIMUMPLUField;
            }
            set {
                this.mINIMUMPLUField = value;
            }
        }
        
        /// <remarks/>
        public int MAXIMUMPLU {
            get {
                return this.mAXIMUMPLUField;
            }
            set {
                this.mAXIMUMPLUField = value;
            }
        }
        
        /// <remarks/>
        public decimal MINIMUMCHARGE {
            get {
                return this.mINIMUMCHARGEField;
            }
            set {
                this.mINIMUMCHARGEField = value;
            }
        }
        
        /// <remarks/>
        public decimal MAXIMUMCHARGE {
            get {
                return this.mAXIMUMCHARGEField;
            }
            set {
                this.mAXIMUMCHARGEField = value;
            }
        }
        
        /// <remarks/>
        public int MINIMUMCOVERS {
            get {
                return this.mINIMUMCOVERSField;
            }
            set {
                this.mINIMUMCOVERSField = value;
            }
        }
        
        /// <remarks/>
        public int MAXIMUMCOVERS {
            get {
                return this.mAXIMUMCOVERSField;
            }
            set {
                this.mAXIMUMCOVERSField = value;
            }
        }
        
        /// <remarks/>
        public decimal MINIMUMCHECKTOTAL {
            get {
                return this.mINIMUMCHECKTOTALField;
            }
            set {
                this.mINIMUMCHECKTOTALField = value;
            }
        }
        
        /// <remarks/>
        public decimal MAXIMUMCHECKTOTAL {
            get {
                return this.mAXIMUMCHECKTOTALField;
            }
            set {
                this.mAXIMUMCHECKTOTALField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class DISCOUNT : DDRECORD {
        
        private bool aPPLYTOSPECIALITEMSField;
        
        private bool aPPLYTOCHARGESField;
        
        private DiscountCategory dISCOUNTCATEGORYField;
        
        private CalculationMethod cALCULATIONMETHODField;
        
        private decimal cALCULATIONAMOUNTField;
        
        private int mINIMUMPLUField;
        
        private int mAXIMUMPLUField;
        
        private int mINIMUMQUANTITYField;
        
        private int mAXIMUMQUANTITYField;
        
        private decimal mINIMUMDISCOUNTField;
        
        private decimal mAXIMUMDISCOUNTField;
        
        private int mINIMUMCOVERSField;
        
        private int mAXIMUMCOVERSField;
        
        private decimal mINIMUMCHECKTOTALField;
        
        private decimal mAXIMUMCHECKTOTALField;
        
        /// <remarks/>
        public bool APPLYTOSPECIALITEMS {
            get {
                return this.aPPLYTOSPECIALITEMSField;
            }
            set {
                this.aPPLYTOSPECIALITEMSField = value;
            }
        }
        
        /// <remarks/>
        public bool APPLYTOCHARGES {
            get {
                return this.aPPLYTOCHARGESField;
            }
            set {
                this.aPPLYTOCHARGESField = value;
            }
        }
        
        /// <remarks/>
        public DiscountCategory DISCOUNTCATEGORY {
            get {
                return this.dISCOUNTCATEGORYField;
            }
            set {
                this.dISCOUNTCATEGORYField = value;
            }
        }
        
        /// <remarks/>
        public CalculationMethod CALCULATIONMETHOD {
            get {
                return this.cALCULATIONMETHODField;
            }
            set {
                this.cALCULATIONMETHODField = value;
            }
        }
        
        /// <remarks/>
        public decimal CALCULATIONAMOUNT {
            get {
                return this.cALCULATIONAMOUNTField;
            }
            set {
                this.cALCULATIONAMOUNTField = value;
            }
        }
        
        /// <remarks/>
        public int MINIMUMPLU {
            get {
                return this.mINIMUMPLUField;
            }
            set {
                this.mINIMUMPLUField = value;
            }
        }
        
        /// <remarks/>
        public int MAXIMUMPLU {
            get {
                return this.mAXIMUMPLUField;
            }
            set {
                this.mAXIMUMPLUField = value;
            }
        }
        
        /// <remarks/>
        public int MINIMUMQUANTITY {
            get {
                return this.mINIMUMQUANTITYField;
            }
            set {
                this.mINIMUMQUANTITYField = value;
            }
        }
        
        /// <remarks/>
        public int MAXIMUMQUANTITY {
            get {
                return this.mAXIMUMQUANTITYField;
            }
            set {
                this.mAXIMUMQUANTITYField = value;
            }
        }
        
        /// <remarks/>
        public decimal MINIMUMDISCOUNT {
            get {
                return this.mINIMUMDISCOUNTField;
            }
            set {
                this.mINIMUMDISCOUNTField = value;
            }
        }
        
        /// <remarks/>
        public decimal MAXIMUMDISCOUNT {
            get {
                return this.mAXIMUMDISCOUNTField;
            }
            set {
                this.mAXIMUMDISCOUNTField = value;
            }
        }
        
        /// <remarks/>
        public int MINIMUMCOVERS {
            get {
                return this.mINIMUMCOVERSField;
            }
            set {
                this.mINIMUMCOVERSField = value;
            }
        }
        
        /// <remarks/>
        public int MAXIMUMCOVERS {
            get {
                return this.mAXIMUMCOVERSField;
            }
            set {
                this.mAXIMUMCOVERSField = value;
            }
        }
        
        /// <remarks/>
        public decimal MINIMUMCHECKTOTAL {
            get {
                return this.mINIMUMCHECKTOTALField;
            }
            set {
                this.mINIMUMCHECKTOTALField = value;
            }
        }
        
        /// <remarks/>
        public decimal MAXIMUMCHECKTOTAL {
            get {
                return this.mAXIMUMCHECKTOTALField;
            }
            set {
                this.mAXIMUMCHECKTOTALField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class TAX : DDRECORD {
        
        private decimal rATEField;
        
        private decimal lOWEST_TAXABLE_SALES_AMOUNTField;
        
        private decimal hIGHEST_TAXABLE_SALES_AMOUNTField;
        
        private RoundingMethod rOUNDINGMETHODField;
        
        private TaxCalculationMethod tAXCALCULATIONMETHODField;
        
        private bool cAN_BE_EXEMPTField;
        
        /// <remarks/>
        public decimal RATE {
            get {
                return this.rATEField;
            }
            set {
                this.rATEField = value;
            }
        }
        
        /// <remarks/>
        public decimal LOWEST_TAXABLE_SALES_AMOUNT {
            get {
                return this.lOWEST_TAXABLE_SALES_AMOUNTField;
            }
            set {
                this.lOWEST_TAXABLE_SALES_AMOUNTField = value;
            }
        }
        
        /// <remarks/>
        public decimal HIGHEST_TAXABLE_SALES_AMOUNT {
            get {
                return this.hIGHEST_TAXABLE_SALES_AMOUNTField;
            }
            set {
                this.hIGHEST_TAXABLE_SALES_AMOUNTField = value;
            }
        }
        
        /// <remarks/>
        public RoundingMethod ROUNDINGMETHOD {
            get {
                return this.rOUNDINGMETHODField;
            }
            set {
                this.rOUNDINGMETHODField = value;
            }
        }
        
        /// <remarks/>
        public TaxCalculationMethod TAXCALCULATIONMETHOD {
            get {
                return this.tAXCALCULATIONMETHODField;
            }
            set {
                this.tAXCALCULATIONMETHODField = value;
            }
        }
        
        /// <remarks/>
        public bool CAN_BE_EXEMPT {
            get {
                return this.cAN_BE_EXEMPTField;
            }
            set {
                this.cAN_BE_EXEMPTField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class MENUITEM : DDRECORD {
        
        private string lONGDESCRIPTIONField;
        
        private decimal iTEMPRICEField;
        
        private decimal tOPPINGVALUEField;
        
        private decimal pLATECOSTField;
        
        private decimal rECIPECOSTField;
        
        private decimal sURCHARGETAXAMOUNTField;
        
        private DDREFERENCE sALESTYPEField;
        
        private DDREFERENCE mAINGROUPField;
        
        private MainType mAINTYPEField;
        
        private SalesMode sALESMODEField;
        
        private QuantityMode qUANTITYMODEField;
        
        private DDREFERENCE cOURSEField;
        
        private string pREPDESCRIPTIONField;
        
        private string pREPINSTRUCTIONSField;
        
        private DDREFERENCE pREPTYPEField;
        
        private int pREPTIME_MINUTESField;
        
        private PICTURE pICTUREField;
        
        private USERFIELD[] uSERFIELDSField;
        
        private DDREFERENCE[] tAXESField;
        
        private DDREFERENCE[] rEQUIRED_MODIFIERSField;
        
        private DDREFERENCE[] oPTIONAL_MODIFIERSField;
        
        private decimal pRICELEVEL1Field;
        
        private decimal pRICELEVEL2Field;
        
        private decimal pRICELEVEL3Field;
        
        private decimal pRICELEVEL4Field;
        
        private decimal pRICELEVEL5Field;
        
        private int pLUField;
        
        /// <remarks/>
        public string LONGDESCRIPTION {
            get {
                return this.lONGDESCRIPTIONField;
            }
            set {
                this.lONGDESCRIPTIONField = value;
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
        public decimal TOPPINGVALUE {
            get {
                return this.tOPPINGVALUEField;
            }
            set {
                this.tOPPINGVALUEField = value;
            }
        }
        
        /// <remarks/>
        public decimal PLATECOST {
            get {
                return this.pLATECOSTField;
            }
            set {
                this.pLATECOSTField = value;
            }
        }
        
        /// <remarks/>
        public decimal RECIPECOST {
            get {
                return this.rECIPECOSTField;
            }
            set {
                this.rECIPECOSTField = value;
            }
        }
        
        /// <remarks/>
        public decimal SURCHARGETAXAMOUNT {
            get {
                return this.sURCHARGETAXAMOUNTField;
            }
            set {
                this.sURCHARGETAXAMOUNTField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE SALESTYPE {
            get {
                return this.sALESTYPEField;
            }
            set {
                this.sALESTYPEField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE MAINGROUP {
            get {
                return this.mAINGROUPField;
            }
            set {
                this.mAINGROUPField = value;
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
        public SalesMode SALESMODE {
            get {
                return this.sALESMODEField;
            }
            set {
                this.sALESMODEField = value;
            }
        }
        
        /// <remarks/>
        public QuantityMode QUANTITYMODE {
            get {
                return this.qUANTITYMODEField;
            }
            set {
                this.qUANTITYMODEField = value;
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
        public string PREPDESCRIPTION {
            get {
                return this.pREPDESCRIPTIONField;
            }
            set {
                this.pREPDESCRIPTIONField = value;
            }
        }
        
        /// <remarks/>
        public string PREPINSTRUCTIONS {
            get {
                return this.pREPINSTRUCTIONSField;
            }
            set {
                this.pREPINSTRUCTIONSField = value;
            }
        }
        
        /// <remarks/>
        public DDREFERENCE PREPTYPE {
            get {
                return this.pREPTYPEField;
            }
            set {
                this.pREPTYPEField = value;
            }
        }
        
        /// <remarks/>
        public int PREPTIME_MINUTES {
            get {
                return this.pREPTIME_MINUTESField;
            }
            set {
                this.pREPTIME_MINUTESField = value;
            }
        }
        
        /// <remarks/>
        public PICTURE PICTURE {
            get {
                return this.pICTUREField;
            }
            set {
                this.pICTUREField = value;
            }
        }
        
        /// <remarks/>
        public USERFIELD[] USERFIELDS {
            get {
                return this.uSERFIELDSField;
            }
            set {
                this.uSERFIELDSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("TAX", IsNullable=false)]
        public DDREFERENCE[] TAXES {
            get {
                return this.tAXESField;
            }
            set {
                this.tAXESField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("POSWINDOW", IsNullable=false)]
        public DDREFERENCE[] REQUIRED_MODIFIERS {
            get {
                return this.rEQUIRED_MODIFIERSField;
            }
            set {
                this.rEQUIRED_MODIFIERSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("POSWINDOW", IsNullable=false)]
        public DDREFERENCE[] OPTIONAL_MODIFIERS {
            get {
                return this.oPTIONAL_MODIFIERSField;
            }
            set {
                this.oPTIONAL_MODIFIERSField = value;
            }
        }
        
        /// <remarks/>
        public decimal PRICELEVEL1 {
            get {
                return this.pRICELEVEL1Field;
            }
            set {
                this.pRICELEVEL1Field = value;
            }
        }
        
        /// <remarks/>
        public decimal PRICELEVEL2 {
            get {
                return this.pRICELEVEL2Field;
            }
            set {
                this.pRICELEVEL2Field = value;
            }
        }
        
        /// <remarks/>
        public decimal PRICELEVEL3 {
            get {
                return this.pRICELEVEL3Field;
            }
            set {
                this.pRICELEVEL3Field = value;
            }
        }
        
        /// <remarks/>
        public decimal PRICELEVEL4 {
            get {
                return this.pRICELEVEL4Field;
            }
            set {
                this.pRICELEVEL4Field = value;
            }
        }
        
        /// <remarks/>
        public decimal PRICELEVEL5 {
            get {
                return this.pRICELEVEL5Field;
            }
            set {
                this.pRICELEVEL5Field = value;
            }
        }
        
        /// <remarks/>
        public int PLU {
            get {
                return this.pLUField;
            }
            set {
                this.pLUField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class PICTURE {
        
        private string fILENAMEField;
        
        private byte[] bYTESField;
        
        /// <remarks/>
        public string FILENAME {
            get {
                return this.fILENAMEField;
            }
            set {
                this.fILENAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] BYTES {
            get {
                return this.bYTESField;
            }
            set {
                this.bYTESField = value;
            }
        }
    }
}
