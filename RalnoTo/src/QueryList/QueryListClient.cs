/*
 * Defines the query list service's data and message contracts, and a QueryListClient that turns
 * flat arguments into wrapped messages. A caller such as DocumentHelper builds a
 * QueryListRequestInfo with an object type, a parent ID and name/value filters. It then calls
 * Retrieve with a context and token, and gets back operation results plus rows, each row a list of
 * named string fields. RetrieveTree sends IDs instead of a query and answers in the same shape.
 * Context ID, context type and token travel as SOAP headers, and the query or IDs as the body.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.QueryList
{
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationResult", Namespace="http://api.caltefen.com/2009/03")]
    public partial class OperationResult : object, IExtensibleDataObject {
        /// <summary>
        /// Keeps members the service sends that this contract does not declare, so they survive a
        /// round trip; ConversionHelper skips properties of this type when copying.
        /// </summary>
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int ID { get; set; }
        [DataMember] public int IndexInBatch { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public Guid ObjectChildID { get; set; }
        [DataMember] public Guid ObjectID { get; set; }
        [DataMember] public string Reference { get; set; }
        /// <summary>
        /// Callers in this program treat a false Success on the first result as failure and throw
        /// its Message; they do not check any later results.
        /// </summary>
        [DataMember] public bool Success { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string Message { get; set; }
    }

    /// <summary>
    /// A named value: a column of a result row, or a filter of a query (the field must equal the value).
    /// </summary>
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="QueryListFieldInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class QueryListFieldInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// DocumentHelper matches column names by exact string comparison, for example 'ItemType',
        /// 'Name' and 'ID'. Values are strings, so an ID column must be parsed, as new Guid does
        /// there.
        /// </summary>
        [DataMember] public string Name { get; set; }
        [DataMember] public string Value { get; set; }
    }

    /// <summary>
    /// Lists the items of one object type inside a parent container, narrowed by the filters.
    /// </summary>
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="QueryListRequestInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class QueryListRequestInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public RalnoTo.QueryList.ObjectType ObjectType { get; set; }
        [DataMember] public Guid ParentID { get; set; }
        /// <summary>
        /// DocumentHelper asks for ObjectType DOCUMENT under a ParentID equal to its ContextID, and
        /// sends one filter on Name. It still checks each returned row against that name.
        /// </summary>
        [DataMember] public RalnoTo.QueryList.QueryListFieldInfo[] Filters { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="QueryListResponseRowInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class QueryListResponseRowInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        /// <summary>
        /// Columns are not positional: readers look each one up by Name and must handle a column
        /// being absent.
        /// </summary>
        [DataMember] public RalnoTo.QueryList.QueryListFieldInfo[] Fields { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="QueryListResponseInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class QueryListResponseInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public RalnoTo.QueryList.QueryListResponseRowInfo[] Rows { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="IDMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class IDMessageRequest {
        /// <summary>
        /// ContextID, ContextType and Token are SOAP headers here and in QueryListMessageRequest;
        /// the IDs for RetrieveTree form the only body member.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextID;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextType;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string Token;
        [MessageBodyMember(Namespace="http://api.caltefen.com/2009/03", Order=0)] public System.Guid[] IDs;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="QueryListMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class QueryListMessageRequest {
        /// <summary>
        /// DocumentHelper fills these headers with the container ID as text, a null ContextType and
        /// the connection's session token.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextID;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextType;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string Token;
        [MessageBodyMember(Namespace="http://api.caltefen.com/2009/03", Order=0)] public RalnoTo.QueryList.QueryListRequestInfo QueryListRequest;
    }

    [MessageContract(IsWrapped=true, WrapperName="QueryListCalendarItemsMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class QueryListCalendarItemsMessageRequest {}

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="QueryListMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class QueryListMessageResponse {
        /// <summary>
        /// Operation results travel in a header and the rows in the body; the flat Retrieve and
        /// RetrieveTree methods split them into the return value and the out parameter.
        /// </summary>
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public RalnoTo.QueryList.OperationResult[] OperationResults;
        [MessageBodyMember(Namespace="http://api.caltefen.com/2009/03", Order=0)] public RalnoTo.QueryList.QueryListResponseInfo QueryListResponse;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class QueryListClient : System.ServiceModel.ClientBase<IQueryList>, IQueryList {

        /// <summary>
        /// DocumentHelper gets its client from Connection.GetQueryListClient and closes it after
        /// one call.
        /// </summary>
        public QueryListClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// This explicit interface method is the raw message call. The public overload below builds
        /// the message from flat arguments and calls it through an IQueryList cast, because an
        /// explicit implementation cannot be reached on the class itself.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        QueryListMessageResponse IQueryList.Retrieve(QueryListMessageRequest request) {
            return base.Channel.Retrieve(request);
        }
        public OperationResult[] Retrieve(string ContextID, string ContextType, string Token, QueryListRequestInfo QueryListRequest, out QueryListResponseInfo QueryListResponse) {
            QueryListMessageRequest inValue = new QueryListMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.QueryListRequest = QueryListRequest;
            QueryListMessageResponse retVal = ((IQueryList)(this)).Retrieve(inValue);
            // The out value is whatever the service sent and may be null, which DocumentHelper
            // checks before reading Rows.
            QueryListResponse = retVal.QueryListResponse;
            return retVal.OperationResults;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        QueryListMessageResponse IQueryList.RetrieveTree(IDMessageRequest request) {
            return base.Channel.RetrieveTree(request);
        }
        /// <summary>
        /// Follows the same pattern as Retrieve, but the request names IDs rather than a query, and
        /// the response has the same rows-of-fields shape.
        /// </summary>
        public OperationResult[] RetrieveTree(string ContextID, string ContextType, string Token, System.Guid[] IDs, out QueryListResponseInfo QueryListResponse) {
            IDMessageRequest inValue = new IDMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            inValue.IDs = IDs;
            QueryListMessageResponse retVal = ((IQueryList)(this)).RetrieveTree(inValue);
            QueryListResponse = retVal.QueryListResponse;
            return retVal.OperationResults;
        }

        /// <summary>
        /// Calendar items are reached only through an IQueryList reference, with a
        /// QueryListCalendarItemsMessageRequest built by the caller; the same response type as
        /// Retrieve comes back.
        /// </summary>
        QueryListMessageResponse IQueryList.RetrieveCalendarItems(QueryListCalendarItemsMessageRequest request) {
            return base.Channel.RetrieveCalendarItems(request);
        }
    }
}
