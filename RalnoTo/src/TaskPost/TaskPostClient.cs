/*
 * Client side of the task-post service. The partial classes pin the XML names of FaultInfo and of
 * each wrapped request and response. TaskPostClient forwards every ITaskPost operation unchanged
 * to the WCF channel built by ClientBase. Build it with a binding and an address; the first call
 * opens it, and the caller closes or aborts it when done. ITaskPost declares FaultInfo as the
 * fault of each operation, so a service fault comes back from these calls as a
 * FaultException<FaultInfo>.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.TaskPost
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="TaskPostMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class TaskPostMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="TaskPostMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class TaskPostMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="TaskMessageRequestRetrieval", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class TaskMessageRequestRetrieval {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="DeletionMessageRequestMultiple", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DeletionMessageRequestMultiple {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class TaskPostClient : System.ServiceModel.ClientBase<ITaskPost>, ITaskPost {

        /// <summary>
        /// The binding and address come from the caller, not from the TaskPost.ITaskPost
        /// configuration name.
        /// </summary>
        public TaskPostClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Explicit implementation, so callers must cast to ITaskPost to reach this operation and
        /// the others.
        /// </summary>
        MessageResponse ITaskPost.Create(TaskPostMessageRequest request) {
            return base.Channel.Create(request);
        }

        TaskPostMessageResponse ITaskPost.Retrieve(TaskMessageRequestRetrieval request) {
            return base.Channel.Retrieve(request);
        }

        TaskPostMessageResponse ITaskPost.RetrieveDefaultInfo(IDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }

        MessageResponse ITaskPost.Update(TaskPostMessageRequest request) {
            return base.Channel.Update(request);
        }

        MessageResponse ITaskPost.Delete(DeletionMessageRequestMultiple request) {
            // Delete takes a DeletionMessageRequestMultiple, unlike RetrieveDefaultInfo, which
            // takes an IDMessageRequest.
            return base.Channel.Delete(request);
        }
    }
}
