using System;

namespace Plugins.DDPosApi
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CHECKLISTREQUESTTYPE : REQUESTBASE {
        
        private CHECKFILTER fILTERField;
        
        public CHECKFILTER FILTER {
            get {
                return this.fILTERField;
            }
            set {
                this.fILTERField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKSUMMARY))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKFILTER))]
    public abstract partial class CHECKBASE {
        
        private int cHECKNUMBERField;

        private int tABLENUMBERField;
        
        private int sTATIONField;
        
        private DDREFERENCE pROFITCENTERField;
        
        private DDREFERENCE sERVERField;
        
        private string cHECKNAMEField;

        public int CHECKNUMBER {
            get {
                return this.cHECKNUMBERField;
            }
            set {
                this.cHECKNUMBERField = value;
            }
        }

        public int TABLENUMBER {
            get {
                return this.tABLENUMBERField;
            }
            set {
                this.tABLENUMBERField = value;
            }
        }

        public int STATION {
            get {
                return this.sTATIONField;
            }
            set {
                this.sTATIONField = value;
            }
        }
        
        public DDREFERENCE PROFITCENTER {
            get {
                return this.pROFITCENTERField;
            }
            set {
                this.pROFITCENTERField = value;
            }
        }
        
        public DDREFERENCE SERVER {
            get {
                return this.sERVERField;
            }
            set {
                this.sERVERField = value;
            }
        }
        
        public string CHECKNAME {
            get {
                return this.cHECKNAMEField;
            }
            set {
                this.cHECKNAMEField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERAUTHORIZATION {
        
        private bool aPPROVEDField;
        
        private string aUTHCODEField;
        
        private string pOSMESSAGEField;
        
        private string rEWARDIDField;
        
        private decimal aPPROVEDAMOUNTField;
        
        private int cHECKNUMBERField;
        
        private int fREQUENTDINERIDField;
        
        public bool APPROVED {
            get {
                return this.aPPROVEDField;
            }
            set {
                this.aPPROVEDField = value;
            }
        }
        
        public string AUTHCODE {
            get {
                return this.aUTHCODEField;
            }
            set {
                this.aUTHCODEField = value;
            }
        }
        
        public string POSMESSAGE {
            get {
                return this.pOSMESSAGEField;
            }
            set {
                this.pOSMESSAGEField = value;
            }
        }
        
        public string REWARDID {
            get {
                return this.rEWARDIDField;
            }
            set {
                this.rEWARDIDField = value;
            }
        }
        
        public decimal APPROVEDAMOUNT {
            get {
                return this.aPPROVEDAMOUNTField;
            }
            set {
                this.aPPROVEDAMOUNTField = value;
            }
        }
        
        public int CHECKNUMBER {
            get {
                return this.cHECKNUMBERField;
            }
            set {
                this.cHECKNUMBERField = value;
            }
        }
        
        public int FREQUENTDINERID {
            get {
                return this.fREQUENTDINERIDField;
            }
            set {
                this.fREQUENTDINERIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class ITEMOUT {
        
        private DDREFERENCE mENUITEMField;
        
        private decimal qUANTITYField;
        
        public DDREFERENCE MENUITEM {
            get {
                return this.mENUITEMField;
            }
            set {
                this.mENUITEMField = value;
            }
        }
        
        public decimal QUANTITY {
            get {
                return this.qUANTITYField;
            }
            set {
                this.qUANTITYField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EXPORTAUTHORIZATION {
        
        private int aUTHORIZATIONIDField;
        
        private decimal aMOUNTAUTHORIZATIONField;
        
        private System.DateTime tIMEAUTHORIZATIONField;
        
        private int pERSONField;
        
        private DDREFERENCE sERVERField;
        
        private DDREFERENCE mANAGERField;
        
        private DDREFERENCE pROFITCENTERField;
        
        private string aPPROVALNUMBERField;
        
        private string lASTFOURDIGITSField;
        
        private string nAMEField;
        
        private CardType cARDTYPEField;
        
        private string cARDENTRYField;
        
        private string aUTHORIZATIONTEXTField;
        
        public int AUTHORIZATIONID {
            get {
                return this.aUTHORIZATIONIDField;
            }
            set {
                this.aUTHORIZATIONIDField = value;
            }
        }
        
        public decimal AMOUNTAUTHORIZATION {
            get {
                return this.aMOUNTAUTHORIZATIONField;
            }
            set {
                this.aMOUNTAUTHORIZATIONField = value;
            }
        }
        
        public System.DateTime TIMEAUTHORIZATION {
            get {
                return this.tIMEAUTHORIZATIONField;
            }
            set {
                this.tIMEAUTHORIZATIONField = value;
            }
        }
        
        public int PERSON {
            get {
                return this.pERSONField;
            }
            set {
                this.pERSONField = value;
            }
        }
        
        public DDREFERENCE SERVER {
            get {
                return this.sERVERField;
            }
            set {
                this.sERVERField = value;
            }
        }
        
        public DDREFERENCE MANAGER {
            get {
                return this.mANAGERField;
            }
            set {
                this.mANAGERField = value;
            }
        }
        
        public DDREFERENCE PROFITCENTER {
            get {
                return this.pROFITCENTERField;
            }
            set {
                this.pROFITCENTERField = value;
            }
        }
        
        public string APPROVALNUMBER {
            get {
                return this.aPPROVALNUMBERField;
            }
            set {
                this.aPPROVALNUMBERField = value;
            }
        }
        
        public string LASTFOURDIGITS {
            get {
                return this.lASTFOURDIGITSField;
            }
            set {
                this.lASTFOURDIGITSField = value;
            }
        }
        
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
            }
        }
        
        public CardType CARDTYPE {
            get {
                return this.cARDTYPEField;
            }
            set {
                this.cARDTYPEField = value;
            }
        }
        
        public string CARDENTRY {
            get {
                return this.cARDENTRYField;
            }
            set {
                this.cARDENTRYField = value;
            }
        }
        
        public string AUTHORIZATIONTEXT {
            get {
                return this.aUTHORIZATIONTEXTField;
            }
            set {
                this.aUTHORIZATIONTEXTField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERSEARCHRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERREFUNDRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERREDEEMRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERPLANLISTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINEROCCASIONLISTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERINTERESTLISTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERCUSTOMERRESPONSEBASE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERLOOKUPRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINEREDITCARDRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINEREDITCUSTOMERRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERDELETERESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERCUSTOMERRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERCHECKRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SERVICELOGRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SERVICESTATUSRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAFFSTATUSRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAFFEXPORTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ITEMOUTEXPORTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ITEMOUTEXPORTLISTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MENUEXPORTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MENUEXPORTLISTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKPRINTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKEXPORTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKIMPORTRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHECKLISTRESPONSETYPE))]
    public abstract partial class RESPONSEBASE {
        
        private string rEQUESTUNIQUEIDField;
        
        private CODEVERSION cyviZaField;
        
        private RESULT[] rESULTSField;
        
        private bool sUCCESSField;
        
        public string REQUESTUNIQUEID {
            get {
                return this.rEQUESTUNIQUEIDField;
            }
            set {
                this.rEQUESTUNIQUEIDField = value;
            }
        }
        
        public CODEVERSION CYVIZA {
            get {
                return this.cyviZaField;
            }
            set {
                this.cyviZaField = value;
            }
        }
        
        public RESULT[] RESULTS {
            get {
                return this.rESULTSField;
            }
            set {
                this.rESULTSField = value;
            }
        }
        
        public bool SUCCESS {
            get {
                return this.sUCCESSField;
            }
            set {
                this.sUCCESSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class CODEVERSION {
        
        private string sOFTWARENAMEField;
        
        private string sOFTWAREAPIVERSIONField;
        
        private string sOFTWARECODEVERSIONField;
        
        public string SOFTWARENAME {
            get {
                return this.sOFTWARENAMEField;
            }
            set {
                this.sOFTWARENAMEField = value;
            }
        }
        
        public string SOFTWAREAPIVERSION {
            get {
                return this.sOFTWAREAPIVERSIONField;
            }
            set {
                this.sOFTWAREAPIVERSIONField = value;
            }
        }
        
        public string SOFTWARECODEVERSION {
            get {
                return this.sOFTWARECODEVERSIONField;
            }
            set {
                this.sOFTWARECODEVERSIONField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERSEARCHRESPONSETYPE : RESPONSEBASE {
        
        private string pOSMESSAGEField;
        
        private DDREFERENCE[] fREQUENTDINERSField;
        
        public string POSMESSAGE {
            get {
                return this.pOSMESSAGEField;
            }
            set {
                this.pOSMESSAGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FREQUENTDINER", IsNullable=false)]
        public DDREFERENCE[] FREQUENTDINERS {
            get {
                return this.fREQUENTDINERSField;
            }
            set {
                this.fREQUENTDINERSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERREFUNDRESPONSETYPE : RESPONSEBASE {
        
        private FREQUENTDINERAUTHORIZATION aUTHORIZATIONField;
        
        public FREQUENTDINERAUTHORIZATION AUTHORIZATION {
            get {
                return this.aUTHORIZATIONField;
            }
            set {
                this.aUTHORIZATIONField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERREDEEMRESPONSETYPE : RESPONSEBASE {
        
        private FREQUENTDINERAUTHORIZATION aUTHORIZATIONField;
        
        public FREQUENTDINERAUTHORIZATION AUTHORIZATION {
            get {
                return this.aUTHORIZATIONField;
            }
            set {
                this.aUTHORIZATIONField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERPLANLISTRESPONSETYPE : RESPONSEBASE {
        
        private string pOSMESSAGEField;
        
        private DDREFERENCE[] pLANSField;
        
        public string POSMESSAGE {
            get {
                return this.pOSMESSAGEField;
            }
            set {
                this.pOSMESSAGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PLAN", IsNullable=false)]
        public DDREFERENCE[] PLANS {
            get {
                return this.pLANSField;
            }
            set {
                this.pLANSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINEROCCASIONLISTRESPONSETYPE : RESPONSEBASE {
        
        private string pOSMESSAGEField;
        
        private DDREFERENCE[] oCCASIONSField;
        
        public string POSMESSAGE {
            get {
                return this.pOSMESSAGEField;
            }
            set {
                this.pOSMESSAGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("OCCASION", IsNullable=false)]
        public DDREFERENCE[] OCCASIONS {
            get {
                return this.oCCASIONSField;
            }
            set {
                this.oCCASIONSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERINTERESTLISTRESPONSETYPE : RESPONSEBASE {
        
        private string pOSMESSAGEField;
        
        private DDREFERENCE[] iNTERESTSField;
        
        public string POSMESSAGE {
            get {
                return this.pOSMESSAGEField;
            }
            set {
                this.pOSMESSAGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("INTEREST", IsNullable=false)]
        public DDREFERENCE[] INTERESTS {
            get {
                return this.iNTERESTSField;
            }
            set {
                this.iNTERESTSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERLOOKUPRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINEREDITCARDRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINEREDITCUSTOMERRESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERDELETERESPONSETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FREQUENTDINERCUSTOMERRESPONSETYPE))]
    public abstract partial class FREQUENTDINERCUSTOMERRESPONSEBASE : RESPONSEBASE {
        
        private FREQUENTDINERCUSTOMERTYPE cUSTOMERField;
        
        public FREQUENTDINERCUSTOMERTYPE CUSTOMER {
            get {
                return this.cUSTOMERField;
            }
            set {
                this.cUSTOMERField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class FREQUENTDINERCUSTOMERTYPE : DDRECORD {
        
        private ADDRESS[] aDDRESSESField;
        
        private PHONE[] pHONESField;
        
        private EMAIL[] eMAILSField;
        
        private OCCASION[] oCCASIONSField;
        
        private DDREFERENCE[] iNTERESTSField;
        
        private DDREFERENCE[] fAVORITEMENUITEMSField;
        
        private PLAN pLANSField;
        
        private REWARD[] rEWARDSField;
        
        private string mEMBERNUMBERField;
        
        private string fIRSTNAMEField;
        
        private string lASTNAMEField;
        
        private string tITLEField;
        
        private string cOMPANYField;
        
        private string pOSMESSAGEField;
        
        private FrequentDinerCustomerStatus cUSTOMERSTATUSField;
        
        private bool fOUNDWITHCARDField;
        
        public ADDRESS[] ADDRESSES {
            get {
                return this.aDDRESSESField;
            }
            set {
                this.aDDRESSESField = value;
            }
        }
        
        public PHONE[] PHONES {
            get {
                return this.pHONESField;
            }
            set {
                this.pHONESField = value;
            }
        }
        
        public EMAIL[] EMAILS {
            get {
                return this.eMAILSField;
            }
            set {
                this.eMAILSField = value;
            }
        }
        
        public OCCASION[] OCCASIONS {
            get {
                return this.oCCASIONSField;
            }
            set {
                this.oCCASIONSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("INTEREST", IsNullable=false)]
        public DDREFERENCE[] INTERESTS {
            get {
                return this.iNTERESTSField;
            }
            set {
                this.iNTERESTSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("MENUITEM", IsNullable=false)]
        public DDREFERENCE[] FAVORITEMENUITEMS {
            get {
                return this.fAVORITEMENUITEMSField;
            }
            set {
                this.fAVORITEMENUITEMSField = value;
            }
        }
        
        public PLAN PLANS {
            get {
                return this.pLANSField;
            }
            set {
                this.pLANSField = value;
            }
        }
        
        public REWARD[] REWARDS {
            get {
                return this.rEWARDSField;
            }
            set {
                this.rEWARDSField = value;
            }
        }
        
        public string MEMBERNUMBER {
            get {
                return this.mEMBERNUMBERField;
            }
            set {
                this.mEMBERNUMBERField = value;
            }
        }
        
        public string FIRSTNAME {
            get {
                return this.fIRSTNAMEField;
            }
            set {
                this.fIRSTNAMEField = value;
            }
        }
        
        public string LASTNAME {
            get {
                return this.lASTNAMEField;
            }
            set {
                this.lASTNAMEField = value;
            }
        }
        
        public string TITLE {
            get {
                return this.tITLEField;
            }
            set {
                this.tITLEField = value;
            }
        }
        
        public string COMPANY {
            get {
                return this.cOMPANYField;
            }
            set {
                this.cOMPANYField = value;
            }
        }
        
        public string POSMESSAGE {
            get {
                return this.pOSMESSAGEField;
            }
            set {
                this.pOSMESSAGEField = value;
            }
        }
        
        public FrequentDinerCustomerStatus CUSTOMERSTATUS {
            get {
                return this.cUSTOMERSTATUSField;
            }
            set {
                this.cUSTOMERSTATUSField = value;
            }
        }
        
        public bool FOUNDWITHCARD {
            get {
                return this.fOUNDWITHCARDField;
            }
            set {
                this.fOUNDWITHCARDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class ADDRESS {
        
        private string dESCRIPTIONField;
        
        private AddressType aDDRESSTYPEField;
        
        private string bUILDINGField;
        
        private string sTREETField;
        
        private string cITYField;
        
        private string sTATEField;
        
        private string pOSTALCODEField;
        
        private string dIRECTIONSField;
        
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
            }
        }
        
        public AddressType ADDRESSTYPE {
            get {
                return this.aDDRESSTYPEField;
            }
            set {
                this.aDDRESSTYPEField = value;
            }
        }
        
        public string BUILDING {
            get {
                return this.bUILDINGField;
            }
            set {
                this.bUILDINGField = value;
            }
        }
        
        public string STREET {
            get {
                return this.sTREETField;
            }
            set {
                this.sTREETField = value;
            }
        }
        
        public string CITY {
            get {
                return this.cITYField;
            }
            set {
                this.cITYField = value;
            }
        }
        
        public string STATE {
            get {
                return this.sTATEField;
            }
            set {
                this.sTATEField = value;
            }
        }
        
        public string POSTALCODE {
            get {
                return this.pOSTALCODEField;
            }
            set {
                this.pOSTALCODEField = value;
            }
        }
        
        public string DIRECTIONS {
            get {
                return this.dIRECTIONSField;
            }
            set {
                this.dIRECTIONSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class PHONE {
        
        private string dESCRIPTIONField;
        
        private PhoneType pHONETYPEField;
        
        private string pHONE1Field;
        
        private string eXTENSIONField;
        
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
            }
        }
        
        public PhoneType PHONETYPE {
            get {
                return this.pHONETYPEField;
            }
            set {
                this.pHONETYPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PHONE")]
        public string PHONE1 {
            get {
                return this.pHONE1Field;
            }
            set {
                this.pHONE1Field = value;
            }
        }
        
        public string EXTENSION {
            get {
                return this.eXTENSIONField;
            }
            set {
                this.eXTENSIONField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class EMAIL {
        
        private string dESCRIPTIONField;
        
        private EmailType eMAILTYPEField;
        
        private string eMAIL1Field;
        
        public string DESCRIPTION {
            get {
                return this.dESCRIPTIONField;
            }
            set {
                this.dESCRIPTIONField = value;
            }
        }
        
        public EmailType EMAILTYPE {
            get {
                return this.eMAILTYPEField;
            }
            set {
                this.eMAILTYPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EMAIL")]
        public string EMAIL1 {
            get {
                return this.eMAIL1Field;
            }
            set {
                this.eMAIL1Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.CyviZa.com/Version2/")]
    public partial class OCCASION : DDRECORD {
        
        private string dETAILField;
        
        private System.DateTime dATEField;
        
        public string DETAIL {
            get {
                return this.dETAILField;
            }
            set {
                this.dETAILField = value;
            }
        }
        
        public System.DateTime DATE {
            get {
                return this.dATEField;
            }
            set {
                this.dATEField = value;
            }
        }
    }
}
