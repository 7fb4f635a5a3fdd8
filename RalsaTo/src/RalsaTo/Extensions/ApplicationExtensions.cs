/*
 * Points a Revit application at a shared parameter file, first creating the file empty if it does
 * not exist, and returns the opened DefinitionFile.
 */
using System.IO;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace RalsaTo.Extensions
{
    public static class ApplicationExtensions
    {
        public static DefinitionFile GetSharedParamDefinitionFile(this Application application, string sharedParameterFile)
        {
            if (!File.Exists(sharedParameterFile))
            {
                var newFile = File.Create(sharedParameterFile);
                newFile.Close();
            }
            application.SharedParametersFilename = sharedParameterFile;
            return application.OpenSharedParameterFile();
        }
    }
}
