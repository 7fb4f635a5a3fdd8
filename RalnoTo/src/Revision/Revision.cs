using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.IO;

namespace RalnoTo.Revision
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [KnownTypeAttribute(typeof(RalnoTo.Revision.IDMessageRequestParentChildMultiple))]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageRequestBase", Namespace="http://schemas.datacontract.org/2004/07/")]
    [SerializableAttribute()]
    public class MessageRequestBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContextIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContextTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TokenField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="IDMessageRequestParentChildMultiple", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class IDMessageRequestParentChildMultiple : RalnoTo.Revision.MessageRequestBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid[] ChildIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RalnoTo.Revision.RetrievalType RetrievalTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalnoTo.Revision.RetrievalType RetrievalType {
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

    [System.Runtime.Serialization.DataContractAttribute(Name="DeletionMessageRequestSingle", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DeletionMessageRequestSingle : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeletionReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDToUseAsCurrentField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="RevisionMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RevisionMessageRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextType;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string Token;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
        public RalnoTo.Revision.RevisionInfo[] RevisionInfos;

        public RevisionMessageRequest() {
        }

        public RevisionMessageRequest(string ContextID, string ContextType, string Token, RalnoTo.Revision.RevisionInfo[] RevisionInfos) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.RevisionInfos = RevisionInfos;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class MessageResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public RalnoTo.Revision.OperationResult[] OperationResults;

        public MessageResponse() {
        }

        public MessageResponse(RalnoTo.Revision.OperationResult[] OperationResults) {
            this.OperationResults = OperationResults;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DocumentMessageRequestRetrieval", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DocumentMessageRequestRetrieval {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextType;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string Token;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
        public RalnoTo.Revision.IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs;

        public DocumentMessageRequestRetrieval() {
        }

        public DocumentMessageRequestRetrieval(string ContextID, string ContextType, string Token, RalnoTo.Revision.IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.DocumentAndRevisionIDs = DocumentAndRevisionIDs;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="RevisionMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RevisionMessageResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public RalnoTo.Revision.OperationResult[] OperationResults;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
        public RalnoTo.Revision.RevisionInfo[] RevisionInfos;

        public RevisionMessageResponse() {
        }

        public RevisionMessageResponse(RalnoTo.Revision.OperationResult[] OperationResults, RalnoTo.Revision.RevisionInfo[] RevisionInfos) {
            this.OperationResults = OperationResults;
            this.RevisionInfos = RevisionInfos;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="RevisionFileMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RevisionFileMessageRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public System.Guid ChildID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextType;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public System.Guid FileID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public System.Guid ParentID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string Token;

        public RevisionFileMessageRequest() {
        }

        public RevisionFileMessageRequest(System.Guid ChildID, string ContextID, string ContextType, System.Guid FileID, System.Guid ParentID, string Token) {
            this.ChildID = ChildID;
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.FileID = FileID;
            this.ParentID = ParentID;
            this.Token = Token;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="FileContentMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class FileContentMessageResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public RalnoTo.Revision.OperationResult[] OperationResults;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
        public System.IO.Stream FileByteStream;

        public FileContentMessageResponse() {
        }

        public FileContentMessageResponse(RalnoTo.Revision.OperationResult[] OperationResults, System.IO.Stream FileByteStream) {
            this.OperationResults = OperationResults;
            this.FileByteStream = FileByteStream;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DocumentMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DocumentMessageRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextType;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string Token;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
        public RalnoTo.Revision.DocumentInfo[] DocumentInfos;

        public DocumentMessageRequest() {
        }

        public DocumentMessageRequest(string ContextID, string ContextType, string Token, RalnoTo.Revision.DocumentInfo[] DocumentInfos) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.DocumentInfos = DocumentInfos;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DeletionMessageRequestMultiple", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DeletionMessageRequestMultiple {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextType;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string Token;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
        public RalnoTo.Revision.DeletionMessageRequestSingle[] IDs;

        public DeletionMessageRequestMultiple() {
        }

        public DeletionMessageRequestMultiple(string ContextID, string ContextType, string Token, RalnoTo.Revision.DeletionMessageRequestSingle[] IDs) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.IDs = IDs;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class IDMessageRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextType;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string Token;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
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

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="DocumentFileContentMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DocumentFileContentMessageRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextType;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public System.Guid DocumentID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public RalnoTo.Revision.FileInfo FileInfo;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public System.Guid RevisionID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public long StartByte;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string Token;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
        public System.IO.Stream FileByteStream;

        public DocumentFileContentMessageRequest() {
        }

        public DocumentFileContentMessageRequest(string ContextID, string ContextType, System.Guid DocumentID, RalnoTo.Revision.FileInfo FileInfo, System.Guid RevisionID, long StartByte, string Token, System.IO.Stream FileByteStream) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.DocumentID = DocumentID;
            this.FileInfo = FileInfo;
            this.RevisionID = RevisionID;
            this.StartByte = StartByte;
            this.Token = Token;
            this.FileByteStream = FileByteStream;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="RevisionPartialUploadInfoRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RevisionPartialUploadInfoRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextID;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string ContextType;
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public string Token;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
        public string FileName;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=1)]
        public System.Guid RevisionID;

        public RevisionPartialUploadInfoRequest() {
        }

        public RevisionPartialUploadInfoRequest(string ContextID, string ContextType, string Token, string FileName, System.Guid RevisionID) {
            this.ContextID = ContextID;
            this.ContextType = ContextType;
            this.Token = Token;
            this.FileName = FileName;
            this.RevisionID = RevisionID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="RevisionPartialUploadInfoResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RevisionPartialUploadInfoResponse {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://api.caltefen.com/2009/03")]
        public RalnoTo.Revision.OperationResult[] OperationResults;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.caltefen.com/2009/03", Order=0)]
        public long PartialFileSize;

        public RevisionPartialUploadInfoResponse() {
        }

        public RevisionPartialUploadInfoResponse(RalnoTo.Revision.OperationResult[] OperationResults, long PartialFileSize) {
            this.OperationResults = OperationResults;
            this.PartialFileSize = PartialFileSize;
        }
    }
}
