/*
 * Declares the personal container service's message contracts by wrapper name, and a
 * PersonalContainerClient offering create, retrieve, update and delete. Create and Update take a
 * PersonalContainerMessageRequest, while Retrieve and Delete take an IDMessageRequest. Create,
 * Update and Delete answer with MessageResponse; only Retrieve returns a
 * PersonalContainerMessageResponse.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.PersonalContainer
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="PersonalContainerMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class PersonalContainerMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="PersonalContainerMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class PersonalContainerMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class PersonalContainerClient : System.ServiceModel.ClientBase<IPersonalContainer>, IPersonalContainer {

        /// <summary>
        /// The binding and address are fixed when the client is constructed, so reaching another
        /// endpoint needs a new client.
        /// </summary>
        public PersonalContainerClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        MessageResponse IPersonalContainer.Create(PersonalContainerMessageRequest request) {
            return base.Channel.Create(request);
        }

        PersonalContainerMessageResponse IPersonalContainer.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }

        MessageResponse IPersonalContainer.Update(PersonalContainerMessageRequest request) {
            return base.Channel.Update(request);
        }

        /// <summary>
        /// Each explicit method is a single channel call with no retry, so whether to retry a
        /// failed call is left to the caller.
        /// </summary>
        MessageResponse IPersonalContainer.Delete(IDMessageRequest request) {
            return base.Channel.Delete(request);
        }
    }
}
