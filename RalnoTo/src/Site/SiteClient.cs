/*
 * Proxy for the site service whose request and response types are empty partial shells carrying
 * only their contract attributes. Every operation is an explicit ISite member that passes its
 * request message directly to the channel, so callers hold the client as ISite and build the
 * messages themselves.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Site
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="SiteMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class SiteMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="SiteMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class SiteMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class SiteClient : System.ServiceModel.ClientBase<ISite>, ISite {

        /// <summary>
        /// Takes binding and address directly instead of reading endpoint configuration.
        /// </summary>
        public SiteClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Explicit member; on a SiteClient reference it is not visible without a cast to ISite.
        /// </summary>
        MessageResponse ISite.Create(SiteMessageRequest request) {
            return base.Channel.Create(request);
        }

        SiteMessageResponse ISite.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }

        /// <summary>
        /// Update uses the same request and response types as Create; which action runs depends
        /// only on the method called.
        /// </summary>
        MessageResponse ISite.Update(SiteMessageRequest request) {
            return base.Channel.Update(request);
        }

        /// <summary>
        /// Delete takes the same IDMessageRequest as Retrieve and RetrieveDefaultInfo.
        /// </summary>
        MessageResponse ISite.Delete(IDMessageRequest request) {
            return base.Channel.Delete(request);
        }

        SiteMessageResponse ISite.RetrieveDefaultInfo(IDMessageRequest request) {
            return base.Channel.RetrieveDefaultInfo(request);
        }
    }
}
