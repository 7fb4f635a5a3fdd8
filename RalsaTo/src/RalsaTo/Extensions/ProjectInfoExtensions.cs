using Autodesk.Revit.DB;

namespace RalsaTo.Extensions
{
    public static class ProjectInfoExtensions
    {
        /// <summary>
        /// Makes the file, created empty when missing, the application's shared parameter file.
        /// </summary>
        public static DefinitionFile SetDefinitionFile(this ProjectInfo projectInfo, string definitionFile)
        {
            return projectInfo.Document.Application.GetSharedParamDefinitionFile(definitionFile);
        }

        /// <summary>
        /// The Project Information parameter of that name. When the model lacks it, it is created first as a
        /// shared parameter of that type in the shared parameter file and bound to the Project Information
        /// category. Null when there is no shared parameter file.
        /// </summary>
        public static Parameter GetParameter(this ProjectInfo projectInfo, ParameterType type, string name, BuiltInParameterGroup group)
        {
            var parameter = projectInfo.get_Parameter(name);
            if (parameter != null)
            {
                return parameter;
            }

            var document = projectInfo.Document;
            var definitionFile = document.Application.OpenSharedParameterFile();
            if (definitionFile == null)
            {
                return null;
            }

            var definitionGroup = definitionFile.Groups["calteFen"] ?? definitionFile.Groups.Create("calteFen");
            var definition = definitionGroup.Definitions[name] ?? definitionGroup.Definitions.Create(name, type);

            var categories = new CategorySet();
            categories.Insert(projectInfo.Category);
            document.ParameterBindings.Insert(definition, new InstanceBinding(categories), group);

            return projectInfo.get_Parameter(name);
        }
    }
}
