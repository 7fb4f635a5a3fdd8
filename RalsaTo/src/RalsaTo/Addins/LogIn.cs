/*
 * Revit command that toggles the user's connection. When Application4P.Connection is already
 * connected, it shows a log-out dialog; otherwise it shows a log-in dialog followed by a context
 * selection dialog. The context window's connection is stored in Application4P.Connection only
 * when both of those dialogs are accepted, and the user settings are saved on every accepted path.
 * Dialog results other than true, including null, return Cancelled.
 */
using System;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using RalnoTo;
using RalnoTo.Windows;


namespace RalsaTo.Addins
{
    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(RegenerationOption.Manual)]
    public class LogIn : IExternalCommand
    {
        public Result Execute(
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            try
            {
                var mainWindowHandle = new Extensions.RevitMainWindowHandle();

                if (Application4P.Connection.IsConnected)
                {
                    var logoutWindow = new LogOutWindow();
                    logoutWindow.Connection = Application4P.Connection;
                    mainWindowHandle.SetAsOwnerTo(logoutWindow);
                    var logout = logoutWindow.ShowDialog();
                    if (logout == true)
                    {
                        Properties.Settings.Default.Save();
                        return Result.Succeeded;
                    }
                    // A declined log-out is reported as Cancelled, as a declined log-in below.
                    return Result.Cancelled;
                }
                else
                {
                    var logInWindow = new LogInWindow();
                    mainWindowHandle.SetAsOwnerTo(logInWindow);
                    var logIn = logInWindow.ShowDialog();
                    if (logIn == true)
                    {
                        var ctxWindow = new ContextSelectionWindow();
                        // The context window starts from the connection made in the log-in window,
                        // and its own Connection is the one that gets stored.
                        ctxWindow.Connection = logInWindow.Connection;
                        mainWindowHandle.SetAsOwnerTo(ctxWindow);
                        var selectCtx = ctxWindow.ShowDialog();
                        if (selectCtx == true)
                        {
                            Application4P.Connection = ctxWindow.Connection;
                            Properties.Settings.Default.Save();
                            return Result.Succeeded;
                        }
                    }
                    return Result.Cancelled;
                }
            }
            catch(System.ServiceModel.EndpointNotFoundException)
            {
                TaskDialog.Show("Information", "It was not possible to connect to calteFen. Check your internet connection please.", TaskDialogCommonButtons.Ok);
                return Result.Failed;
            }
            catch (Exception ex)
            {
                TaskDialog.Show("Error", "Unexpected error during log-in/log-out: \n" + ex.Message);
                return Result.Failed;
            }
        }
    }
}
