// Stand-in for Revit's Autodesk.Revit.UI (RevitAPIUI.dll of the host program, which cannot be had here):
// the add-in interfaces a host calls, the application and document a command works on, the ribbon that
// keeps the tabs and each panel's buttons an add-in adds, and task dialogs written to the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded, Failed, Cancelled }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalCommandAvailability
    {
        bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories);
    }

    public class UIDocument
    {
        internal UIDocument(Document document) { Document = document; }
        public Document Document { get; }
    }

    public class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application) { Application = application; }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        /// <summary>Null until a document is opened and activated.</summary>
        public UIDocument ActiveUIDocument { get; private set; }

        /// <summary>
        /// Activates the application's document of that path: an open one, or the last one saved there.
        /// </summary>
        public UIDocument OpenAndActivateDocument(string path)
        {
            var document = Application.OpenDocuments.FirstOrDefault(d => d.PathName == path);
            if (document == null)
            {
                if (!Application.SavedDocuments.TryGetValue(path, out document) || !File.Exists(path))
                {
                    throw new FileNotFoundException("No document is saved at this path.", path);
                }
                Application.OpenDocuments.Add(document);
            }
            ActiveUIDocument = new UIDocument(document);
            return ActiveUIDocument;
        }
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public class PushButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className)
        {
            Name = name;
        }
        public string Name { get; }
    }

    public class RibbonItem
    {
        internal RibbonItem(string name) { Name = name; }
        public string Name { get; }
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
    }

    public class PushButton : RibbonItem
    {
        // Kept as object so that the type loads where WPF does not exist.
        private object _largeImage;

        internal PushButton(PushButtonData data) : base(data.Name) { }
        public string AvailabilityClassName { get; set; }
        public ImageSource LargeImage { get { return (ImageSource)_largeImage; } set { _largeImage = value; } }
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();
        public bool Enabled { get; set; }

        public RibbonItem AddItem(PushButtonData data)
        {
            if (_items.Any(i => i.Name == data.Name))
            {
                throw new ArgumentException("The panel has an item named " + data.Name + " already.");
            }
            var button = new PushButton(data);
            _items.Add(button);
            return button;
        }
    }

    public class UIControlledApplication
    {
        private readonly HashSet<string> _tabs = new HashSet<string>();

        public void CreateRibbonTab(string tabName)
        {
            if (!_tabs.Add(tabName))
            {
                throw new ArgumentException("The ribbon tab " + tabName + " exists already.");
            }
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!_tabs.Contains(tabName))
            {
                throw new ArgumentException("There is no ribbon tab " + tabName + ".");
            }
            return new RibbonPanel();
        }
    }

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Close = 8 }

    public enum TaskDialogResult { Ok, Yes, No, Close }

    /// <summary>Writes each dialog to the console; with nobody to answer, its default button is taken.</summary>
    public static class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            return Show(title, mainInstruction, TaskDialogCommonButtons.Close);
        }

        /// <summary>The default button is the first of the buttons given.</summary>
        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons)
        {
            var first = Enum.GetValues(typeof(TaskDialogCommonButtons)).Cast<TaskDialogCommonButtons>()
                .First(b => b != TaskDialogCommonButtons.None && (buttons & b) != 0);
            return Show(title, mainInstruction, buttons, (TaskDialogResult)Enum.Parse(typeof(TaskDialogResult), first.ToString()));
        }

        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons, TaskDialogResult defaultButton)
        {
            Console.WriteLine("[TaskDialog] {0}: {1} ({2}) -> {3}", title, mainInstruction, buttons, defaultButton);
            return defaultButton;
        }
    }
}
