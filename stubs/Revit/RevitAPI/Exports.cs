// Stand-in for Revit's IFC, DWG, DXF and image exports (Autodesk.Revit.DB in RevitAPI.dll of the host
// program, which cannot be had here): no geometry and no rendering; each export writes a small file under
// the name the caller gave, naming the document, the exported views and the file version.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum IFCVersion { IFC2x2, IFC2x3, IFC2x3CV2 }
    public enum SolidGeometry { ACIS }
    public enum ACADVersion { R2013 }
    public enum ACAObjectPreference { Object }
    public enum ExportColorMode { TrueColor }
    public enum LineScaling { PaperSpace }
    public enum TextTreatment { Exact }
    public enum ExportRange { SetOfViews }
    public enum ImageFileType { PNG }
    public enum ImageResolution { DPI_300 }
    public enum ZoomFitType { Zoom }

    public class IFCExportOptions
    {
        public bool ExportBaseQuantities { get; set; }
        public IFCVersion FileVersion { get; set; }
        public bool WallAndColumnSplitting { get; set; }
        /// <summary>Null exports the whole model.</summary>
        public ElementId FilterViewId { get; set; }
    }

    public class DrawingExportOptions
    {
        public bool ExportingAreas { get; set; }
        public SolidGeometry ExportOfSolids { get; set; }
        public ACADVersion FileVersion { get; set; }
        public bool SharedCoords { get; set; }
    }

    public class DWGExportOptions : DrawingExportOptions
    {
        public bool MergedViews { get; set; }
    }

    public class DXFExportOptions : DrawingExportOptions
    {
        public ACAObjectPreference ACAPreference { get; set; }
        public ExportColorMode Colors { get; set; }
        public LineScaling LineScaling { get; set; }
        public TextTreatment TextTreatment { get; set; }
    }

    public class ImageExportOptions
    {
        internal IList<ElementId> Views = new List<ElementId>();
        public ExportRange ExportRange { get; set; }
        /// <summary>The folder and the start of each image's file name.</summary>
        public string FilePath { get; set; }
        public ImageFileType HLRandWFViewsFileType { get; set; }
        public ImageResolution ImageResolution { get; set; }
        public ImageFileType ShadowViewsFileType { get; set; }
        public bool ShouldCreateWebSite { get; set; }
        public int Zoom { get; set; }
        public ZoomFitType ZoomType { get; set; }
        public void SetViewsAndSheets(IList<ElementId> views) { Views = views; }
    }

    public partial class Document
    {
        /// <summary>A 1x1 white PNG.</summary>
        private static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");

        /// <summary>
        /// Revit's IFC export must run inside an open transaction, but this stub does not check for
        /// one and changes nothing in the document.
        /// </summary>
        public bool Export(string folder, string name, IFCExportOptions options)
        {
            var views = options.FilterViewId == null ? "whole model" : ViewNames(new[] { options.FilterViewId });
            WriteExport(folder, name, ".ifc", "IFC " + options.FileVersion, views);
            return true;
        }

        public bool Export(string folder, string name, ICollection<ElementId> views, DWGExportOptions options)
        {
            WriteExport(folder, name, ".dwg", "DWG " + options.FileVersion, ViewNames(views));
            return true;
        }

        public bool Export(string folder, string name, ICollection<ElementId> views, DXFExportOptions options)
        {
            WriteExport(folder, name, ".dxf", "DXF " + options.FileVersion, ViewNames(views));
            return true;
        }

        /// <summary>One PNG per view, named FilePath + " - " + the view name.</summary>
        public void ExportImage(ImageExportOptions options)
        {
            // Only Views and FilePath are used here. Resolution, zoom, file types, ExportRange and
            // the web site option are ignored, where Revit applies them.
            ViewNames(options.Views);
            foreach (var id in options.Views)
            {
                var name = GetElement(id).Name;
                foreach (var c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
                File.WriteAllBytes(options.FilePath + " - " + name + ".png", Png);
            }
        }

        private string ViewNames(IEnumerable<ElementId> ids)
        {
            var views = ids.Select(id => GetElement(id) as View).ToList();
            if (views.Any(v => v == null))
            {
                throw new ArgumentException("An id is not the id of a view of this document.");
            }
            return string.Join(", ", views.Select(v => v.Name));
        }

        private void WriteExport(string folder, string name, string extension, string format, string views)
        {
            if (!name.EndsWith(extension, StringComparison.OrdinalIgnoreCase)) name += extension;
            File.WriteAllLines(Path.Combine(folder, name), new[] { format, "Document: " + PathName, "Views: " + views });
        }
    }
}
