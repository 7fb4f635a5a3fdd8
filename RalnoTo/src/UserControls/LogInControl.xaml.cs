/*
 * Provides a log-in panel that builds a Connection from typed credentials and reports the result
 * through ConnectionChanged. OK validates the input, takes the service endpoint from a
 * connection.conf file and connects. When RequireDocumentFolderContext is set, as it is by
 * default, the panel then switches to a context picker, and the event waits until a container is
 * chosen. Cancel closes the connection and raises the same event with that connection as its
 * payload.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.IO;

namespace RalnoTo.UserControls
{
    /// <summary>
    /// Interaction logic for LogInControl.xaml
    /// </summary>
    public partial class LogInControl : System.Windows.Controls.UserControl
    {
        public static readonly DependencyProperty RequireDocumentFolderContextProperty =
            DependencyProperty.Register("RequireDocumentFolderContext", typeof(bool), typeof(LogInControl), new UIPropertyMetadata(true));
        /// <summary>
        /// Raised with the current _connection as payload after cancel, after a log-in that needs
        /// no context selection, or after a container is picked.
        /// </summary>
        public event OnConnectionChanged ConnectionChanged;

        private Connection _connection = new Connection();
        public Connection Connection
        {
            get
            {
                return _connection;
            }

            set
            {
                _connection = value;
            }
        }

        private Window Window
        {
            // Looked up afresh on each use; null when the control is not inside a Window.
            get { return GetParentWindow(this); }
        }

        public LogInControl()
        {
            InitializeComponent();

            this.Loaded += (sender, args) =>
                {
                    // A user name that is already filled in sends focus straight to the password
                    // box.
                    if (!String.IsNullOrEmpty(this.UserName.Text))
                        this.Password.Focus();
                    else
                        this.UserName.Focus();
                };

            this.Unloaded += (sender, args) =>
            {
                RalnoTo.Properties.Settings.Default.Save();
            };

        }

        public bool RequireDocumentFolderContext
        {
            get { return (bool)this.GetValue(RequireDocumentFolderContextProperty); }
            set { this.SetValue(RequireDocumentFolderContextProperty, value); }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // A null connection is replaced so that OnConnectionChanged can build ConnectionArgs,
            // whose constructor throws on null.
            if (this.Connection != null)
                this.Connection.Close();
            else
                this._connection = new Connection();

            OnConnectionChanged();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {

            string username = this.UserName.Text;
            string password = this.Password.Password;
            // A value that is empty or only whitespace stops the log-in before any connection
            // work.
            foreach (string s in new string[2] { username, password })
                if (String.IsNullOrEmpty(s) || String.IsNullOrWhiteSpace(s))
                {
                    System.Windows.MessageBox.Show(this.Window, "All initials must be filled in", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

            try
            {
                // Each attempt starts from a fresh Connection object, so state from an earlier try
                // is not reused.
                this.Connection = new Connection();

                string fileEndPoint = System.IO.Path.Combine(Paths.UploadFolder, "connection.conf");
                // An existing non-empty file overrides endpointBase. A missing file is created
                // holding the default endpointBase, so later attempts read the same value back. An
                // existing empty file keeps the default.
                if (System.IO.File.Exists(fileEndPoint))
                {
                    string endPoint = System.IO.File.ReadAllText(fileEndPoint);

                    if (!string.IsNullOrEmpty(endPoint))
                        this.Connection.endpointBase = endPoint;
                }
                else
                {
                    using (StreamWriter writer = System.IO.File.CreateText(fileEndPoint))
                    {
                        writer.Write(this.Connection.endpointBase);
                        writer.Close();
                    }
                }

                // Connect reports three outcomes: null when the service cannot be reached, false
                // for rejected credentials and true on success.
                bool? logInSucceeded = this.Connection.Connect(username, password);

                if (logInSucceeded == null)
                {
                    System.Windows.MessageBox.Show(this.Window, "There is no internet connection to 4Projects service. \n Check your connection please.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                if (logInSucceeded == false)
                {
                    System.Windows.MessageBox.Show(this.Window, "Your User name and/or password is incorrect, please try again.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                if (RequireDocumentFolderContext)
                {
                    contextNavigator.Connection = this.Connection;
                    this.ContextPanel.Visibility = Visibility.Visible;
                    this.spLogInButtons.Visibility = Visibility.Hidden;
                    // Moving IsDefault to the context button makes Enter confirm the selection
                    // instead of repeating the log-in.
                    this.btnOK.IsDefault = false;
                    this.btnSelectedContext.IsDefault = true;
                }
                else
                    OnConnectionChanged();
            }
            catch (Exception ex)
            {
                // The error is shown and the log-in stays open for another try, as for the
                // outcomes above.
                this._connection = new Connection();
                System.Windows.MessageBox.Show(this.Window, ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void btnSelectedContext_Click(object sender, RoutedEventArgs e)
        {
            // The selected node's ID becomes the document container context; with no selection the
            // panel stays open and shows a prompt.
            if (contextNavigator.SelectedNode != null)
            {
                this.Connection.DocumentContainerContextID = contextNavigator.SelectedNode.ID;
                OnConnectionChanged();
                return;
            }
            System.Windows.MessageBox.Show(this.Window, "You have to specify target document container.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private void OnConnectionChanged()
        {
            if (this.ConnectionChanged != null)
                ConnectionChanged(this, new ConnectionArgs(this._connection));
        }

        public static Window GetParentWindow(DependencyObject child)
        {
            // Walks up the visual tree one parent at a time, returning the first Window ancestor,
            // or null at the root.
            DependencyObject parent = VisualTreeHelper.GetParent(child);
            if (parent == null)
                return null;

            Window form = parent as Window;
            if (form != null)
                return form;
            else
                return GetParentWindow(parent);
        }

    }
}
