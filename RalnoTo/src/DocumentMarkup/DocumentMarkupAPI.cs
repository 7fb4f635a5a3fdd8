namespace RalnoTo.DocumentMarkup {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileType", Namespace="http://api.caltefen.com/2009/03")]
    public enum FileType {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalFile = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RegisteredFile = 1,
    }

    /// <summary>
    /// This service allows the retrieval of Document Markups on Documents
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="DocumentMarkup.IDocumentMarkup")]
    public interface IDocumentMarkup {
        
        /// <summary>
        /// Retrieves the information about a markup's XML.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocumentMarkup/Retrieve", ReplyAction="http://api.caltefen.com/2009/03/IDocumentMarkup/RetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocumentMarkup/RetrieveFaultInfoFault", Name="FaultInfo")]
        DocumentMarkupMessageResponse Retrieve(IDMessageRequest request);
    }
}
