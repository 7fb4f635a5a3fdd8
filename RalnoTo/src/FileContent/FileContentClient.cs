/*
 * Declares the file content wrappers and a proxy that sends each one to the service channel
 * unchanged: Create and Update carry a FileContentMessageRequest, and Retrieve carries an
 * IDMessageRequest.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.FileContent
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="FileContentMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class FileContentMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="FileContentMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class FileContentMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class FileContentClient : System.ServiceModel.ClientBase<IFileContent>, IFileContent {

        /// <summary>
        /// The endpoint comes from the binding and address passed in; nothing is read from
        /// configuration.
        /// </summary>
        public FileContentClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Create and Update share both request and reply types and differ only in the operation
        /// invoked on the channel.
        /// </summary>
        MessageResponse IFileContent.Create(FileContentMessageRequest request) {
            return base.Channel.Create(request);
        }

        /// <summary>
        /// This is an explicit member, called through an IFileContent reference; it returns
        /// FileContentMessageResponse rather than the shared MessageResponse.
        /// </summary>
        FileContentMessageResponse IFileContent.Retrieve(IDMessageRequest request) {
            return base.Channel.Retrieve(request);
        }

        MessageResponse IFileContent.Update(FileContentMessageRequest request) {
            return base.Channel.Update(request);
        }
    }
}
