namespace RalnoTo.DocumentContainer {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentContainerParentType", Namespace="http://api.caltefen.com/2009/03")]
    public enum DocumentContainerParentType {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ENTERPRISE = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SITE = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROJECT = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENTFOLDER = 6,
    }
    /// <summary>
    /// This service allows the manipulation of Document Controls (Document Container) via web service.  These include creation, updation and deletion of Document Controls. 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="DocumentContainer.IDocumentContainer")]
    public interface IDocumentContainer {
        
        /// <summary>
        /// Creates a new document container
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocumentContainer/Create", ReplyAction="http://api.caltefen.com/2009/03/IDocumentContainer/CreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocumentContainer/CreateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Create(DocumentContainerMessageRequest request);
        
        /// <summary>
        /// Retrieves the information for a given document container
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocumentContainer/Retrieve", ReplyAction="http://api.caltefen.com/2009/03/IDocumentContainer/RetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocumentContainer/RetrieveFaultInfoFault", Name="FaultInfo")]
        DocumentContainerMessageResponse Retrieve(IDMessageRequest request);
        
        /// <summary>
        /// Updates an existing document container
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocumentContainer/Update", ReplyAction="http://api.caltefen.com/2009/03/IDocumentContainer/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocumentContainer/UpdateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Update(DocumentContainerMessageRequest request);
        
        /// <summary>
        /// Deletes an existing document container
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocumentContainer/Delete", ReplyAction="http://api.caltefen.com/2009/03/IDocumentContainer/DeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocumentContainer/DeleteFaultInfoFault", Name="FaultInfo")]
        MessageResponse Delete(IDMessageRequest request);
        
        /// <summary>
        /// To retrieve a Document Control(Container) object with default values set.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocumentContainer/RetrieveDefaultInfo", ReplyAction="http://api.caltefen.com/2009/03/IDocumentContainer/RetrieveDefaultInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocumentContainer/RetrieveDefaultInfoFaultInfoFault", Name="FaultInfo")]
        DocumentContainerMessageResponse RetrieveDefaultInfo(DocumentContainerIDMessageRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectType", Namespace="http://api.caltefen.com/2009/03")]
    public enum ObjectType {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNDEFINED = -1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROFILE = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ENTERPRISE = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SITE = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROJECT = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENT = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENTFOLDER = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENTREVISION = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ORGANISATIION = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FILE = 15,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PERSONALFOLDER = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TASKFOLDER = 25,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISCUSSIONFOLDER = 26,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TASKITEM = 27,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISCUSSIONITEM = 28,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CUSTOMFIELD = 47,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MARKUP = 52,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        REVISIONSTATUS = 53,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MARKUPREVISION = 54,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNREGISTEREDFILE = 67,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WORKFLOW = 72,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PERSONALCALENDAR = 78,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTAINERCALENDAR = 79,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CALENDARITEM = 80,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DYNAMICVIRTUALCONTAINER = 58,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATICVIRTUALCONTAINERREVISION = 62,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOTIFICATION = 61,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISSUE = 57,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BATCHPRINT = 103,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BATCHPRINTCONTAINER = 104,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNREGISTEREDDOCUMENT = 105,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GROUP = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISTRIBUTIONGROUP = 19,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORM = 89,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTRACTEVENT = 130,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORMTEMPLATE = 82,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORMTASKITEM = 91,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTRACT = 129,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMPLEDOCUMENT = 123,
    }
}
