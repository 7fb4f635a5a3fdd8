/*
 * Wraps a product versions service whose two operations each take a product name and return a
 * string: the version or the download location. Unlike the other clients, its methods are public,
 * use plain strings instead of message contracts, and can be called on the client directly.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RalnoTo.ProductVersions
{
    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class ProductVersionsClient : System.ServiceModel.ClientBase<IProductVersions>, IProductVersions {

        public ProductVersionsClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public string GetVersion(string ProductName) {
            return base.Channel.GetVersion(ProductName);
        }

        public string GetDownloadLocation(string ProductName) {
            return base.Channel.GetDownloadLocation(ProductName);
        }
    }
}
