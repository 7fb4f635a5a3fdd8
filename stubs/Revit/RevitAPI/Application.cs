// Stand-in for Revit's Autodesk.Revit.ApplicationServices.Application (RevitAPI.dll of the host program,
// which cannot be had here): the session that keeps the open documents and the shared parameter file.
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

[assembly: InternalsVisibleTo("RevitAPIUI")]

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        internal readonly List<Document> OpenDocuments = new List<Document>();
        internal readonly Dictionary<string, Document> SavedDocuments = new Dictionary<string, Document>();

        public string SharedParametersFilename { get; set; }

        /// <summary>
        /// The file named by SharedParametersFilename, or null when none is set or it does not exist.
        /// </summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(SharedParametersFilename) || !File.Exists(SharedParametersFilename))
            {
                return null;
            }
            return new DefinitionFile(SharedParametersFilename);
        }
    }
}
