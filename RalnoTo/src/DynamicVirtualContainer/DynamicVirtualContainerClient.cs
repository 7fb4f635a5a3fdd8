/*
 * Declares request and reply wrappers for dynamic virtual containers, plus a proxy with two read
 * operations; each forwards its request to the service channel unchanged and returns the reply.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.DynamicVirtualContainer
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="DynamicVirtualContainerMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DynamicVirtualContainerMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="DynamicVirtualContainerIDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DynamicVirtualContainerIDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class DynamicVirtualContainerClient : System.ServiceModel.ClientBase<IDynamicVirtualContainer>, IDynamicVirtualContainer {

        /// <summary>
        /// The binding and address fully set the endpoint; configuration is not read.
        /// </summary>
        public DynamicVirtualContainerClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Blocks until the reply arrives. Both operations return
        /// DynamicVirtualContainerMessageResponse but take different request types, so each needs
        /// its own request class.
        /// </summary>
        DynamicVirtualContainerMessageResponse IDynamicVirtualContainer.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }

        /// <summary>
        /// As an explicit implementation, this is reachable only through an
        /// IDynamicVirtualContainer reference.
        /// </summary>
        DynamicVirtualContainerMessageResponse IDynamicVirtualContainer.RetrieveDefaultInfo(DynamicVirtualContainerIDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
    }
}
