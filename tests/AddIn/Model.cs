using System;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Tests.AddIn
{
    /// <summary>
    /// A folder of its own and a project document on the Revit stand-in holding two sheets, two schedules,
    /// a 3D view and a plan, and one view of each kind that cannot be printed.
    /// </summary>
    public class Model : IDisposable
    {
        public Model()
        {
            Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "addin-" + Guid.NewGuid())).FullName;
            Document = new Document(new Application(), Path.Combine(Folder, "Harbour Bridge.rvt"));
            Document.AddElement(new ViewSheet("A101", "Plan"));
            Document.AddElement(new ViewSheet("A102", "Sections"));
            Document.AddElement(new ViewSheet("X000", "Template") { CanBePrinted = false });
            Doors = Document.AddElement(new ViewSchedule("Doors", "Mark", "Width"));
            Doors.AddRow("D1", "900");
            Doors.AddRow("", "");
            Doors.AddRow("D2", "1000");
            Rooms = Document.AddElement(new ViewSchedule("Rooms/Areas", "Number", "Name"));
            Rooms.AddRow("101", "Hall");
            Document.AddElement(new View3D("{3D}"));
            Document.AddElement(new View3D("3D template") { CanBePrinted = false });
            Document.AddElement(new ViewPlan("Level 1"));
        }

        public string Folder { get; }
        public Document Document { get; }
        public ViewSchedule Doors { get; }
        public ViewSchedule Rooms { get; }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
