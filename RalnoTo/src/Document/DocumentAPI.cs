namespace RalnoTo.Document {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileType", Namespace="http://api.caltefen.com/2009/03")]
    public enum FileType {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalFile = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RegisteredFile = 1,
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

    /// <summary>
    /// This service allows manipulation of documents via web service: creation, retrieval, update, deletion, checkout, checkin and checkout cancel.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="Document.IDocument")]
    public interface IDocument {
        
        /// <summary>
        /// Creates a new document.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocument/Create", ReplyAction="http://api.caltefen.com/2009/03/IDocument/CreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocument/CreateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Create(DocumentMessageRequest request);
        
        /// <summary>
        /// Retrieves the information about a document.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocument/RetrieveDocumentInfo", ReplyAction="http://api.caltefen.com/2009/03/IDocument/RetrieveDocumentInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocument/RetrieveDocumentInfoFaultInfoFault", Name="FaultInfo")]
        DocumentMessageResponse RetrieveDocumentInfo(DocumentMessageRequestRetrieval request);
        
        /// <summary>
        /// Updates an existing document.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocument/Update", ReplyAction="http://api.caltefen.com/2009/03/IDocument/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocument/UpdateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Update(DocumentMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocument/Delete", ReplyAction="http://api.caltefen.com/2009/03/IDocument/DeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocument/DeleteFaultInfoFault", Name="FaultInfo")]
        MessageResponse Delete(DeletionMessageRequestMultiple request);
        
        /// <summary>
        /// Document Checkout
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocument/Checkout", ReplyAction="http://api.caltefen.com/2009/03/IDocument/CheckoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocument/CheckoutFaultInfoFault", Name="FaultInfo")]
        MessageResponse Checkout(DocumentCheckOutInRequest request);
        
        /// <summary>
        /// Document Checkin
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocument/Checkin", ReplyAction="http://api.caltefen.com/2009/03/IDocument/CheckinResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocument/CheckinFaultInfoFault", Name="FaultInfo")]
        MessageResponse Checkin(DocumentCheckOutInRequest request);
        
        /// <summary>
        /// Document Checkout Cancel
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDocument/CancelCheckout", ReplyAction="http://api.caltefen.com/2009/03/IDocument/CancelCheckoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDocument/CancelCheckoutFaultInfoFault", Name="FaultInfo")]
        MessageResponse CancelCheckout(DocumentCheckOutInRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrievalType", Namespace="http://api.caltefen.com/2009/03")]
    public enum RetrievalType {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RetrieveParentInfoOnly = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RetrieveParentAndAllChildrenInfo = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RetrieveParentChildInfoForCurrentRevision = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RetrieveParentAndAllChildrenInfoForSuppliedChildIDs = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RetrieveHeaderInfoOnly = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowState", Namespace="http://api.caltefen.com/2009/03")]
    public enum WorkflowState {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 2,
    }
}
