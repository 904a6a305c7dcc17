namespace Selderix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notused/")]
    public class ObvifenOutput : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObvifenOutputLKMARITZINPUTPARAMETER lKMARITZINPUTPARAMETERField;
        
        private ObvifenOutputLKRESPOUTPUTAREA lKRESPOUTPUTAREAField;
        
        private ObvifenOutputLKRESPDATETIME lKRESPDATETIMEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-OBVIFEN-INPUT-PARAMETER", IsNullable=true, Order=0)]
        public ObvifenOutputLKMARITZINPUTPARAMETER LKMARITZINPUTPARAMETER {
            get {
                return this.lKMARITZINPUTPARAMETERField;
            }
            set {
                this.lKMARITZINPUTPARAMETERField = value;
                this.RaisePropertyChanged("LKMARITZINPUTPARAMETER");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-OUTPUT-AREA", IsNullable=true, Order=1)]
        public ObvifenOutputLKRESPOUTPUTAREA LKRESPOUTPUTAREA {
            get {
                return this.lKRESPOUTPUTAREAField;
            }
            set {
                this.lKRESPOUTPUTAREAField = value;
                this.RaisePropertyChanged("LKRESPOUTPUTAREA");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LK-RESP-DATE-TIME", IsNullable=true, Order=2)]
        public ObvifenOutputLKRESPDATETIME LKRESPDATETIME {
            get {
                return this.lKRESPDATETIMEField;
            }
            set {
                this.lKRESPDATETIMEField = value;
                this.RaisePropertyChanged("LKRESPDATETIME");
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
