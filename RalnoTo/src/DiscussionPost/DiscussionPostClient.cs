/*
 * Declares the wrapper classes for discussion post messages and a proxy that sends them to the
 * service. Each attribute ties a class to a named wrapper element or data contract in the service
 * namespace, so renaming the CLR class would not change the XML. The proxy's five operations are
 * explicit IDiscussionPost members that hand each request to the channel unchanged and block until
 * the reply arrives.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.DiscussionPost
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="DiscussionPostMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DiscussionPostMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="DiscussionPostMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DiscussionPostMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="DiscussionMessageRequestRetrieval", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DiscussionMessageRequestRetrieval {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class DiscussionPostClient : System.ServiceModel.ClientBase<IDiscussionPost>, IDiscussionPost {

        /// <summary>
        /// The binding and address fully set the endpoint; no configuration is read.
        /// </summary>
        public DiscussionPostClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Create and Update both take DiscussionPostMessageRequest and return MessageResponse.
        /// </summary>
        MessageResponse IDiscussionPost.Create(DiscussionPostMessageRequest request) {
            return base.Channel.Create(request);
        }

        DiscussionPostMessageResponse IDiscussionPost.Retrieve(DiscussionMessageRequestRetrieval request) {
            return base.Channel.Retrieve(request);
        }

        /// <summary>
        /// RetrieveDefaultInfo takes the same IDMessageRequest as Delete, but it returns the
        /// DiscussionPostMessageResponse that Retrieve returns.
        /// </summary>
        DiscussionPostMessageResponse IDiscussionPost.RetrieveDefaultInfo(IDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }

        MessageResponse IDiscussionPost.Update(DiscussionPostMessageRequest request) {
            return base.Channel.Update(request);
        }

        MessageResponse IDiscussionPost.Delete(IDMessageRequest request) {
            return base.Channel.Delete(request);
        }
    }
}
