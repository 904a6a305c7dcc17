namespace Selderix {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class ObvifenResponse {
        
        [MessageBodyMemberAttribute(Order=0, Namespace="http://notused/")]
        public ObvifenOutput ObvifenOutput;
    }
}
