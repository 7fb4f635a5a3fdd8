/*
 * Holds the data and message contracts and a WCF client for one workflow operation,
 * RetrieveInContext. The public overload packs the context id, context type and token into a
 * WorkflowMessageRequest and sends it over the client's channel through the explicit IWorkflow
 * implementation. It then unpacks the response, returning the operation results and passing the
 * workflow items out. The data contracts implement IExtensibleDataObject, so members the service
 * sends that these classes don't declare are kept rather than lost.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Workflow
{
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationResult", Namespace="http://api.caltefen.com/2009/03")]
    public partial class OperationResult : object, IExtensibleDataObject {
        /// <summary>
        /// Holds unknown members received from the service, so they are written back if the object
        /// is serialized again.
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

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="WorkflowItem", Namespace="http://api.caltefen.com/2009/03")]
    public partial class WorkflowItem : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public bool Mandatory { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="WorkflowMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class WorkflowMessageRequest {
        /// <summary>
        /// All three request members travel as SOAP headers, so the wrapped request body carries no
        /// members.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextID;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextType;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string Token;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="WorkflowMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class WorkflowMessageResponse {
        /// <summary>
        /// The results come back in a header, while WorkflowItems is the only body member.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public RalnoTo.Workflow.OperationResult[] OperationResults;
        [MessageBodyMember(Namespace="http://api.caltefen.com/2009/03", Order=0)] public RalnoTo.Workflow.WorkflowItem[] WorkflowItems;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class WorkflowClient : System.ServiceModel.ClientBase<IWorkflow>, IWorkflow {

        /// <summary>
        /// The caller supplies the binding and address; this client has no constructor that reads
        /// them from configuration.
        /// </summary>
        public WorkflowClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Forwards the message contract to the channel unchanged; EditorBrowsable Advanced keeps
        /// it out of ordinary member lists.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WorkflowMessageResponse IWorkflow.RetrieveInContext(WorkflowMessageRequest request) {
            return base.Channel.RetrieveInContext(request);
        }
        public OperationResult[] RetrieveInContext(string ContextID, string ContextType, string Token, out WorkflowItem[] WorkflowItems) {
            WorkflowMessageRequest inValue = new WorkflowMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            // The cast to IWorkflow is needed to reach the explicit implementation above. A
            // service fault surfaces as an exception from this call.
            WorkflowMessageResponse retVal = ((IWorkflow)(this)).RetrieveInContext(inValue);
            WorkflowItems = retVal.WorkflowItems;
            // Returns the header results, while the body items leave through the out parameter.
            return retVal.OperationResults;
        }
    }
}
