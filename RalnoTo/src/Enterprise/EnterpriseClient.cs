/*
 * Declares the enterprise reply and ID request wrappers, plus a proxy whose Retrieve sends the
 * request over the service channel and returns the reply unchanged.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Enterprise
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="EnterpriseMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class EnterpriseMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class EnterpriseClient : System.ServiceModel.ClientBase<IEnterprise>, IEnterprise {

        /// <summary>
        /// The endpoint is taken from the given binding and address rather than from configuration.
        /// </summary>
        public EnterpriseClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// This is an explicit member; a fault from the service is raised as an exception here.
        /// </summary>
        EnterpriseMessageResponse IEnterprise.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }
    }
}
