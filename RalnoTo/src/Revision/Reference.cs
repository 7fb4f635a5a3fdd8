namespace RalnoTo.Revision {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ObjectType", Namespace = "http://api.caltefen.com/2009/03")]
    public enum ObjectType : int
    {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FileType", Namespace="http://api.caltefen.com/2009/03")]
    public enum FileType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalFile = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RegisteredFile = 1,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowState", Namespace="http://api.caltefen.com/2009/03")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum WorkflowState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrievalType", Namespace="http://api.caltefen.com/2009/03")]
    public enum RetrievalType : int {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="Revision.IRevision")]
    public interface IRevision
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IRevision/Create", ReplyAction="http://api.caltefen.com/2009/03/IRevision/CreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.Revision.FaultInfo), Action="http://api.caltefen.com/2009/03/IRevision/CreateFaultInfoFault", Name="FaultInfo")]
        RalnoTo.Revision.MessageResponse Create(RalnoTo.Revision.RevisionMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IRevision/RetrieveRevisionInfo", ReplyAction="http://api.caltefen.com/2009/03/IRevision/RetrieveRevisionInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.Revision.FaultInfo), Action="http://api.caltefen.com/2009/03/IRevision/RetrieveRevisionInfoFaultInfoFault", Name="FaultInfo")]
        RalnoTo.Revision.RevisionMessageResponse RetrieveRevisionInfo(RalnoTo.Revision.DocumentMessageRequestRetrieval request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IRevision/RetrieveRevisionFile", ReplyAction="http://api.caltefen.com/2009/03/IRevision/RetrieveRevisionFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.Revision.FaultInfo), Action="http://api.caltefen.com/2009/03/IRevision/RetrieveRevisionFileFaultInfoFault", Name="FaultInfo")]
        RalnoTo.Revision.FileContentMessageResponse RetrieveRevisionFile(RalnoTo.Revision.RevisionFileMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IRevision/Update", ReplyAction="http://api.caltefen.com/2009/03/IRevision/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.Revision.FaultInfo), Action="http://api.caltefen.com/2009/03/IRevision/UpdateFaultInfoFault", Name="FaultInfo")]
        RalnoTo.Revision.MessageResponse Update(RalnoTo.Revision.DocumentMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IRevision/Delete", ReplyAction="http://api.caltefen.com/2009/03/IRevision/DeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.Revision.FaultInfo), Action="http://api.caltefen.com/2009/03/IRevision/DeleteFaultInfoFault", Name="FaultInfo")]
        RalnoTo.Revision.MessageResponse Delete(RalnoTo.Revision.DeletionMessageRequestMultiple request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IRevision/RetrieveDefaultInfo", ReplyAction="http://api.caltefen.com/2009/03/IRevision/RetrieveDefaultInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.Revision.FaultInfo), Action="http://api.caltefen.com/2009/03/IRevision/RetrieveDefaultInfoFaultInfoFault", Name="FaultInfo")]
        RalnoTo.Revision.RevisionMessageResponse RetrieveDefaultInfo(RalnoTo.Revision.IDMessageRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IRevision/UploadFile", ReplyAction="http://api.caltefen.com/2009/03/IRevision/UploadFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.Revision.FaultInfo), Action="http://api.caltefen.com/2009/03/IRevision/UploadFileFaultInfoFault", Name="FaultInfo")]
        RalnoTo.Revision.MessageResponse UploadFile(RalnoTo.Revision.DocumentFileContentMessageRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IRevision/RetrievePartialFileInfo", ReplyAction="http://api.caltefen.com/2009/03/IRevision/RetrievePartialFileInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.Revision.FaultInfo), Action="http://api.caltefen.com/2009/03/IRevision/RetrievePartialFileInfoFaultInfoFault", Name="FaultInfo")]
        RalnoTo.Revision.RevisionPartialUploadInfoResponse RetrievePartialFileInfo(RalnoTo.Revision.RevisionPartialUploadInfoRequest request);
    }
}
