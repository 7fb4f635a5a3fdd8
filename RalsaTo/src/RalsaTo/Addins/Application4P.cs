/*
 * Registers the add-in with Revit at startup. It points WPF resources at this assembly and creates
 * the styles, then builds a ribbon tab and panel with three push buttons. Each button names a
 * command class and an availability class inside this assembly's file, and Revit loads them by
 * reflection. A static Connection is shared by the whole add-in, and settings are saved on
 * shutdown.
 */
using System;
using System.Reflection;
using System.Windows.Media.Imaging;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalnoTo;
using SolmeTix;

namespace RalsaTo.Addins {
    [Regeneration(RegenerationOption.Manual)] [Transaction(TransactionMode.Manual)]
    public class Application4P : IExternalApplication {
        /// <summary>
        /// Created when the class is first used; every caller in the add-in process reaches this
        /// one instance through the static field.
        /// </summary>
        public static Connection Connection = new Connection();

        private RibbonPanel _panel;
        public Result OnShutdown(UIControlledApplication application) {
            // Settings changed during the session are persisted here and when the preview window
            // unloads.
            Properties.Settings.Default.Save();
            return Result.Succeeded;
        }

        public Result OnStartup(UIControlledApplication application) {
            // Pack URIs that give no assembly name are resolved against
            // Application.ResourceAssembly, so it has to point at this add-in and not at the host.
            SetResourceAssembly();
            new Styles();


            // The panel is placed on the tab by name, so both strings must match.
            application.CreateRibbonTab("calteFen");
            _panel = application.CreateRibbonPanel("calteFen", "sylaNex Tools");
            _panel.Enabled = true;


            //Log in start
            Assembly thisAssembly = Assembly.GetAssembly(GetType());
            string assemblyLocation = thisAssembly.Location;
            // The class name string must match a command type in the assembly at assemblyLocation,
            // or the click fails when Revit tries to load it.
            PushButton btnInfoLogIn =
                _panel.AddItem(new PushButtonData("LogIn4P", "Log in", assemblyLocation,
                    "RalsaTo.Addins.LogIn")) as PushButton;
            btnInfoLogIn.LargeImage = new BitmapImage(new Uri("pack://application:,,,../Icons/Icon4P.ico"));
            btnInfoLogIn.AvailabilityClassName = "RalsaTo.Addins.FullAvailability";
            btnInfoLogIn.ToolTip = "Log-in to calteFen to be able to use the add-in";
            btnInfoLogIn.LongDescription = "";

            //Log in end

            //Upload start
            PushButton btnInfoUploadStart =
                _panel.AddItem(new PushButtonData("UploadTo4P", "Upload", assemblyLocation,
                    "RalsaTo.Addins.Upload")) as PushButton;
            btnInfoUploadStart.LargeImage = new BitmapImage(new Uri("pack://application:,,,../Icons/Upload.ico"));
            // Upload is enabled only while a project document, not a family, is active.
            btnInfoUploadStart.AvailabilityClassName = "RalsaTo.Addins.ActiveDocumentAvailability";
            btnInfoUploadStart.ToolTip = "Upload your files to calteFen";
            btnInfoUploadStart.LongDescription = "";

            //Upload end

            //Help start
            PushButton btnInfoHelpStart =
                _panel.AddItem(new PushButtonData("Help4P", "Help", assemblyLocation,
                    "RalsaTo.Addins.Help")) as PushButton;
            btnInfoHelpStart.LargeImage = new BitmapImage(new Uri("pack://application:,,,../Icons/Help.ico"));
            btnInfoHelpStart.AvailabilityClassName = "RalsaTo.Addins.FullAvailability";
            btnInfoHelpStart.ToolTip = "Help for this sylaNex's add-in";
            btnInfoHelpStart.LongDescription = "";

            //Help end

            return Result.Succeeded;
        }

        /// <summary>
        /// WPF allows ResourceAssembly to be set only once per process and throws if it is set
        /// again, so that exception is swallowed here.
        /// </summary>
        private void SetResourceAssembly() {
            try {
                System.Windows.Application.ResourceAssembly = GetType().Assembly;
            }
            catch (Exception) {
            }
        }
    }
}
