/*
 * Code-behind for a dialog that shows an UploadTaskList in a data grid. It returns the user's
 * choice through DialogResult: Start gives true and Cancel gives false. Setting the Tasks
 * dependency property rebinds the DataContext to the new list. Overlay panels show messages and
 * errors, and the click handlers on their buttons are swapped for each message. A progress
 * indicator with a wait cursor can be switched on and off. Settings are saved when the window
 * unloads.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using RalnoTo;
using SolmeTix;
using RalsaTo.Properties;

namespace RalsaTo.Addins {
    public partial class FilesPreview {
        /// <summary>
        /// These hold the handlers added for the current popup, so they can be removed before the
        /// next popup is shown.
        /// </summary>
        private RoutedEventHandler _popupOK, _popupCancel, _errorCancel;

        public FilesPreview() {
            InitializeComponent();
            // NaN lets each row size itself to its content.
            dataGrid.RowHeight = double.NaN;
            Unloaded += (sender, e) => { Settings.Default.Save(); };
        }

        public UploadTaskList Tasks {
            get { return (UploadTaskList) GetValue(TasksProperty); }
            set { SetValue(TasksProperty, value); }
        }

        public static readonly DependencyProperty TasksProperty = DependencyProperty.Register("Tasks",
            typeof (UploadTaskList), typeof (FilesPreview), new UIPropertyMetadata(null, TasksChanged));

        private static void TasksChanged(object sender, DependencyPropertyChangedEventArgs args) {
            var q = sender as FilesPreview;
            var newValue = args.NewValue as UploadTaskList;
            // Setting null still builds a provider, one whose ObjectInstance is null, so the
            // bindings show nothing.
            if (q != null)
                q.DataContext = new ObjectDataProvider {
                    ObjectInstance = newValue
                };
        }

        private void btnStart_Click(object sender, RoutedEventArgs e) {
            // For a window opened with ShowDialog, setting DialogResult returns this value to the
            // caller.
            DialogResult = true;

            Close();
        }

        private void ShowMessage(string message, Action okAction = null, Action cancelAction = null) {
            MessagePopup.Visibility = Visibility.Visible;
            Message.Text = message;
            // The handlers of the previous message are removed, so one click runs only the
            // actions of this one.
            btnPopupCancel.Click -= _popupCancel;
            btnPopupOK.Click -= _popupOK;
            if (cancelAction != null) {
                btnPopupCancel.Visibility = Visibility.Visible;
                // Cancel runs its action and collapses only its own button, so the popup stays
                // open until OK is clicked.
                _popupCancel = (sender, args) => {
                    cancelAction();
                    btnPopupCancel.Visibility = Visibility.Collapsed;
                };
                btnPopupCancel.Click += _popupCancel;
            }
            // Making OK the default lets Enter trigger it; the handler clears this again once it
            // is clicked.
            btnPopupOK.IsDefault = true;
            _popupOK = (sender, args) => {
                if (okAction != null)
                    okAction();
                MessagePopup.Visibility = Visibility.Hidden;
                btnPopupOK.IsDefault = false;
            };
            btnPopupOK.Click += _popupOK;
        }

        private void ShowError(string message, Action action = null) {
            ErrorPopup.Visibility = Visibility.Visible;
            ErrorMessage.Text = message;
            // The handler of the previous error is removed here as well.
            btnErrorCancel.Click -= _errorCancel;
            _errorCancel = (sender, args) => {
                if (action != null)
                    action();
                ErrorPopup.Visibility = Visibility.Hidden;
            };
            btnErrorCancel.Click += _errorCancel;
        }

        private void Waiting() {
            Cursor = Cursors.Wait;
            ProgressIndicator.Visibility = Visibility.Visible;
        }

        private void NotWaiting() {
            Cursor = Cursors.Arrow;
            ProgressIndicator.Visibility = Visibility.Hidden;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            DialogResult = false;
            Close();
        }
    }
}
