namespace RalnoTo.DiscussionPost {
    
    
    /// <summary>
    /// This service allows manipulation of discussion messages/topics and replies via web service.  These include creation (posting), retrieval, updation and deletion of messages and replies.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="DiscussionPost.IDiscussionPost")]
    public interface IDiscussionPost {
        
        /// <summary>
        /// Creates a new message/reply.  
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDiscussionPost/Create", ReplyAction="http://api.caltefen.com/2009/03/IDiscussionPost/CreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDiscussionPost/CreateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Create(DiscussionPostMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDiscussionPost/Retrieve", ReplyAction="http://api.caltefen.com/2009/03/IDiscussionPost/RetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDiscussionPost/RetrieveFaultInfoFault", Name="FaultInfo")]
        DiscussionPostMessageResponse Retrieve(DiscussionMessageRequestRetrieval request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDiscussionPost/RetrieveDefaultInfo", ReplyAction="http://api.caltefen.com/2009/03/IDiscussionPost/RetrieveDefaultInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDiscussionPost/RetrieveDefaultInfoFaultInfoFault", Name="FaultInfo")]
        DiscussionPostMessageResponse RetrieveDefaultInfo(IDMessageRequest request);
        
        /// <summary>
        /// Updates an existing message/reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDiscussionPost/Update", ReplyAction="http://api.caltefen.com/2009/03/IDiscussionPost/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDiscussionPost/UpdateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Update(DiscussionPostMessageRequest request);
        
        /// <summary>
        /// Deletes an existing message/reply
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IDiscussionPost/Delete", ReplyAction="http://api.caltefen.com/2009/03/IDiscussionPost/DeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IDiscussionPost/DeleteFaultInfoFault", Name="FaultInfo")]
        MessageResponse Delete(IDMessageRequest request);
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
}
