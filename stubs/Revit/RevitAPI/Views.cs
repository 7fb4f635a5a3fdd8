// Stand-in for Revit's views and schedules (Autodesk.Revit.DB in RevitAPI.dll of the host program, which
// cannot be had here): views a caller makes and puts into a document; a schedule holds the rows a caller
// adds and exports them as delimited text, honouring ViewScheduleExportOptions.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum ViewType { FloorPlan, ThreeD, DrawingSheet, Schedule }

    public class View : Element
    {
        protected View(string name, ViewType viewType)
        {
            Name = name;
            ViewType = viewType;
        }

        public string ViewName { get { return Name; } }
        public ViewType ViewType { get; }
        /// <summary>Templates and other views that cannot be printed set this false.</summary>
        public bool CanBePrinted { get; set; } = true;
    }

    public class View3D : View
    {
        public View3D(string name) : base(name, ViewType.ThreeD) { }
    }

    public class ViewPlan : View
    {
        public ViewPlan(string name) : base(name, ViewType.FloorPlan) { }
    }

    public class ViewSheet : View
    {
        public ViewSheet(string sheetNumber, string name) : base(name, ViewType.DrawingSheet) { SheetNumber = sheetNumber; }
        public string SheetNumber { get; }
    }

    public enum ExportColumnHeaders { None, OneRow }

    public enum ExportTextQualifier { None, DoubleQuote }

    public class ViewScheduleExportOptions
    {
        public ExportColumnHeaders ColumnHeaders { get; set; }
        public string FieldDelimiter { get; set; }
        public bool HeadersFootersBlanks { get; set; }
        public ExportTextQualifier TextQualifier { get; set; }
    }

    public class ViewSchedule : View
    {
        private readonly string[] _headings;
        private readonly List<string[]> _rows = new List<string[]>();

        public ViewSchedule(string name, params string[] headings) : base(name, ViewType.Schedule) { _headings = headings; }

        /// <summary>A row of cells; a row of empty cells is a blank row.</summary>
        public void AddRow(params string[] cells) { _rows.Add(cells); }

        /// <summary>
        /// Writes the schedule to folder\name: its title first and blank rows only with
        /// HeadersFootersBlanks, the column headings unless ColumnHeaders is None, then the rows; each
        /// cell in the text qualifier, cells joined by the field delimiter.
        /// </summary>
        public void Export(string folder, string name, ViewScheduleExportOptions options)
        {
            var lines = new List<string>();
            if (options.HeadersFootersBlanks)
            {
                lines.Add(Line(options, ViewName));
            }
            if (options.ColumnHeaders != ExportColumnHeaders.None)
            {
                lines.Add(Line(options, _headings));
            }
            foreach (var row in _rows)
            {
                if (options.HeadersFootersBlanks || row.Any(c => !string.IsNullOrEmpty(c)))
                {
                    lines.Add(Line(options, row));
                }
            }
            File.WriteAllLines(Path.Combine(folder, name), lines);
        }

        private static string Line(ViewScheduleExportOptions options, params string[] cells)
        {
            if (options.TextQualifier == ExportTextQualifier.DoubleQuote)
            {
                cells = cells.Select(c => "\"" + (c ?? "").Replace("\"", "\"\"") + "\"").ToArray();
            }
            return string.Join(options.FieldDelimiter, cells);
        }
    }
}
