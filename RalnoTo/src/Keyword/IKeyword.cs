namespace RalnoTo.Keyword
{
    using System;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.4projects.com/2009/03", ConfigurationName="Keyword.IKeyword")]
    public interface IKeyword {

        // CODEGEN: Generating message contract since operation RetrieveInContext is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://api.4projects.com/2009/03/IKeyword/RetrieveInContext", ReplyAction="http://api.4projects.com/2009/03/IKeyword/RetrieveInContextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.4projects.com/2009/03/IKeyword/RetrieveInContextFaultInfoFault", Name="FaultInfo")]
        KeywordMessageResponse RetrieveInContext(RalnoTo.Keyword.KeywordMessageRequest request);
    }
}
