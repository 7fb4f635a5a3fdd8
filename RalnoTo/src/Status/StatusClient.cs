/*
 * Retrieves the revision statuses available in a given context. The data contracts mirror the
 * revision namespace's OperationResult, FaultInfo and StatusItem under the same XML contract
 * names, while StatusItem here is also marked for saving with XmlSerializer. StatusMessageRequest
 * carries context and token as SOAP headers, and StatusMessageResponse returns results in a header
 * and statuses in the body. StatusClient's flattened RetrieveInContext fills the request, sends it
 * through the explicit IStatus member to the channel, and splits the response into an out array
 * and a return value.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace RalnoTo.Status
{
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationResult", Namespace="http://api.caltefen.com/2009/03")]
    public partial class OperationResult : object, IExtensibleDataObject {
        /// <summary>
        /// Holds unknown incoming elements so they are written back on a later send.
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

    [DataContract(Name="Url", Namespace="http://api.caltefen.com/2009/03")]
    public partial class Url {}

    /// <summary>
    /// A revision status of a container; saved with the task list's documents.
    /// </summary>
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="StatusItem", Namespace="http://api.caltefen.com/2009/03")]
    public partial class StatusItem : object, IExtensibleDataObject {
        /// <summary>
        /// XmlIgnore keeps the extension data out of saved task lists; only ID, TimeStamp, Urls,
        /// Name and Description are written.
        /// </summary>
        [Browsable(false), XmlIgnore] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid ID { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }
        [DataMember] public RalnoTo.Status.Url[] Urls { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="StatusMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class StatusMessageRequest {
        /// <summary>
        /// These three fields travel as SOAP headers rather than body elements, and are public
        /// fields rather than properties.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextID;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextType;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string Token;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="StatusMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class StatusMessageResponse {
        /// <summary>
        /// Results arrive as a header while StatusItems is the single body member; Order=0 places
        /// it first in the body.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public RalnoTo.Status.OperationResult[] OperationResults;
        [MessageBodyMember(Namespace="http://api.caltefen.com/2009/03", Order=0)] public RalnoTo.Status.StatusItem[] StatusItems;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class StatusClient : System.ServiceModel.ClientBase<IStatus>, IStatus {

        /// <summary>
        /// Binding and address are supplied by the caller rather than read from configuration.
        /// </summary>
        public StatusClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Explicit member forwarding the request message to the channel; Advanced keeps it out of
        /// normal code completion.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        StatusMessageResponse IStatus.RetrieveInContext(StatusMessageRequest request) {
            return base.Channel.RetrieveInContext(request);
        }
        /// <summary>
        /// Callers get the statuses through the out parameter and the service's per-item results as
        /// the return value.
        /// </summary>
        public OperationResult[] RetrieveInContext(string ContextID, string ContextType, string Token, out StatusItem[] StatusItems) {
            // The request has no constructor arguments, so each header field is set separately; a
            // field left unset is sent as null.
            StatusMessageRequest inValue = new StatusMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            // The cast is needed because RetrieveInContext taking a request message is implemented
            // explicitly.
            StatusMessageResponse retVal = ((IStatus)(this)).RetrieveInContext(inValue);
            // The out parameter is assigned whatever the response carries, including null, and is
            // set before the results are returned.
            StatusItems = retVal.StatusItems;
            return retVal.OperationResults;
        }
    }
}
