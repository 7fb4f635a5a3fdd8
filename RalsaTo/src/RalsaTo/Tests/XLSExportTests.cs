/*
 * Exports the first schedule in the active document to an .xls file in the temp folder named after
 * the schedule. It asserts the file exists and then opens it.
 */
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Diagnostics;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using NPOI.HPSF;

namespace RalsaTo.Tests
{
    [RvtTestClass]
    public class XLSExportTests
    {
        [RvtTestMethod]
        public void XLSExportTest(ExternalCommandData commandData)
        {
            Document doc = commandData.Application.ActiveUIDocument.Document;
            string tempFolder = Path.GetTempPath();
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            // First throws if the document has no schedules, so the runner reports an error rather
            // than a failed assertion.
            ElementId viewScheduleId = collector.OfClass(typeof(ViewSchedule)).ToElementIds().First();
            ViewSchedule schedule = doc.GetElement(viewScheduleId) as ViewSchedule;
            string name = schedule.ViewName;

            doc.ExportToXLS(tempFolder, name, new[]{viewScheduleId});

            // For a schedule named Doors, the expected file is Doors.xls directly in the temp
            // folder.
            string fileName = Path.Combine(tempFolder, name+".xls");

            Assert.IsTrue(File.Exists(fileName));
            Process.Start(fileName);
        }
    }
}
