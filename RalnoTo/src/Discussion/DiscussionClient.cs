using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Discussion
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="Discussion.IDiscussion")]
    public interface IDiscussion {
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class DiscussionClient : System.ServiceModel.ClientBase<IDiscussion>, IDiscussion {

        public DiscussionClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
    }
}
