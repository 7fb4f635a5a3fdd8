/*
 * Declares the issue service's message contracts as partial classes that name only their wrappers,
 * and an IssueClient that forwards requests. Each explicit interface method passes its request
 * straight to the WCF channel and returns the reply unchanged. Create, Update and Revise send an
 * IssueMessageRequest, and Delete sends an IDMessageRequest; each of these answers with
 * MessageResponse. Because the methods are explicit interface implementations, callers reach them
 * only through an IIssue reference.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Issue
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IssueMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IssueMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="IssueMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IssueMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequestWithRetrievalType", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequestWithRetrievalType {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class IssueClient : System.ServiceModel.ClientBase<IIssue>, IIssue {

        /// <summary>
        /// The binding and endpoint come from the caller and are handed directly to ClientBase, so
        /// no configuration entry is read.
        /// </summary>
        public IssueClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Each operation is one channel call with no retry. A service fault or communication error
        /// surfaces as the WCF exception thrown by that call, not as a returned value.
        /// </summary>
        MessageResponse IIssue.Create(IssueMessageRequest request) {
            return base.Channel.Create(request);
        }

        IssueMessageResponse IIssue.Retrieve(IDMessageRequestWithRetrievalType request) {
            return base.Channel.Retrieve(request);
        }

        MessageResponse IIssue.Update(IssueMessageRequest request) {
            return base.Channel.Update(request);
        }

        MessageResponse IIssue.Revise(IssueMessageRequest request) {
            return base.Channel.Revise(request);
        }

        MessageResponse IIssue.Delete(IDMessageRequest request) {
            return base.Channel.Delete(request);
        }

        IssueMessageResponse IIssue.RetrieveDefaultInfo(IDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
    }
}
