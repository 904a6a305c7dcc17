using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using System.ServiceModel;
namespace Selderix {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObvifenInputLK-RESP-DATE-TIME", Namespace="http://notused/")]
    public class ObvifenInputLKRESPDATETIME : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string lKRESPDATESTAMPField;
        
        private string lKRESPTIMESTAMPField;
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-DATE-STAMP", IsNullable=true, Order=0)]
        public string LKRESPDATESTAMP {
            get {
                return this.lKRESPDATESTAMPField;
            }
            set {
                this.lKRESPDATESTAMPField = value;
                this.RaisePropertyChanged("LKRESPDATESTAMP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-TIME-STAMP", IsNullable=true, Order=1)]
        public string LKRESPTIMESTAMP {
            get {
                return this.lKRESPTIMESTAMPField;
            }
            set {
                this.lKRESPTIMESTAMPField = value;
                this.RaisePropertyChanged("LKRESPTIMESTAMP");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObvifenInputLK-RESP-OUTPUT-AREA", Namespace="http://notused/")]
    public class ObvifenInputLKRESPOUTPUTAREA : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string lKRESPCOMMSTATUSField;
        
        private System.Nullable<int> lKRESPAUTHCODEField;
        
        private System.Nullable<decimal> lKRESPPOINTBALANCEField;
        
        private System.Nullable<decimal> lKRESPPOINTSPENDField;
        
        private string lKRESPRESPONSECODEField;
        
        private string lKRESPACCOUNTNAMEField;
        
        private string lKRESPADDRSTREETField;
        
        private string lKRESPADDRCITYField;
        
        private string lKRESPADDRSTATEField;
        
        private string lKRESPADDRZIPField;
        
        private string lKRESPERRORCODEField;
        
        private string lKRESPERRORDESCField;
        
        private string lKRESPBRANCHIDField;
        
        private string lKRESPDISTIDField;
        
        private string lKRESPPRPLEVELField;
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-COMM-STATUS", IsNullable=true, Order=0)]
        public string LKRESPCOMMSTATUS {
            get {
                return this.lKRESPCOMMSTATUSField;
            }
            set {
                this.lKRESPCOMMSTATUSField = value;
                this.RaisePropertyChanged("LKRESPCOMMSTATUS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-AUTH-CODE", IsNullable=true, Order=1)]
        public System.Nullable<int> LKRESPAUTHCODE {
            get {
                return this.lKRESPAUTHCODEField;
            }
            set {
                this.lKRESPAUTHCODEField = value;
                this.RaisePropertyChanged("LKRESPAUTHCODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-POINT-BALANCE", IsNullable=true, Order=2)]
        public System.Nullable<decimal> LKRESPPOINTBALANCE {
            get {
                return this.lKRESPPOINTBALANCEField;
            }
            set {
                this.lKRESPPOINTBALANCEField = value;
                this.RaisePropertyChanged("LKRESPPOINTBALANCE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-POINT-SPEND", IsNullable=true, Order=3)]
        public System.Nullable<decimal> LKRESPPOINTSPEND {
            get {
                return this.lKRESPPOINTSPENDField;
            }
            set {
                this.lKRESPPOINTSPENDField = value;
                this.RaisePropertyChanged("LKRESPPOINTSPEND");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-RESPONSE-CODE", IsNullable=true, Order=4)]
        public string LKRESPRESPONSECODE {
            get {
                return this.lKRESPRESPONSECODEField;
            }
            set {
                this.lKRESPRESPONSECODEField = value;
                this.RaisePropertyChanged("LKRESPRESPONSECODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-ACCOUNT-NAME", IsNullable=true, Order=5)]
        public string LKRESPACCOUNTNAME {
            get {
                return this.lKRESPACCOUNTNAMEField;
            }
            set {
                this.lKRESPACCOUNTNAMEField = value;
                this.RaisePropertyChanged("LKRESPACCOUNTNAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-ADDR-STREET", IsNullable=true, Order=6)]
        public string LKRESPADDRSTREET {
            get {
                return this.lKRESPADDRSTREETField;
            }
            set {
                this.lKRESPADDRSTREETField = value;
                this.RaisePropertyChanged("LKRESPADDRSTREET");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-ADDR-CITY", IsNullable=true, Order=7)]
        public string LKRESPADDRCITY {
            get {
                return this.lKRESPADDRCITYField;
            }
            set {
                this.lKRESPADDRCITYField = value;
                this.RaisePropertyChanged("LKRESPADDRCITY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-ADDR-STATE", IsNullable=true, Order=8)]
        public string LKRESPADDRSTATE {
            get {
                return this.lKRESPADDRSTATEField;
            }
            set {
                this.lKRESPADDRSTATEField = value;
                this.RaisePropertyChanged("LKRESPADDRSTATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-ADDR-ZIP", IsNullable=true, Order=9)]
        public string LKRESPADDRZIP {
            get {
                return this.lKRESPADDRZIPField;
            }
            set {
                this.lKRESPADDRZIPField = value;
                this.RaisePropertyChanged("LKRESPADDRZIP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-ERROR-CODE", IsNullable=true, Order=10)]
        public string LKRESPERRORCODE {
            get {
                return this.lKRESPERRORCODEField;
            }
            set {
                this.lKRESPERRORCODEField = value;
                this.RaisePropertyChanged("LKRESPERRORCODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-ERROR-DESC", IsNullable=true, Order=11)]
        public string LKRESPERRORDESC {
            get {
                return this.lKRESPERRORDESCField;
            }
            set {
                this.lKRESPERRORDESCField = value;
                this.RaisePropertyChanged("LKRESPERRORDESC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-BRANCH-ID", IsNullable=true, Order=12)]
        public string LKRESPBRANCHID {
            get {
                return this.lKRESPBRANCHIDField;
            }
            set {
                this.lKRESPBRANCHIDField = value;
                this.RaisePropertyChanged("LKRESPBRANCHID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-DIST-ID", IsNullable=true, Order=13)]
        public string LKRESPDISTID {
            get {
                return this.lKRESPDISTIDField;
            }
            set {
                this.lKRESPDISTIDField = value;
                this.RaisePropertyChanged("LKRESPDISTID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-PRP-LEVEL", IsNullable=true, Order=14)]
        public string LKRESPPRPLEVEL {
            get {
                return this.lKRESPPRPLEVELField;
            }
            set {
                this.lKRESPPRPLEVELField = value;
                this.RaisePropertyChanged("LKRESPPRPLEVEL");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObvifenInputLK-OBVIFEN-INPUT-PARAMETER", Namespace="http://notused/")]
    public class ObvifenInputLKMARITZINPUTPARAMETER : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string lKMRTZPROCESSREQUESTField;
        
        private string lKMRTZCLIENTIDField;
        
        private string lKMRTZCLIENTTRANField;
        
        private System.Nullable<long> lKMRTZORDERNUMField;
        
        private string lKMRTZACCOUNTNUMField;
        
        private string lKMRTZACCOUNTNAMEField;
        
        private string lKMRTZTRANFLAGField;
        
        private string lKMRTZORDERAMOUNTField;
        
        private string lKMRTZTRANDATEField;
        
        private string lKMRTZTRANTIMEField;
        
        private System.Nullable<int> lKMRTZAUTHCODEField;
        
        private string lKMRTZNUMITEMSField;
        
        private ObvifenInputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL[] lKMRTZITEMDETAILField;
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-PROCESS-REQUEST", IsNullable=true, Order=0)]
        public string LKMRTZPROCESSREQUEST {
            get {
                return this.lKMRTZPROCESSREQUESTField;
            }
            set {
                this.lKMRTZPROCESSREQUESTField = value;
                this.RaisePropertyChanged("LKMRTZPROCESSREQUEST");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-CLIENT-ID", IsNullable=true, Order=1)]
        public string LKMRTZCLIENTID {
            get {
                return this.lKMRTZCLIENTIDField;
            }
            set {
                this.lKMRTZCLIENTIDField = value;
                this.RaisePropertyChanged("LKMRTZCLIENTID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-CLIENT-TRAN", IsNullable=true, Order=2)]
        public string LKMRTZCLIENTTRAN {
            get {
                return this.lKMRTZCLIENTTRANField;
            }
            set {
                this.lKMRTZCLIENTTRANField = value;
                this.RaisePropertyChanged("LKMRTZCLIENTTRAN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ORDER-NUM", IsNullable=true, Order=3)]
        public System.Nullable<long> LKMRTZORDERNUM {
            get {
                return this.lKMRTZORDERNUMField;
            }
            set {
                this.lKMRTZORDERNUMField = value;
                this.RaisePropertyChanged("LKMRTZORDERNUM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ACCOUNT-NUM", IsNullable=true, Order=4)]
        public string LKMRTZACCOUNTNUM {
            get {
                return this.lKMRTZACCOUNTNUMField;
            }
            set {
                this.lKMRTZACCOUNTNUMField = value;
                this.RaisePropertyChanged("LKMRTZACCOUNTNUM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ACCOUNT-NAME", IsNullable=true, Order=5)]
        public string LKMRTZACCOUNTNAME {
            get {
                return this.lKMRTZACCOUNTNAMEField;
            }
            set {
                this.lKMRTZACCOUNTNAMEField = value;
                this.RaisePropertyChanged("LKMRTZACCOUNTNAME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-TRAN-FLAG", IsNullable=true, Order=6)]
        public string LKMRTZTRANFLAG {
            get {
                return this.lKMRTZTRANFLAGField;
            }
            set {
                this.lKMRTZTRANFLAGField = value;
                this.RaisePropertyChanged("LKMRTZTRANFLAG");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ORDER-AMOUNT", IsNullable=true, Order=7)]
        public string LKMRTZORDERAMOUNT {
            get {
                return this.lKMRTZORDERAMOUNTField;
            }
            set {
                this.lKMRTZORDERAMOUNTField = value;
                this.RaisePropertyChanged("LKMRTZORDERAMOUNT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-TRAN-DATE", IsNullable=true, Order=8)]
        public string LKMRTZTRANDATE {
            get {
                return this.lKMRTZTRANDATEField;
            }
            set {
                this.lKMRTZTRANDATEField = value;
                this.RaisePropertyChanged("LKMRTZTRANDATE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-TRAN-TIME", IsNullable=true, Order=9)]
        public string LKMRTZTRANTIME {
            get {
                return this.lKMRTZTRANTIMEField;
            }
            set {
                this.lKMRTZTRANTIMEField = value;
                this.RaisePropertyChanged("LKMRTZTRANTIME");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-AUTH-CODE", IsNullable=true, Order=10)]
        public System.Nullable<int> LKMRTZAUTHCODE {
            get {
                return this.lKMRTZAUTHCODEField;
            }
            set {
                this.lKMRTZAUTHCODEField = value;
                this.RaisePropertyChanged("LKMRTZAUTHCODE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-NUM-ITEMS", IsNullable=true, Order=11)]
        public string LKMRTZNUMITEMS {
            get {
                return this.lKMRTZNUMITEMSField;
            }
            set {
                this.lKMRTZNUMITEMSField = value;
                this.RaisePropertyChanged("LKMRTZNUMITEMS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-DETAIL", IsNullable=true, Order=12)]
        public ObvifenInputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL[] LKMRTZITEMDETAIL {
            get {
                return this.lKMRTZITEMDETAILField;
            }
            set {
                this.lKMRTZITEMDETAILField = value;
                this.RaisePropertyChanged("LKMRTZITEMDETAIL");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObvifenInputLK-OBVIFEN-INPUT-PARAMETERLK-MRTZ-ITEM-DETAIL", Namespace="http://notused/")]
    public class ObvifenInputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string lKMRTZITEMSOURCEField;
        
        private string lKMRTZITEMNUMField;
        
        private string lKMRTZITEMQTYField;
        
        private string lKMRTZITEMPOINTSField;
        
        private string lKMRTZITEMDESCField;
        
        private string lKMRTZITEMCOSTField;
        
        private string lKMRTZITEMFFEEField;
        
        private string lKMRTZITEMADVField;
        
        private string lKMRTZITEMSHIPField;
        
        private string lKMRTZITEMTAXEXEMPTField;
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-SOURCE", IsNullable=true, Order=0)]
        public string LKMRTZITEMSOURCE {
            get {
                return this.lKMRTZITEMSOURCEField;
            }
            set {
                this.lKMRTZITEMSOURCEField = value;
                this.RaisePropertyChanged("LKMRTZITEMSOURCE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-NUM", IsNullable=true, Order=1)]
        public string LKMRTZITEMNUM {
            get {
                return this.lKMRTZITEMNUMField;
            }
            set {
                this.lKMRTZITEMNUMField = value;
                this.RaisePropertyChanged("LKMRTZITEMNUM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-QTY", IsNullable=true, Order=2)]
        public string LKMRTZITEMQTY {
            get {
                return this.lKMRTZITEMQTYField;
            }
            set {
                this.lKMRTZITEMQTYField = value;
                this.RaisePropertyChanged("LKMRTZITEMQTY");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-POINTS", IsNullable=true, Order=3)]
        public string LKMRTZITEMPOINTS {
            get {
                return this.lKMRTZITEMPOINTSField;
            }
            set {
                this.lKMRTZITEMPOINTSField = value;
                this.RaisePropertyChanged("LKMRTZITEMPOINTS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-DESC", IsNullable=true, Order=4)]
        public string LKMRTZITEMDESC {
            get {
                return this.lKMRTZITEMDESCField;
            }
            set {
                this.lKMRTZITEMDESCField = value;
                this.RaisePropertyChanged("LKMRTZITEMDESC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-COST", IsNullable=true, Order=5)]
        public string LKMRTZITEMCOST {
            get {
                return this.lKMRTZITEMCOSTField;
            }
            set {
                this.lKMRTZITEMCOSTField = value;
                this.RaisePropertyChanged("LKMRTZITEMCOST");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-FFEE", IsNullable=true, Order=6)]
        public string LKMRTZITEMFFEE {
            get {
                return this.lKMRTZITEMFFEEField;
            }
            set {
                this.lKMRTZITEMFFEEField = value;
                this.RaisePropertyChanged("LKMRTZITEMFFEE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-ADV", IsNullable=true, Order=7)]
        public string LKMRTZITEMADV {
            get {
                return this.lKMRTZITEMADVField;
            }
            set {
                this.lKMRTZITEMADVField = value;
                this.RaisePropertyChanged("LKMRTZITEMADV");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-SHIP", IsNullable=true, Order=8)]
        public string LKMRTZITEMSHIP {
            get {
                return this.lKMRTZITEMSHIPField;
            }
            set {
                this.lKMRTZITEMSHIPField = value;
                this.RaisePropertyChanged("LKMRTZITEMSHIP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-MRTZ-ITEM-TAX-EXEMPT", IsNullable=true, Order=9)]
        public string LKMRTZITEMTAXEXEMPT {
            get {
                return this.lKMRTZITEMTAXEXEMPTField;
            }
            set {
                this.lKMRTZITEMTAXEXEMPTField = value;
                this.RaisePropertyChanged("LKMRTZITEMTAXEXEMPT");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notused/")]
    public class ObvifenInput : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObvifenInputLKMARITZINPUTPARAMETER lKMARITZINPUTPARAMETERField;
        
        private ObvifenInputLKRESPOUTPUTAREA lKRESPOUTPUTAREAField;
        
        private ObvifenInputLKRESPDATETIME lKRESPDATETIMEField;
        
        [System.Xml.Serialization.XmlElementAttribute("LK-OBVIFEN-INPUT-PARAMETER", IsNullable=true, Order=0)]
        public ObvifenInputLKMARITZINPUTPARAMETER LKMARITZINPUTPARAMETER {
            get {
                return this.lKMARITZINPUTPARAMETERField;
            }
            set {
                this.lKMARITZINPUTPARAMETERField = value;
                this.RaisePropertyChanged("LKMARITZINPUTPARAMETER");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-OUTPUT-AREA", IsNullable=true, Order=1)]
        public ObvifenInputLKRESPOUTPUTAREA LKRESPOUTPUTAREA {
            get {
                return this.lKRESPOUTPUTAREAField;
            }
            set {
                this.lKRESPOUTPUTAREAField = value;
                this.RaisePropertyChanged("LKRESPOUTPUTAREA");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-DATE-TIME", IsNullable=true, Order=2)]
        public ObvifenInputLKRESPDATETIME LKRESPDATETIME {
            get {
                return this.lKRESPDATETIMEField;
            }
            set {
                this.lKRESPDATETIMEField = value;
                this.RaisePropertyChanged("LKRESPDATETIME");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://notused/")]
    public class Obvifen : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObvifenInput obvifenInputField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ObvifenInput ObvifenInput {
            get {
                return this.obvifenInputField;
            }
            set {
                this.obvifenInputField = value;
                this.RaisePropertyChanged("ObvifenInput");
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
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class ObvifenRequest {
        
        [MessageHeaderAttribute(Namespace="http://notused/")]
        public zAuthPwd zAuthPwd;
        
        [MessageBodyMemberAttribute(Order=0, Namespace="http://notused/")]
        public Obvifen Obvifen;
        
        public ObvifenRequest() {
        }
        
        public ObvifenRequest(zAuthPwd zAuthPwd, Obvifen Obvifen) {
            this.zAuthPwd = zAuthPwd;
            this.Obvifen = Obvifen;
        }
    }

    }
