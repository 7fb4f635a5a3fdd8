namespace RalnoTo.QueryList {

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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="QueryList.IQueryList")]
    public interface IQueryList
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IQueryList/Retrieve", ReplyAction="http://api.caltefen.com/2009/03/IQueryList/RetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.QueryList.FaultInfo), Action="http://api.caltefen.com/2009/03/IQueryList/RetrieveFaultInfoFault", Name="FaultInfo")]
        RalnoTo.QueryList.QueryListMessageResponse Retrieve(RalnoTo.QueryList.QueryListMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IQueryList/RetrieveTree", ReplyAction="http://api.caltefen.com/2009/03/IQueryList/RetrieveTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.QueryList.FaultInfo), Action="http://api.caltefen.com/2009/03/IQueryList/RetrieveTreeFaultInfoFault", Name="FaultInfo")]
        RalnoTo.QueryList.QueryListMessageResponse RetrieveTree(RalnoTo.QueryList.IDMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.caltefen.com/2009/03/IQueryList/RetrieveCalendarItems", ReplyAction="http://api.caltefen.com/2009/03/IQueryList/RetrieveCalendarItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(RalnoTo.QueryList.FaultInfo), Action="http://api.caltefen.com/2009/03/IQueryList/RetrieveCalendarItemsFaultInfoFault", Name="FaultInfo")]
        RalnoTo.QueryList.QueryListMessageResponse RetrieveCalendarItems(RalnoTo.QueryList.QueryListCalendarItemsMessageRequest request);
    }
}
