namespace Selderix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObvifenOutputLK-OBVIFEN-INPUT-PARAMETERLK-QUATAREN-ITEM-DETAIL", Namespace="http://notused/")]
    public class ObvifenOutputLKMARITZINPUTPARAMETERLKMRTZITEMDETAIL : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-SOURCE", IsNullable=true, Order=0)]
        public string LKMRTZITEMSOURCE {
            get {
                return this.lKMRTZITEMSOURCEField;
            }
            set {
                this.lKMRTZITEMSOURCEField = value;
                this.RaisePropertyChanged("LKMRTZITEMSOURCE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-NUM", IsNullable=true, Order=1)]
        public string LKMRTZITEMNUM {
            get {
                return this.lKMRTZITEMNUMField;
            }
            set {
                this.lKMRTZITEMNUMField = value;
                this.RaisePropertyChanged("LKMRTZITEMNUM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-QTY", IsNullable=true, Order=2)]
        public string LKMRTZITEMQTY {
            get {
                return this.lKMRTZITEMQTYField;
            }
            set {
                this.lKMRTZITEMQTYField = value;
                this.RaisePropertyChanged("LKMRTZITEMQTY");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-POINTS", IsNullable=true, Order=3)]
        public string LKMRTZITEMPOINTS {
            get {
                return this.lKMRTZITEMPOINTSField;
            }
            set {
                this.lKMRTZITEMPOINTSField = value;
                this.RaisePropertyChanged("LKMRTZITEMPOINTS");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-DESC", IsNullable=true, Order=4)]
        public string LKMRTZITEMDESC {
            get {
                return this.lKMRTZITEMDESCField;
            }
            set {
                this.lKMRTZITEMDESCField = value;
                this.RaisePropertyChanged("LKMRTZITEMDESC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-COST", IsNullable=true, Order=5)]
        public string LKMRTZITEMCOST {
            get {
                return this.lKMRTZITEMCOSTField;
            }
            set {
                this.lKMRTZITEMCOSTField = value;
                this.RaisePropertyChanged("LKMRTZITEMCOST");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-FFEE", IsNullable=true, Order=6)]
        public string LKMRTZITEMFFEE {
            get {
                return this.lKMRTZITEMFFEEField;
            }
            set {
                this.lKMRTZITEMFFEEField = value;
                this.RaisePropertyChanged("LKMRTZITEMFFEE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-ADV", IsNullable=true, Order=7)]
        public string LKMRTZITEMADV {
            get {
                return this.lKMRTZITEMADVField;
            }
            set {
                this.lKMRTZITEMADVField = value;
                this.RaisePropertyChanged("LKMRTZITEMADV");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-SHIP", IsNullable=true, Order=8)]
        public string LKMRTZITEMSHIP {
            get {
                return this.lKMRTZITEMSHIPField;
            }
            set {
                this.lKMRTZITEMSHIPField = value;
                this.RaisePropertyChanged("LKMRTZITEMSHIP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-QUATAREN-ITEM-TAX-EXEMPT", IsNullable=true, Order=9)]
        public string LKMRTZITEMTAXEXEMPT {
            get {
                return this.lKMRTZITEMTAXEXEMPTField;
            }
            set {
                this.lKMRTZITEMTAXEXEMPTField = value;
                this.RaisePropertyChanged("LKMRTZITEMTAXEXEMPT");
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
