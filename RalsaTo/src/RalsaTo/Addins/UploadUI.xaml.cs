/*
 * Window-side half of the upload command. Dependency properties let the XAML bind to the fragment
 * lists and the server context, and handlers act on the user's choices. On load, names are checked
 * for duplicates, and each fragment gets a proposed next revision and the draft status. The Upload
 * button shows a preview of the files to produce, then checks revisions, statuses and project
 * custom fields. It then exports every selected fragment into the temp folder, turns the files
 * into an upload task list, saves it and starts a separate uploader process with the folder and
 * session token. Header check boxes and combo boxes copy their value down their column, and the
 * message and error popups run a callback once when dismissed.
 */
using RalnoTo;
using RalnoTo.CustomField;
using RalnoTo.Status;
using RalnoTo.ViewModels;
using RalnoTo.Windows;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Autodesk.Revit.DB;

//Alias
using _4P = RalnoTo;

using RalsaTo.Extensions;

namespace RalsaTo.Addins
{
    /// <summary>
    /// Interaction logic for UploadUI.xaml
    /// </summary>

    public partial class Upload
    {
        /// <summary>
        /// These dependency properties let the XAML bind to the lists. The default lists only apply
        /// until Execute assigns the real ones before showing the window.
        /// </summary>
        public static readonly DependencyProperty FragmentModelsProperty =
            DependencyProperty.Register("FragmentModels", typeof(List<FragmentModel>), typeof(Upload), new UIPropertyMetadata(new List<FragmentModel>()));

        public static readonly DependencyProperty FragmentSheetsProperty =
            DependencyProperty.Register("FragmentSheets", typeof(List<FragmentSheet>), typeof(Upload), new UIPropertyMetadata(new List<FragmentSheet>()));

        public static readonly DependencyProperty FragmentSchedulesProperty =
            DependencyProperty.Register("FragmentSchedules", typeof(List<FragmentSchedule>), typeof(Upload), new UIPropertyMetadata(new List<FragmentSchedule>()));

        public static readonly DependencyProperty FragmentFullModelProperty =
            DependencyProperty.Register("FragmentFullModel", typeof(List<FragmentFullModel>), typeof(Upload), new UIPropertyMetadata(new List<FragmentFullModel>()));

        /// <summary>
        /// The server context for the selected container. It is null when none is selected, which
        /// turns off the revision and status proposals.
        /// </summary>
        public static readonly DependencyProperty ContextProperty =
            DependencyProperty.Register("Context", typeof(_4P.DocumentContainerContext), typeof(Upload), new UIPropertyMetadata(null));

        public List<FragmentModel> FragmentModels
        {
            get { return (List<FragmentModel>)GetValue(FragmentModelsProperty); }
            set { SetValue(FragmentModelsProperty, value); }
        }
        public List<FragmentSheet> FragmentSheets
        {
            get { return (List<FragmentSheet>)GetValue(FragmentSheetsProperty); }
            set { SetValue(FragmentSheetsProperty, value); }
        }
        public List<FragmentSchedule> FragmentSchedules
        {
            get { return (List<FragmentSchedule>)GetValue(FragmentSchedulesProperty); }
            set { SetValue(FragmentSchedulesProperty, value); }
        }
        public List<FragmentFullModel> FragmentFullModel
        {
            get { return (List<FragmentFullModel>)GetValue(FragmentFullModelProperty); }
            set { SetValue(FragmentFullModelProperty, value); }
        }

        public _4P.DocumentContainerContext Context
        {
            get { return (_4P.DocumentContainerContext)GetValue(ContextProperty); }
            set { SetValue(ContextProperty, value); }
        }



        /// <summary>
        /// Reads the container's custom field definitions and fills each one from the project
        /// information parameter of the same name. Returns true when there are no fields or all of
        /// them end up valid, and false when the user cancels the correction window. Fields still
        /// invalid after the window cause a throw, which the upload handler logs as a general
        /// error. Fields that have values are attached to every selected fragment.
        /// </summary>
        private bool FillInCustomFields()
        {
            var customFieldsDetails = Application4P.Connection.DocumentContainerContext.CustomFields;

            if (!customFieldsDetails.Any())
            {
                return true;
            }

            ProjectInfo projectInfo = _document.ProjectInformation;

            List<CustomFieldViewModel> validationFields = new List<CustomFieldViewModel>();

            foreach (var customField in customFieldsDetails)
            {
                CustomFieldViewModel validationField = new CustomFieldViewModel(customField);

                // Fields are matched to parameters by name. A missing parameter, one without a
                // value, or one with an incompatible storage type leaves the field empty for the
                // user to fill.
                Parameter parameter = projectInfo.get_Parameter(customField.Name);

                //if field exists and is compatible with DB type, fill it in
                if (parameter != null && parameter.HasValue && IsTypeCompatible(parameter, validationField))
                {
                    switch (parameter.StorageType)
                    {
                        case StorageType.Double:
                            // The raw stored number is written with invariant culture, so 2.5
                            // becomes "2.5" on any locale. For parameters with units, this is
                            // Revit's internal-unit value, not the displayed text.
                            validationField.Value = parameter.AsDouble().ToString(CultureInfo.InvariantCulture);
                            break;
                        case StorageType.Integer:
                            // IsTypeCompatible accepts NUMERIC only with Double storage, so in the
                            // Integer case only BOOLEAN is ever reached.
                            if (validationField.DataType == CustomFieldType.NUMERIC)
                            {
                                validationField.Value = parameter.AsInteger().ToString(CultureInfo.InvariantCulture);
                            }
                            else if (validationField.DataType == CustomFieldType.BOOLEAN)
                            {
                                // 0 maps to "False" and any other integer to "True".
                                validationField.Value = parameter.AsInteger() == 0 ? Boolean.FalseString : Boolean.TrueString;
                            }
                            break;
                        case StorageType.String:
                            validationField.Value = parameter.AsString();
                            break;
                    }
                }
                validationFields.Add(validationField);
            }

            //if fields are not compatible, display window
            if (validationFields.Any(f => !f.IsValid))
            {
                // The window receives this same list, so the validity check after it sees whatever
                // the window changed in these objects.
                var confirmed = new CustomFieldWindow
                {
                    Message = "There are custom fields which are not defined in Revit or have a wrong format. Fields can be imported to Project Informations with another tool from calteFen.",
                    Owner = this,
                    Fields = validationFields
                }.ShowDialog();

                // Only an explicit false stops here; a null result falls through to the validity
                // check below.
                if (confirmed == false)
                {
                    ShowMessage("It is not possible to upload document revisions with wrong custom fields.");
                    return false;
                }
            }

            if (validationFields.Any(f => !f.IsValid))
            {
                throw new Exception("Invalid custom fields specified.");
            }

            var validFields = new List<_4P.CustomFieldDetail>();
            //take only fields with value specified
            foreach (var item in validationFields)
            {
                if (item.HasValue)
                {
                    validFields.Add(item.Field);
                }
            }

            //add custom fields to fragments
            foreach (var fragment in AllFragments.Where(f => f.Upload))
            {
                // Every selected fragment gets the same list instance.
                fragment.CustomFields = validFields;
            }
            return true;
        }
        /// <summary>
        /// Maps each field type to the one storage type it can be read from: STRING, DATE and
        /// SELECTION need String, NUMERIC needs Double, and BOOLEAN needs Integer. Any other type
        /// is never compatible.
        /// </summary>
        private bool IsTypeCompatible(Parameter parameter, CustomFieldViewModel field)
        {
            switch (field.DataType)
            {
                case CustomFieldType.STRING:
                    return parameter.StorageType == StorageType.String;
                case CustomFieldType.NUMERIC:
                    return parameter.StorageType == StorageType.Double;
                case CustomFieldType.BOOLEAN:
                    return parameter.StorageType == StorageType.Integer;
                case CustomFieldType.DATE:
                case CustomFieldType.SELECTION:
                    return parameter.StorageType == StorageType.String;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Asks the context for each fragment's next revision. If that fails for one fragment, an
        /// error is shown and the loop moves on, leaving that revision for the user to enter, which
        /// Validate then requires.
        /// </summary>
        public void SetRevisions()
        {
            if (Context != null)
            {
                foreach (var fragment in AllFragments)
                {
                    try
                    {
                        Context.SetNextRevision(fragment);
                    }
                    catch (Exception)
                    {
                        ShowError($"It was not possible to set the next revision reference automaticaly for document '{fragment.Name}'. Set it manualy please.");
                    }
                }
            }
        }

        /// <summary>
        /// Built anew on every read, in the order sheets, 3D models, schedules, full model. The
        /// fragment objects are shared with the source lists, so changes made through this list
        /// persist.
        /// </summary>
        public List<Fragment> AllFragments
        {
            get
            {
                List<Fragment> all = new List<Fragment>();
                all.AddRange(FragmentSheets);
                all.AddRange(FragmentModels);
                all.AddRange(FragmentSchedules);
                all.AddRange(FragmentFullModel);
                return all;
            }
        }

        /// <summary>
        /// Sets every fragment to the status named "draft" in any letter case. Without such a
        /// status, fragments keep their current status, and Validate reports any that are missing.
        /// </summary>
        public void SetStatuses()
        {
            if (Context != null)
            {

                _4P.Status.StatusItem defaultStatus = Context.Statuses.Where(s => s.Name.ToLower() == "draft").FirstOrDefault();

                if (defaultStatus != null)
                {
                    foreach (var fragment in AllFragments)
                    {
                        fragment.Status = defaultStatus;
                    }
                }
            }
        }
        /// <summary>
        /// Compares each fragment's name with all fragments of every type, so a sheet and a
        /// schedule with the same name also conflict. On a conflict the message popup is shown, and
        /// dismissing it closes the window with DialogResult false, which Execute turns into
        /// Cancelled.
        /// </summary>
        public bool CheckNames()
        {
            List<Fragment> fragments = AllFragments;
            string errorMessage = "";

            foreach (var item in fragments)
            {
                var duplicates = fragments.Where(fr => fr.Name == item.Name);

                if (duplicates.Count() > 1)
                {
                    foreach (var dup in duplicates)
                    {
                        errorMessage += $"{dup.FragmentType}: {dup.Name} \n";
                    }
                }
            }

            if (!String.IsNullOrEmpty(errorMessage))
            {
                string message = "There is a name conflict between: \n" + errorMessage;

                ShowMessage(message, () =>
                {
                    DialogResult = false;
                    Close();
                });
                return false;
            }
            return true;
        }


        #region Windows
        /// <summary>
        /// A false DialogResult makes Execute roll back and return Cancelled.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        /// <summary>
        /// Runs the whole export in this order: preview and confirmation, the revision and status
        /// check, the requirement that the project has a sheet, custom fields, and then the full
        /// model, 3D views, sheets and schedules in turn. A failure in one format is recorded and
        /// the others continue. CommunicationException is rethrown, or not caught, in every export,
        /// so it escapes to the outer catch.
        /// </summary>
        private void btnUpload_Click(object sender, RoutedEventArgs eArgs)
        {
            // This popup stays visible through the preview and the exports and is hidden only
            // after the last export.
            ShowMessage("Revit is exporting the files. Please wait...");

            FilesPreview filesPreviewWindow = new FilesPreview
            {
                Tasks = CreateDummyTaskList(),
                Owner = this
            };

            var confirmed = filesPreviewWindow.ShowDialog();

            if (confirmed != true)
            {
                return;
            }

            if (!Validate(out string message))
            {
                ShowMessage("Information missing: \n" + message);
                return;
            }

            // Checks that the project has sheets at all, whether or not any sheet is selected for
            // upload.
            if (!FragmentSheets.Any())
            {
                ShowMessage("There must be at least one drawing sheet present in the project.");
                return;
            }

            try
            {
                // The fragments carry the custom fields into the task list the export builds.
                if (!FillInCustomFields())
                {
                    return;
                }

                // The task list is rooted at the temp folder, and each task added below refers to
                // files exported there.
                var taskList = new _4P.UploadTaskList(_tempDirectory);
                #region Export full model

                foreach (var fragment in FragmentFullModel.Where(f => f.Upload))
                {
                    _4P.UploadTask task = CreateNewUploadTask();
                    task.Document = fragment;

                    // The fixed name is used for every file exported for this fragment, while the
                    // fragment keeps its display name.
                    string nameFixed = fragment.Name.FixFileName();

                    if (fragment.IFC)
                    {
                        try
                        {
                            string fileName = nameFixed;
                            // Export writes the name plus .ifc into the temp folder; the same path
                            // is built here so that PostprocessIFC can zip it.
                            string filePath = Path.Combine(_tempDirectory, fileName + ".ifc");


                            // Null selects the full-model settings with no view filter.
                            IFCExportOptions ifcOptions = GetIFCOptions(null);

                            _document.Export(_tempDirectory, fileName, ifcOptions);

                            string ifcZip = PostprocessIFC(filePath);

                            CheckFileExists(ifcZip);
                            task.Document.AttachedFiles.Add(new _4P.FileTask { FilePath = ifcZip });

                        }
                        catch (Exception ex)
                        {
                            ReportError(ex);
                        }
                    }

                    if (fragment.RVT)
                    {
                        try
                        {
                            string filePath = Path.Combine(_tempDirectory, nameFixed + ".rvt");

                            // Copies the saved file on disk, which is why Execute required a save
                            // first. File.Copy throws if a file with this name already exists, and
                            // that error is reported.
                            File.Copy(_document.PathName, filePath);

                            CheckFileExists(filePath);
                            task.Document.AttachedFiles.Add(new _4P.FileTask { FilePath = filePath });
                        }
                        catch (Exception ex)
                        {
                            ReportError(ex);
                        }
                    }

                    // The first attached file, which is the IFC zip when IFC was chosen, becomes
                    // the main file. When no file was produced, the task is dropped.
                    if (SetMainFile(task.Document))
                    {
                        taskList.Add(task);
                    }
                }
                #endregion

                #region Export true 3D model

                // One IFC is exported per selected 3D view, filtered to that view. The zip becomes
                // the main file directly, so a view whose export failed yields no task.
                foreach (var fragment in FragmentModels.Where(f => f.Upload))
                {
                    string nameFixed = fragment.Name.FixFileName();
                    try
                    {

                        string fileName = nameFixed;
                        string filePath = Path.Combine(_tempDirectory, fileName + ".ifc");

                        #region Export Options
                        IFCExportOptions ifcOptions = GetIFCOptions(fragment);
                        #endregion

                        _document.Export(_tempDirectory, fileName, ifcOptions);

                        string ifcZip = PostprocessIFC(filePath);
                        // A null from a missing IFC makes this throw, so the view is reported and
                        // skipped.
                        CheckFileExists(ifcZip);
                        var task = CreateNewUploadTask();
                        task.Document = fragment;
                        task.Document.MainFile = new _4P.FileTask { FilePath = ifcZip };
                        taskList.Add(task);
                    }
                    catch (CommunicationException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        ReportError(ex);
                    }
                }
                #endregion
                #region Export sheets

                // Formats are attached in the order PDF, DWG, DXF, PNG, so the first one produced
                // becomes the main file.
                foreach (FragmentSheet fragment in FragmentSheets.Where(s => s.Upload))
                {
                    var task = CreateNewUploadTask();
                    task.Document = fragment;

                    string nameFixed = fragment.Name.FixFileName();

                    #region Export in all sheet formats

                    if (fragment.PDF)
                    {
                        try
                        {
                            // One sheet id per call, so ExportToPDF writes the fixed name plus
                            // .pdf without a sheet suffix, which is the name AddFileToTask looks
                            // for.
                            ExportToPDF(_document, _tempDirectory, nameFixed, new[] { fragment.GetId() }, Application4P.Connection.UserInfo.Name);
                            AddFileToTask(task, nameFixed, ".pdf");
                        }
                        catch (Exception ex)
                        {
                            ReportError(ex);
                        }
                    }

                    if (fragment.DWG)
                    {
                        try
                        {
                            var dwgOptions = GetDWGOptions();
                            // Exported for the single sheet id, under the fixed name plus .dwg,
                            // which is the path AddFileToTask checks.
                            _document.Export(_tempDirectory, nameFixed, new[] { fragment.GetId() }, dwgOptions);
                            AddFileToTask(task, nameFixed, ".dwg");
                        }
                        catch (CommunicationException)
                        {
                            throw;
                        }
                        catch (Exception ex)
                        {
                            ReportError(ex);
                        }
                    }

                    if (fragment.DXF)
                    {
                        try
                        {
                            var dxfOptions = GetDXFOptions();
                            _document.Export(_tempDirectory, nameFixed, new[] { fragment.GetId() }, dxfOptions);
                            AddFileToTask(task, nameFixed, ".dxf");
                        }
                        catch (CommunicationException)
                        {
                            throw;
                        }
                        catch (Exception ex)
                        {
                            ReportError(ex);
                        }
                    }

                    if (fragment.PNG)
                    {
                        try
                        {
                            var imgOptions = GetImgOptions(new List<ElementId> { fragment.GetId() });
                            _document.ExportImage(imgOptions);

                            var dir = new DirectoryInfo(_tempDirectory);
                            // The image's name is not predicted. The most recently created PNG in
                            // the folder is taken and renamed to the fragment's fixed name. Last
                            // throws when there is no PNG, and that error is reported.
                            var imgFile = dir.GetFiles()
        .Where(file => file.Extension.ToLower() == ".png")
        .OrderBy(file => file.CreationTime)
        .Last();

                            File.Move(imgFile.FullName, Path.Combine(_tempDirectory, nameFixed) + ".png");

                            AddFileToTask(task, nameFixed, ".png");
                        }
                        catch (CommunicationException)
                        {
                            throw;
                        }
                        catch (Exception ex)
                        {
                            ReportError(ex);
                        }
                    }
                    #endregion

                    if (SetMainFile(task.Document))
                    {
                        taskList.Add(task);
                    }
                }
                #endregion

                #region delete all *.pcp files

                // Only the top level of the temp folder is searched.
                foreach (var file in Directory.EnumerateFiles(_tempDirectory, "*.pcp"))
                {
                    File.Delete(file);
                }
                #endregion

                #region export viewsheet to ensure pdfname
                // Runs only when no selected sheet asked for a PDF. The project's first sheet,
                // selected or not, is printed to dummy.pdf, the file is deleted, and any error is
                // reported like other export errors.
                if (!FragmentSheets.Where(s => s.Upload && s.PDF).Any())
                {
                    var sheet = FragmentSheets.FirstOrDefault();

                    if (sheet != null)
                    {
                        try
                        {
                            _document.ExportToPDF(_tempDirectory, "dummy", new[] { sheet.GetId() }, Application4P.Connection.UserInfo.Name);
                            string path = Path.Combine(_tempDirectory, "dummy.pdf");
                            if (File.Exists(path))
                            {
                                File.Delete(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            ReportError(ex);
                        }
                    }
                }
                #endregion

                #region Export schedules

                // XLS is attached before CSV, so XLS becomes the main file when both are chosen.
                foreach (FragmentSchedule fragment in FragmentSchedules.Where(s => s.Upload))
                {
                    var task = CreateNewUploadTask();
                    task.Document = fragment;

                    string nameFixed = fragment.Name.FixFileName();

                    if (fragment.XLS)
                    {
                        try
                        {
                            // Writes the fixed name plus .xls into the temp folder, which is the
                            // path AddFileToTask checks.
                            _document.ExportToXLS(_tempDirectory, nameFixed, new[] { fragment.GetId() });
                            AddFileToTask(task, nameFixed, ".xls");
                        }
                        catch (Exception ex)
                        {
                            ReportError(ex);
                        }
                    }

                    if (fragment.CSV)
                    {
                        try
                        {
                            ViewScheduleExportOptions op = GetCSVOptions();
                            _document.Export(_tempDirectory, nameFixed, new[] { fragment.GetId() }, op);
                            AddFileToTask(task, nameFixed, ".csv");
                        }
                        catch (Exception ex)
                        {
                            ReportError(ex);
                        }
                    }

                    if (SetMainFile(task.Document))
                    {
                        taskList.Add(task);
                    }
                }
                #endregion

                // Hides the waiting popup before any results are reported.
                MessagePopup.Visibility = Visibility.Hidden;

                // If the task list is rejected, dismissing the error popup deletes the temp folder
                // and closes the window with DialogResult false.
                if (!taskList.Validate(out string validationMessage))
                {

                    string errorMessage = "There are missing information: \n" + validationMessage;

                    System.Action action = () =>
                    {
                        DeleteTempDirectory();
                        DialogResult = false;
                        Close();
                    };

                   ShowError(errorMessage, action);
                    return;
                }

                // Saving needs at least one task and an existing folder. With no tasks nothing is
                // written, but the run continues.
                if (taskList.Any() && Directory.Exists(taskList.SourceDirectory))
                {
                    taskList.Save();
                }


                // Any recorded export error aborts the upload. The log is written to
                // ExportErrorLog.xml in the upload folder, and dismissing the error deletes the
                // temp folder, including the saved task list, and closes the window with
                // DialogResult false.
                if (_exceptions.Any())
                {
                    string path = Path.Combine(_4P.Paths.UploadFolder, "ExportErrorLog.xml");
                    _exceptions.SaveToFile(path);

                    string errorMessage = $"There were errors during export of the files and their preparation for export.\n Error log is saved in {path}";



                    System.Action action = () =>
                    {
                        DeleteTempDirectory();
                        DialogResult = false;
                        Close();
                    };

                    ShowError(errorMessage,action);
                    return;
                }


                string warning = "All the files are exported and ready to be uploaded. Upload will start shortly. You can close this dialog and continue using Revit.";

                //succeeded
                System.Action action2 = () =>
                {
                    DialogResult = true;
                    Close();
                };
                // The popup only closes the window when OK is clicked; the uploader below starts
                // at once without waiting for it.
                ShowMessage(warning, action2);

                #region Send UploadTasklist to UploadApplication

                string assemblyPath = this.GetType().Assembly.Location;
                string uploaderPath = Path.GetDirectoryName(assemblyPath);
                uploaderPath = Path.Combine(uploaderPath, "UploaderApplication.exe");
                // Both arguments are quoted so that paths with spaces survive. The uploader is
                // expected in the same folder as this add-in's assembly.
                string args = $"\"{_tempDirectory}\" \"{Application4P.Connection.SessionToken}\"";

                Process.Start(uploaderPath, args);
                #endregion
            }
            catch (CommunicationException)
            {
                // A lost connection from any export that rethrew it leads to clean-up and a close
                // with DialogResult false once the error is dismissed.
                string warning = "Connection to calteFen lost...";


                System.Action action = () =>
                {
                    DeleteTempDirectory();
                    DialogResult = false;
                    Close();
                };

                ShowError(warning, action);
            }
            catch (Exception ex)
            {
                // Also catches the invalid custom field exception; the log holds it together with
                // any export errors collected before it.
                _exceptions.Add(ex);
                string path = Path.Combine(_4P.Paths.UploadFolder, "GeneralError.xml");
                _exceptions.SaveToFile(path);

                string warning = $"General error occured.\n Error log is saved in {path}";

                System.Action action = () =>
                {
                    DeleteTempDirectory();
                    DialogResult = false;
                    Close();
                };

                ShowError(warning,action);
            }
        }

        /// <summary>
        /// Builds a preview of the expected tasks from the selection alone, without exporting
        /// anything. Paths are display names plus extensions, not fixed file names; for example,
        /// sheet "A101 - Plan" with PDF and PNG gives main file "A101 - Plan.pdf" and the
        /// attachment "A101 - Plan.png". Groups appear in the order sheets, schedules, 3D models,
        /// full model.
        /// </summary>
        private UploadTaskList CreateDummyTaskList()
        {
            var tasks = new UploadTaskList();

            foreach (FragmentSheet fr in FragmentSheets.Where(fr => fr.Upload))
            {
                var task = new UploadTask();
                task.Document = new DocumentTask { Name = fr.Name };

                if (fr.PDF)
                {
                    task.Document.AttachedFiles.Add(new FileTask { FilePath = fr.Name + ".pdf" });
                }

                if (fr.DWG)
                {
                    task.Document.AttachedFiles.Add(new FileTask { FilePath = fr.Name + ".dwg" });
                }

                if (fr.DXF)
                {
                    task.Document.AttachedFiles.Add(new FileTask { FilePath = fr.Name + ".dxf" });
                }

                if (fr.PNG)
                {
                    task.Document.AttachedFiles.Add(new FileTask { FilePath = fr.Name + ".png" });
                }

                if (SetMainFile(task.Document))
                {
                    tasks.Add(task);
                }
            }

            foreach (FragmentSchedule fr in FragmentSchedules.Where(fr => fr.Upload))
            {
                var task = new UploadTask();
                task.Document = new DocumentTask { Name = fr.Name };

                if (fr.XLS)
                {
                    task.Document.AttachedFiles.Add(new FileTask { FilePath = fr.Name + ".xls" });
                }

                if (fr.CSV)
                {
                    task.Document.AttachedFiles.Add(new FileTask { FilePath = fr.Name + ".csv" });
                }

                if (SetMainFile(task.Document))
                {
                    tasks.Add(task);
                }
            }

            foreach (FragmentModel fr in FragmentModels.Where(fr => fr.Upload))
            {
                var task = new UploadTask();
                task.Document = new DocumentTask { Name = fr.Name };
                // 3D models always get an IFC zip, matching the export, which offers them no
                // choice of format.
                task.Document.MainFile = new FileTask { FilePath = fr.Name + ".ifczip" };
                tasks.Add(task);
            }

            foreach (FragmentFullModel fr in FragmentFullModel.Where(fr => fr.Upload))
            {
                var task = new UploadTask();
                task.Document = new DocumentTask { Name = fr.Name };

                if (fr.IFC)
                {
                    task.Document.AttachedFiles.Add(new FileTask { FilePath = fr.Name + ".ifczip" });
                }

                if (fr.RVT)
                {
                    task.Document.AttachedFiles.Add(new FileTask { FilePath = fr.Name + ".rvt" });
                }

                if (SetMainFile(task.Document))
                {
                    tasks.Add(task);
                }
            }

            return tasks;
        }

        /// <summary>
        /// Promotes the first attached file to main file and removes it from the attachments; for
        /// example, [pdf, dwg] gives main file pdf and attachments [dwg]. Returns false when
        /// nothing is attached, and callers then skip the task.
        /// </summary>
        private bool SetMainFile(DocumentTask document)
        {
            if (document.AttachedFiles.Any())
            {
                document.MainFile = document.AttachedFiles.First();
                document.AttachedFiles.RemoveAt(0);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes one line for every selected fragment that lacks a revision reference and one for
        /// every selected fragment that lacks a status. The message is null on success and holds
        /// those lines otherwise.
        /// </summary>
        private bool Validate(out string message)
        {
            var writer = new StringWriter();

            var selected = AllFragments.Where(fr => fr.Upload);

            foreach (var fragment in selected)
            {
                if (String.IsNullOrEmpty(fragment.Revision))
                {
                    writer.WriteLine("Revision reference is not defined for {0}.", fragment.Name);
                }

                if (fragment.Status == null)
                {
                    writer.WriteLine("Status is not defined for {0}.", fragment.Name);
                }
            }

            var error = writer.ToString();

            if (String.IsNullOrEmpty(error))
            {
                message = null;
                return true;
            }

            message = error;
            return false;
        }

        #endregion

        #region Header CheckBoxes

        /// <summary>
        /// Handles a check box placed in a column header. It finds the grid containing the header
        /// panel and the header's column, then sets each row's first check box in that column to
        /// the header's state. Virtualised rows are brought into existence by scrolling, so the
        /// grid scrolls while this runs.
        /// </summary>
        private void HeaderChecked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            StackPanel header = cb.Parent as StackPanel;

            var grid = GetGrid(header);

            if (grid != null)
            {
                var columnIndex = GetColumnIndex(grid, header);
                // Returns when the header matches no column.
                if (columnIndex < 0)
                {
                    return;
                }

                for (int index = 0; index < grid.Items.Count; index++)
                {
                    var row = GetRow(grid, index);
                    var cell = GetCell(grid, row, columnIndex);
                    // A row that is still virtualised has no cell to set.
                    if (cell == null)
                        continue;

                    var checkBox = this.GetVisualChildCollection<CheckBox>(cell).FirstOrDefault();
                    if (checkBox != null)
                    {
                        checkBox.IsChecked = cb.IsChecked;
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as HeaderChecked, but copies the header combo box's selected index to each
        /// row's first combo box in the column.
        /// </summary>
        private void HeaderComboChanged(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            StackPanel header = cb.Parent as StackPanel;

            var grid = GetGrid(header);

            if (grid != null)
            {
                var columnIndex = GetColumnIndex(grid, header);
                if (columnIndex < 0)
                {
                    return;
                }

                for (int index = 0; index < grid.Items.Count; index++)
                {
                    var row = GetRow(grid, index);
                    var cell = GetCell(grid, row, columnIndex);
                    // A row that is still virtualised has no cell to set.
                    if (cell == null)
                        continue;

                    var comboBox = this.GetVisualChildCollection<ComboBox>(cell).FirstOrDefault();
                    if (comboBox != null)
                    {
                        comboBox.SelectedIndex = cb.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Matches a column either by its Header object or, for template headers, by comparing the
        /// first TextBlock's text in a fresh instance of the template with the first TextBlock
        /// inside the given header. Returns DisplayIndex, which GetCell uses as a position among
        /// the row's cells, or -1 when nothing matches.
        /// </summary>
        private int GetColumnIndex(DataGrid grid, DependencyObject header)
        {
            foreach (DataGridColumn column in grid.Columns)
            {
                if (column.Header != null && column.Header == header)
                {
                    return column.DisplayIndex;
                }

                if (column.HeaderTemplate != null)
                {
                    var t1 = this.GetVisualChildCollection<TextBlock>(column.HeaderTemplate.LoadContent()).FirstOrDefault();
                    var t2 = this.GetVisualChildCollection<TextBlock>(header).FirstOrDefault();

                    if (t1.Text == t2.Text)
                    {
                        return column.DisplayIndex;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the row container for an item. A virtualised row has no container, so the grid
        /// is laid out and scrolled to the item before a second try, which can still return null.
        /// </summary>
        public DataGridRow GetRow(DataGrid grid, int index)
        {
            DataGridRow row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);

            if (row == null)
            {
                // May be virtualized, bring into view and try again.
                grid.UpdateLayout();
                grid.ScrollIntoView(grid.Items[index]);
                row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
            }
            return row;
        }

        /// <summary>
        /// Looks for the cells presenter in the row's visual tree, scrolling the column into view
        /// if it is not built yet, and returns the cell at the given position.
        /// </summary>
        public DataGridCell GetCell(DataGrid grid, DataGridRow row, int column)
        {
            if (row != null)
            {
                var presenter = this.GetVisualChildCollection<System.Windows.Controls.Primitives.DataGridCellsPresenter>(row).FirstOrDefault();
                if (presenter == null)
                {
                    grid.ScrollIntoView(row, grid.Columns[column]);
                    presenter = this.GetVisualChildCollection<System.Windows.Controls.Primitives.DataGridCellsPresenter>(row).FirstOrDefault();
                }

                // The presenter can still be missing after scrolling; there is no cell then.
                return (DataGridCell)presenter?.ItemContainerGenerator.ContainerFromIndex(column);
            }
            return null;
        }

        /// <summary>
        /// Searches every DataGrid in the window's logical tree for one whose visual tree contains
        /// this exact header panel. Returns null when the header is null or is not found.
        /// </summary>
        private DataGrid GetGrid(StackPanel header)
        {
            if (header == null)
            {
                return null;
            }

            var grids = GetLogicalChildCollection<DataGrid>(this);
            foreach (DataGrid grid in grids)
            {
                var panels = this.GetVisualChildCollection<StackPanel>(grid);

                var matches = panels.Where(s => s == header);
                if (matches.Any())
                {
                    return grid;
                }
            }
            return null;
        }
        #endregion

        #region ChildCollections

        /// <summary>
        /// A logical-tree search that keeps descending into matches, so nested elements of the same
        /// type are also collected.
        /// </summary>
        public static List<T> GetLogicalChildCollection<T>(object parent) where T : DependencyObject
        {
            List<T> logicalCollection = new List<T>();
            GetLogicalChildCollection(parent as DependencyObject, logicalCollection);
            return logicalCollection;
        }

        private static void GetLogicalChildCollection<T>(DependencyObject parent, List<T> logicalCollection) where T : DependencyObject
        {
            var children = LogicalTreeHelper.GetChildren(parent);
            foreach (object child in children)
            {
                if (child is DependencyObject)
                {
                    DependencyObject depChild = child as DependencyObject;
                    if (child is T)
                    {
                        logicalCollection.Add(child as T);
                    }
                    GetLogicalChildCollection(depChild, logicalCollection);
                }
            }
        }

        /// <summary>
        /// A visual-tree search that stops at the first match along each branch, so elements inside
        /// a matched element are not collected.
        /// </summary>
        public List<T> GetVisualChildCollection<T>(object parent) where T : Visual
        {
            List<T> visualCollection = new List<T>();
            GetVisualChildCollection(parent as DependencyObject, visualCollection);
            return visualCollection;
        }

        private void GetVisualChildCollection<T>(DependencyObject parent, List<T> visualCollection) where T : Visual
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T)
                {
                    visualCollection.Add(child as T);
                }
                else if (child != null)
                {
                    GetVisualChildCollection(child, visualCollection);
                }
            }
        }
        #endregion

        /// <summary>
        /// Shows the message popup and attaches a one-time handler to its OK button. The handler
        /// runs the action, hides the popup and detaches itself. Handlers from earlier calls that
        /// were never clicked stay attached and run on the same click.
        /// </summary>
        private void ShowMessage(string message, Action action = null)
        {
            MessagePopup.Visibility = Visibility.Visible;
            Message.Text = message;

            RoutedEventHandler handler = null;
            handler = (sender, args) =>
            {
                if (action != null)
                {
                    action();
                }

                MessagePopup.Visibility = Visibility.Hidden;
                btnPopupOK.Click -= handler;
            };

            btnPopupOK.Click += handler;
        }

        /// <summary>
        /// Works like ShowMessage, but for the error popup and its cancel button; the upload
        /// handler passes its clean-up actions here.
        /// </summary>
        private void ShowError(string message, Action action = null)
        {
            ErrorPopup.Visibility = Visibility.Visible;
            ErrorMessage.Text = message;

            RoutedEventHandler handler = null;
            handler = (sender, args) =>
            {
                if (action != null)
                {
                    action();
                }

                ErrorPopup.Visibility = Visibility.Hidden;
                btnErrorCancel.Click -= handler;
            };

            btnErrorCancel.Click += handler;

        }
    }
}
