/*
 * Extension methods on a Revit Document that export schedules to CSV and XLS files, print sheets
 * to PDF files through a PDF printer driver's COM options object, and list a document's 3D views,
 * schedules and printable sheets. ExportToXLS first writes CSV files into a unique temporary
 * folder through Export. It then reads each file back by the same naming rule, splits it on the
 * delimiter and writes one XLS workbook per schedule. ExportToPDF makes sure the printer exists,
 * copies the driver's active profile into a working profile, prints each sheet through its own
 * temporary sheet set, and polls until each file can be opened exclusively. Its finally block
 * restores the original profile and removes a printer it added itself.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;

using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

using RalsaTo;
using RalsaTo.Extensions;
using RalsaTo.Properties;

using Point = System.Drawing.Point;

namespace Autodesk.Revit.DB
{
    static public class DocumentExtensions
    {
        /// <summary>
        /// ExportToPDF looks this name up among the installed printers and also uses it to
        /// initialize, add, select and later delete the driver's printer, so every one of those
        /// steps depends on this single value.
        /// </summary>
        static string PRINTER_NAME = "calteFen PDF Printer";
        /// <summary>
        /// COM error code that InitPDFPrinterProfile tolerates when it creates the working profile;
        /// it rethrows any other code.
        /// </summary>
        static uint NV_PROFILE_EXISTS = 0xd5da0006;
        /// <summary>
        /// Name of the working profile that every option setter writes to; ClearPDFProfiles deletes
        /// it again unless it was already the active profile before printing.
        /// </summary>
        static string PROFILE_NAME = "Print profile";
        /// <summary>
        /// Passed as the public flag on every profile call, so the copy, set, option and delete
        /// calls all address the same profile.
        /// </summary>
        static int PROFILE_IS_PUBLIC = 0;

        /// <summary>
        /// Exports each schedule to its own CSV file in directory, and throws ArgumentException at
        /// the first ID that is not a ViewSchedule, after the files for earlier IDs have already
        /// been written. With one ID the file is fileName.csv. With several IDs, each name gets an
        /// underscore and the schedule name passed through FixFileName; for example, fileName Doors
        /// and schedule A give Doors_A.csv.
        /// </summary>
        static public void Export(this Document document, string directory, string fileName, IEnumerable<ElementId> views, ViewScheduleExportOptions options)
        {
            foreach (var viewId in views)
            {
                ViewSchedule viewSchedule = document.GetElement(viewId) as ViewSchedule;
                if (viewSchedule == null)
                {
                    throw new ArgumentException("ElementId is not an ID of ViewSchedule");
                }

                var newFileName = fileName;
                // views.Count() is evaluated again on each pass, and ExportToXLS rebuilds these
                // same names to find the files, so both naming rules must stay in step.
                if (views.Count() > 1)
                {
                    newFileName = newFileName + "_" + viewSchedule.ViewName.FixFileName();
                }
                newFileName += ".csv";
                viewSchedule.Export(directory, newFileName, options);
            }
        }

        public static ProjectSettingsData GetProjectSettings(this Document doc)
        {
            return ProjectSettingsManager.GetSettings(doc);
        }

        /// <summary>
        /// Prints each sheet among viewIDs to its own PDF in directory. IDs that are not ViewSheets
        /// are skipped without notice, and the method returns at once if no sheets remain. If the
        /// driver's COM options object cannot be created, the user sees a dialog and nothing is
        /// printed. userName becomes the author of each PDF.
        /// </summary>
        static public void ExportToPDF(this Document document, string directory, string fileName, IEnumerable<ElementId> viewIDs, string userName)
        {
            var views = new List<ViewSheet>();
            foreach (var id in viewIDs)
            {
                ViewSheet sheet = document.GetElement(id) as ViewSheet;
                if (sheet != null)
                {
                    views.Add(sheet);
                }
            }
            if (!views.Any())
            {
                return;
            }

            Interop.novapiLib.NovaPdfOptions pNova = null;
            try
            {
                string strGUID = "0FAB2D9D-DC57-4C4F-939C-38C5382D71BA";
                pNova = (Interop.novapiLib.NovaPdfOptions)Activator.CreateInstance(
                    Type.GetTypeFromCLSID(new Guid(strGUID)));
            }
            // A driver that is not installed leaves its COM class unregistered, and creating it
            // throws COMException.
            catch (Exception ex) when (ex is System.IO.FileNotFoundException || ex is COMException)
            {
                Autodesk.Revit.UI.TaskDialog.Show("Error", "This SW uses NovaPDF printer driver which could not have been initialized. Check if it is installed please.");
                return;
            }

            // Printer names are compared exactly, including case, and the result decides below
            // whether the printer is only initialized or is added now and removed later.
            var installedPrinters = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
            bool printerFound = false;
            bool printerAdded = false;
            for (int i = 0; i < installedPrinters.Count; i++)
            {
                if (installedPrinters[i] == PRINTER_NAME)
                {
                    printerFound = true;
                    break;
                }
            }

            var userSettings = RalsaTo.Properties.Settings.Default;
            if (printerFound)
            {
                // The printer already exists, so it is only initialized with the company and key
                // from the user settings, and it stays installed afterwards.
                pNova.Initialize(PRINTER_NAME, userSettings.novaPDFCompany, userSettings.novaPDFKey, "IxveZoRevitAddIn");
            }
            else
            {
                // Otherwise the license is registered and the printer is added; printerAdded tells
                // the finally block to delete the printer again.
                pNova.RegisterLicenseKey(userSettings.novaPDFCompany, userSettings.novaPDFKey, "IxveZoRevitAddIn");
                pNova.AddNovaPrinter2(PRINTER_NAME);
                printerAdded = true;
            }


            // These empty defaults make ClearPDFProfiles do nothing if the profile setup never
            // ran.
            string activeProfile = ""; int activeProfilePublic = 0;

            try
            {
                InitPDFPrinterProfile(pNova, out activeProfile, out activeProfilePublic);

                PrintManager printManager = document.PrintManager;
                // Points Revit's print manager at the driver's printer before any per-sheet
                // settings are made.
                printManager.SelectNewPrintDriver(PRINTER_NAME);

                foreach (var view in views)
                {
                    // One sheet prints to fileName.pdf. With more sheets, each file is fileName_
                    // plus the sheet's number and name; for example, sheet A101 named Plan gives
                    // fileName_A101 - Plan, which then passes through FixFileName.
                    string currentFileName = fileName + ".pdf";
                    if (views.Count != 1)
                    {
                        currentFileName = fileName + "_" + GetViewName(view).FixFileName() + ".pdf";
                    }
                    string filePath = Path.Combine(directory, currentFileName);
                    // Each pass puts a single sheet into the view set, so each PDF holds exactly
                    // one sheet.
                    var viewSet = new ViewSet();
                    viewSet.Insert(view);
                    printManager.PrintRange = PrintRange.Select;
                    ViewSheetSetting vss = printManager.ViewSheetSetting;
                    // The current setting is saved as a temporary named set, which is then found
                    // by that name among the document's ViewSheetSets and made current, so that
                    // its views can be replaced by this one sheet.
                    printManager.ViewSheetSetting.SaveAs("PELROVIO Temporary set");

                    var collector = new FilteredElementCollector(document);
                    var viewSheetSets = collector.OfClass(typeof(ViewSheetSet)).ToElements().Cast<ViewSheetSet>();
                    var viewSheetSet = viewSheetSets.Where(s => s.Name == "PELROVIO Temporary set").FirstOrDefault();
                    vss.CurrentViewSheetSet = viewSheetSet;
                    vss.CurrentViewSheetSet.Views = viewSet;
                    

                    // A failed save is ignored, and printing continues with the settings applied
                    // next.
                    try
                    {
                        vss.Save();
                    }
                    catch (Exception) { }

                    // Apply commits the sheet selection before the print-to-file options are set.
                    printManager.Apply();

                    printManager.PrintToFile = true;
                    printManager.PrintToFileName = filePath;

                    printManager.CombinedFile = true;  // print all sheets into one file (FALSE creates as many files as many sheets is in printer set)

                    // The profile options are rewritten for every sheet, so the driver saves to
                    // this pass's exact folder and file name and titles the document with its file
                    // name.
                    AddSaveOptions(pNova, PROFILE_NAME, PROFILE_IS_PUBLIC, filePath);
                    AddDocumentInformation(pNova, PROFILE_NAME, PROFILE_IS_PUBLIC, currentFileName, userName);
                    printManager.SubmitPrint();
                    // A file counts as ready once it exists and can be opened for reading and
                    // writing with no sharing; an IOException while the driver still holds the
                    // file means it is not ready yet.
                    Func<bool> isFileReady = () =>
                    {
                        if (!File.Exists(filePath))
                        {
                            return false;
                        }
                        FileStream stream = null;

                        try
                        {
                            stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                        }
                        catch (IOException)
                        {
                            return false;
                        }
                        finally
                        {
                            if (stream != null)
                                stream.Close();
                        }
                        return true;
                    };
                    // wait until the file is done while writing
                    int i = 0;
                    // i counts milliseconds slept, adding 100 per pass. At 30000, after 300 sleeps
                    // or about 30 seconds, the user chooses: OK resets i for another 30 seconds,
                    // while Cancel leaves the loop and moves on to the next sheet without waiting
                    // for this file.
                    while (!isFileReady())
                    {
                        // this timeout prevent wondering in case print has not been created (sheet does not exist)
                        if (i == 30 * 1000)
                        {
                            var dialogResult = MessageBox.Show(
                                "Print of " + currentFileName + " lasts for 30 seconds now. "
                                + "Press OK to continue waiting or CANCEL to skip this print.",
                                "Warning",
                                MessageBoxButton.OKCancel,
                                MessageBoxImage.Warning);
                            if (dialogResult != MessageBoxResult.OK)
                            {
                                break;
                            }
                            i = 0;
                        }
                        i += 100;
                        System.Threading.Thread.Sleep(100);
                    }

                    // Deletes the current view sheet set, which is the temporary set saved in this
                    // pass, so the next pass starts from a fresh one.
                    vss.Delete();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Restores the previous profile after an exception too.
                ClearPDFProfiles(pNova, activeProfile, activeProfilePublic);
                // Only a printer that this call added is removed; a printer that was already
                // installed stays.
                if (printerAdded)
                {
                    pNova.DeleteNovaPrinter2(PRINTER_NAME, 0);
                }
            }
        }

        /// <summary>
        /// Sheets are named as number - name, for example A101 - Plan; any other view falls back to
        /// its ViewName. ExportToPDF passes only ViewSheets, so there the first branch always
        /// applies.
        /// </summary>
        static string GetViewName(View view)
        {
            var sheet = view as ViewSheet;
            if (sheet != null)
            {
                return string.Format("{0} - {1}", sheet.SheetNumber, sheet.Name);
            }
            return view.ViewName;
        }

        /// <summary>
        /// Reads the driver's currently active profile into the out parameters so that
        /// ClearPDFProfiles can restore it later. It then makes PROFILE_NAME active, either copied
        /// from that profile or created fresh, and turns on font embedding. All of these changes
        /// sit between StartUpdateProfiles and EndUpdateProfiles.
        /// </summary>
        private static void InitPDFPrinterProfile(Interop.novapiLib.INovaPdfOptions pNova,
            out string activeProfile, out int nActivePublic)
        {

            pNova.StartUpdateProfiles();

            pNova.GetActiveProfile(out activeProfile, out nActivePublic);
            try
            {
                if (activeProfile.Length > 0)
                {
                    // the active profile name was retrieved successfully, so copy the 
                    // settings from the active profile to the Print Current profile
                    pNova.CopyProfile(activeProfile, PROFILE_NAME, PROFILE_IS_PUBLIC);
                }
                else
                {
                    // the call to GetActiveProfile returned an empty string, which might mean that the
                    // profile was already deleted, so add the Print Current profile 
                    pNova.AddProfile(PROFILE_NAME, PROFILE_IS_PUBLIC);
                }
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // Only the NV_PROFILE_EXISTS code is swallowed, so a profile that already exists
                // under PROFILE_NAME is reused; any other COM error propagates.
                if ((uint)e.ErrorCode != NV_PROFILE_EXISTS)
                {
                    throw e;
                }
            }

            pNova.SetActiveProfile(PROFILE_NAME, PROFILE_IS_PUBLIC);
            // AddEmbedFontsOptions opens no update bracket of its own and relies on the one opened
            // above.
            AddEmbedFontsOptions(pNova, PROFILE_NAME, PROFILE_IS_PUBLIC);

            pNova.EndUpdateProfiles();
        }

        /// <summary>
        /// Does nothing when no active profile name was read, or when PROFILE_NAME itself was the
        /// active profile; in that case the working profile is kept.
        /// </summary>
        private static void ClearPDFProfiles(Interop.novapiLib.INovaPdfOptions pNova, string activeProfile, int nActivePublic)
        {
            if (activeProfile.Length > 0 && activeProfile.CompareTo(PROFILE_NAME) != 0)
            {
                // restore the original active profile 
                pNova.SetActiveProfile(activeProfile, nActivePublic);
                // delete the Print Current profile
                pNova.DeleteProfile(PROFILE_NAME, PROFILE_IS_PUBLIC);
            }
        }

        /// <summary>
        /// Sets the working profile to save without a prompt to the folder and file name split from
        /// filePath, to overwrite any existing file and not to open the result. This lets the
        /// polling in ExportToPDF find the PDF at exactly filePath.
        /// </summary>
        private static void AddSaveOptions(Interop.novapiLib.INovaPdfOptions pNova, string p_strProfileName, int p_bIsPublic, string filePath)
        {
            string directory = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileName(filePath);
            pNova.StartUpdateProfiles();

            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_SAVE_DESTINATION, 1, p_strProfileName, p_bIsPublic);
            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_SAVE_PROMPT, 0, p_strProfileName, p_bIsPublic);
            pNova.SetOptionString2(Globals.NovaOptions.NOVAPDF_SAVE_FOLDER, directory, p_strProfileName, p_bIsPublic);
            pNova.SetOptionString2(Globals.NovaOptions.NOVAPDF_SAVE_FILE, fileName, p_strProfileName, p_bIsPublic);
            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_SAVE_CONFLICT_STRATEGY,
             Globals.NovaOptions.FILE_CONFLICT_STRATEGY_OVERWRITE, p_strProfileName, p_bIsPublic);

            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_ACTION_OPEN_DOCUMENT, 0, p_strProfileName, p_bIsPublic);

            pNova.EndUpdateProfiles();
        }

        /// <summary>
        /// Writes the title and author into the working profile and fixes how the PDF opens:
        /// continuous layout, outline pane, and page 1 at 60 percent zoom.
        /// </summary>
        private static void AddDocumentInformation(Interop.novapiLib.INovaPdfOptions pNova,
            string p_strProfileName, int p_bIsPublic, string title, string author)
        {
            pNova.StartUpdateProfiles();
            pNova.SetOptionString2(Globals.NovaOptions.NOVAPDF_INFO_TITLE, title, p_strProfileName, p_bIsPublic);
            pNova.SetOptionString2(Globals.NovaOptions.NOVAPDF_INFO_AUTHOR, author, p_strProfileName, p_bIsPublic);

            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_INFO_PAGE_LAYOUT, Globals.NovaOptions.PAGE_LAY_CONTINOUS,
             p_strProfileName, p_bIsPublic);
            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_INFO_PAGE_MODE, Globals.NovaOptions.PAGE_MODE_OUTLINES,
             p_strProfileName, p_bIsPublic);
            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_INFO_PAGE_NUMBER, 1, p_strProfileName, p_bIsPublic);
            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_INFO_PAGE_MAGN_TYPE, Globals.NovaOptions.PAGE_MAGN_PERCENT,
             p_strProfileName, p_bIsPublic);
            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_INFO_PAGE_MAGN_PERCENT, 60, p_strProfileName, p_bIsPublic);

            pNova.EndUpdateProfiles();
        }

        private static void AddEmbedFontsOptions(Interop.novapiLib.INovaPdfOptions pNova,
            string p_strProfileName, int p_bIsPublic)
        {
            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_EMBED_ALL_FONTS, 1, p_strProfileName, p_bIsPublic);

            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_EMBED_FONT_SUBSET, 1, p_strProfileName, p_bIsPublic);
            pNova.SetOptionLong2(Globals.NovaOptions.NOVAPDF_FORCE_EMBED, 1, p_strProfileName, p_bIsPublic);
        }

        /// <summary>
        /// Converts each schedule among viewIDs to a separate XLS file in directory, by way of
        /// delimited CSV files written to a fresh temporary folder. Export is handed all of
        /// viewIDs, so any ID that is not a schedule makes it throw before any XLS is written, even
        /// though the local list skips such IDs.
        /// </summary>
        static public void ExportToXLS(this Document document, string directory, string fileName, IEnumerable<ElementId> viewIDs)
        {
            var views = new List<ViewSchedule>();
            foreach (var id in viewIDs)
            {
                ViewSchedule viewSchedule = document.GetElement(id) as ViewSchedule;
                if (viewSchedule != null)
                {
                    views.Add(viewSchedule);
                }
            }

            var tempPath = Path.GetTempPath();
            // I want to be sure, that directory will have a unique name
            tempPath = Path.Combine(tempPath, Guid.NewGuid().ToString());
            try
            {
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }

                // The three-character delimiter, used with no text qualifier, must match the Split
                // below exactly, or the rows would not break into cells.
                string delimiter = " ; ";

                var exportParameters = new Autodesk.Revit.DB.ViewScheduleExportOptions()
                {
                    ColumnHeaders = Autodesk.Revit.DB.ExportColumnHeaders.OneRow,
                    FieldDelimiter = delimiter,
                    TextQualifier = Autodesk.Revit.DB.ExportTextQualifier.None,
                    HeadersFootersBlanks = false
                };

                document.Export(tempPath, fileName, viewIDs, exportParameters);

                foreach (var view in views)
                {
                    // Rebuilds each CSV name with Export's rule; for example, fileName Doors with
                    // schedules A and B gives Doors_A.csv and Doors_B.csv. If a file is not found,
                    // the whole export stops.
                    var datacsv = fileName;
                    if (views.Count > 1)
                    {
                        datacsv = datacsv + "_" + view.ViewName.FixFileName();
                    }
                    datacsv += ".csv";
                    var csvTempFile = Path.Combine(tempPath, datacsv);

                    if (!File.Exists(csvTempFile))
                    {
                        throw new FileNotFoundException("CSV file was not created in the previous processing", csvTempFile);
                    }

                    var workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
                    // The sheet is named after the CSV file, with its extension included.
                    var sheet = workbook.CreateSheet(datacsv);

                    using (var file = File.OpenText(csvTempFile))
                    {
                        int rowCount = 0;
                        string line;
                        while ((line = file.ReadLine()) != null)
                        {
                            var row = sheet.CreateRow(rowCount++);
                            // Every field becomes a string cell in column order, so numbers are
                            // stored as text; an empty line still yields a row with one empty
                            // cell.
                            var columns = line.Split(new[] { delimiter }, StringSplitOptions.None);
                            for (int i = 0; i < columns.Count(); i++)
                            {
                                var cell = row.CreateCell(i, NPOI.SS.UserModel.CellType.String);
                                cell.SetCellValue(columns[i]);
                            }
                        }

                        file.Close();
                    }

                    // Doors_A.csv becomes Doors_A.xls in the target directory, and FileMode.Create
                    // overwrites any existing file.
                    string xlsFile = Path.ChangeExtension(datacsv, ".xls");

                    xlsFile = Path.Combine(directory, xlsFile);

                    using (FileStream fs = new FileStream(xlsFile, FileMode.Create, FileAccess.ReadWrite))
                    {

                        workbook.Write(fs);
                        fs.Close();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // remove temp directory even if some exception occures
                if (Directory.Exists(tempPath))
                {
                    // Only top-level files are deleted, which is where Export writes;
                    // Directory.Delete then removes the now empty folder.
                    foreach (var file in Directory.EnumerateFiles(tempPath))
                    {
                        File.Delete(file);
                    }
                    Directory.Delete(tempPath);
                }
            }
        }

        public static List<View> Get3DViews(this Document _document)
        {
            // Collects View3D elements and keeps those whose ViewType is FloorPlan or ThreeD and
            // that can be printed, returning them as View.
            var classFilter = new ElementClassFilter(typeof(View3D));
            FilteredElementCollector allViews = new FilteredElementCollector(_document);
            var views = allViews.WherePasses(classFilter).ToElements().Cast<View>().Where(
                v => (v.ViewType == ViewType.FloorPlan || v.ViewType == ViewType.ThreeD)
                && v.CanBePrinted);

            return views.ToList();
        }

        /// <summary>
        /// Returns every schedule in the document, without the printability filter that the other
        /// two lists apply.
        /// </summary>
        public static List<ViewSchedule> GetViewSchedules(this Document _document)
        {
            FilteredElementCollector allViews = new FilteredElementCollector(_document);
            var views = allViews.OfClass(typeof(ViewSchedule))
                    .ToElements().Cast<ViewSchedule>();

            return views.ToList();
        }

        /// <returns>will return a list with no duplicities - each view will be mentioned only once</returns>
        public static List<ViewSheet> GetViewSheets(this Document _document)
        {
            // Keeps only the sheets whose CanBePrinted is true.
            List<ViewSheet> ls_viewSheets = new List<ViewSheet>();

            FilteredElementCollector allViewSheets = new FilteredElementCollector(_document);
            var viewSheets = allViewSheets.OfClass(typeof(ViewSheet))
                    .ToElements().Cast<ViewSheet>();
            foreach (ViewSheet viewSheet in viewSheets)
            {
                if (viewSheet.CanBePrinted)
                {
                    ls_viewSheets.Add(viewSheet);
                }
            }
            return ls_viewSheets;
        }
    }
}
