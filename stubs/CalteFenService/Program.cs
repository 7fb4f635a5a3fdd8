// Stand-in for the calteFen document service (the STS sign-in service and the API services), which
// cannot be had here. It hosts the library's own service contracts with ServiceHost over https on
// localhost, at the addresses Connection builds (<endpointBase>STS/STS.svc, <endpointBase>API/<Service>.svc),
// for the operations the library calls. Start it with start.sh; point the client at it with
// connection.conf in the upload folder holding https://localhost:<port>/.
// Usage: CalteFenService.exe <port> <seed.xml> <uploads folder>
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

namespace CalteFenService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8443;
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            string uploads = args.Length > 2 ? args[2] : "uploads";
            Store.Load(seed, Path.GetFullPath(uploads));

            string address = "https://localhost:" + port + "/";
            Host(typeof(StsService), typeof(RalnoTo.STS.STScontract), address + "STS/STS.svc", Plain());
            Host(typeof(QueryListService), typeof(RalnoTo.QueryList.IQueryList), address + "API/QueryList.svc", Plain());
            Host(typeof(DocumentService), typeof(RalnoTo.Document.IDocument), address + "API/Document.svc", Mtom());
            Host(typeof(RevisionService), typeof(RalnoTo.Revision.IRevision), address + "API/Revision.svc", Mtom());
            Host(typeof(StatusService), typeof(RalnoTo.Status.IStatus), address + "API/Status.svc", Plain());
            Host(typeof(CustomFieldService), typeof(RalnoTo.CustomField.ICustomField), address + "API/CustomField.svc", Plain());
            Host(typeof(WorkflowService), typeof(RalnoTo.Workflow.IWorkflow), address + "API/Workflow.svc", Plain());

            Console.WriteLine("calteFen service stand-in listening on " + address);
            Thread.Sleep(Timeout.Infinite);
        }

        static void Host(Type service, Type contract, string address, Binding binding)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, binding, address);
            host.Open();
        }

        static Binding Plain()
        {
            return new BasicHttpBinding(BasicHttpSecurityMode.Transport) { MaxReceivedMessageSize = 100000000, MaxBufferSize = 100000000 };
        }

        static Binding Mtom()
        {
            return new CustomBinding(new MtomEncodingElement(), new HttpsTransportBindingElement { MaxReceivedMessageSize = 100000000, MaxBufferSize = 100000000 });
        }
    }
}
