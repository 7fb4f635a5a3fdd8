// Stand-in for the calteFen service (see Program.cs): the service's state. It is seeded from
// seed.xml (users, the enterprise/project/folder tree with statuses, custom fields, workflows,
// documents and revisions) and grown by the calls; uploaded files are written under the uploads folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace CalteFenService
{
    public class User
    {
        public Guid ID;
        public string Name, Password, ProfileName;
    }

    public class Container
    {
        public Guid ID;
        public string Name, Description, Type;
        public Container Parent;
        public List<Container> Children = new List<Container>();
        public List<StatusDef> Statuses = new List<StatusDef>();
        public List<FieldDef> Fields = new List<FieldDef>();
        public List<WorkflowDef> Workflows = new List<WorkflowDef>();
        public List<Doc> Documents = new List<Doc>();
    }

    public class StatusDef { public Guid ID; public string Name; }

    public class FieldDef
    {
        public Guid ID;
        public string Name, DataType, DefaultValue, Selections;
        public bool Mandatory;
        public int MaxCharacters, OrderNo;
    }

    public class WorkflowDef { public Guid ID; public string Name; public bool Mandatory; }

    public class Doc
    {
        public Guid ID;
        public string Name;
        public Container Parent;
        public List<Rev> Revisions = new List<Rev>();
    }

    public class Rev
    {
        public Guid ID;
        public string Reference, Author;
        public StatusDef Status;
        public DateTime Created;
        public Dictionary<string, string> CustomFields = new Dictionary<string, string>();
        public List<StoredFile> Files = new List<StoredFile>();
    }

    public class StoredFile { public Guid ID; public string Name, Path; public bool Primary; public long Size; }

    public static class Store
    {
        public static readonly object Lock = new object();
        public static readonly Guid RootID = new Guid("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF");
        public static List<User> Users = new List<User>();
        public static Container Root = new Container { ID = RootID, Name = "Enterprises" };
        public static Dictionary<string, User> Sessions = new Dictionary<string, User>();
        public static string UploadsFolder;

        /// <summary>Ids are made from the names, so they stay the same from one start to the next.</summary>
        static Guid NameGuid(string path)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(path)));
        }

        public static void Load(string seedFile, string uploadsFolder)
        {
            UploadsFolder = uploadsFolder;
            XElement seed = XElement.Load(seedFile);
            foreach (var u in seed.Elements("user"))
                Users.Add(new User
                {
                    ID = NameGuid("user/" + (string)u.Attribute("name")),
                    Name = (string)u.Attribute("name"),
                    Password = (string)u.Attribute("password"),
                    ProfileName = (string)u.Attribute("profileName")
                });
            LoadContainers(seed, Root);
        }

        static void LoadContainers(XElement element, Container parent)
        {
            var types = new Dictionary<string, string> { { "enterprise", "ENTERPRISE" }, { "project", "PROJECT" }, { "folder", "DOCUMENTFOLDER" } };
            foreach (var e in element.Elements().Where(e => types.ContainsKey(e.Name.LocalName)))
            {
                string path = (parent == Root ? "" : parent.ID + "/") + (string)e.Attribute("name");
                var c = new Container
                {
                    ID = NameGuid(path),
                    Name = (string)e.Attribute("name"),
                    Description = (string)e.Attribute("description") ?? "",
                    Type = types[e.Name.LocalName],
                    Parent = parent
                };
                foreach (var s in e.Elements("status"))
                    c.Statuses.Add(new StatusDef { ID = NameGuid(path + "/status/" + (string)s.Attribute("name")), Name = (string)s.Attribute("name") });
                foreach (var f in e.Elements("field"))
                {
                    string fieldPath = path + "/field/" + (string)f.Attribute("name");
                    string selections = (string)f.Attribute("selections");
                    c.Fields.Add(new FieldDef
                    {
                        ID = NameGuid(fieldPath),
                        Name = (string)f.Attribute("name"),
                        DataType = (string)f.Attribute("type"),
                        DefaultValue = (string)f.Attribute("default"),
                        Mandatory = (bool?)f.Attribute("mandatory") ?? false,
                        MaxCharacters = (int?)f.Attribute("max") ?? 0,
                        OrderNo = c.Fields.Count,
                        // Each selection is written as [text|id].
                        Selections = selections == null ? null : string.Concat(selections.Split(';').Select(s => "[" + s + "|" + NameGuid(fieldPath + "/" + s) + "]"))
                    });
                }
                foreach (var w in e.Elements("workflow"))
                    c.Workflows.Add(new WorkflowDef { ID = NameGuid(path + "/workflow/" + (string)w.Attribute("name")), Name = (string)w.Attribute("name"), Mandatory = (bool?)w.Attribute("mandatory") ?? false });
                foreach (var d in e.Elements("document"))
                {
                    var doc = new Doc { ID = NameGuid(path + "/document/" + (string)d.Attribute("name")), Name = (string)d.Attribute("name"), Parent = c };
                    foreach (var r in d.Elements("revision"))
                        doc.Revisions.Add(new Rev
                        {
                            ID = NameGuid(path + "/document/" + doc.Name + "/" + (string)r.Attribute("reference")),
                            Reference = (string)r.Attribute("reference"),
                            Status = c.Statuses.FirstOrDefault(s => s.Name == (string)r.Attribute("status")),
                            Author = Users[0].Name,
                            Created = DateTime.Now
                        });
                    c.Documents.Add(doc);
                }
                parent.Children.Add(c);
                LoadContainers(e, c);
            }
        }

        public static IEnumerable<Container> AllContainers(Container from = null)
        {
            foreach (var c in (from ?? Root).Children)
            {
                yield return c;
                foreach (var d in AllContainers(c))
                    yield return d;
            }
        }

        public static Container FindContainer(Guid id)
        {
            return id == RootID ? Root : AllContainers().FirstOrDefault(c => c.ID == id);
        }

        public static Container FindContainer(string id)
        {
            Guid guid;
            return Guid.TryParse(id, out guid) ? FindContainer(guid) : null;
        }

        public static Doc FindDocument(Guid id)
        {
            return AllContainers().SelectMany(c => c.Documents).FirstOrDefault(d => d.ID == id);
        }

        /// <summary>The user the session token belongs to; null when no session has that token.</summary>
        public static User SessionUser(string token)
        {
            User user;
            return token != null && Sessions.TryGetValue(token, out user) ? user : null;
        }

        /// <summary>The user of a valid session token; otherwise the call fails with the service's fault.</summary>
        public static User Check<TFault>(string token) where TFault : new()
        {
            User user = SessionUser(token);
            if (user == null)
            {
                const string message = "The session token is not valid or has expired.";
                var fault = new TFault();
                var messageMember = typeof(TFault).GetProperty("Message");
                if (messageMember != null)
                    messageMember.SetValue(fault, message, null);
                throw new System.ServiceModel.FaultException<TFault>(fault, new System.ServiceModel.FaultReason(message));
            }
            return user;
        }

        /// <summary>
        /// Adds a revision to a document after checking it against the folder: a new reference, a
        /// status of the folder (when one is given), the folder's fields only and its mandatory ones filled.
        /// Gives the error message, or null when the revision was added.
        /// </summary>
        public static string AddRevision(Doc doc, string reference, Guid statusId, string statusName, IDictionary<string, string> fields, User author, out Rev rev)
        {
            rev = null;
            Container folder = doc.Parent;
            if (string.IsNullOrEmpty(reference))
                return "A revision reference is required.";
            if (doc.Revisions.Any(r => r.Reference == reference))
                return string.Format("Revision '{0}' already exists on document '{1}'.", reference, doc.Name);
            StatusDef status = null;
            if (statusId != Guid.Empty || !string.IsNullOrEmpty(statusName))
            {
                status = folder.Statuses.FirstOrDefault(s => s.ID == statusId) ?? folder.Statuses.FirstOrDefault(s => s.Name == statusName);
                if (status == null)
                    return string.Format("Status '{0}' is not used in folder '{1}'.", statusName ?? statusId.ToString(), folder.Name);
            }
            foreach (string name in fields.Keys.Where(n => !folder.Fields.Any(f => f.Name == n)))
                return string.Format("Custom field '{0}' is not used in folder '{1}'.", name, folder.Name);
            foreach (FieldDef field in folder.Fields.Where(f => f.Mandatory && (!fields.ContainsKey(f.Name) || string.IsNullOrEmpty(fields[f.Name]))))
                return string.Format("Custom field '{0}' is mandatory.", field.Name);

            rev = new Rev { ID = Guid.NewGuid(), Reference = reference, Status = status, Author = author.Name, Created = DateTime.Now, CustomFields = new Dictionary<string, string>(fields) };
            doc.Revisions.Add(rev);
            return null;
        }

        /// <summary>Writes an uploaded file under uploads/document/revision/(primary|attached)/name.</summary>
        public static StoredFile SaveFile(Doc doc, Rev rev, string name, bool primary, Stream content)
        {
            string folder = Path.Combine(UploadsFolder, Safe(doc.Name), Safe(rev.Reference), primary ? "primary" : "attached");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, Safe(Path.GetFileName(name)));
            using (var file = File.Create(path))
                content.CopyTo(file);
            var stored = new StoredFile { ID = Guid.NewGuid(), Name = name, Path = path, Primary = primary, Size = new System.IO.FileInfo(path).Length };
            rev.Files.RemoveAll(f => f.Path == path);
            rev.Files.Add(stored);
            return stored;
        }

        static string Safe(string name)
        {
            foreach (char ch in Path.GetInvalidFileNameChars())
                name = name.Replace(ch, '_');
            return name;
        }
    }
}
