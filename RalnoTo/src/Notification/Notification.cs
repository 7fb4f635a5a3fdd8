namespace RalnoTo.Notification {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="Notification.INotification")]
    public interface INotification {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/INotification/Create", ReplyAction="http://api.caltefen.com/2009/03/INotification/CreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/INotification/CreateFaultInfoFault", Name="FaultInfo")]
        MessageResponse Create(NotificationMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/INotification/Retrieve", ReplyAction="http://api.caltefen.com/2009/03/INotification/RetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/INotification/RetrieveFaultInfoFault", Name="FaultInfo")]
        NotificationMessageResponse Retrieve(IDMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/INotification/RetrieveDefaultInfo", ReplyAction="http://api.caltefen.com/2009/03/INotification/RetrieveDefaultInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FaultInfo), Action="http://api.caltefen.com/2009/03/INotification/RetrieveDefaultInfoFaultInfoFault", Name="FaultInfo")]
        NotificationMessageResponse RetrieveDefaultInfo(IDMessageRequest request);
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
