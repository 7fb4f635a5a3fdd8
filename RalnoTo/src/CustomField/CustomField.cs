using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.CustomField
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://api.caltefen.com/2009/03", ConfigurationName="CustomField.ICustomField")]
    public interface ICustomField {

        [OperationContract(Action="http://api.caltefen.com/2009/03/ICustomField/RetrieveInContext", ReplyAction="http://api.caltefen.com/2009/03/ICustomField/RetrieveInContextResponse")]
        [FaultContract(typeof(RalnoTo.CustomField.FaultInfo), Action="http://api.caltefen.com/2009/03/ICustomField/RetrieveInContextFaultInfoFault", Name="FaultInfo")]
        RalnoTo.CustomField.CustomFieldMessageResponse RetrieveInContext(RalnoTo.CustomField.CustomFieldMessageRequest request);
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationResult", Namespace="http://api.caltefen.com/2009/03")]
    public partial class OperationResult : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public int ID { get; set; }
        [DataMember] public int IndexInBatch { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public Guid ObjectChildID { get; set; }
        [DataMember] public Guid ObjectID { get; set; }
        [DataMember] public string Reference { get; set; }
        [DataMember] public bool Success { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string Message { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="CustomFieldDetail", Namespace="http://api.caltefen.com/2009/03")]
    public partial class CustomFieldDetail : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid ID { get; set; }
        [DataMember] public DateTime TimeStamp { get; set; }
        [DataMember] public RalnoTo.Status.Url[] Urls { get; set; }
        [DataMember] public string DataType { get; set; }
        [DataMember] public string DefaultValue { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public Guid FormTemplateID { get; set; }
        [DataMember] public string FormTemplateName { get; set; }
        [DataMember] public Guid GroupID { get; set; }
        [DataMember] public string GroupName { get; set; }
        [DataMember] public string InputMethod { get; set; }
        [DataMember] public bool IsSelected { get; set; }
        [DataMember] public bool IsTotal { get; set; }
        [DataMember] public bool Mandatory { get; set; }
        [DataMember] public int MaxCharacters { get; set; }
        [DataMember] public int MinCharacters { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public int OrderNo { get; set; }
        [DataMember] public string SelectionEndMarker { get; set; }
        [DataMember] public string SelectionStartMarker { get; set; }
        [DataMember] public string SelectionStringGuidSeparator { get; set; }
        [DataMember] public string Selections { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="CustomFieldMessageRequest", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class CustomFieldMessageRequest {
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextID;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string ContextType;
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public string Token;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=true, WrapperName="CustomFieldMessageResponse", WrapperNamespace="http://api.caltefen.com/2009/03")]
    public partial class CustomFieldMessageResponse {
        [MessageHeader(Namespace="http://api.caltefen.com/2009/03")] public RalnoTo.CustomField.OperationResult[] OperationResults;
        [MessageBodyMember(Namespace="http://api.caltefen.com/2009/03", Order=0)] public RalnoTo.CustomField.CustomFieldDetail[] CustomFieldDetails;
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class CustomFieldClient : System.ServiceModel.ClientBase<ICustomField>, ICustomField {

        public CustomFieldClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CustomFieldMessageResponse ICustomField.RetrieveInContext(CustomFieldMessageRequest request) {
            return base.Channel.RetrieveInContext(request);
        }
        public OperationResult[] RetrieveInContext(string ContextID, string ContextType, string Token, out CustomFieldDetail[] CustomFieldDetails) {
            CustomFieldMessageRequest inValue = new CustomFieldMessageRequest();
            inValue.ContextID = ContextID;
            inValue.ContextType = ContextType;
            inValue.Token = Token;
            CustomFieldMessageResponse retVal = ((ICustomField)(this)).RetrieveInContext(inValue);
            CustomFieldDetails = retVal.CustomFieldDetails;
            return retVal.OperationResults;
        }
    }
}
