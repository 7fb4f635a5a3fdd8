/*
 * Provides the client side of the revision service: data contracts for revisions, statuses, custom
 * fields and files, plus a proxy that sends requests and returns the service's per-item results.
 * Every data contract shares one XML contract namespace and keeps unknown wire elements in
 * ExtensionData, so fields added by the service survive a read-modify-send round trip.
 * RevisionClient's explicit IRevision members each pass a request message straight to the channel
 * ClientBase builds. Only Create and UploadFile also have public overloads; these pack loose
 * arguments into a request, call through the interface, and return just the OperationResults. The
 * other operations are reached by casting the client to IRevision.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Revision
{
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationResult", Namespace="http://api.caltefen.com/2009/03")]
    public partial class OperationResult : object, IExtensibleDataObject {
        /// <summary>
        /// Holds any incoming elements that match no declared member, so they are written back if
        /// this object is sent again; Browsable(false) only hides it from designers.
        /// </summary>
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int ID { get; set; }
        [DataMember] public int IndexInBatch { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public Guid ObjectChildID { get; set; }
        [DataMember] public Guid ObjectID { get; set; }
        [DataMember] public string Reference { get; set; }
        [DataMember] public bool Success { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string Message { get; set; }
    }

    [DataContract(Name="DocumentInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentInfo {}

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="RevisionInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class RevisionInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// Guid is a value type, so an ID or ParentID left unset is sent as Guid.Empty rather than
        /// being omitted.
        /// </summary>
        [DataMember] public Guid ID { get; set; }
        [DataMember] public Guid ParentID { get; set; }
        [DataMember] public string Reference { get; set; }
        /// <summary>
        /// This is the revision namespace's StatusItem, not RalnoTo.Status.StatusItem. Both declare
        /// the same contract name and namespace, so they match on the wire, but moving a status
        /// between them in code means copying the fields.
        /// </summary>
        [DataMember] public RalnoTo.Revision.StatusItem Status { get; set; }
        [DataMember] public RalnoTo.Revision.CustomFieldDetail[] CustomFields { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="StatusItem", Namespace="http://api.caltefen.com/2009/03")]
    public partial class StatusItem : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid ID { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Urls is typed with the Status namespace's Url, so these revision contracts compile only
        /// alongside that namespace.
        /// </summary>
        [DataMember] public RalnoTo.Status.Url[] Urls { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="CustomFieldDetail", Namespace="http://api.caltefen.com/2009/03")]
    public partial class CustomFieldDetail : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid ID { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Same cross-namespace Url type as in StatusItem.
        /// </summary>
        [DataMember] public RalnoTo.Status.Url[] Urls { get; set; }
        [DataMember] public string DataType { get; set; }
        [DataMember] public string DefaultValue { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public Guid FormTemplateID { get; set; }
        [DataMember] public string FormTemplateName { get; set; }
        [DataMember] public Guid GroupID { get; set; }
        [DataMember] public string GroupName { get; set; }
        [DataMember] public string InputMethod { get; set; }
        [DataMember] public bool IsSelected { get; set; }
        [DataMember] public bool IsTotal { get; set; }
        [DataMember] public bool Mandatory { get; set; }
        [DataMember] public int MaxCharacters { get; set; }
        [DataMember] public int MinCharacters { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public int OrderNo { get; set; }
        /// <summary>
        /// The selection markers, separator and Selections are plain strings; nothing in this class
        /// builds Selections or splits it with them.
        /// </summary>
        [DataMember] public string SelectionEndMarker { get; set; }
        [DataMember] public string SelectionStartMarker { get; set; }
        [DataMember] public string SelectionStringGuidSeparator { get; set; }
        [DataMember] public string Selections { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="FileInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FileInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public RalnoTo.Revision.FileType FileType { get; set; }
        [DataMember] public Guid ParentID { get; set; }
        [DataMember] public bool PrimaryFile { get; set; }
        /// <summary>
        /// A long, so sizes above int.MaxValue (2,147,483,647 bytes) are representable;
        /// UploadFile's StartByte is a long for the same range.
        /// </summary>
        [DataMember] public long SizeInBytes { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class RevisionClient : System.ServiceModel.ClientBase<IRevision>, IRevision {

        /// <summary>
        /// Binding and address are supplied directly, so the client needs no endpoint configuration
        /// entry.
        /// </summary>
        public RevisionClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// ClientBase implements IDisposable explicitly; Uploader disposes the client by name.
        /// </summary>
        public void Dispose() {
            ((IDisposable)this).Dispose();
        }

        /// <summary>
        /// Explicit implementation that forwards the whole request message to the channel;
        /// EditorBrowsable(Advanced) keeps it out of normal code completion in favour of the
        /// flattened overload below.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        RalnoTo.Revision.MessageResponse IRevision.Create(RalnoTo.Revision.RevisionMessageRequest request) {
            return base.Channel.Create(request);
        }
        /// <summary>
        /// Packs the four arguments into a RevisionMessageRequest in constructor order, sends it
        /// through the interface member, and returns only OperationResults. Any other content of
        /// the response is dropped, and a null RevisionInfos array is passed on unchanged.
        /// </summary>
        public RalnoTo.Revision.OperationResult[] Create(string ContextID, string ContextType, string Token, RalnoTo.Revision.RevisionInfo[] RevisionInfos) {
            RalnoTo.Revision.RevisionMessageRequest inValue = new RalnoTo.Revision.RevisionMessageRequest(ContextID, ContextType, Token, RevisionInfos);
            // The cast is required because IRevision.Create is implemented explicitly and cannot
            // be called on the class type.
            RalnoTo.Revision.MessageResponse retVal = ((IRevision)(this)).Create(inValue);
            return retVal.OperationResults;
        }

        /// <summary>
        /// There is no flattened overload for this call; a caller casts to IRevision and builds the
        /// retrieval request itself.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        RalnoTo.Revision.RevisionMessageResponse IRevision.RetrieveRevisionInfo(RalnoTo.Revision.DocumentMessageRequestRetrieval request) {
            return base.Channel.RetrieveRevisionInfo(request);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        RalnoTo.Revision.MessageResponse IRevision.UploadFile(RalnoTo.Revision.DocumentFileContentMessageRequest request) {
            return base.Channel.UploadFile(request);
        }
        /// <summary>
        /// Wraps the eight arguments in a DocumentFileContentMessageRequest. The stream is handed
        /// over as given: this method neither reads, seeks nor disposes it, and StartByte is not
        /// checked against the stream or SizeInBytes.
        /// </summary>
        public RalnoTo.Revision.OperationResult[] UploadFile(string ContextID, string ContextType, System.Guid DocumentID, RalnoTo.Revision.FileInfo FileInfo, System.Guid RevisionID, long StartByte, string Token, System.IO.Stream FileByteStream) {
            RalnoTo.Revision.DocumentFileContentMessageRequest inValue = new RalnoTo.Revision.DocumentFileContentMessageRequest(ContextID, ContextType, DocumentID, FileInfo, RevisionID, StartByte, Token, FileByteStream);
            RalnoTo.Revision.MessageResponse retVal = ((IRevision)(this)).UploadFile(inValue);
            return retVal.OperationResults;
        }

        /// <summary>
        /// This member and the four after it are explicit-only, so they are reachable only through
        /// an IRevision reference.
        /// </summary>
        RalnoTo.Revision.FileContentMessageResponse IRevision.RetrieveRevisionFile(RalnoTo.Revision.RevisionFileMessageRequest request) {
            return base.Channel.RetrieveRevisionFile(request);
        }
        RalnoTo.Revision.MessageResponse IRevision.Update(RalnoTo.Revision.DocumentMessageRequest request) {
            return base.Channel.Update(request);
        }
        RalnoTo.Revision.MessageResponse IRevision.Delete(RalnoTo.Revision.DeletionMessageRequestMultiple request) {
            return base.Channel.Delete(request);
        }
        RalnoTo.Revision.RevisionMessageResponse IRevision.RetrieveDefaultInfo(RalnoTo.Revision.IDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
        RalnoTo.Revision.RevisionPartialUploadInfoResponse IRevision.RetrievePartialFileInfo(RalnoTo.Revision.RevisionPartialUploadInfoRequest request) {
            return base.Channel.RetrievePartialFileInfo(request);
        }
    }
}
