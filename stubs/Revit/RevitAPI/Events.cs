// Stand-in for Revit's Autodesk.Revit.DB.Events (RevitAPI.dll of the host program, which cannot be had
// here): the arguments of Document.DocumentClosing.
using System;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentClosingEventArgs : EventArgs
    {
        public DocumentClosingEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }
}
