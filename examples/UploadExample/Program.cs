using System;
using System.IO;
using System.Linq;
using RalnoTo;
using RalnoTo.UserControls;

namespace UploadExample
{
    /// <summary>
    /// Signs in, finds a document folder by name, and uploads the files of a local folder to it as
    /// one document: the first file is the main file, the others are attached.
    /// Usage: UploadExample.exe user password "folder name" "local folder"
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("Usage: UploadExample.exe <user> <password> <folder name> <local folder>");
                return 2;
            }

            var connection = new Connection();
            // The endpoint comes from connection.conf in the upload folder, as the programs read it.
            string conf = Path.Combine(Paths.UploadFolder, "connection.conf");
            if (File.Exists(conf) && File.ReadAllText(conf).Trim().Length > 0)
                connection.endpointBase = File.ReadAllText(conf).Trim();
            Console.WriteLine("Service: " + connection.endpointBase);

            if (connection.Connect(args[0], args[1]) != true)
            {
                Console.WriteLine("Sign-in failed.");
                return 1;
            }

            NavigatorNode folder = Find(new NavigatorNode(connection, Guid.Empty), args[2]);
            if (folder == null)
            {
                Console.WriteLine("No document folder named '" + args[2] + "'.");
                return 1;
            }
            connection.DocumentContainerContextID = folder.ID;

            var files = Directory.GetFiles(args[3]).OrderBy(f => f).ToList();
            if (!files.Any())
            {
                Console.WriteLine("No files in " + args[3]);
                return 1;
            }

            // The files are copied into a task-list folder, since Uploader deletes what it uploaded.
            var tasks = new UploadTaskList(Paths.GetNewTempDataDir());
            var document = new DocumentTask
            {
                Name = new DirectoryInfo(args[3]).Name,
                Status = connection.DocumentContainerContext.Statuses.FirstOrDefault()
            };
            connection.DocumentContainerContext.SetNextRevision(document);
            foreach (var file in files)
            {
                string copy = Path.Combine(tasks.SourceDirectory, Path.GetFileName(file));
                File.Copy(file, copy);
                if (document.MainFile == null)
                    document.MainFile = new FileTask { FilePath = copy };
                else
                    document.AttachedFiles.Add(new FileTask { FilePath = copy });
            }
            tasks.Add(new UploadTask
            {
                Document = document,
                TargetDirectory = folder.ID,
                RevisionAuthor = connection.UserInfo,
                TaskCreated = DateTime.Now
            });

            string message;
            if (!tasks.Validate(out message))
            {
                Console.WriteLine(message);
                return 1;
            }
            tasks.Save();

            Console.WriteLine("Uploading '{0}' revision {1} to '{2}'", document.Name, document.Revision, folder.Name);
            var uploader = new Uploader(connection);
            uploader.FileUploaded += (name, state) => Console.WriteLine("{0}: {1}", Path.GetFileName(name), state);
            uploader.ProcessTaskList(tasks);
            foreach (var ex in uploader.Exceptions)
                Console.WriteLine("Error: " + ex.Message);

            connection.Close();
            return tasks.All(t => t.Done) ? 0 : 1;
        }

        /// <summary>
        /// Walks the tree depth first, expanding each container, to the document folder of that name.
        /// </summary>
        static NavigatorNode Find(NavigatorNode node, string name)
        {
            if (node.Type == ContextType.DOCUMENTFOLDER && node.Name == name)
                return node;
            node.IsExpanded = true;
            foreach (var child in node.Children.Where(c => c != null))
            {
                var found = Find(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
