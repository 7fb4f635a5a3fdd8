using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalnoTo
{
    /// <summary>
    /// The tasks of one upload, kept as XML in their source directory together with the files.
    /// </summary>
    public class UploadTaskList : List<UploadTask>
    {
        private const string TaskFileName = "UploadTasks.xml";
        private static XmlSerializer _serializer;

        public UploadTaskList()
        {
        }

        /// <summary>
        /// Loads the list saved in the directory; a directory without one gives an empty list.
        /// </summary>
        public UploadTaskList(string directory)
        {
            SourceDirectory = directory;
            if (File.Exists(TaskFile))
                using (FileStream fs = File.OpenRead(TaskFile))
                    AddRange((List<UploadTask>)Serializer.Deserialize(fs));
        }

        public string SourceDirectory { get; private set; }

        private string TaskFile
        {
            get { return Path.Combine(SourceDirectory, TaskFileName); }
        }

        /// <summary>
        /// Every main and attached file of the tasks, in order.
        /// </summary>
        public List<FileTask> Files
        {
            get
            {
                var files = new List<FileTask>();
                foreach (var task in this.Where(t => t.Document != null))
                {
                    if (task.Document.MainFile != null)
                        files.Add(task.Document.MainFile);
                    if (task.Document.AttachedFiles != null)
                        files.AddRange(task.Document.AttachedFiles);
                }
                return files;
            }
        }

        /// <summary>
        /// One row per file: its name, where it is, the document it goes to and its name there.
        /// </summary>
        public List<SelectedFile> SelectedFiles
        {
            get
            {
                return (from t in this
                        where t.Document != null
                        from f in new[] { t.Document.MainFile }.Concat(t.Document.AttachedFiles ?? new List<FileTask>())
                        where f != null
                        select new SelectedFile { Name = f.Name, FullName = f.FilePath, Location = t.Document.Name, NewName = Path.GetFileName(f.FilePath) }).ToList();
            }
        }

        /// <summary>
        /// Creation time of the newest file in the source directory, DateTime.MinValue when there is
        /// none; GetLatestTaskList orders by it.
        /// </summary>
        public DateTime LatestFileCreated
        {
            get
            {
                if (SourceDirectory == null || !Directory.Exists(SourceDirectory))
                    return DateTime.MinValue;
                return Directory.EnumerateFiles(SourceDirectory).Select(File.GetCreationTime).DefaultIfEmpty(DateTime.MinValue).Max();
            }
        }

        /// <summary>
        /// Writes the list to the source directory. Each document is written as a plain
        /// DocumentTask, so a reader that does not know the caller's subclasses can load it.
        /// </summary>
        public void Save()
        {
            var copy = this.Select(t => new UploadTask
            {
                Document = t.Document == null ? null : new DocumentTask
                {
                    Name = t.Document.Name,
                    Revision = t.Document.Revision,
                    Status = t.Document.Status,
                    CustomFields = t.Document.CustomFields,
                    MainFile = t.Document.MainFile,
                    AttachedFiles = t.Document.AttachedFiles
                },
                TargetDirectory = t.TargetDirectory,
                RevisionAuthor = t.RevisionAuthor,
                TaskCreated = t.TaskCreated,
                Done = t.Done,
                Skip = t.Skip,
                DocumentID = t.DocumentID,
                RevisionID = t.RevisionID
            }).ToList();

            using (FileStream fs = File.Create(TaskFile))
                Serializer.Serialize(fs, copy);
        }

        /// <summary>
        /// Lists what each task lacks before it can be uploaded, one line per task; message is
        /// null when nothing lacks.
        /// </summary>
        public bool Validate(out string message)
        {
            var lines = new List<string>();
            foreach (var task in this)
            {
                var document = task.Document ?? new DocumentTask();
                var missing = new List<string>();
                if (String.IsNullOrEmpty(document.Name)) missing.Add("name");
                if (String.IsNullOrEmpty(document.Revision)) missing.Add("revision");
                if (document.Status == null) missing.Add("status");
                if (document.MainFile == null || String.IsNullOrEmpty(document.MainFile.FilePath)) missing.Add("main file");
                if (task.TargetDirectory == Guid.Empty) missing.Add("target folder");
                if (missing.Any())
                    lines.Add(String.Format("{0}: {1}", document.Name, String.Join(", ", missing)));
            }

            message = lines.Any() ? String.Join(Environment.NewLine, lines) : null;
            return message == null;
        }

        public void DeleteTaskFile()
        {
            if (File.Exists(TaskFile))
                File.Delete(TaskFile);
        }

        public void DeleteSourceDirectory(bool deleteIfNotEmpty)
        {
            if (!Directory.Exists(SourceDirectory))
                return;
            if (deleteIfNotEmpty || !Directory.EnumerateFileSystemEntries(SourceDirectory).Any())
                Directory.Delete(SourceDirectory, true);
        }

        /// <summary>
        /// The service contracts carry an ExtensionData member that XmlSerializer cannot write;
        /// it is left out of every type the list reaches.
        /// </summary>
        private static XmlSerializer Serializer
        {
            get
            {
                if (_serializer == null)
                {
                    var overrides = new XmlAttributeOverrides();
                    IgnoreExtensionData(typeof(UploadTask), overrides, new HashSet<Type>());
                    _serializer = new XmlSerializer(typeof(List<UploadTask>), overrides);
                }
                return _serializer;
            }
        }

        private static void IgnoreExtensionData(Type type, XmlAttributeOverrides overrides, HashSet<Type> seen)
        {
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
                type = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            if (!type.IsClass || type == typeof(string) || !seen.Add(type))
                return;

            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (p.PropertyType == typeof(ExtensionDataObject))
                    overrides.Add(type, p.Name, new XmlAttributes { XmlIgnore = true });
                else
                    IgnoreExtensionData(p.PropertyType, overrides, seen);
            }
            if (type.BaseType != null)
                IgnoreExtensionData(type.BaseType, overrides, seen);
        }
    }

    /// <summary>
    /// A row of the files preview.
    /// </summary>
    public class SelectedFile
    {
        public string Name { get; set; }
        public string FullName { get; set; }
        public string Location { get; set; }
        public string NewName { get; set; }
    }
}
