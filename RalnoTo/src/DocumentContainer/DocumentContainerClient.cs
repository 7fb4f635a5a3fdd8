/*
 * Declares the wrapper classes for document container messages and a proxy that passes each one to
 * the service channel unchanged. The attributes tie each class to a named wrapper element in the
 * service namespace. The proxy's five operations are explicit IDocumentContainer members, so they
 * are reached through an interface reference.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.DocumentContainer
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="DocumentContainerMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentContainerMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="DocumentContainerMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentContainerMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="DocumentContainerIDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class DocumentContainerIDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class DocumentContainerClient : System.ServiceModel.ClientBase<IDocumentContainer>, IDocumentContainer {

        /// <summary>
        /// The endpoint comes entirely from the binding and address given here, not from
        /// configuration.
        /// </summary>
        public DocumentContainerClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Create and Update both take DocumentContainerMessageRequest and return the shared
        /// MessageResponse shape.
        /// </summary>
        MessageResponse IDocumentContainer.Create(DocumentContainerMessageRequest request) {
            return base.Channel.Create(request);
        }

        /// <summary>
        /// Retrieve and Delete take the same IDMessageRequest type, so one request object can be
        /// sent to either.
        /// </summary>
        DocumentContainerMessageResponse IDocumentContainer.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }

        MessageResponse IDocumentContainer.Update(DocumentContainerMessageRequest request) {
            return base.Channel.Update(request);
        }

        MessageResponse IDocumentContainer.Delete(IDMessageRequest request) {
            return base.Channel.Delete(request);
        }

        /// <summary>
        /// Unlike Retrieve, this takes DocumentContainerIDMessageRequest, although both return
        /// DocumentContainerMessageResponse.
        /// </summary>
        DocumentContainerMessageResponse IDocumentContainer.RetrieveDefaultInfo(DocumentContainerIDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
    }
}
