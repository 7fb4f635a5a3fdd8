/*
 * Sets the project's IFC file version to IFC2x2 in a transaction, closes the document with saving,
 * then reopens it from disk and asserts that the value persisted.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace RalsaTo.Tests
{
    [RvtTestClass]
    public class ProjectSettingsTests
    {
        public void TestSettings(ExternalCommandData commandData)
        {
            var doc = commandData.Application.ActiveUIDocument.Document;
            // The path is captured now because the document object can't be used once it is
            // closed.
            string path = doc.PathName;
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("Settings");
                var settings = doc.GetProjectSettings();
                settings.IFCSettings.FileVersion = IFCVersion.IFC2x2;
                trans.Commit();
            }
            //Open new document so that the old one will get closed
            commandData.Application.OpenAndActivateDocument(@"D:\CODE\RevitAddIns\2013\belmeVia\belmeVia\Tests\SampleFiles\Empty.rvt");
            // Saving on close writes the committed settings change to disk, so reopening reads it
            // back.
            doc.Close(saveModified: true);

            var uiDoc = commandData.Application.OpenAndActivateDocument(path);
            // The old reference points at the closed document, so the reopened one replaces it.
            doc = uiDoc.Document;
            var mySettings = doc.GetProjectSettings();
            Assert.IsTrue(mySettings.IFCSettings.FileVersion == IFCVersion.IFC2x2, "FileVersion should be IFC2x2 now");
        }
    }
}
