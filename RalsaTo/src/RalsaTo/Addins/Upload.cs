/*
 * Runs as a Revit external command that prepares the active, saved project for upload. It makes
 * sure there is a server connection, asks the user to save pending changes, gathers sheets,
 * schedules and 3D views as fragments, and then shows itself as a modal window whose choices drive
 * the exports. Execute wraps the whole dialog in a Revit transaction that is never committed, so
 * document changes made while exporting, such as temporary print sheet sets, are discarded.
 * Helpers here build the export option sets, zip IFC output and check that each expected file was
 * written. Sheets are printed to PDF through the novaPDF COM interface: a temporary print profile
 * is created, configured for each sheet and the previous profile is restored afterwards. Errors
 * from single exports go into an exception log instead of stopping the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;

using Ionic.Zip;
using Ionic.Zlib;

using Interop.novapiLib;

using RalsaTo.Extensions;

using _4P = RalnoTo;
using NovaOptions = Globals.NovaOptions;

namespace RalsaTo.Addins
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public partial class Upload : Window, IExternalCommand
    {
        /// <summary>
        /// The active project, set in Execute after the save check and used by every export helper
        /// and by the window's handlers.
        /// </summary>
        private Document _document;
        /// <summary>
        /// A fresh temporary folder created for each run in Execute. Every export writes here, the
        /// task list is rooted here and the folder is passed to the uploader process. It is null
        /// until Execute reaches the transaction; the error handler copes with that because
        /// Directory.Exists returns false for null.
        /// </summary>
        private string _tempDirectory;
        /// <summary>
        /// The printer is looked up by this name among the installed printers, added under it if
        /// missing, and selected by this name as Revit's print driver.
        /// </summary>
        private static string PRINTER_NAME = "calteFen PDF Printer";
        /// <summary>
        /// CopyProfile and AddProfile can raise this COM error code; InitPDFPrinterProfile
        /// tolerates it, so a profile left by a previous export is reused instead of failing.
        /// </summary>
        private static uint NV_PROFILE_EXISTS = 0xD5DA0006;
        /// <summary>
        /// The temporary printer profile. It receives the save path, document information and font
        /// options for each sheet, and ClearPDFProfiles deletes it again.
        /// </summary>
        private static string PROFILE_NAME = "Print profile";
        /// <summary>
        /// Passed as the public flag with every call that names PROFILE_NAME, so all of those calls
        /// address the same profile.
        /// </summary>
        private static int PROFILE_IS_PUBLIC = 0;
        /// <summary>
        /// Collects exceptions from individual exports. After all exports, the upload handler
        /// checks it; if it is not empty, the handler saves it to a log and aborts the upload.
        /// </summary>
        private ExceptionLog _exceptions = new ExceptionLog();

        /// <summary>
        /// The checks run from Loaded instead of here because Execute sets the fragment lists and
        /// Context after construction and before ShowDialog.
        /// </summary>
        public Upload()
        {
            InitializeComponent();
            Loaded += Upload_Loaded;
        }

        /// <summary>
        /// Runs once the window shows. A name conflict stops here and leaves revisions and statuses
        /// unset, because CheckNames has already arranged for the window to close when its message
        /// is dismissed.
        /// </summary>
        private void Upload_Loaded(object sender, RoutedEventArgs e)
        {
            if (!CheckNames())
            {
                return;
            }

            SetRevisions();
            SetStatuses();
        }
        /// <summary>
        /// Revit entry point, where the order of steps matters. The connection comes first so that
        /// Context can be read. Then the document is checked and saved, because the RVT export
        /// copies the file on disk. Then the fragment lists are built; they must exist before
        /// ShowDialog because the window's Loaded handler reads them. The dialog's result maps to
        /// the command result: false gives Cancelled, null gives Failed and true gives Succeeded.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            #region Preparation

            // Without a connection, the login command runs in place. If the user is still not
            // connected afterwards, the command is cancelled.
            if (!Application4P.Connection.IsConnected)
            {
                var login = new LogIn();
                login.Execute(commandData, ref message, elements);

                if (!Application4P.Connection.IsConnected)
                {
                    return Result.Cancelled;
                }
            }
            else
            {
                // Refresh is only possible when a container context is selected. Without one,
                // Context below stays null and the window skips revisions and statuses.
                if (Application4P.Connection.DocumentContainerContext != null)
                {
                    // download actual statuses
                    Application4P.Connection.DocumentContainerContext.Refresh();
                }
            }

            // Document Checking 
            if (!CheckDocument(commandData))
            {
                TaskDialog.Show("Information", "There is no active document now. Or it is not saved yet.", TaskDialogCommonButtons.Close);
                return Result.Cancelled;
            }

            _document = commandData.Application.ActiveUIDocument.Document;
            // Unsaved changes would be missing from the RVT copy, which is taken from the file on
            // disk, so the user must either save or cancel.
            if (_document.IsModified)
            {
                TaskDialogResult td = TaskDialog.Show("Information", "Document needs to be saved before it can be uploaded. Save now?", TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No, TaskDialogResult.Yes);

                if (td == TaskDialogResult.Yes)
                {
                    _document.Save();
                }
                else
                {
                    return Result.Cancelled;
                }
            }

            // The saved file's name without its extension; for example "Tower.rvt" gives "Tower".
            // It becomes the name of the single full-model fragment.
            string fileName = System.IO.Path.GetFileNameWithoutExtension(_document.PathName);
            #endregion

            #region Creating fragments from Revit Document structure

            try
            {
                // The transaction is never committed. Each exit below rolls it back, and if an
                // exception is thrown, disposing the started transaction rolls it back. Either
                // way, document edits made while the dialog exports are discarded.
                using (Transaction tr = new Transaction(_document))
                {
                    tr.Start("UploadTo4P");

                    // Created before the dialog opens, so every export and the task list share
                    // this one folder.
                    _tempDirectory = _4P.Paths.GetNewTempDataDir();

                    var viewSheets = _document.GetViewSheets();
                    var viewSchedules = _document.GetViewSchedules();
                    var view3Ds = _document.Get3DViews();

                    // Context can be null when no container is selected; SetRevisions and
                    // SetStatuses then do nothing.
                    Context = Application4P.Connection.DocumentContainerContext;

                    FragmentModels = FragmentModel.GetFragments(view3Ds).ToList();
                    FragmentSheets = FragmentSheet.GetFragments(viewSheets).ToList();
                    // Schedules whose names start with "<" are left out, so they never appear in
                    // the window and are never exported.
                    FragmentSchedules = FragmentSchedule.GetFragments(viewSchedules).Where(s => !s.Name.StartsWith("<")).ToList();
                    // The full-model entry is a single fragment with no view, named after the
                    // file. The upload handler exports it with GetIFCOptions(null), which applies
                    // no view filter.
                    FragmentFullModel = new List<FragmentFullModel>
                    { 
                        new FragmentFullModel(null) 
                        { 
                            Name = fileName 
                        } 
                    };
                    // Show the main window of the application
                    var mainWindowHandle = new Extensions.RevitMainWindowHandle();
                    mainWindowHandle.SetAsOwnerTo(this);
                    // ShowDialog blocks while the user makes choices and while btnUpload_Click
                    // exports. It returns when the window closes, giving the window's
                    // DialogResult.
                    var result = ShowDialog();

                    if (result == false)
                    {
                        tr.RollBack();
                        return Result.Cancelled;
                    }

                    if (!result.HasValue)
                    {
                        tr.RollBack();
                        return Result.Failed;
                    }

                    // Success also rolls back. By this point the exported files are already in the
                    // temp folder and the window has started the uploader process.
                    tr.RollBack();
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                // This catch must come before the broader CommunicationException catch, because
                // EndpointNotFoundException derives from it. Both catches only show a message and
                // cancel.
                TaskDialog.Show("Information", "It was not possible to connect to calteFen. Check your internet connection please.", TaskDialogCommonButtons.Ok, TaskDialogResult.Ok);
                return Result.Cancelled;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                TaskDialog.Show("Information", "Connection to calteFen failed", TaskDialogCommonButtons.Ok, TaskDialogResult.Ok);
                return Result.Cancelled;
            }
            catch (Exception ex)
            {
                // Any other error is added to the log, and the log is written to GeneralError.xml
                // in the upload folder.
                _exceptions.Add(ex);
                _exceptions.SaveToFile(System.IO.Path.Combine(_4P.Paths.UploadFolder, "GeneralError.xml"));

                TaskDialog.Show("Error", "It was not possible to export data: " + ex.Message, TaskDialogCommonButtons.Ok);

                // When the folder exists and holds files, Explorer is opened on it so the partial
                // output can be inspected; an empty folder is deleted.
                if (Directory.Exists(_tempDirectory))
                {
                    if (Directory.EnumerateFiles(_tempDirectory).Any())
                    {
                        Process.Start("Explorer.exe", _tempDirectory);
                    }
                    else
                    {
                        DeleteTempDirectory();
                    }
                }
                return Result.Failed;
            }
            #endregion

            return Result.Succeeded;
        }
        /// <summary>
        /// Deletes the files one by one and then deletes the folder recursively. Does nothing when
        /// the folder is missing or was never created.
        /// </summary>
        private void DeleteTempDirectory()
        {
            if (Directory.Exists(_tempDirectory))
            {
                foreach (var file in Directory.EnumerateFiles(_tempDirectory, "*", SearchOption.AllDirectories))
                {
                    File.Delete(file);
                }
                Directory.Delete(_tempDirectory, true);
            }
        }
        /// <summary>
        /// Records a failed export without interrupting the others. The collected errors make
        /// btnUpload_Click abort before it starts the uploader.
        /// </summary>
        private void ReportError(Exception exception)
        {
            _exceptions.Add(exception);
        }
        /// <summary>
        /// Builds the expected path and attaches the file; for example, name "A101 - Plan" with
        /// ".pdf" gives "A101 - Plan.pdf" in the temp folder. A missing file throws, so the
        /// caller's catch reports it and nothing is attached.
        /// </summary>
        private void AddFileToTask(_4P.UploadTask task, string name, string extension)
        {
            string filePath = Path.Combine(_tempDirectory, name) + extension;
            CheckFileExists(filePath);
            task.Document.AttachedFiles.Add(new _4P.FileTask { FilePath = filePath });
        }

        /// <summary>
        /// A null or empty path, as PostprocessIFC returns when no IFC was written, throws
        /// ArgumentNullException. A path to a file that does not exist throws with the file name in
        /// the message.
        /// </summary>
        private void CheckFileExists(string filePath)
        {
            if (String.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }

            if (!File.Exists(filePath))
            {
                string fileName = Path.GetFileName(filePath);
                throw new Exception($"File {fileName} doesn't exist. Its name has either changed or the file was not created at all.");
            }
        }
        /// <summary>
        /// Zips an IFC export, deletes the original and returns the zip path. The zip name appends
        /// "zip" to the full path, so "Tower.ifc" becomes "Tower.ifczip". Returns null when the IFC
        /// file is missing, and CheckFileExists then turns that into an error.
        /// </summary>
        private string PostprocessIFC(string ifcFile)
        {


            if (File.Exists(ifcFile))
            {
                // zip file
                string zipFile = ifcFile + "zip";
                // The log file next to the IFC is deleted so that only the zip remains; for
                // example "Tower.ifc" gives "Tower.ifc.log".
                string logFile = Path.ChangeExtension(ifcFile, ".ifc.log");

                //remove log file
                if (File.Exists(logFile))
                {
                    File.Delete(logFile);
                }

                using (System.IO.FileStream ifcStream = System.IO.File.OpenRead(ifcFile))
                {
                    using (ZipOutputStream zip = new ZipOutputStream(zipFile))
                    {
                        // Set before PutNextEntry, which reads it for the new entry.
                        zip.CompressionLevel = CompressionLevel.BestCompression;

                        // The entry holds only the file name, so the archive contains "Tower.ifc"
                        // at its root.
                        zip.PutNextEntry(Path.GetFileName(ifcFile));


                        ifcStream.CopyTo(zip);



                        zip.Close();
                    }
                    ifcStream.Close();
                }

                // The IFC is deleted only after both streams are closed, because the open read
                // stream would block the delete.
                File.Delete(ifcFile);

                return zipFile;
            }

            return null;
        }
        #region Document

        /// <summary>
        /// Accepts only an open project document that has been saved to a path. Family documents
        /// and documents that were never saved are rejected.
        /// </summary>
        private bool CheckDocument(ExternalCommandData data)
        {
            if (data.Application.ActiveUIDocument == null)
            {
                return false;
            }

            if (data.Application.ActiveUIDocument.Document == null)
            {
                return false;
            }

            if (data.Application.ActiveUIDocument.Document.IsFamilyDocument)
            {
                return false;
            }

            string path = data.Application.ActiveUIDocument.Document.PathName;

            if (String.IsNullOrEmpty(path))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Export options

        /// <summary>
        /// Null requests the full model: IFC2x3 Coordination View 2.0 with no view filter. A
        /// fragment gives plain IFC2x3, limited through FilterViewId to the elements visible in
        /// that fragment's view.
        /// </summary>
        private IFCExportOptions GetIFCOptions(FragmentModel fragment)
        {
            if (fragment == null)
            {
                return new IFCExportOptions
                {
                    ExportBaseQuantities = true,
                    FileVersion = IFCVersion.IFC2x3CV2,
                    WallAndColumnSplitting = false
                };
            }

            ElementId fragmentID = fragment.GetId();

            return new IFCExportOptions
            {
                ExportBaseQuantities = true,
                FileVersion = IFCVersion.IFC2x3,
                WallAndColumnSplitting = false,
                FilterViewId = fragmentID
            };
        }

        /// <summary>
        /// FilePath is the temp folder plus the document's name. The exact name of the written file
        /// is not relied on, because the caller picks the newest PNG in the folder and renames it.
        /// </summary>
        private ImageExportOptions GetImgOptions(IEnumerable<ElementId> viewIds)
        {
            string documentPath = Path.GetFileNameWithoutExtension(_document.PathName);

            ImageExportOptions imgOptions = new ImageExportOptions
            {
                ExportRange = ExportRange.SetOfViews,
                FilePath = Path.Combine(_tempDirectory, documentPath),
                HLRandWFViewsFileType = ImageFileType.PNG,
                ImageResolution = ImageResolution.DPI_300,
                ShadowViewsFileType = ImageFileType.PNG,
                ShouldCreateWebSite = false,
                Zoom = 100,
                ZoomType = ZoomFitType.Zoom
            };
            imgOptions.SetViewsAndSheets(viewIds.ToList());
            return imgOptions;
        }


        /// <summary>
        /// Schedules export as comma-separated text with one header row and values wrapped in
        /// double quotes, without headers, footers or blank rows.
        /// </summary>
        private ViewScheduleExportOptions GetCSVOptions()
        {
            return new ViewScheduleExportOptions
            {
                ColumnHeaders = ExportColumnHeaders.OneRow,
                FieldDelimiter = ",",
                HeadersFootersBlanks = false,
                TextQualifier = ExportTextQualifier.DoubleQuote
            };
        }

        /// <summary>
        /// DWG settings: R2013 file format, ACIS solids, shared coordinates, areas included and
        /// merged views.
        /// </summary>
        private DWGExportOptions GetDWGOptions()
        {
            DWGExportOptions ops = new DWGExportOptions();
            ops.ExportingAreas = true;
            ops.ExportOfSolids = SolidGeometry.ACIS;
            ops.FileVersion = ACADVersion.R2013;
            ops.SharedCoords = true;
            ops.MergedViews = true;
            return ops;
        }

        /// <summary>
        /// DXF settings share the R2013 format, ACIS solids, shared coordinates and areas with DWG,
        /// and add true colour, paper-space line scaling and exact text.
        /// </summary>
        private DXFExportOptions GetDXFOptions()
        {
            DXFExportOptions ops = new DXFExportOptions();
            ops.ACAPreference = ACAObjectPreference.Object;
            ops.Colors = ExportColorMode.TrueColor;
            ops.ExportingAreas = true;
            ops.ExportOfSolids = SolidGeometry.ACIS;
            ops.FileVersion = ACADVersion.R2013;
            ops.LineScaling = LineScaling.PaperSpace;
            ops.SharedCoords = true;
            ops.TextTreatment = TextTreatment.Exact;
            return ops;
        }

        private List<ElementId> GetViewIDsForViewSheets()
        {
            List<ElementId> Ids = new List<ElementId>();
            var sheets = _document.GetViewSheets();
            foreach (var sheet in sheets)
            {
                Ids.Add(sheet.Id);
            }
            return Ids;
        }
        #endregion

        #region Export functions

        /// <summary>
        /// Each task is stamped with the connected user as author, the selected container's id as
        /// its target and the local creation time.
        /// </summary>
        private _4P.UploadTask CreateNewUploadTask()
        {
            return new _4P.UploadTask
            {
                RevisionAuthor = Application4P.Connection.UserInfo,
                TargetDirectory = Application4P.Connection.DocumentContainerContextID,
                TaskCreated = DateTime.Now
            };
        }

        /// <summary>
        /// Sheets are named by number and name; for example, number "A101" and name "Plan" give
        /// "A101 - Plan". Other views use their view name.
        /// </summary>
        private string GetViewName(View view)
        {

            ViewSheet sheet = view as ViewSheet;
            if (sheet != null)
            {
                return $"{sheet.SheetNumber} - {sheet.Name}";
            }
            else
            {
                return view.ViewName;
            }
        }

        #endregion

        #region Windows

        /// <summary>
        /// Prints each sheet in viewIDs to its own PDF through the novaPDF driver. Ids that are not
        /// sheets are ignored, and with no sheets nothing happens. An installed printer is used as
        /// is; otherwise a printer is added for the duration of the call and removed in finally. A
        /// missing driver only shows a message, so the caller's file check then reports the missing
        /// PDF; other errors propagate.
        /// </summary>
        public void ExportToPDF(Document document, string directory, string fileName, IEnumerable<ElementId> viewIDs, string userName)
        {
            List<ViewSheet> viewSheets = new List<ViewSheet>();
            foreach (ElementId id in viewIDs)
            {
                ViewSheet sheet = document.GetElement(id) as ViewSheet;
                if (sheet != null)
                {
                    viewSheets.Add(sheet);
                }
            }

            if (!viewSheets.Any())
            {
                return;
            }

            // These starting values keep the finally block harmless when creating the COM object
            // fails: an empty profile name skips the restore, and deleteOnExit stays false.
            Interop.novapiLib.NovaPdfOptions pNova = null;
            bool deleteOnExit = false;
            string activeProfile = ""; int nActivePublic = 0;

            try
            {
                pNova = new NovaPdfOptions();

                var installedPrinters = PrinterSettings.InstalledPrinters;
                bool foundPrinter = false;

                for (int i = 0; i < installedPrinters.Count; i++)
                {
                    if (installedPrinters[i] == PRINTER_NAME)
                    {
                        foundPrinter = true;
                        break;
                    }
                }

                var settings = RalsaTo.Properties.Settings.Default;
                if (foundPrinter)
                {
                    // Binds the options object to the installed printer, using the company and key
                    // values from the add-in settings.
                    pNova.Initialize(PRINTER_NAME, settings.novaPDFCompany, settings.novaPDFKey, "IxveZoRevitAddIn");
                }
                else
                {
                    pNova.RegisterLicenseKey(settings.novaPDFCompany, settings.novaPDFKey, "IxveZoRevitAddIn");
                    // The first argument is the printer name. This is used internally as a 
                    // registry key name in order to store the printer configuration
                    pNova.AddNovaPrinter2(PRINTER_NAME);
                    // Set only after AddNovaPrinter2 returns, so a failed add is never followed by
                    // a delete.
                    deleteOnExit = true;
                }


                // Switches the driver to the temporary profile once for all sheets; the options
                // set for each sheet below are written into that profile.
                InitPDFPrinterProfile(pNova, out activeProfile, out nActivePublic);

                PrintManager printManager = document.PrintManager;
                printManager.SelectNewPrintDriver(PRINTER_NAME);

                foreach (ViewSheet viewSheet in viewSheets)
                {
                    // A single sheet keeps the plain name. Several sheets add the sheet label
                    // after FixFileName; for example, "Tower" with sheet "A101 - Plan" gives
                    // "Tower_A101 - Plan.pdf". btnUpload_Click passes one sheet per call, so its
                    // files get the plain name that AddFileToTask expects.
                    string pdfName = fileName + ".pdf";

                    if (viewSheets.Count != 1)
                    {
                        pdfName = fileName + "_" + GetViewName(viewSheet).FixFileName() + ".pdf";
                    }



                    String path = Path.Combine(directory, pdfName);

                    ViewSet viewSet = new ViewSet();
                    viewSet.Insert(viewSheet);


                    // PrintRange.Select prints the views of the current view sheet set, which is
                    // set up below, instead of the current view.
                    printManager.PrintRange = Autodesk.Revit.DB.PrintRange.Select; //because I added the viewsheets
                    ViewSheetSetting viewSheetSetting = printManager.ViewSheetSetting; //this is a view sheetsetting

                    // The current setting is saved under a temporary name, then looked up by that
                    // name, made current and given only this sheet, so the job prints exactly one
                    // sheet.
                    printManager.ViewSheetSetting.SaveAs("PELROVIO Temporary set");

                    FilteredElementCollector collector = new FilteredElementCollector(document);
                    IEnumerable<ViewSheetSet> viewSheetSets = collector.OfClass(typeof(ViewSheetSet)).ToElements().Cast<ViewSheetSet>();
                    ViewSheetSet element = viewSheetSets.Where(s => s.Name == "PELROVIO Temporary set").FirstOrDefault();
                    viewSheetSetting.CurrentViewSheetSet = element;


                    viewSheetSetting.CurrentViewSheetSet.Views = viewSet;

                    try
                    {
                        // Any error from saving the set is swallowed, and printing goes on with
                        // the set as assigned.
                        viewSheetSetting.Save();
                    }
                    catch (Exception) { }


                    printManager.Apply();

                    // CombinedFile prints the set to one file at PrintToFileName, which is the
                    // same path that is given to the driver profile below.
                    printManager.PrintToFile = true;
                    printManager.PrintToFileName = path;
                    printManager.CombinedFile = true;

                    // The profile options are written for each sheet before SubmitPrint, so every
                    // job gets its own folder, file name and title.
                    AddSaveOptions(pNova, PROFILE_NAME, PROFILE_IS_PUBLIC, path);
                    AddDocumentInformation(pNova, PROFILE_NAME, PROFILE_IS_PUBLIC, pdfName, userName);

                    printManager.SubmitPrint();

                    //wait until the file is printed

                    Func<bool> isFileReady = () =>
                    {
                        // The file counts as ready only when it exists and can be opened for read
                        // and write with no sharing, that is, when the driver has finished writing
                        // it and closed it.
                        if (!File.Exists(path))
                        {
                            return false;
                        }

                        FileStream stream = null;
                        try
                        {
                            stream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                        }
                        catch (IOException)
                        {
                            return false;
                        }
                        finally
                        {
                            if (stream != null)
                            {
                                stream.Close();
                            }
                        }

                        return true;
                    };

                    // The loop polls every 100 ms, so time reaches exactly 30000 after 300 polls.
                    // The user can then keep waiting, which resets the counter for another 30 s,
                    // or skip this sheet.
                    const int x30SecondsTimeout = 30 * 1000;
                    int time = 0;

                    while (!isFileReady())
                    {
                        if (time == x30SecondsTimeout)
                        {
                            var td = MessageBox.Show("Print of " + pdfName + " lasts for 30 seconds now. Press OK to continue waiting or CANCEL to skip this print.",
                                                     "Warning",
                                                     MessageBoxButton.OKCancel,
                                                     MessageBoxImage.Warning);

                            if (td != MessageBoxResult.OK)
                            {
                                // Skipping only stops the waiting; the print job itself is not
                                // cancelled.
                                break;
                            }
                            time = 0;
                        }

                        time += 100;
                        Thread.Sleep(100);
                    }

                    // delete the PrintSetup
                    viewSheetSetting.Delete();
                }
            }
            // 0x80040154: the driver's COM class is not registered, as when it is not installed.
            catch (Exception ex) when (ex is FileNotFoundException || (ex as COMException)?.ErrorCode == unchecked((int)0x80040154))
            {
                TaskDialog.Show("Error", $"This SW uses NovaPDF printer driver which could not have been initialized. Check if it is installed please.");
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Restores the previous profile after an exception too.
                ClearPDFProfiles(pNova, activeProfile, nActivePublic);
                // A printer added by this call is removed again; an installed printer is left
                // alone.
                if (deleteOnExit)
                {
                    pNova.DeleteNovaPrinter2(PRINTER_NAME, 0);
                }
            }
        }

        /// <summary>
        /// Records the active profile through the out parameters, which is what ClearPDFProfiles
        /// later restores. When no profile is active, an empty profile is added instead of a copy.
        /// </summary>
        void InitPDFPrinterProfile(INovaPdfOptions pNova, out string activeProfile, out int nActivePublic)
        {
            pNova.StartUpdateProfiles();

            // remember the original settings

            pNova.GetActiveProfile(out activeProfile, out nActivePublic);

            // copy the active profile to a temp profile
            try
            {
                if (activeProfile.Length > 0)
                    pNova.CopyProfile(activeProfile, PROFILE_NAME, PROFILE_IS_PUBLIC);
                else
                    pNova.AddProfile(PROFILE_NAME, PROFILE_IS_PUBLIC);
            }
            catch (COMException e)
            {
                // Any other COM error is rethrown. An existing temporary profile is reused as is
                // and reconfigured below.
                if (NV_PROFILE_EXISTS != (uint)e.ErrorCode)
                    throw e;
            }

            // set the active profile
            pNova.SetActiveProfile(PROFILE_NAME, PROFILE_IS_PUBLIC);

            AddEmbedFontsOptions(pNova, PROFILE_NAME, PROFILE_IS_PUBLIC);

            pNova.EndUpdateProfiles();

        }

        /// <summary>
        /// Reactivates the recorded profile and deletes the temporary one. Nothing happens when no
        /// profile was active, as when setup failed before GetActiveProfile, or when the temporary
        /// profile was itself the active one, in which case it is kept.
        /// </summary>
        void ClearPDFProfiles(INovaPdfOptions pNova, string activeProfile, int nActivePublic)
        {
            if (activeProfile.Length > 0 && activeProfile.CompareTo(PROFILE_NAME) != 0)
            {
                pNova.SetActiveProfile(activeProfile, nActivePublic);
                pNova.DeleteProfile(PROFILE_NAME, PROFILE_IS_PUBLIC);
            }
        }

        /// <summary>
        /// Points the temporary profile at one output file by splitting the path into folder and
        /// file name; for example "C:\t\Tower.pdf" gives "C:\t" and "Tower.pdf".
        /// </summary>
        void AddSaveOptions(INovaPdfOptions pNova, string p_strProfileName, int p_bIsPublic, string filePath)
        {
            string directory = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileName(filePath);

            pNova.StartUpdateProfiles();
            // the output destination is a file
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_SAVE_DESTINATION, 1,
                                 p_strProfileName, p_bIsPublic);

            // avoid the 'Save as' dialog
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_SAVE_PROMPT, 0,
                                 p_strProfileName, p_bIsPublic);

            // the path of the generated PDF file
            pNova.SetOptionString2(NovaOptions.NOVAPDF_SAVE_FOLDER, directory,
                                    p_strProfileName, p_bIsPublic);

            // the name of the generated PDF file
            pNova.SetOptionString2(NovaOptions.NOVAPDF_SAVE_FILE, fileName,
                                   p_strProfileName, p_bIsPublic);

            // if the file already exists, overwrite it
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_SAVE_CONFLICT_STRATEGY,
                                 NovaOptions.FILE_CONFLICT_STRATEGY_OVERWRITE,
                                 p_strProfileName, p_bIsPublic);

            // do not open the PDF file in Adobe PDF Reader
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_ACTION_OPEN_DOCUMENT, 0,
                                   p_strProfileName, p_bIsPublic);
            pNova.EndUpdateProfiles();
        }

        /// <summary>
        /// The title is the PDF file name and the author is the uploading user's name, both passed
        /// in from ExportToPDF.
        /// </summary>
        void AddDocumentInformation(INovaPdfOptions pNova, string p_strProfileName, int p_bIsPublic, string title, string author)
        {
            pNova.StartUpdateProfiles();

            //title
            pNova.SetOptionString2(NovaOptions.NOVAPDF_INFO_TITLE, title,
                                   p_strProfileName, p_bIsPublic);

            //author
            pNova.SetOptionString2(NovaOptions.NOVAPDF_INFO_AUTHOR, author,
                                   p_strProfileName, p_bIsPublic);

            //document page layout
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_INFO_PAGE_LAYOUT, NovaOptions.PAGE_LAY_CONTINOUS,
                                 p_strProfileName, p_bIsPublic);


            //page display mode
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_INFO_PAGE_MODE, NovaOptions.PAGE_MODE_OUTLINES,
                                 p_strProfileName, p_bIsPublic);

            //page being viewd after the document being open
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_INFO_PAGE_NUMBER, 1,
                                 p_strProfileName, p_bIsPublic);

            //page zoom after document being open
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_INFO_PAGE_MAGN_TYPE, NovaOptions.PAGE_MAGN_PERCENT,
                                 p_strProfileName, p_bIsPublic);

            //page zoom value
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_INFO_PAGE_MAGN_PERCENT, 60,
                                 p_strProfileName, p_bIsPublic);

            pNova.EndUpdateProfiles();
        }

        /// <summary>
        /// Writes into the given profile without its own Start/End update bracket, so it must be
        /// called inside one, as InitPDFPrinterProfile does.
        /// </summary>
        void AddEmbedFontsOptions(INovaPdfOptions pNova, string p_strProfileName, int p_bIsPublic)
        {
            // include all font types in PDF
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_EMBED_ALL_FONTS, 1,
                                 p_strProfileName, p_bIsPublic);

            // embed font subsets
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_EMBED_FONT_SUBSET, 1,
                                 p_strProfileName, p_bIsPublic);

            // always embed fonts regardless of their embed rights
            pNova.SetOptionLong2(NovaOptions.NOVAPDF_FORCE_EMBED, 1,
                                 p_strProfileName, p_bIsPublic);
        }
        #endregion
    }
}
