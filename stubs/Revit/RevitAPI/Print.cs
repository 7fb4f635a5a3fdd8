// Stand-in for Revit's printing (Autodesk.Revit.DB in RevitAPI.dll of the host program, which cannot be
// had here): view sheet sets kept as elements of the document, and a print to file that writes a one-page
// PDF naming the printed views at PrintToFileName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Autodesk.Revit.DB
{
    public enum PrintRange { Select }

    public class ViewSet : IEnumerable<View>
    {
        private readonly List<View> _views = new List<View>();
        public bool Insert(View view)
        {
            if (_views.Contains(view)) return false;
            _views.Add(view);
            return true;
        }
        public IEnumerator<View> GetEnumerator() { return _views.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ViewSheetSet : Element
    {
        public ViewSet Views { get; set; } = new ViewSet();
    }

    public class ViewSheetSetting
    {
        private readonly Document _document;
        private readonly ViewSheetSet _inSession = new ViewSheetSet { Name = "<In-session>" };

        internal ViewSheetSetting(Document document)
        {
            _document = document;
            CurrentViewSheetSet = _inSession;
        }

        public ViewSheetSet CurrentViewSheetSet { get; set; }

        /// <summary>Saves the current views as a new set of that name; the name must be free.</summary>
        public bool SaveAs(string name)
        {
            if (new FilteredElementCollector(_document).OfClass(typeof(ViewSheetSet)).ToElements().Any(s => s.Name == name))
            {
                throw new InvalidOperationException("A view sheet set named " + name + " exists already.");
            }
            var set = new ViewSheetSet { Name = name };
            foreach (var view in CurrentViewSheetSet.Views) set.Views.Insert(view);
            _document.AddInTransaction(set);
            return true;
        }

        /// <summary>The in-session set cannot be saved, only saved as a new set.</summary>
        public bool Save()
        {
            if (CurrentViewSheetSet == _inSession)
            {
                throw new InvalidOperationException("The in-session set can only be saved with SaveAs.");
            }
            return true;
        }

        /// <summary>Deletes the current set from the document; the in-session set becomes current.</summary>
        public bool Delete()
        {
            if (CurrentViewSheetSet == _inSession)
            {
                throw new InvalidOperationException("The in-session set cannot be deleted.");
            }
            _document.DeleteInTransaction(CurrentViewSheetSet);
            CurrentViewSheetSet = _inSession;
            return true;
        }
    }

    public class PrintManager
    {
        internal PrintManager(Document document) { ViewSheetSetting = new ViewSheetSetting(document); }

        public PrintRange PrintRange { get; set; }
        public ViewSheetSetting ViewSheetSetting { get; }
        public bool PrintToFile { get; set; }
        public string PrintToFileName { get; set; }
        public bool CombinedFile { get; set; }

        public void SelectNewPrintDriver(string printerName) { }

        /// <summary>The settings are used as they are set.</summary>
        public void Apply() { }

        /// <summary>Prints the views of the current set to PrintToFileName as a one-page PDF listing them.</summary>
        public bool SubmitPrint()
        {
            if (!PrintToFile || string.IsNullOrEmpty(PrintToFileName))
            {
                throw new InvalidOperationException("Only printing to a file is possible here.");
            }
            var lines = ViewSheetSetting.CurrentViewSheetSet.Views.Select(v => v is ViewSheet s ? s.SheetNumber + " - " + s.Name : v.Name);
            File.WriteAllBytes(PrintToFileName, OnePagePdf(lines));
            return true;
        }

        private static byte[] OnePagePdf(IEnumerable<string> lines)
        {
            var text = new StringBuilder("BT /F1 12 Tf 40 550 Td");
            foreach (var line in lines)
            {
                text.Append(" (" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj 0 -16 Td");
            }
            text.Append(" ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets) pdf.Append(offset.ToString("D10") + " 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.GetEncoding("ISO-8859-1").GetBytes(pdf.ToString());
        }
    }
}
