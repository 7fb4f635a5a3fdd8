/*
 * Wraps the task-container service as a WCF client. The partial classes fix the wrapper names and
 * namespace of each request and response. TaskContainerClient implements ITaskContainer by handing
 * each call unchanged to the channel that ClientBase supplies. The caller builds the client with a
 * binding and an address, then calls it through the ITaskContainer interface, and each call is one
 * synchronous request and reply.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.TaskContainer
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="TaskContainerMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class TaskContainerMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="TaskContainerMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class TaskContainerMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="TaskContainerIDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class TaskContainerIDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class TaskContainerClient : System.ServiceModel.ClientBase<ITaskContainer>, ITaskContainer {

        /// <summary>
        /// Uses only the binding and address given here, so no endpoint section is read from
        /// configuration for this client.
        /// </summary>
        public TaskContainerClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Implemented explicitly, so Create and the other operations can be reached only through
        /// an ITaskContainer reference, not through a TaskContainerClient variable.
        /// </summary>
        MessageResponse ITaskContainer.Create(TaskContainerMessageRequest request) {
            return base.Channel.Create(request);
        }

        TaskContainerMessageResponse ITaskContainer.Retrieve(IDMessageRequest request) {
            // Retrieve and RetrieveDefaultInfo return a TaskContainerMessageResponse, while
            // Create, Update and Delete return the plain MessageResponse.
            return base.Channel.Retrieve(request);
        }

        MessageResponse ITaskContainer.Update(TaskContainerMessageRequest request) {
            return base.Channel.Update(request);
        }

        MessageResponse ITaskContainer.Delete(IDMessageRequest request) {
            return base.Channel.Delete(request);
        }

        TaskContainerMessageResponse ITaskContainer.RetrieveDefaultInfo(TaskContainerIDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
    }
}
