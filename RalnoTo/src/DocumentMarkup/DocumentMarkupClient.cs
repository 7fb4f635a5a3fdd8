/*
 * Declares the markup reply and ID request wrappers, plus a proxy whose one operation, Retrieve,
 * forwards the request to the service channel unchanged and returns the reply.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.DocumentMarkup
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="DocumentMarkupMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentMarkupMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class DocumentMarkupClient : System.ServiceModel.ClientBase<IDocumentMarkup>, IDocumentMarkup {

        /// <summary>
        /// The endpoint is built from the binding and address passed in, with no configuration
        /// lookup.
        /// </summary>
        public DocumentMarkupClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// This is an explicit member, so call it through an IDocumentMarkup reference.
        /// </summary>
        DocumentMarkupMessageResponse IDocumentMarkup.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }
    }
}
