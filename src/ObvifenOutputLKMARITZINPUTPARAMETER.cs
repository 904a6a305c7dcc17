namespace Selderix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObvifenOutputLK-OBVIFEN-INPUT-PARAMETER", Namespace="http://notused/")]
    public class ObvifenOutputLKMARITZINPUTPARAMETER : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        private Selderix.ObvifenOutputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL[] lKMRTZITEMDETAILField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-PROCESS-REQUEST", IsNullable=true, Order=0)]
        public string LKMRTZPROCESSREQUEST {
            get {
                return this.lKMRTZPROCESSREQUESTField;
            }
            set {
                this.lKMRTZPROCESSREQUESTField = value;
                this.RaisePropertyChanged("LKMRTZPROCESSREQUEST");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-CLIENT-ID", IsNullable=true, Order=1)]
        public string LKMRTZCLIENTID {
            get {
                return this.lKMRTZCLIENTIDField;
            }
            set {
                this.lKMRTZCLIENTIDField = value;
                this.RaisePropertyChanged("LKMRTZCLIENTID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-CLIENT-TRAN", IsNullable=true, Order=2)]
        public string LKMRTZCLIENTTRAN {
            get {
                return this.lKMRTZCLIENTTRANField;
            }
            set {
                this.lKMRTZCLIENTTRANField = value;
                this.RaisePropertyChanged("LKMRTZCLIENTTRAN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ORDER-NUM", IsNullable=true, Order=3)]
        public System.Nullable<long> LKMRTZORDERNUM {
            get {
                return this.lKMRTZORDERNUMField;
            }
            set {
                this.lKMRTZORDERNUMField = value;
                this.RaisePropertyChanged("LKMRTZORDERNUM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ACCOUNT-NUM", IsNullable=true, Order=4)]
        public string LKMRTZACCOUNTNUM {
            get {
                return this.lKMRTZACCOUNTNUMField;
            }
            set {
                this.lKMRTZACCOUNTNUMField = value;
                this.RaisePropertyChanged("LKMRTZACCOUNTNUM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ACCOUNT-NAME", IsNullable=true, Order=5)]
        public string LKMRTZACCOUNTNAME {
            get {
                return this.lKMRTZACCOUNTNAMEField;
            }
            set {
                this.lKMRTZACCOUNTNAMEField = value;
                this.RaisePropertyChanged("LKMRTZACCOUNTNAME");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-TRAN-FLAG", IsNullable=true, Order=6)]
        public string LKMRTZTRANFLAG {
            get {
                return this.lKMRTZTRANFLAGField;
            }
            set {
                this.lKMRTZTRANFLAGField = value;
                this.RaisePropertyChanged("LKMRTZTRANFLAG");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ORDER-AMOUNT", IsNullable=true, Order=7)]
        public string LKMRTZORDERAMOUNT {
            get {
                return this.lKMRTZORDERAMOUNTField;
            }
            set {
                this.lKMRTZORDERAMOUNTField = value;
                this.RaisePropertyChanged("LKMRTZORDERAMOUNT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-TRAN-DATE", IsNullable=true, Order=8)]
        public string LKMRTZTRANDATE {
            get {
                return this.lKMRTZTRANDATEField;
            }
            set {
                this.lKMRTZTRANDATEField = value;
                this.RaisePropertyChanged("LKMRTZTRANDATE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-TRAN-TIME", IsNullable=true, Order=9)]
        public string LKMRTZTRANTIME {
            get {
                return this.lKMRTZTRANTIMEField;
            }
            set {
                this.lKMRTZTRANTIMEField = value;
                this.RaisePropertyChanged("LKMRTZTRANTIME");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-AUTH-CODE", IsNullable=true, Order=10)]
        public System.Nullable<int> LKMRTZAUTHCODE {
            get {
                return this.lKMRTZAUTHCODEField;
            }
            set {
                this.lKMRTZAUTHCODEField = value;
                this.RaisePropertyChanged("LKMRTZAUTHCODE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-NUM-ITEMS", IsNullable=true, Order=11)]
        public string LKMRTZNUMITEMS {
            get {
                return this.lKMRTZNUMITEMSField;
            }
            set {
                this.lKMRTZNUMITEMSField = value;
                this.RaisePropertyChanged("LKMRTZNUMITEMS");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-DETAIL", IsNullable=true, Order=12)]
        public Selderix.ObvifenOutputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL[] LKMRTZITEMDETAIL {
            get {
                return this.lKMRTZITEMDETAILField;
            }
            set {
                this.lKMRTZITEMDETAILField = value;
                this.RaisePropertyChanged("LKMRTZITEMDETAIL");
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
