/*
 * Builds WCF proxy clients for the service's endpoints and holds the session token that those
 * services are called with. Each Get…Client method creates a new HTTPS BasicHttpBinding and
 * adjusts message size, encoding or timeouts for that service. It then appends a relative path to
 * endpointBase and passes the new client through CheckClient before handing it to the caller.
 * Connect obtains the token from the STS client using a signature over the credentials, and
 * UserInfo, Reconnect and Close then send that token back to the STS. IsConnected only looks at
 * whether a token is held. Setting DocumentContainerContextID creates or drops the cached
 * DocumentContainerContext, which receives this connection.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Security.Cryptography;
using RalnoTo.Properties;
using RalnoTo.STS;
using System.ServiceModel.Channels;

namespace RalnoTo
{
    /// <summary>
    /// Contains methods to manage authentication with calteFen service.
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Backing field for SessionToken; Connect fills it, and failed connects and Close set it
        /// to null, which makes IsConnected false.
        /// </summary>
        private string _token;
        /// <summary>
        /// Cached context that the DocumentContainerContextID setter replaces or clears, and that
        /// the getter below can also create on first read.
        /// </summary>
        private DocumentContainerContext _context;

        /// <summary>
        /// Gets or sets the session token received upon connect.
        /// </summary>
        public string SessionToken
        {
            get
            {
                return this._token;
            }

            set
            {
                this._token = value;
            }
        }

        /// <summary>
        /// Gets a document container context proxy object to manage authentication.
        /// </summary>
        public DocumentContainerContext DocumentContainerContext
        {
            get
            {
                // The context is built lazily only while an ID is set; with an empty ID this
                // getter returns null rather than throwing.
                if (this._context == null)
                {
                    if (this._docContainerContextID != Guid.Empty)
                    {
                        // The context receives this connection object, so it sees the current
                        // token and endpoint rather than copies taken here.
                        this._context = new DocumentContainerContext(this);
                    }
                }

                return this._context;
            }
        }

        /// <summary>
        /// Gets or sets the document container context id.
        /// </summary>
        public Guid DocumentContainerContextID
        {
            get
            {
                return this._docContainerContextID;
            }
            set
            {
                // Assigning the same ID again returns early, so the existing context instance is
                // kept instead of being rebuilt.
                if (this._docContainerContextID == value)
                {
                    return;
                }

                this._docContainerContextID = value;
                // An empty ID discards the context. Any other ID always builds a new one,
                // replacing a context made for the previous ID.
                if (this._docContainerContextID == Guid.Empty)
                {
                    this._context = null;
                }
                else
                {
                    this._context = new DocumentContainerContext(this);
                }
            }
        }

        public STScontractClient GetSTSClient()
        {
            // Transport security mode sends the calls over HTTPS, so endpointBase has to use an
            // https address.
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Replies larger than 1,000,000 bytes are rejected by WCF, and the call fails rather
            // than returning a truncated result.
            basicHttpBinding.MaxReceivedMessageSize = 1000000;
            // The path is concatenated straight onto endpointBase, so the base must end with a
            // slash. The STS lives under "STS/", while the other services sit under "API/".
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "STS/STS.svc");
            STScontractClient client = new STScontractClient(basicHttpBinding, endpointAddress);
            // Each getter returns a brand-new client on every call. The caller owns it and must
            // Close it, or Abort it after a failure.
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Discussion.DiscussionClient GetDiscussionClient() {
            // This client keeps the binding's default message size and timeouts, unlike the
            // getters that raise them.
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Discussion.svc");
            RalnoTo.Discussion.DiscussionClient client = new RalnoTo.Discussion.DiscussionClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.CustomField.CustomFieldClient GetCustomFieldClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            basicHttpBinding.MaxReceivedMessageSize = 1000000;
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/CustomField.svc");
            RalnoTo.CustomField.CustomFieldClient client = new RalnoTo.CustomField.CustomFieldClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.DiscussionContainer.DiscussionContainerClient GetDiscussionContainerClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/DiscussionContainer.svc");
            RalnoTo.DiscussionContainer.DiscussionContainerClient client = new RalnoTo.DiscussionContainer.DiscussionContainerClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.DiscussionPost.DiscussionPostClient GetDiscussionPostClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/DiscussionPost.svc");
            RalnoTo.DiscussionPost.DiscussionPostClient client = new RalnoTo.DiscussionPost.DiscussionPostClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Document.DocumentClient GetDocumentClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // MTOM sends binary content as raw MIME attachments instead of base64 text, which
            // suits file payloads.
            basicHttpBinding.MessageEncoding = WSMessageEncoding.Mtom;
            // Document content may reach 10,000,000 bytes, ten times the limit used for the
            // metadata services.
            basicHttpBinding.MaxReceivedMessageSize = 10000000;
            // The buffer limit is raised to the same figure so that buffered messages up to the
            // new size can be held in memory.
            basicHttpBinding.MaxBufferSize = 10000000;
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Document.svc");
            RalnoTo.Document.DocumentClient client = new RalnoTo.Document.DocumentClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.DocumentContainer.DocumentContainerClient GetDocumentContainerClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            basicHttpBinding.MaxReceivedMessageSize = 1000000;
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/DocumentContainer.svc");
            RalnoTo.DocumentContainer.DocumentContainerClient client = new RalnoTo.DocumentContainer.DocumentContainerClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.DocumentMarkup.DocumentMarkupClient GetDocumentMarkupClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            basicHttpBinding.MaxReceivedMessageSize = 1000000;
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/DocumentMarkup.svc");
            RalnoTo.DocumentMarkup.DocumentMarkupClient client = new RalnoTo.DocumentMarkup.DocumentMarkupClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Enterprise.EnterpriseClient GetEnterpriseClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Enterprise.svc");
            RalnoTo.Enterprise.EnterpriseClient client = new RalnoTo.Enterprise.EnterpriseClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.FileContent.FileContentClient GetFileContentClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/FileContent.svc");
            RalnoTo.FileContent.FileContentClient client = new RalnoTo.FileContent.FileContentClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Keyword.KeywordClient GetKeywordClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            basicHttpBinding.MaxReceivedMessageSize = 1000000;
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Keyword.svc");
            RalnoTo.Keyword.KeywordClient client = new RalnoTo.Keyword.KeywordClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.PersonalContainer.PersonalContainerClient GetPersonalContainerClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/PersonalContainer.svc");
            RalnoTo.PersonalContainer.PersonalContainerClient client = new RalnoTo.PersonalContainer.PersonalContainerClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.PersonalFile.PersonalFileClient GetPersonalFileClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Same MTOM and 10,000,000-byte settings as GetDocumentClient, since personal files
            // also carry file content.
            basicHttpBinding.MessageEncoding = WSMessageEncoding.Mtom;
            basicHttpBinding.MaxReceivedMessageSize = 10000000;
            basicHttpBinding.MaxBufferSize = 10000000;
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/PersonalFile.svc");
            RalnoTo.PersonalFile.PersonalFileClient client = new RalnoTo.PersonalFile.PersonalFileClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.ProductVersions.ProductVersionsClient GetProductVersionsClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/ProductVersions.svc");
            RalnoTo.ProductVersions.ProductVersionsClient client = new RalnoTo.ProductVersions.ProductVersionsClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Project.ProjectClient GetProjectClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            basicHttpBinding.MaxReceivedMessageSize = 1000000;
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Project.svc");
            RalnoTo.Project.ProjectClient client = new RalnoTo.Project.ProjectClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.QueryList.QueryListClient GetQueryListClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            basicHttpBinding.MaxReceivedMessageSize = 1000000;
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/QueryList.svc");
            RalnoTo.QueryList.QueryListClient client = new RalnoTo.QueryList.QueryListClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Revision.RevisionClient GetRevisionClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Revisions use MTOM, but with the smaller 1,000,000-byte limit on received messages.
            basicHttpBinding.MessageEncoding = WSMessageEncoding.Mtom;
            basicHttpBinding.MaxReceivedMessageSize = 1000000;
            // TimeSpan(0, 30, 0) is 0 hours, 30 minutes and 0 seconds. This allows slow revision
            // transfers to run for up to half an hour in each direction.
            basicHttpBinding.ReceiveTimeout = new TimeSpan(0, 30, 0);
            basicHttpBinding.SendTimeout = new TimeSpan(0, 30, 0);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Revision.svc");
            RalnoTo.Revision.RevisionClient client = new RalnoTo.Revision.RevisionClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Site.SiteClient GetSiteClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Site.svc");
            RalnoTo.Site.SiteClient client = new RalnoTo.Site.SiteClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Status.StatusClient GetStatusClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Status.svc");
            RalnoTo.Status.StatusClient client = new RalnoTo.Status.StatusClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Task.TaskClient GetTaskClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Task.svc");
            RalnoTo.Task.TaskClient client = new RalnoTo.Task.TaskClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.TaskContainer.TaskContainerClient GetTaskContainerClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/TaskContainer.svc");
            RalnoTo.TaskContainer.TaskContainerClient client = new RalnoTo.TaskContainer.TaskContainerClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.TaskPost.TaskPostClient GetTaskPostClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/TaskPost.svc");
            RalnoTo.TaskPost.TaskPostClient client = new RalnoTo.TaskPost.TaskPostClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.User.UserClient GetUserClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/User.svc");
            RalnoTo.User.UserClient client = new RalnoTo.User.UserClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Workflow.WorkflowClient GetWorkflowClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Workflow.svc");
            RalnoTo.Workflow.WorkflowClient client = new RalnoTo.Workflow.WorkflowClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.StaticVirtualContainer.StaticVirtualContainerClient GetStaticVirtualContainerClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/StaticVirtualContainer.svc");
            RalnoTo.StaticVirtualContainer.StaticVirtualContainerClient client = new RalnoTo.StaticVirtualContainer.StaticVirtualContainerClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.DynamicVirtualContainer.DynamicVirtualContainerClient GetDynamicVirtualContainerClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/DynamicVirtualContainer.svc");
            RalnoTo.DynamicVirtualContainer.DynamicVirtualContainerClient client = new RalnoTo.DynamicVirtualContainer.DynamicVirtualContainerClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Issue.IssueClient GetIssueClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Issue.svc");
            RalnoTo.Issue.IssueClient client = new RalnoTo.Issue.IssueClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.Notification.NotificationClient GetNotificationClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/Notification.svc");
            RalnoTo.Notification.NotificationClient client = new RalnoTo.Notification.NotificationClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }
        public RalnoTo.BatchPrint.BatchPrintClient GetBatchPrintClient() {
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            EndpointAddress endpointAddress = new EndpointAddress(endpointBase + "API/BatchPrint.svc");
            RalnoTo.BatchPrint.BatchPrintClient client = new RalnoTo.BatchPrint.BatchPrintClient(basicHttpBinding, endpointAddress);
            CheckClient(client.State, client);
            return client;
        }

        /// <summary>
        /// The client's state is passed separately and the object is used only for its type name,
        /// so one method serves every proxy type.
        /// </summary>
        private void CheckClient(CommunicationState state, object client)
        {
            // Only the Faulted state throws; Created, Opened and every other state pass unchanged.
            if (state == CommunicationState.Faulted)
            {
                // For example, a faulted STS proxy produces "Proxy client STScontractClient wasn't
                // created properly."
                string msg = "Proxy client " + client.GetType().Name + " wasn't created properly.";
                throw new Exception(msg);
            }
        }

        /// <summary>
        /// Guid.Empty is the marker for "no container selected", which both the setter and the lazy
        /// getter test against.
        /// </summary>
        private Guid _docContainerContextID = Guid.Empty;

        /// <summary>
        /// This is a public field, so it can be redirected before clients are requested. Only
        /// clients created after a change use the new base.
        /// </summary>
        public string endpointBase = "https://api.caltefen.com/";
        
        /// <summary>
        /// Gets the connection status to calteFen.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // Connection status comes only from the locally held token; the service is not
                // asked whether the session is still valid.
                return !string.IsNullOrEmpty(this._token);
            }
        }

        /// <summary>
        /// Retrieves the information regarding the active user.
        /// </summary>
        public STS.UserInfo UserInfo
        {
            get
            {
                // Every read of this property makes a fresh STS round trip with the current token;
                // nothing is cached.
                STScontractClient client = GetSTSClient();
                STS.UserInfo userInfo;
                try
                {
                    userInfo = client.RetrieveUserProfileInfo(this.SessionToken);
                }
                catch
                {
                    // A failed channel cannot be closed gracefully, so it is aborted. The bare
                    // throw then rethrows the original exception with its stack intact.
                    client.Abort();
                    throw;
                }
                // Close runs only on the success path, after the profile has been received.
                client.Close();

                return userInfo;
            }
        }

        /// <summary>
        /// Opens the connection to calteFen using given credentials.
        /// </summary>
        /// <param name="username">calteFen login.</param>
        /// <param name="password">calteFen password.</param>
        /// <returns>True if the connection was established, false if invalid credentials, null if cannot connect to service.</returns>
        public bool? Connect(string username, string password)
        {
            // The using block disposes the client on every return path, including the early null
            // and false returns.
            using (STScontractClient client = this.GetSTSClient())
            {
                // The application ID is parsed before the try block, so a malformed setting throws
                // a FormatException out of Connect instead of turning into a null or false result.
                Guid appID = new Guid(Settings.Default.AppID);

                try
                {
                    // The service's reply string is stored directly as the token, before its
                    // content has been checked below.
                    this._token = client.Issue(username, password, GetSignature(username, password), appID);
                }
                catch (Exception ex) when ((ex is CommunicationException && !(ex is FaultException)) || ex is TimeoutException)
                {
                    // This covers transport-level failures, meaning a CommunicationException other
                    // than FaultException (which derives from it) or a timeout. These return null
                    // for "service unreachable", as distinct from rejected credentials.
                    _token = null;
                    return null;
                }
                // A fault is the service's own answer, so it counts as rejected credentials.
                catch (Exception)
                {
                    this._token = null;
                    return false;
                }
                
                // The service can report a failed login as a text reply rather than a fault. The
                // test ignores case, so a reply of "Login Failed" becomes "login failed", matches
                // "failed", and Connect returns false.
                if (this._token.ToLower().Contains("failed") || this._token.ToLower().Contains("unable"))
                {
                    this._token = null;
                    return false;
                }

                // The explicit Close runs only after a usable token was accepted; the other paths
                // rely on disposal.
                client.Close();
            }

            return true;
        }

        /// <summary>
        /// Re-opens the connection to calteFen using an existing session token.
        /// </summary>
        public void Reconnect()
        {
            // Renew is sent with the token already held. The local token is left unchanged, and no
            // return value is inspected.
            STScontractClient client = this.GetSTSClient();
            // An exception from Renew propagates straight to the caller, and the client is not
            // closed on that path.
            client.Renew(this.SessionToken);

            client.Close();
        }

        /// <summary>
        /// Closes the existing connection.
        /// </summary>
        public void Close()
        {
            // With no token, nothing is sent to the service. Otherwise the session is cancelled
            // first, and then the local token is cleared, even when the cancel call fails.
            if (this._token != null)
            {
                // A separate client is created just for the cancel call and is aborted or closed
                // below.
                STScontractClient client = this.GetSTSClient();
                try
                {
                    client.Cancel(this.SessionToken);
                }
                catch
                {
                    // The aborted client is discarded, and the exception still reaches the caller
                    // after the finally block has cleared the token.
                    client.Abort();
                    throw;
                }
                finally
                {
                    this._token = null;
                }

                // Reached only when Cancel succeeded, so the channel is closed normally.
                client.Close();
            }
        }

        /// <summary>
        /// Hashes the literal prefix "calteFen" followed directly by the user name and password,
        /// with no separator, as UTF-8 with HMAC-SHA1. The 20-byte hash becomes a 28-character
        /// Base64 string. The prefix, the order and the encoding must match what the STS expects.
        /// </summary>
        private static string GetSignature(string UserName, string Password)
        {
            System.Text.Encoding ue = new System.Text.UTF8Encoding();
            // Because the parts are joined without a separator, user "ab" with password "c" and
            // user "a" with password "bc" both hash the same text, "calteFenabc".
            String Items = "calteFen" + UserName + Password;

            byte[] Key = ue.GetBytes("");

            HMACSHA1 hmacsha1 = new HMACSHA1(Key);

            // Converting to a char array and then encoding it yields the same bytes as encoding
            // the string directly.
            char[] chars = Items.ToCharArray();
            byte[] buffer = ue.GetBytes(chars);
            // ComputeHash takes the whole buffer in one call, so the HMAC object holds no state
            // carried over from an earlier signature.
            byte[] data = hmacsha1.ComputeHash(buffer);

            // 20 bytes form six full 3-byte groups plus 2 leftover bytes. That gives 7 groups of 4
            // characters, the last ending in a single '=' pad.
            String signature = Convert.ToBase64String(data);

            return signature;
        }
    }
}
