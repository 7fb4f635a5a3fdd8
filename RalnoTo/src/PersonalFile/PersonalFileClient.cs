/*
 * Declares the personal file service's message contracts by wrapper name, and a PersonalFileClient
 * that forwards each file operation over the WCF channel. File content and file info travel in
 * separate messages. Create sends a FileContentMessageRequest and RetrieveFile answers with a
 * FileContentMessageResponse. RetrieveFileInfo returns a PersonalFileMessageResponse, and
 * UpdateFileInfo sends a PersonalFileMessageRequest. Delete also takes a full
 * PersonalFileMessageRequest rather than an ID request.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.PersonalFile
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="MessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class MessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="FileContentMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class FileContentMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="PersonalFileMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class PersonalFileMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="FileContentMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class FileContentMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="FileInfoMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class FileInfoMessageRequest {}

    [MessageContract(IsWrapped=true, WrapperName="PersonalFileMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class PersonalFileMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class PersonalFileClient : System.ServiceModel.ClientBase<IPersonalFile>, IPersonalFile {

        /// <summary>
        /// The binding and address go straight to ClientBase, so any message size or timeout limits
        /// on file content come from the binding the caller supplies.
        /// </summary>
        public PersonalFileClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        MessageResponse IPersonalFile.Create(FileContentMessageRequest request) {
            return base.Channel.Create(request);
        }

        PersonalFileMessageResponse IPersonalFile.RetrieveFileInfo(IDMessageRequest request) {
            return base.Channel.RetrieveFileInfo(request);
        }

        /// <summary>
        /// RetrieveFile is keyed by a FileInfoMessageRequest, not by the IDMessageRequest that
        /// RetrieveFileInfo takes, so the two calls need different inputs.
        /// </summary>
        FileContentMessageResponse IPersonalFile.RetrieveFile(FileInfoMessageRequest request) {
            return base.Channel.RetrieveFile(request);
        }

        MessageResponse IPersonalFile.UpdateFileInfo(PersonalFileMessageRequest request) {
            return base.Channel.UpdateFileInfo(request);
        }

        /// <summary>
        /// Delete and UpdateFileInfo share the PersonalFileMessageRequest type and both return the
        /// generic MessageResponse.
        /// </summary>
        MessageResponse IPersonalFile.Delete(PersonalFileMessageRequest request) {
            return base.Channel.Delete(request);
        }
    }
}
