/*
 * Client-side contract types and a proxy for document operations on the service. A DocumentInfo is
 * a tree holding a document, its revisions, and each revision's status and custom fields. The
 * public Create and RetrieveDocumentInfo overloads pack the context ID, context type, token and
 * arrays into message-contract wrappers, send them through the explicit IDocument members to the
 * WCF channel, and unpack the header and body of the reply. Update, Delete, Checkout, Checkin and
 * CancelCheckout take a prebuilt request through an IDocument reference. Per-item outcomes come
 * back as OperationResult entries, which the client returns without checking.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Document
{
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationResult", Namespace="http://api.caltefen.com/2009/03")]
    public partial class OperationResult : object, IExtensibleDataObject {
        /// <summary>
        /// Holds any incoming XML elements this contract does not declare, so they are written back
        /// out if the object is sent again; it is not itself a DataMember.
        /// </summary>
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// Members without an Order are serialized alphabetically by name, so the order of the
        /// declarations here does not set the element order on the wire.
        /// </summary>
        [DataMember] public int ID { get; set; }
        [DataMember] public int IndexInBatch { get; set; }
        [DataMember] public string Message { get; set; }
        /// <summary>
        /// Guid is a value type, so an element missing from the reply reads as Guid.Empty rather
        /// than null; the same holds for ObjectID.
        /// </summary>
        [DataMember] public Guid ObjectChildID { get; set; }
        [DataMember] public Guid ObjectID { get; set; }
        [DataMember] public string Reference { get; set; }
        /// <summary>
        /// None of the client methods read this flag, so a reply whose results are all failures
        /// still returns normally.
        /// </summary>
        [DataMember] public bool Success { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string Message { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DocumentInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// Sent to Create and Update, and returned by RetrieveDocumentInfo.
        /// </summary>
        [DataMember] public Guid ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public Guid ParentID { get; set; }
        /// <summary>
        /// Left null, not empty, when the XML has no Revisions element, so code walking the tree
        /// should check before iterating.
        /// </summary>
        [DataMember] public RalnoTo.Document.RevisionInfo[] Revisions { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="RevisionInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class RevisionInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid ID { get; set; }
        [DataMember] public Guid ParentID { get; set; }
        [DataMember] public string Reference { get; set; }
        /// <summary>
        /// This is the StatusItem of this namespace, a separate type from Status.StatusItem,
        /// although its Urls use the Url class of the Status namespace.
        /// </summary>
        [DataMember] public RalnoTo.Document.StatusItem Status { get; set; }
        [DataMember] public RalnoTo.Document.CustomFieldDetail[] CustomFields { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="StatusItem", Namespace="http://api.caltefen.com/2009/03")]
    public partial class StatusItem : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid ID { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }
        [DataMember] public RalnoTo.Status.Url[] Urls { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="CustomFieldDetail", Namespace="http://api.caltefen.com/2009/03")]
    public partial class CustomFieldDetail : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// Serialized alphabetically, so ID goes out between GroupName and InputMethod, and
        /// TimeStamp and Urls go out just before Value, despite being declared first.
        /// </summary>
        [DataMember] public Guid ID { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }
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
        /// <summary>
        /// Nothing here checks that MinCharacters is not above MaxCharacters; an untouched bound is
        /// sent as 0.
        /// </summary>
        [DataMember] public int MaxCharacters { get; set; }
        [DataMember] public int MinCharacters { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public int OrderNo { get; set; }
        [DataMember] public string SelectionEndMarker { get; set; }
        [DataMember] public string SelectionStartMarker { get; set; }
        [DataMember] public string SelectionStringGuidSeparator { get; set; }
        [DataMember] public string Selections { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="IDMessageRequestParentChildMultiple", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class IDMessageRequestParentChildMultiple : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid[] ChildIDs { get; set; }
        /// <summary>
        /// Unlike the other contracts here, this type uses the schemas.datacontract.org/2004/07/
        /// namespace, and its elements are qualified that way on the wire.
        /// </summary>
        [DataMember] public Guid ID { get; set; }
        [DataMember] public RalnoTo.Document.RetrievalType RetrievalType { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="DocumentMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentMessageRequest {
        /// <summary>
        /// ContextID, ContextType and Token travel as SOAP headers in the service namespace; only
        /// DocumentInfos goes inside the DocumentMessageRequest wrapper element.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextID;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextType;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string Token;
        [MessageBodyMember(Namespace="http://api.caltefen.com/2009/03", Order=0)] public RalnoTo.Document.DocumentInfo[] DocumentInfos;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="DocumentMessageRequestRetrieval", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentMessageRequestRetrieval {
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextID;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextType;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string Token;
        [MessageBodyMember(Namespace="http://api.caltefen.com/2009/03", Order=0)] public RalnoTo.Document.IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {
        /// <summary>
        /// MessageResponse has no body members, so Create, Update, Delete and the checkout calls
        /// return just these header results.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public RalnoTo.Document.OperationResult[] OperationResults;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="DocumentMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentMessageResponse {
        /// <summary>
        /// RetrieveDocumentInfo returns the header results and hands the body's DocumentInfos back
        /// through its out parameter.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public RalnoTo.Document.OperationResult[] OperationResults;
        [MessageBodyMember(Namespace="http://api.caltefen.com/2009/03", Order=0)] public RalnoTo.Document.DocumentInfo[] DocumentInfos;
    }

    [MessageContract(IsWrapped=true, WrapperName="DeletionMessageRequestMultiple", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DeletionMessageRequestMultiple {}

    [MessageContract(IsWrapped=true, WrapperName="DocumentCheckOutInRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentCheckOutInRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class DocumentClient : System.ServiceModel.ClientBase<IDocument>, IDocument {

        /// <summary>
        /// The binding and address passed in fully define the endpoint; nothing is read from
        /// configuration.
        /// </summary>
        public DocumentClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Hidden from IntelliSense; callers normally use the flattened Create overload, which
        /// builds this request.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        MessageResponse IDocument.Create(DocumentMessageRequest request) {
            // Blocks until the reply arrives; a service fault or transport failure surfaces as an
            // exception here, not as an OperationResult.
            return base.Channel.Create(request);
        }
        /// <summary>
        /// The header values and the array are copied into a new request without checks, so null
        /// arguments are handed to the serializer as they are.
        /// </summary>
        public OperationResult[] Create(string ContextID, string ContextType, string Token, DocumentInfo[] DocumentInfos) {
            DocumentMessageRequest inValue = new DocumentMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentInfos = DocumentInfos;
            // The cast is required because IDocument.Create is implemented explicitly; without it,
            // the call would not compile, since the public overload takes different parameters.
            MessageResponse retVal = ((IDocument)(this)).Create(inValue);
            return retVal.OperationResults;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DocumentMessageResponse IDocument.RetrieveDocumentInfo(DocumentMessageRequestRetrieval request) {
            return base.Channel.RetrieveDocumentInfo(request);
        }
        /// <summary>
        /// Example: a one-element DocumentAndRevisionIDs array goes out unchanged in the body; the
        /// reply's DocumentInfos fill the out parameter, and its header results are returned.
        /// </summary>
        public OperationResult[] RetrieveDocumentInfo(string ContextID, string ContextType, string Token, IDMessageRequestParentChildMultiple[] DocumentAndRevisionIDs, out DocumentInfo[] DocumentInfos) {
            DocumentMessageRequestRetrieval inValue = new DocumentMessageRequestRetrieval();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.DocumentAndRevisionIDs = DocumentAndRevisionIDs;
            DocumentMessageResponse retVal = ((IDocument)(this)).RetrieveDocumentInfo(inValue);
            DocumentInfos = retVal.DocumentInfos;
            return retVal.OperationResults;
        }

        /// <summary>
        /// Update reuses the Create request type, so a DocumentInfo tree built for Create can be
        /// sent here as it is.
        /// </summary>
        MessageResponse IDocument.Update(DocumentMessageRequest request) {
            return base.Channel.Update(request);
        }
        /// <summary>
        /// Delete takes DeletionMessageRequestMultiple, not the DocumentMessageRequest used by
        /// Create and Update.
        /// </summary>
        MessageResponse IDocument.Delete(DeletionMessageRequestMultiple request) {
            return base.Channel.Delete(request);
        }
        /// <summary>
        /// Checkout, Checkin and CancelCheckout share DocumentCheckOutInRequest and differ only in
        /// the operation invoked on the channel.
        /// </summary>
        MessageResponse IDocument.Checkout(DocumentCheckOutInRequest request) {
            return base.Channel.Checkout(request);
        }
        MessageResponse IDocument.Checkin(DocumentCheckOutInRequest request) {
            return base.Channel.Checkin(request);
        }
        MessageResponse IDocument.CancelCheckout(DocumentCheckOutInRequest request) {
            return base.Channel.CancelCheckout(request);
        }
    }
}
