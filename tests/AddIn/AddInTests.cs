using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalsaTo;
using RalsaTo.Addins;
using RalsaTo.Extensions;
using Xunit;

namespace Tests.AddIn
{
    public class AddInTests
    {
        [Fact]
        public void ProjectSettingsAreKeptInTheModelAcrossDocumentClosing()
        {
            using (var model = new Model())
            {
                var document = model.Document;
                var settings = document.GetProjectSettings();
                // A second call gives the very same object while the document stays open; the
                // NotSame check after closing depends on this cache.
                Assert.Same(settings, document.GetProjectSettings());
                // IFC2x3 is the value before anything is changed, so the later reads show real
                // changes and not defaults.
                Assert.Equal(IFCVersion.IFC2x3, settings.IFCSettings.FileVersion);

                using (var transaction = new Transaction(document))
                {
                    transaction.Start("Settings");
                    settings.IFCSettings.FileVersion = IFCVersion.IFC2x2;
                    settings.CSVSettings.FieldDelimiter = ";";
                    // The changes are made inside a committed transaction, so they reach the model
                    // and not only the cached object that closing throws away.
                    transaction.Commit();
                }
                document.Close(saveModified: true);

                // Closing drops the cached settings; they are read again from the model.
                var reread = document.GetProjectSettings();
                Assert.NotSame(settings, reread);
                Assert.Equal(IFCVersion.IFC2x2, reread.IFCSettings.FileVersion);
                Assert.Equal(";", reread.CSVSettings.FieldDelimiter);

                // Settings read back are kept in the model when changed again.
                using (var transaction = new Transaction(document, "Settings"))
                {
                    // This transaction gets its name from the constructor and is started with no
                    // name, the other accepted form of the one above.
                    transaction.Start();
                    reread.IFCSettings.FileVersion = IFCVersion.IFC2x3CV2;
                    transaction.Commit();
                }
                document.Close(saveModified: true);
                Assert.Equal(IFCVersion.IFC2x3CV2, document.GetProjectSettings().IFCSettings.FileVersion);
            }
        }

        [Fact]
        public void ProjectInfoGetsATypedSharedParameterAndFindsItAgain()
        {
            using (var model = new Model())
            {
                var projectInfo = model.Document.ProjectInformation;
                var group = (BuiltInParameterGroup)(-5000175);
                string file = Path.Combine(model.Folder, "Harbour Bridge_parameters.txt");
                // Creates the file and points the application's SharedParametersFilename at it, as
                // the two asserts check.
                projectInfo.SetDefinitionFile(file);
                Assert.True(File.Exists(file));
                Assert.Equal(file, model.Document.Application.SharedParametersFilename);

                using (var transaction = new Transaction(model.Document, "Parameters creation"))
                {
                    transaction.Start();
                    var sheetCount = projectInfo.GetParameter(ParameterType.Number, "Sheet Count", group);
                    Assert.Equal(StorageType.Double, sheetCount.StorageType);
                    // Number parameters store a Double, so Set(double) is accepted and returns
                    // true; Set with an int would be refused with false.
                    Assert.True(sheetCount.Set(12.5));
                    Assert.Equal(StorageType.Integer, projectInfo.GetParameter(ParameterType.YesNo, "Checked", group).StorageType);
                    transaction.Commit();
                }

                // Asking again with the same type, name and group finds the parameter made inside
                // the transaction, so it still holds 12.5.
                Assert.Equal(12.5, projectInfo.GetParameter(ParameterType.Number, "Sheet Count", group).AsDouble());
                // A fresh Application that reads the same file shows the definitions were written
                // to disk in creation order with their types: "Sheet Count:Number", then
                // "Checked:YesNo".
                var definitions = new Application { SharedParametersFilename = file }.OpenSharedParameterFile()
                    .Groups.SelectMany(g => g.Definitions).Select(d => d.Name + ":" + d.ParameterType);
                Assert.Equal(new[] { "Sheet Count:Number", "Checked:YesNo" }, definitions);
            }
        }

        [Fact]
        public void FragmentsFromViews()
        {
            using (var model = new Model())
            {
                var document = model.Document;
                // Reversing the collected views makes the test prove that GetFragments sorts them
                // and does not keep the order it is given.
                var views = new FilteredElementCollector(document).OfClass(typeof(View)).ToElements().Cast<View>().Reverse();

                // 3D views come first, then plans, whatever the order given; other views are dropped.
                var models = FragmentModel.GetFragments(views).ToList();
                Assert.Equal(new[] { "3D template", "{3D}", "Level 1" }, models.Select(f => f.Name));

                var sheet = FragmentSheet.GetFragments(document.GetViewSheets()).First();
                // A sheet fragment is named by its sheet number and name joined with " - ", as
                // "A101 - Plan".
                Assert.Equal("A101 - Plan", sheet.Name);
            }
        }

        [Fact]
        public void AvailabilityFollowsTheActiveDocument()
        {
            var application = new Application();
            var ui = new UIApplication(application);
            var categories = new CategorySet();
            IExternalCommandAvailability project = new ActiveDocumentAvailability(), family = new FamilyDocumentAvailability(), full = new FullAvailability();
            // Re-evaluates all three checks on each call, so every assert sees the document that
            // is active at that moment.
            bool[] Available() => new[] { project, family, full }.Select(a => a.IsCommandAvailable(ui, categories)).ToArray();

            // No document is active yet, so only FullAvailability answers true.
            Assert.Equal(new[] { false, false, true }, Available());
            new Document(application, "project.rvt");
            // OpenAndActivateDocument looks up the document by path in the application's open or
            // saved documents, so the document has to be made for this application first.
            ui.OpenAndActivateDocument("project.rvt");
            Assert.Equal(new[] { true, false, true }, Available());
            new Document(application, "door.rfa") { IsFamilyDocument = true };
            ui.OpenAndActivateDocument("door.rfa");
            // Once a family document is active, the project check turns false and the family check
            // true.
            Assert.Equal(new[] { false, true, true }, Available());
        }
    }
}
