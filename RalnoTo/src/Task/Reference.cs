using RalnoTo.Task;
using System.Runtime.Serialization;
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel.Channels;
using RalnoTo.User;

namespace RalnoTo.Task {

[SerializableAttribute()]
[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
[DataContractAttribute(Name="MessageRequestBase", Namespace="http://schemas.datacontract.org/2004/07/")]
[KnownTypeAttribute(typeof(IDMessageRequestParentChildMultiple))]
public class MessageRequestBase : object, IExtensibleDataObject, INotifyPropertyChanged {
    
    [NonSerializedAttribute()]
    private ExtensionDataObject extensionDataField;

     [OptionalFieldAttribute()]
     private string ContextIDField;

     [OptionalFieldAttribute()]
     private string ContextTypeField;

     [OptionalFieldAttribute()]
     private string TokenField;

    [BrowsableAttribute(false)]
    public ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }

    [DataMemberAttribute()]
    public string ContextID {
        get {
            return this.ContextIDField;
        }
        set {
            if ((object.ReferenceEquals(this.ContextIDField, value) != true)) {
                this.ContextIDField = value;
                this.RaisePropertyChanged("ContextID");
            }
        }
    }

    [DataMemberAttribute()]
    public string ContextType {
        get {
            return this.ContextTypeField;
        }
        set {
            if ((object.ReferenceEquals(this.ContextTypeField, value) != true)) {
                this.ContextTypeField = value;
                this.RaisePropertyChanged("ContextType");
            }
        }
    }

    [DataMemberAttribute()]
    public string Token {
        get {
            return this.TokenField;
        }
        set {
            if ((object.ReferenceEquals(this.TokenField, value) != true)) {
                this.TokenField = value;
                this.RaisePropertyChanged("Token");
            }
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName) {
        PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
[SerializableAttribute()]
[DataContractAttribute(Name="IDMessageRequestParentChildMultiple", Namespace="http://schemas.datacontract.org/2004/07/")]
[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
public class IDMessageRequestParentChildMultiple : MessageRequestBase {
    
    [OptionalFieldAttribute()]
    private System.Guid[] ChildIDsField;
    
    [OptionalFieldAttribute()]
    private System.Guid IDField;
    
    [OptionalFieldAttribute()]
    private RalnoTo.Task.RetrievalType RetrievalTypeField;
    
    [DataMemberAttribute()]
    public System.Guid[] ChildIDs {
        get {
            return this.ChildIDsField;
        }
        set {
            if ((object.ReferenceEquals(this.ChildIDsField, value) != true)) {
                this.ChildIDsField = value;
                this.RaisePropertyChanged("ChildIDs");
            }
        }
    }
    
    [DataMemberAttribute()]
    public System.Guid ID {
        get {
            return this.IDField;
        }
        set {
            if ((this.IDField.Equals(value) != true)) {
                this.IDField = value;
                this.RaisePropertyChanged("ID");
            }
        }
    }
    
    [DataMemberAttribute()]
    public RetrievalType RetrievalType {
        get {
            return this.RetrievalTypeField;
        }
        set {
            if ((this.RetrievalTypeField.Equals(value) != true)) {
                this.RetrievalTypeField = value;
                this.RaisePropertyChanged("RetrievalType");
            }
        }
    }
}
[SerializableAttribute()]
[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[DataContractAttribute(Name="DeletionMessageRequestSingle", Namespace="http://schemas.datacontract.org/2004/07/")]
[DebuggerStepThroughAttribute()]
public class DeletionMessageRequestSingle : object, IExtensibleDataObject, INotifyPropertyChanged {
    
    [NonSerializedAttribute()]
    private ExtensionDataObject extensionDataField;

    [OptionalFieldAttribute()]
    private string DeletionReasonField;
    
    [OptionalFieldAttribute()]
    private System.Guid IDField;
    [OptionalFieldAttribute()]
    private System.Guid IDToUseAsCurrentField;
    
    [BrowsableAttribute(false)]
    public ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    [DataMemberAttribute()]
    public string DeletionReason {
        get {
            return this.DeletionReasonField;
        }
        set {
            if ((object.ReferenceEquals(this.DeletionReasonField, value) != true)) {
                this.DeletionReasonField = value;
                this.RaisePropertyChanged("DeletionReason");
            }
        }
    }
    
    [DataMemberAttribute()]
    public System.Guid ID {
        get {
            return this.IDField;
        }
        set {
            if ((this.IDField.Equals(value) != true)) {
                this.IDField = value;
                this.RaisePropertyChanged("ID");
            }
        }
    }
    
    [DataMemberAttribute()]
    public System.Guid IDToUseAsCurrent {
        get {
            return this.IDToUseAsCurrentField;
        }
        set {
            if ((this.IDToUseAsCurrentField.Equals(value) != true)) {
                this.IDToUseAsCurrentField = value;
                this.RaisePropertyChanged("IDToUseAsCurrent");
            }
        }
    }
    
    public event PropertyChangedEventHandler PropertyChanged;
    
    protected void RaisePropertyChanged(string propertyName) {
        PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
[MessageContractAttribute(WrapperName="TaskMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03", IsWrapped=true)]
[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class TaskMessageRequest {
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string ContextID;
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string ContextType;
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string Token;

    [MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
    public TaskInfo[] TaskInfos;
    
    public TaskMessageRequest() {
    }
    
    public TaskMessageRequest(string ContextID, string ContextType, string Token, TaskInfo[] TaskInfos) {
        this.ContextID = ContextID;
        this.ContextType = ContextType;
        this.Token = Token;
        this.TaskInfos = TaskInfos;
    }
}
[MessageContractAttribute(WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03", IsWrapped=true)]
[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class MessageResponse {
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public RalnoTo.User.OperationResult[] OperationResults;
    
    public MessageResponse() {
    }
    
    public MessageResponse(RalnoTo.User.OperationResult[] OperationResults) {
        this.OperationResults = OperationResults;
    }
}
[MessageContractAttribute(WrapperName="TaskMessageRequestRetrieval", WrapperNamespace="http://api.caltefen.com/2009/03", IsWrapped=true)]
[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class TaskMessageRequestRetrieval {
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string ContextID;
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string ContextType;
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string Token;
    
    [MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
    public IDMessageRequestParentChildMultiple[] TaskAndTaskPostIDs;
    
    public TaskMessageRequestRetrieval() {
    }
    
    public TaskMessageRequestRetrieval(string ContextID, string ContextType, string Token, IDMessageRequestParentChildMultiple[] TaskAndTaskPostIDs) {
        this.ContextID = ContextID;
        this.ContextType = ContextType;
        this.Token = Token;
        this.TaskAndTaskPostIDs = TaskAndTaskPostIDs;
    }
}
[MessageContractAttribute(WrapperName="TaskMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03", IsWrapped=true)]
[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class TaskMessageResponse {
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public RalnoTo.User.OperationResult[] OperationResults;
    
    [MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
    public RalnoTo.Task.TaskInfo[] TaskInfos;
    
    public TaskMessageResponse() {
    }
    public TaskMessageResponse(RalnoTo.User.OperationResult[] OperationResults, RalnoTo.Task.TaskInfo[] TaskInfos) {
        this.OperationResults = OperationResults;
        this.TaskInfos = TaskInfos;
    }
}
[MessageContractAttribute(WrapperName="DeletionMessageRequestMultiple", WrapperNamespace="http://api.caltefen.com/2009/03", IsWrapped=true)]
[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class DeletionMessageRequestMultiple {
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string ContextID;
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string ContextType;
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string Token;
    
    [MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
    public DeletionMessageRequestSingle[] IDs;
    
    public DeletionMessageRequestMultiple() {
    }
    
    public DeletionMessageRequestMultiple(string ContextID, string ContextType, string Token, DeletionMessageRequestSingle[] IDs) {
        this.ContextID = ContextID;
        this.ContextType = ContextType;
        this.Token = Token;
        this.IDs = IDs;
    }
}
[MessageContractAttribute(WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03", IsWrapped=true)]
[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class IDMessageRequest {
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string ContextID;
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string ContextType;
    
    [MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
    public string Token;
    
    [MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
    public System.Guid[] IDs;
    
    public IDMessageRequest() {
    }
    
    public IDMessageRequest(string ContextID, string ContextType, string Token, System.Guid[] IDs) {
        this.ContextID = ContextID;
        this.ContextType = ContextType;
        this.Token = Token;
        this.IDs = IDs;
    }
}
[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[DebuggerStepThroughAttribute()]
public class TaskClient : System.ServiceModel.ClientBase<ITask>, ITask {
    public TaskClient() {
    }
    
    public TaskClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public TaskClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }

    public TaskClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public TaskClient(Binding binding, EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    RalnoTo.Task.MessageResponse ITask.Create(RalnoTo.Task.TaskMessageRequest request) {
        return base.Channel.Create(request);
    }
    public RalnoTo.User.OperationResult[] Create(string ContextID, string ContextType, string Token, RalnoTo.Task.TaskInfo[] TaskInfos) {
            RalnoTo.Task.TaskMessageRequest inValue = new RalnoTo.Task.TaskMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.TaskInfos = TaskInfos;
            RalnoTo.Task.MessageResponse retVal = ((ITask)(this)).Create(inValue);
            return retVal.OperationResults;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    RalnoTo.Task.TaskMessageResponse ITask.Retrieve(RalnoTo.Task.TaskMessageRequestRetrieval request) {
        return base.Channel.Retrieve(request);
    }
    public RalnoTo.User.OperationResult[] Retrieve(string ContextID, string ContextType, string Token, RalnoTo.Task.IDMessageRequestParentChildMultiple[] TaskAndTaskPostIDs, out RalnoTo.Task.TaskInfo[] TaskInfos) {
            RalnoTo.Task.TaskMessageRequestRetrieval inValue = new RalnoTo.Task.TaskMessageRequestRetrieval();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.TaskAndTaskPostIDs = TaskAndTaskPostIDs;
            RalnoTo.Task.TaskMessageResponse retVal = ((ITask)(this)).Retrieve(inValue);
            TaskInfos = retVal.TaskInfos;
            return retVal.OperationResults;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    RalnoTo.Task.MessageResponse ITask.Update(RalnoTo.Task.TaskMessageRequest request) {
        return base.Channel.Update(request);
    }
    public RalnoTo.User.OperationResult[] Update(string ContextID, string ContextType, string Token, RalnoTo.Task.TaskInfo[] TaskInfos) {
            RalnoTo.Task.TaskMessageRequest inValue = new RalnoTo.Task.TaskMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.TaskInfos = TaskInfos;
            RalnoTo.Task.MessageResponse retVal = ((ITask)(this)).Update(inValue);
            return retVal.OperationResults;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    RalnoTo.Task.MessageResponse ITask.Delete(RalnoTo.Task.DeletionMessageRequestMultiple request) {
        return base.Channel.Delete(request);
    }
    public RalnoTo.User.OperationResult[] Delete(string ContextID, string ContextType, string Token, RalnoTo.Task.DeletionMessageRequestSingle[] IDs) {
            RalnoTo.Task.DeletionMessageRequestMultiple inValue = new RalnoTo.Task.DeletionMessageRequestMultiple();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            RalnoTo.Task.MessageResponse retVal = ((ITask)(this)).Delete(inValue);
            return retVal.OperationResults;
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    RalnoTo.Task.TaskMessageResponse ITask.RetrieveDefaultInfo(RalnoTo.Task.IDMessageRequest request) {
        return base.Channel.RetrieveDefaultInfo(request);
    }
    public RalnoTo.User.OperationResult[] RetrieveDefaultInfo(string ContextID, string ContextType, string Token, System.Guid[] IDs, out RalnoTo.Task.TaskInfo[] TaskInfos) {
            RalnoTo.Task.IDMessageRequest inValue = new RalnoTo.Task.IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            RalnoTo.Task.TaskMessageResponse retVal = ((ITask)(this)).RetrieveDefaultInfo(inValue);
            TaskInfos = retVal.TaskInfos;
            return retVal.OperationResults;
    }
}
}
