/*
 * Checks the document export and view extensions against the shared Model document. XLS export
 * writes one workbook per schedule and every cell comes back as text. CSV export follows the given
 * options and throws ArgumentException for an id that is not a schedule. The view getters return
 * only printable views of each kind. Each export writes into a new subfolder of the fixture's
 * folder, so file listings see only that export's output.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests.AddIn
{
    /// <summary>
    /// IClassFixture shares one Model across the tests of this class, so its document and folder
    /// are built once and removed by Model.Dispose after the last test.
    /// </summary>
    public class DocumentExtensionsTests : IClassFixture<Model>
    {
        private readonly Model _model;

        public DocumentExtensionsTests(Model model)
        {
            _model = model;
        }

        /// <summary>
        /// Each call makes a new GUID-named folder under the fixture folder, so Directory.GetFiles
        /// sees only the files of one export.
        /// </summary>
        private string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(_model.Folder, Guid.NewGuid().ToString())).FullName;
        }

        [Fact]
        public void ExportToXLSWritesEveryCellAsText()
        {
            var folder = NewFolder();
            _model.Document.ExportToXLS(folder, "Doors", new[] { _model.Doors.Id });

            using (var stream = File.OpenRead(Path.Combine(folder, "Doors.xls")))
            {
                // The sheet is looked up under the name Doors.csv. Reading StringCellValue from
                // every cell only works if each cell was written as text, which is how the width
                // numbers are checked.
                var sheet = new HSSFWorkbook(stream).GetSheet("Doors.csv");
                var rows = Enumerable.Range(0, sheet.LastRowNum + 1)
                    .Select(r => string.Join("|", sheet.GetRow(r).Cells.Select(c => c.StringCellValue)));
                // Three rows, not four: the blank row that Model adds to the schedule is expected
                // to be left out.
                Assert.Equal(new[] { "Mark|Width", "D1|900", "D2|1000" }, rows);
            }

            // With several schedules each gets its own workbook, named after the schedule.
            folder = NewFolder();
            _model.Document.ExportToXLS(folder, "Set", new[] { _model.Doors.Id, _model.Rooms.Id });
            // The slash in Rooms/Areas is expected to become an underscore in the file name. The
            // names are sorted because GetFiles returns them in no set order.
            Assert.Equal(new[] { "Set_Doors.xls", "Set_Rooms_Areas.xls" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void CsvExportWritesTheScheduleAndRefusesOtherViews()
        {
            var options = new ViewScheduleExportOptions
            {
                ColumnHeaders = ExportColumnHeaders.OneRow,
                FieldDelimiter = ",",
                HeadersFootersBlanks = false,
                TextQualifier = ExportTextQualifier.DoubleQuote
            };
            var folder = NewFolder();
            _model.Document.Export(folder, "Doors", new[] { _model.Doors.Id }, options);
            // OneRow headers and no blank rows give three lines, each field quoted by DoubleQuote
            // and joined by the comma delimiter.
            Assert.Equal(new[] { "\"Mark\",\"Width\"", "\"D1\",\"900\"", "\"D2\",\"1000\"" }, File.ReadAllLines(Path.Combine(folder, "Doors.csv")));

            // An id that is not a schedule stops the export.
            var sheet = _model.Document.GetViewSheets().First();
            Assert.Throws<ArgumentException>(() => _model.Document.Export(NewFolder(), "Sheet", new[] { sheet.Id }, options));
        }

        [Fact]
        public void ViewCollectionsHoldOnlyPrintableViewsOfTheirKind()
        {
            // Model also adds a sheet and a 3D view with CanBePrinted false, plus a plan. None of
            // these appear, so each getter must filter both by kind and by CanBePrinted.
            Assert.Equal(new[] { "{3D}" }, _model.Document.Get3DViews().Select(v => v.ViewName));
            Assert.Equal(new[] { "A101", "A102" }, _model.Document.GetViewSheets().Select(v => v.SheetNumber));
            Assert.Equal(new[] { "Doors", "Rooms/Areas" }, _model.Document.GetViewSchedules().Select(v => v.ViewName));
        }
    }
}
