using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.DiscussionContainer
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="DiscussionContainer.IDiscussionContainer")]
    public interface IDiscussionContainer {
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class DiscussionContainerClient : System.ServiceModel.ClientBase<IDiscussionContainer>, IDiscussionContainer {

        public DiscussionContainerClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
    }
}
