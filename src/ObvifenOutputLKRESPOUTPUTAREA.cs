namespace Selderix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObvifenOutputLK-RESP-OUTPUT-AREA", Namespace="http://notused/")]
    public class ObvifenOutputLKRESPOUTPUTAREA : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
