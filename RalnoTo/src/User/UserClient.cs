/*
 * Gives the program a WCF client for the user service. UserClient implements IUser by passing each
 * request straight to the ClientBase channel. The partial classes set the contract names of its
 * messages and of FaultInfo, Url and UserItem, which derives from InfoBase.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.User
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [DataContract(Name="Url", Namespace="http://api.caltefen.com/2009/03")]
    public partial class Url {}

    [DataContract(Name="UserItem", Namespace="http://api.caltefen.com/2009/03")]
    public partial class UserItem : InfoBase {}

    [MessageContract(IsWrapped=true, WrapperName="UserMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class UserMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="UserMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class UserMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="UserAndGroupMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class UserAndGroupMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class UserClient : System.ServiceModel.ClientBase<IUser>, IUser {

        /// <summary>
        /// The client is set up only from this binding and address, and after a communication
        /// failure it becomes Faulted and cannot be reused.
        /// </summary>
        public UserClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        UserMessageResponse IUser.RetrieveInContext(UserMessageRequest request) {
            return base.Channel.RetrieveInContext(request);
        }

        UserMessageResponse IUser.RetrieveInContextWithGroups(UserAndGroupMessageRequest request) {
            // Takes a UserAndGroupMessageRequest, while RetrieveInContext takes a plain
            // UserMessageRequest, and both return a UserMessageResponse.
            return base.Channel.RetrieveInContextWithGroups(request);
        }
    }
}
