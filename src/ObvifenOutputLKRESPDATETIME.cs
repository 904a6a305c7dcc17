namespace Selderix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObvifenOutputLK-RESP-DATE-TIME", Namespace="http://notused/")]
    public class ObvifenOutputLKRESPDATETIME : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string lKRESPDATESTAMPField;
        
        private string lKRESPTIMESTAMPField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
}
