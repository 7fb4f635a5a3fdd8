/*
 * Talks to the token service that issues, checks, renews and cancels session tokens and returns
 * the signed-in user's profile. Issue turns credentials into a token string, and every other call
 * takes that string back. Each method forwards its arguments unchanged to the channel ClientBase
 * provides.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace RalnoTo.STS
{
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="FaultInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class FaultInfo : object, IExtensibleDataObject {
        [Browsable(false)] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public string Message { get; set; }
    }

    /// <summary>
    /// The signed-in user's profile; also kept as the revision author in saved task lists.
    /// </summary>
    [DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="UserInfo", Namespace="http://api.caltefen.com/2009/03")]
    public partial class UserInfo : object, IExtensibleDataObject {
        /// <summary>
        /// XmlIgnore stops XmlSerializer from writing the extension data when a UserInfo is saved;
        /// only the three data members go into the saved file.
        /// </summary>
        [Browsable(false), XmlIgnore] public ExtensionDataObject ExtensionData { get; set; }
        [DataMember] public Guid ID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string ProfileName { get; set; }
    }

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class STScontractClient : System.ServiceModel.ClientBase<STScontract>, STScontract {

        /// <summary>
        /// Uses the binding and address passed in, with no configuration lookup.
        /// </summary>
        public STScontractClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Username, Password and Digest go to the service exactly as given; no hashing or encoding
        /// is done here. The returned string is the token the other four calls expect.
        /// </summary>
        public string Issue(string Username, string Password, string Digest, System.Guid ApplicationID) {
            return base.Channel.Issue(Username, Password, Digest, ApplicationID);
        }

        /// <summary>
        /// Returns the service's own answer; a service fault reaches the caller as an exception,
        /// not as false.
        /// </summary>
        public bool Validate(string STSToken) {
            return base.Channel.Validate(STSToken);
        }

        /// <summary>
        /// Returns nothing, so Renew and Cancel show success only by not throwing.
        /// </summary>
        public void Renew(string STSToken) {
            base.Channel.Renew(STSToken);
        }

        public void Cancel(string STSToken) {
            base.Channel.Cancel(STSToken);
        }

        public RalnoTo.STS.UserInfo RetrieveUserProfileInfo(string STSToken) {
            return base.Channel.RetrieveUserProfileInfo(STSToken);
        }
    }
}
