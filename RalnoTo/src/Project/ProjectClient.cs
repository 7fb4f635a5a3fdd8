/*
 * Declares the project service's message contracts by wrapper name, and a ProjectClient that
 * forwards create, retrieve, update, delete and default-info requests over the WCF channel. Create
 * and Update take a ProjectMessageRequest and answer with MessageResponse. Retrieve and Delete are
 * keyed by an IDMessageRequest.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Project
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="ProjectMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class ProjectMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="ProjectMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class ProjectMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="ProjectIDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class ProjectIDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class ProjectClient : System.ServiceModel.ClientBase<IProject>, IProject {

        /// <summary>
        /// Nothing is opened here; ClientBase opens the channel on the first call.
        /// </summary>
        public ProjectClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        MessageResponse IProject.Create(ProjectMessageRequest request) {
            return base.Channel.Create(request);
        }

        ProjectMessageResponse IProject.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }

        /// <summary>
        /// Update and Create share a request type, so the operation called, not the message, tells
        /// the service whether the project is new.
        /// </summary>
        MessageResponse IProject.Update(ProjectMessageRequest request) {
            return base.Channel.Update(request);
        }

        MessageResponse IProject.Delete(IDMessageRequest request) {
            return base.Channel.Delete(request);
        }

        /// <summary>
        /// The issue and notification clients' RetrieveDefaultInfo takes the plain
        /// IDMessageRequest, but this one takes a ProjectIDMessageRequest. It returns the same
        /// ProjectMessageResponse as Retrieve.
        /// </summary>
        ProjectMessageResponse IProject.RetrieveDefaultInfo(ProjectIDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
    }
}
