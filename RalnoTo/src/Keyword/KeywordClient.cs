/*
 * Declares the keyword service's message contracts by wrapper name, and a KeywordClient with one
 * operation, RetrieveInContext. That operation forwards a KeywordMessageRequest over the WCF
 * channel and returns the KeywordMessageResponse unchanged.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.Keyword
{
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo {}

    [MessageContract(IsWrapped=true, WrapperName="KeywordMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class KeywordMessageResponse {}

    [MessageContract(IsWrapped=true, WrapperName="KeywordMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class KeywordMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class KeywordClient : System.ServiceModel.ClientBase<IKeyword>, IKeyword {

        public KeywordClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Reachable only through an IKeyword reference; the response is returned without
        /// inspection.
        /// </summary>
        KeywordMessageResponse IKeyword.RetrieveInContext(KeywordMessageRequest request) {
            return base.Channel.RetrieveInContext(request);
        }
    }
}
