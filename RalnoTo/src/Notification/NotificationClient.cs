/*
 * Declares the notification service's message contracts by wrapper name, and a NotificationClient
 * that forwards create and retrieve requests over the WCF channel. Create takes a
 * NotificationMessageRequest and answers with the generic MessageResponse. Retrieve and
 * RetrieveDefaultInfo both take an IDMessageRequest and answer with a NotificationMessageResponse.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Notification
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="NotificationMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class NotificationMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="NotificationMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class NotificationMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class NotificationClient : System.ServiceModel.ClientBase<INotification>, INotification {

        /// <summary>
        /// ClientBase holds its channel until Close or Abort is called, as the helpers in this
        /// program do with their own clients.
        /// </summary>
        public NotificationClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        MessageResponse INotification.Create(NotificationMessageRequest request) {
            return base.Channel.Create(request);
        }

        /// <summary>
        /// Retrieve and RetrieveDefaultInfo share one request type, so only the operation chosen
        /// tells the service which answer is wanted.
        /// </summary>
        NotificationMessageResponse INotification.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }

        NotificationMessageResponse INotification.RetrieveDefaultInfo(IDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
    }
}
