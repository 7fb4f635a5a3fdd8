/*
 * Provides a running local service for every test class in the service collection. The constructor
 * picks a free loopback port and walks up from the test binaries to find the start script. It
 * launches the script through bash with the port and a new uploads folder, then waits until the
 * output says it is listening. NewConnection points at that endpoint, and SignIn and FolderId
 * build on it. Dispose kills the process and removes the uploads folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RalnoTo;
using RalnoTo.UserControls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the calteFen service stand-in (stubs/CalteFenService/start.sh) on a free port for the
    /// test run, with its uploads in a new temporary folder, and stops it on Dispose.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can kill the script's process if it is still running.
        /// </summary>
        private readonly Process _process;

        public string EndpointBase { get; }

        /// <summary>Where the stand-in writes the uploaded files (document/revision/primary|attached/name).</summary>
        public string UploadsFolder { get; }

        public ServiceFixture()
        {
            // Binding to port 0 lets the system choose a free port, which is read and then
            // released for the script to take.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Each step drops the last path segment. TrimEnd first removes a trailing separator so
            // GetDirectoryName goes up a level instead of only cutting the slash. At the root it
            // returns null, which ends the loop.
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "CalteFenService", "start.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            if (dir == null)
                throw new InvalidOperationException("stubs/CalteFenService/start.sh not found above " + AppDomain.CurrentDomain.BaseDirectory);

            // A unique uploads folder per fixture keeps each run's files apart. Dispose deletes
            // it.
            UploadsFolder = Path.Combine(Path.GetTempPath(), "caltefen-uploads-" + Guid.NewGuid().ToString("N"));
            EndpointBase = "https://localhost:" + port + "/";

            var output = new StringBuilder();
            var started = new ManualResetEventSlim();
            _process = new Process
            {
                StartInfo = new ProcessStartInfo("bash", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(dir, "stubs", "CalteFenService", "start.sh"), port, UploadsFolder))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                }
            };
            // One handler serves both streams. The lock keeps appends from the two reader threads
            // apart. The null check covers the end-of-stream call, and the first line with
            // "listening on" releases the wait.
            DataReceivedEventHandler read = (s, e) =>
            {
                lock (output) output.AppendLine(e.Data);
                if (e.Data != null && e.Data.Contains("listening on"))
                    started.Set();
            };
            _process.OutputDataReceived += read;
            _process.ErrorDataReceived += read;
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();

            // Allows up to two minutes for start-up. On timeout the process is stopped and
            // everything it printed goes into the exception message.
            if (!started.Wait(TimeSpan.FromSeconds(120)))
            {
                Dispose();
                lock (output) throw new InvalidOperationException("The service stand-in did not start:\n" + output);
            }
        }

        /// <summary>A connection to the stand-in, not signed in.</summary>
        public Connection NewConnection()
        {
            return new Connection { endpointBase = EndpointBase };
        }

        public Connection SignIn(string user, string password)
        {
            Connection connection = NewConnection();
            // Any result other than true throws, so a test never continues with a connection that
            // is not signed in.
            if (connection.Connect(user, password) != true)
                throw new InvalidOperationException("Sign-in of " + user + " refused.");
            return connection;
        }

        /// <summary>The id of the document folder of that name, found by walking the tree with NavigatorNode.</summary>
        public Guid FolderId(string name)
        {
            Connection connection = SignIn("anna.berg", "Secret-1");
            try
            {
                // Breadth-first walk from the root. Each node is expanded before its children are
                // read, null children are skipped, and the first DOCUMENTFOLDER with that name is
                // returned. The sign-in is closed in finally whether or not a folder is found.
                var nodes = new System.Collections.Generic.Queue<NavigatorNode>();
                nodes.Enqueue(new NavigatorNode(connection, Guid.Empty));
                while (nodes.Count > 0)
                {
                    NavigatorNode node = nodes.Dequeue();
                    if (node.Type == ContextType.DOCUMENTFOLDER && node.Name == name)
                        return node.ID;
                    node.IsExpanded = true;
                    foreach (NavigatorNode child in node.Children.Where(c => c != null))
                        nodes.Enqueue(child);
                }
                throw new InvalidOperationException("No document folder named " + name);
            }
            finally
            {
                connection.Close();
            }
        }

        public void Dispose()
        {
            try
            {
                // Kill can throw InvalidOperationException if the process exits between the check
                // and the call, and the empty catch ignores that. The wait allows ten seconds for
                // the process to exit.
                if (!_process.HasExited)
                {
                    _process.Kill();
                    _process.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            if (Directory.Exists(UploadsFolder))
                Directory.Delete(UploadsFolder, true);
        }
    }

    /// <summary>
    /// xUnit creates one ServiceFixture for all classes marked Collection("service"). These classes
    /// share the one process and do not run in parallel with each other.
    /// </summary>
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
