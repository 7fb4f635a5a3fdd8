namespace RalnoTo.PersonalContainer {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContainerType", Namespace="http://api.caltefen.com/2009/03")]
    public enum ContainerType {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalContainer = 0,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enterprise = 1,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        site = 2,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Project = 3,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentContainer = 4,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaskContainer = 5,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileType", Namespace="http://api.caltefen.com/2009/03")]
    public enum FileType {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalFile = 0,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RegisteredFile = 1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="PersonalContainer.IPersonalContainer")]
    public interface IPersonalContainer {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IPersonalContainer/Create", ReplyAction="http://api.caltefen.com/2009/03/IPersonalContainer/CreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IPersonalContainer/CreateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Create(PersonalContainerMessageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IPersonalContainer/Retrieve", ReplyAction="http://api.caltefen.com/2009/03/IPersonalContainer/RetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IPersonalContainer/RetrieveFaultInfoFault", Name="FaultInfo")]
        PersonalContainerMessageResponse Retrieve(IDMessageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IPersonalContainer/Update", ReplyAction="http://api.caltefen.com/2009/03/IPersonalContainer/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IPersonalContainer/UpdateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Update(PersonalContainerMessageRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IPersonalContainer/Delete", ReplyAction="http://api.caltefen.com/2009/03/IPersonalContainer/DeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/IPersonalContainer/DeleteFaultInfoFault", Name="FaultInfo")]
        MessageResponse Delete(IDMessageRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectType", Namespace="http://api.caltefen.com/2009/03")]
    public enum ObjectType {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNDEFINED = -1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROFILE = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ENTERPRISE = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SITE = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROJECT = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENT = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENTFOLDER = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DOCUMENTREVISION = 8,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ORGANISATIION = 9,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FILE = 15,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PERSONALFOLDER = 18,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TASKFOLDER = 25,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISCUSSIONFOLDER = 26,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TASKITEM = 27,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISCUSSIONITEM = 28,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CUSTOMFIELD = 47,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MARKUP = 52,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        REVISIONSTATUS = 53,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MARKUPREVISION = 54,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNREGISTEREDFILE = 67,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WORKFLOW = 72,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PERSONALCALENDAR = 78,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTAINERCALENDAR = 79,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CALENDARITEM = 80,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DYNAMICVIRTUALCONTAINER = 58,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATICVIRTUALCONTAINERREVISION = 62,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NOTIFICATION = 61,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISSUE = 57,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BATCHPRINT = 103,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BATCHPRINTCONTAINER = 104,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNREGISTEREDDOCUMENT = 105,

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GROUP = 16,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DISTRIBUTIONGROUP = 19,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORM = 89,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTRACTEVENT = 130,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORMTEMPLATE = 82,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORMTASKITEM = 91,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONTRACT = 129,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMPLEDOCUMENT = 123,
    }
}
