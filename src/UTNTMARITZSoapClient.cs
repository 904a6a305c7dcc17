namespace Selderix {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UTNTMARITZSoapClient : ClientBase<UTNTMARITZSoap>, UTNTMARITZSoap {
        
        /// <remarks>Endpoint and binding come from the host's app config, contract "Selderix.UTNTMARITZSoap".</remarks>
        public UTNTMARITZSoapClient() {
        }
        
        ObvifenResponse UTNTMARITZSoap.Obvifen(ObvifenRequest request) {
            return base.Channel.Obvifen(request);
        }
        
        public ObvifenOutput Obvifen(zAuthPwd zAuthPwd, Obvifen Obvifen) {
            ObvifenRequest inValue = new ObvifenRequest(zAuthPwd, Obvifen);
            ObvifenResponse retVal = ((UTNTMARITZSoap)(this)).Obvifen(inValue);
            return retVal.ObvifenOutput;
        }
    }
}
