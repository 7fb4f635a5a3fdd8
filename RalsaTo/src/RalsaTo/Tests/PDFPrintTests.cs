/*
 * A Revit test that exports every sheet of the active document to PDF in a temp subfolder. It then
 * checks that the folder holds one PDF per sheet.
 */
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace RalsaTo.Tests
{
    [RvtTestClass]
    public class PDFPrintTests
    {
        [RvtTestMethod]
        public void TestExportToPDF(ExternalCommandData commandData)
        {
            var doc = commandData.Application.ActiveUIDocument.Document;
            string tempFolder = Path.GetTempPath();
            tempFolder = Path.Combine(tempFolder, "RevitPDFTests");
            if(!Directory.Exists(tempFolder))
            {
                Directory.CreateDirectory(tempFolder);
            }
            else
            {
                // The folder is emptied first so that PDFs left by an earlier run don't inflate
                // the count below.
                foreach (var file in Directory.EnumerateFiles(tempFolder))
                {
                    File.Delete(file);
                }
            }

            FilteredElementCollector collector = new FilteredElementCollector(doc);

            var sheetIds = collector.OfClass(typeof(ViewSheet)).ToElementIds();
            doc.ExportToPDF(tempFolder, "TestPrint", sheetIds, "SampleUser");

            var pdfFiles = Directory.EnumerateFiles(tempFolder, "*.pdf");
            Assert.IsTrue(pdfFiles.Any(), "There should be some PDF files created already.");
            // Assumes the export writes one file per sheet, so for example 3 sheets must give
            // exactly 3 PDFs.
            Assert.AreEqual(sheetIds.Count, pdfFiles.Count());
        }
    }
}
