namespace Selderix {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://notused/", ConfigurationName="Selderix.UTNTMARITZSoap")]
    public interface UTNTMARITZSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://notused//Obvifen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ObvifenResponse Obvifen(ObvifenRequest request);
    }
}
