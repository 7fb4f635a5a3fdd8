using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.BatchPrint
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="BatchPrint.IBatchPrint")]
    public interface IBatchPrint {
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class BatchPrintClient : System.ServiceModel.ClientBase<IBatchPrint>, IBatchPrint {

        public BatchPrintClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }
    }
}
