/*
 * Runs as a Revit external command that copies the custom fields of the connected document
 * container into the active model as Project Information parameters. Execute makes sure there is a
 * connection with a chosen context, wraps each custom field in a view model set to its default
 * value, binds the list to this window and shows it modally. The radio buttons switch the bound
 * list between all fields and the mandatory ones. The OK handler reads the same choice, validates
 * it, and inside one transaction creates or finds each parameter and writes its value. Execute
 * must run before the window is shown, because it sets the document and the field list that the
 * handlers depend on.
 */
using Autodesk.Revit;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RalnoTo;
using RalnoTo.ViewModels;
using RalnoTo.Windows;
using RalsaTo.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;

namespace RalsaTo.Addins
{
    /// <summary>
    /// Addin to create new parameters in ProjectInformation category. 
    /// These parameters should be associated with the caltefen documentContainer.
    /// Following IxveZo custom fields, we create the parameters first in the new 
    /// model and then we connect with the documentContainer through a parameter names file.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public partial class ParameterCreation : Window, IExternalCommand
    {
        /// <summary>
        /// One view model per custom field of the current context, built in Execute. The grid
        /// binding and the OK handler share these same objects, so the values typed in the window
        /// are the ones written to the model.
        /// </summary>
        List<CustomFieldViewModel> _fields;
        /// <summary>
        /// Active document captured by Execute; btnOK_Click opens its transaction on it.
        /// </summary>
        Document _document;

        public ParameterCreation()
        {
            InitializeComponent();
        }

        // IExternalCommand implementation, resposible for the command which starts everything.
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Any missing link on the way to the active document ends the command as Failed before
            // any window opens.
            if (commandData.Application == null)
            {
                return Result.Failed;
            }
            else if (commandData.Application.ActiveUIDocument == null)
            {
                return Result.Failed;
            }
            else if (commandData.Application.ActiveUIDocument.Document == null)
            {
                return Result.Failed;
            }
            _document = commandData.Application.ActiveUIDocument.Document;

            RevitMainWindowHandle revitMainWindowHandle = new RevitMainWindowHandle();

            // A live connection skips both dialogs. Otherwise log-in and then context choice must
            // both succeed, and Application4P.Connection is only replaced after a context is
            // picked, so cancelling either dialog leaves it unchanged.
            if (Application4P.Connection == null || !Application4P.Connection.IsConnected) // We check if there's an existing connection. 
            {
                LogInWindow logInWindow = new LogInWindow();
                revitMainWindowHandle.SetAsOwnerTo(logInWindow);
                var apply = logInWindow.ShowDialog();
                if (apply ?? false)
                {
                    // The custom fields belong to a container, so a context is chosen after the log-in,
                    // as the Log in command does.
                    var ctxWindow = new ContextSelectionWindow();
                    ctxWindow.Connection = logInWindow.Connection;
                    revitMainWindowHandle.SetAsOwnerTo(ctxWindow);
                    if (ctxWindow.ShowDialog() != true)
                    {
                        return Result.Cancelled;
                    }
                    Application4P.Connection = ctxWindow.Connection;
                }
                else
                {
                    return Result.Cancelled;
                }
            }

            var connection = Application4P.Connection;
            var fields = connection.DocumentContainerContext.CustomFields; // Get the custom fields of the connection

            // An empty field list is not an error: the user is told, and the command reports
            // Succeeded without touching the model.
            if (!fields.Any())
            {
                MessageBox.Show(this, "There are no custom fields associated with the actual container.", "Information",
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);

                return Result.Succeeded;
            }

            _fields = new List<CustomFieldViewModel>();
            foreach (var field in fields)
            {
                var f = new CustomFieldViewModel(field);
                f.SetToDefaultValue();
                _fields.Add(f);
            }

            // Wrapping the list in an ObjectDataProvider lets the radio-button handlers swap
            // ObjectInstance and refresh the bound view without replacing the DataContext.
            var fieldsProvider = new ObjectDataProvider { ObjectInstance = this._fields };
            this.DataContext = fieldsProvider;

            revitMainWindowHandle.SetAsOwnerTo(this);

            // Blocks until one of the button handlers closes the window; only a committed
            // transaction sets DialogResult to true.
            var result = this.ShowDialog();

            // True is OK after a commit; Cancel or the window being closed makes ShowDialog answer
            // false, never null.
            if (result.GetValueOrDefault(false)) // Clicked OK.
            {
                TaskDialog.Show("Information", "Parameters were set to Project Information.");
                return Result.Succeeded;
            }
            else if (!result.HasValue)
            {
                // Every outcome other than true ends as Cancelled, whichever branch catches it.
                return Result.Cancelled;
            }
            else if (!result.Value)
            {
                return Result.Cancelled;
            }

            return Result.Cancelled;
        }

        /// <summary>
        /// Action performed when cancel is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog then answers false, which Execute reports as Cancelled. Closing with the
            // window's own close button does the same.
            this.DialogResult = null;
            this.Close();
        }

        /// <summary>
        /// Action performed when OK is clicked. 
        /// This is responsible for the real creation of the parameters in the current model.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // One transaction covers every parameter created and value set, so a rollback, or
            // leaving the using block without Commit, undoes them all together.
            using (Transaction trans = new Transaction(this._document, "Parameters creation"))
            {
                trans.Start();

                // Reads the radio button directly, so the written set matches the visible choice;
                // an unset IsChecked counts as mandatory only. The Where is lazy and is enumerated
                // again by each check below and by the loop.
                var fieldsToBeAdded = rbAllFields.IsChecked ?? false ? this._fields : _fields.Where(f => f.Mandatory);
                if (!fieldsToBeAdded.Any())
                {
                    MessageBox.Show(this, "There are no parameters to be created.", "Information",
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    // Returning here keeps the window open so the user can change the choice or
                    // the values; the transaction is disposed without a commit.
                    return;
                }

                // A single invalid value among the chosen fields stops everything before any
                // parameter is touched.
                if (fieldsToBeAdded.Where(f => !f.IsValid).Any())
                {
                    MessageBox.Show(this, "Some of the parameters don't have correct value.", "Warning",
                    MessageBoxButton.OK, MessageBoxImage.Warning);

                    return;
                }


                var projInfo = this._document.ProjectInformation;

                // PathName is empty for a model that was never saved. For example, Tower.rvt gives
                // Tower_parameters.txt in Paths.UploadFolder, while an unsaved model gives
                // Unnamed_project_parameters.txt.
                var pathName = Path.GetFileNameWithoutExtension(this._document.PathName ?? "");
                if (String.IsNullOrEmpty(pathName))
                {
                    pathName = "Unnamed_project";
                }

                string definitionFile = Path.Combine(Paths.UploadFolder, pathName + "_parameters.txt");
                // The definition file is set once per OK click, before any GetParameter call in
                // the loop.
                projInfo.SetDefinitionFile(definitionFile);

                // Problems are collected instead of thrown, so one bad field does not stop the
                // others, and the user then decides for the whole batch.
                StringBuilder errors = new StringBuilder();

                foreach (var field in fieldsToBeAdded)
                {
                    var type = GetParameterType(field);
                    // A null result is reported as a creation failure. A parameter that already
                    // exists under that name can come back here, which is why its storage type is
                    // checked next.
                    var parameter = projInfo.GetParameter(type, field.Name, (BuiltInParameterGroup)(-5000175));

                    if (parameter == null)
                    {
                        errors.AppendLine(String.Format("Parameter '{0}' couldn't have been created.", field.Name));
                    }
                    else if (!IsTypeCompatible(field, parameter))
                    {
                        errors.AppendLine(String.Format("Parameter '{0}' already exists but has a type incompatible with the custom field with the same name. Parameter type: {1}, Custom field type: {2}", field.Name, parameter.StorageType, field.DataType));
                    }
                    else if (!String.IsNullOrEmpty(field.Value))
                    {
                        string error = null;
                        if (!this.SetParameterValue(field, parameter, out error))
                        {
                            errors.AppendLine(error);
                        }
                    }
                }

                // Yes rolls everything back and keeps the window open. No commits the parameters
                // that succeeded, skipping the failed ones, and closes with DialogResult true, so
                // Execute reports Succeeded.
                if (errors.Length > 0)
                {
                    var output = MessageBox.Show(this, "There were errors during parameter creation: \n" + errors + ". \n\n Do you want to cancel the operation entirely? This will leave the model untouched.", "Warning",
                        MessageBoxButton.YesNo, MessageBoxImage.Warning);

                    if (output == MessageBoxResult.Yes)
                    {
                        trans.RollBack();
                    }
                    else
                    {
                        trans.Commit();
                        this.DialogResult = true;
                        this.Close();
                    }
                }
                else
                {
                    trans.Commit();
                    this.DialogResult = true;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Check if the CustomField type is compatible with the corresponding Revit parameter type. 
        /// </summary>
        /// <param name="field"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private bool IsTypeCompatible(CustomFieldViewModel field, Parameter parameter)
        {
            var parameterStorageType = parameter.StorageType;
            // DATE and SELECTION values are held as text, so they need String storage; any data
            // type not listed counts as incompatible.
            switch (field.DataType)
            {
                case CustomFieldType.STRING:
                    return parameterStorageType == Autodesk.Revit.DB.StorageType.String;
                case CustomFieldType.NUMERIC:
                    return parameterStorageType == Autodesk.Revit.DB.StorageType.Double;
                case CustomFieldType.BOOLEAN:
                    // BOOLEAN maps to YesNo, which Revit stores as an integer 0 or 1.
                    return parameterStorageType == Autodesk.Revit.DB.StorageType.Integer;
                case CustomFieldType.DATE:
                case CustomFieldType.SELECTION:
                    return parameterStorageType == Autodesk.Revit.DB.StorageType.String;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Pairs with IsTypeCompatible: the Revit type chosen here for each data type must have the
        /// storage that method expects. Unlisted types fall back to Text, but IsTypeCompatible
        /// returns false for them, so such fields end up in the error list.
        /// </summary>
        private ParameterType GetParameterType(CustomFieldViewModel field)
        {
            switch (field.DataType)
            {
                case CustomFieldType.STRING:
                    return ParameterType.Text;
                case CustomFieldType.NUMERIC:
                    return ParameterType.Number;
                case CustomFieldType.BOOLEAN:
                    return ParameterType.YesNo;
                case CustomFieldType.DATE:
                case CustomFieldType.SELECTION:
                    return ParameterType.Text;
                default:
                    return ParameterType.Text;
            }
        }

        /// <summary>
        /// Reports failure through the return value and message instead of throwing. It checks
        /// validity and compatibility itself, so it does not rely on the caller having done so.
        /// </summary>
        private bool SetParameterValue(CustomFieldViewModel field, Parameter parameter, out string message)
        {
            // An empty value counts as success and writes nothing.
            if (string.IsNullOrEmpty(field.Value))
            {
                message = null;
                return true;
            }
            else if (!field.IsValid)
            {
                message = string.Format("Custom field '{0}' value '{1}' is invalid. It should be of type {2}.", field.Name, field.Value, field.DataType);
                return false;
            }
            else if (!IsTypeCompatible(field, parameter))
            {
                message = string.Format("Incompatible types of '{0}': {1}/{2}", field.Name, field.DataType, parameter.StorageType);
                return false;
            }

            switch (field.DataType)
            {
                case CustomFieldType.STRING:
                    parameter.Set(field.Value);
                    break;
                case CustomFieldType.NUMERIC:
                    double d = field.GetDouble();
                    parameter.Set(d);
                    break;
                case CustomFieldType.BOOLEAN:
                    bool b = field.GetBool();
                    // YesNo storage is Integer, so true is written as 1 and false as 0.
                    parameter.Set(b ? 1 : 0);
                    break;
                case CustomFieldType.DATE:
                case CustomFieldType.SELECTION:
                    parameter.Set(field.Value);
                    break;
                // IsTypeCompatible has already returned false for any unlisted type, so such
                // fields leave before this switch.
                default:
                    break;
            }
            message = null;
            return true;
        }

        /// <summary>
        /// Event raised when the RadioButton 'All fields' is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbAllFields_Checked(object sender, RoutedEventArgs e)
        {
            // DataContext is set only in Execute, so a Checked event raised before then finds no
            // provider and does nothing.
            var fieldsProvider = this.DataContext as ObjectDataProvider;
            if (fieldsProvider != null)
            {
                fieldsProvider.ObjectInstance = _fields;
            }
        }

        /// <summary>
        /// Event raised when the RadioButton 'Required custom fields only' is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbMandatoryOnly_Checked(object sender, RoutedEventArgs e)
        {
            var fieldsProvider = this.DataContext as ObjectDataProvider;
            if (fieldsProvider != null && _fields != null)
            {
                // The filtered view yields the same view model objects, so values edited here
                // remain when switching back to all fields.
                fieldsProvider.ObjectInstance = _fields.Where(f => f.Mandatory);
            }
        }

    }
}
