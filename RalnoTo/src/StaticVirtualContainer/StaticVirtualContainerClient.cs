/*
 * Proxy for reading static virtual containers, with empty partial shells for its message types.
 * Both operations are explicit IStaticVirtualContainer members that forward their request to the
 * channel, so callers cast to the interface and build the messages themselves.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.StaticVirtualContainer
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="StaticVirtualContainerMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class StaticVirtualContainerMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="StaticVirtualContainerIDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class StaticVirtualContainerIDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class StaticVirtualContainerClient : System.ServiceModel.ClientBase<IStaticVirtualContainer>, IStaticVirtualContainer {

        /// <summary>
        /// Binding and address come from the caller, so no configuration entry is needed.
        /// </summary>
        public StaticVirtualContainerClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Forwards the request unchanged and returns the service's response message as is.
        /// </summary>
        StaticVirtualContainerMessageResponse IStaticVirtualContainer.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }

        /// <summary>
        /// Returns the same response type as Retrieve but takes its own request type, so the two
        /// requests cannot be swapped.
        /// </summary>
        StaticVirtualContainerMessageResponse IStaticVirtualContainer.RetrieveDefaultInfo(StaticVirtualContainerIDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
    }
}
