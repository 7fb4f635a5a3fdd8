// Host example: plays Revit's part for an add-in on the Revit stand-in. It reads the .addin manifest,
// loads the add-ins, calls OnStartup, executes each command named on the command line against a document
// holding a few sheets, schedules and 3D views, then calls OnShutdown, printing each Result. A call that
// fails (under Mono: whatever needs WPF or a shell) is reported and the host goes on.
//
//   RevitHost.exe <manifest.addin> [<command class name> ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    static class Program
    {
        /// <summary>
        /// Returns 2 when no manifest is given and 0 otherwise, even when calls fail, because
        /// Report catches every exception.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: RevitHost.exe <manifest.addin> [<command class name> ...]");
                return 2;
            }
            string manifest = Path.GetFullPath(args[0]);
            var addIns = XDocument.Load(manifest).Root.Elements("AddIn").ToList();
            // Distinct loads each assembly path once even when several add-ins share it. Relative
            // paths resolve against the manifest's folder.
            var assemblies = addIns.Select(a => (string)a.Element("Assembly")).Distinct()
                .Select(a => Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(manifest), a))).ToList();
            // Command entries are only listed here. The commands that run are those named on the
            // command line, looked up by class name in the loaded assemblies.
            foreach (var command in addIns.Where(a => (string)a.Attribute("Type") == "Command"))
            {
                Console.WriteLine("Registered command \"{0}\": {1}", (string)command.Element("Text"), (string)command.Element("FullClassName"));
            }

            var ribbon = new UIControlledApplication();
            var applications = new List<IExternalApplication>();
            // Applications start in manifest order and all share one UIControlledApplication.
            foreach (var addIn in addIns.Where(a => (string)a.Attribute("Type") == "Application"))
            {
                string className = (string)addIn.Element("FullClassName");
                Report("OnStartup " + className, () =>
                {
                    var application = (IExternalApplication)Activator.CreateInstance(FindType(assemblies, className));
                    // An application is added before OnStartup, so one whose OnStartup throws
                    // still gets OnShutdown. One whose constructor throws is never added.
                    applications.Add(application);
                    return application.OnStartup(ribbon);
                });
            }

            var ui = new UIApplication(new Application());
            // The document is built and saved first so that a path exists to open.
            ui.OpenAndActivateDocument(NewDocument(ui.Application).PathName);
            foreach (var className in args.Skip(1))
            {
                Report("Execute " + className, () =>
                {
                    // Passing true allows a non-public parameterless constructor. Each name gets a
                    // fresh instance, so a repeated name runs twice.
                    var command = (IExternalCommand)Activator.CreateInstance(FindType(assemblies, className), true);
                    string message = "";
                    // The command receives an empty element set, and its message is printed only
                    // if it set one.
                    var result = command.Execute(new ExternalCommandData(ui), ref message, new ElementSet());
                    if (!string.IsNullOrEmpty(message)) Console.WriteLine("  message: " + message);
                    return result;
                });
            }

            // Shutdown runs in startup order.
            foreach (var application in applications)
            {
                Report("OnShutdown " + application.GetType().FullName, () => application.OnShutdown(ribbon));
            }
            return 0;
        }

        static Type FindType(IEnumerable<Assembly> assemblies, string className)
        {
            // The first loaded assembly that defines the full class name wins. The
            // TypeLoadException is caught and printed by Report.
            return assemblies.Select(a => a.GetType(className)).FirstOrDefault(t => t != null)
                ?? throw new TypeLoadException("No add-in holds the class " + className + ".");
        }

        /// <summary>A saved project with sheets, schedules with rows, and 3D views.</summary>
        static Document NewDocument(Application application)
        {
            // CreateDirectory returns the existing folder when it is already there.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "RevitHost")).FullName;
            var document = new Document(application, Path.Combine(folder, "Harbour Bridge.rvt"));
            // The document gets two sheets, two schedules (doors with two rows, rooms with one)
            // and two 3D views, but no plans.
            document.AddElement(new ViewSheet("A101", "General Arrangement"));
            document.AddElement(new ViewSheet("A102", "Sections"));
            var doors = document.AddElement(new ViewSchedule("Door Schedule", "Mark", "Width", "Height"));
            doors.AddRow("D01", "900", "2100");
            doors.AddRow("D02", "1000", "2100");
            var rooms = document.AddElement(new ViewSchedule("Room Schedule", "Number", "Name"));
            rooms.AddRow("101", "Entrance Hall");
            document.AddElement(new View3D("{3D}"));
            document.AddElement(new View3D("Bridge Deck"));
            document.Save();
            return document;
        }

        /// <summary>
        /// Prints the call's Result; any failure is printed instead, and the host continues with
        /// the next call.
        /// </summary>
        static void Report(string call, Func<Result> run)
        {
            try
            {
                Console.WriteLine("{0}: {1}", call, run());
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                // Reflection wraps a thrown exception in TargetInvocationException, so the loop
                // above unwraps those layers to report the innermost cause.
                Console.WriteLine("{0}: failed with {1}: {2}", call, e.GetType().FullName, e.Message);
            }
        }
    }
}
