using System.Windows;

namespace RalnoTo.Windows
{
    /// <summary>
    /// Interaction logic for ContextSelectionWindow.xaml
    /// </summary>
    public partial class ContextSelectionWindow : Window
    {
        private Connection _connection;

        public ContextSelectionWindow()
        {
            InitializeComponent();
            // The navigator records the chosen folder in the settings; they are saved on close,
            // as LogInControl saves them on unload.
            this.Closed += (sender, args) => RalnoTo.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The navigator browses this connection; Select stores the chosen folder in its
        /// DocumentContainerContextID.
        /// </summary>
        public Connection Connection
        {
            get { return _connection; }
            set
            {
                _connection = value;
                this.navigator.Connection = value;
            }
        }

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            if (this.navigator.SelectedNode != null && this.navigator.IsNodeSelected)
            {
                this.Connection.DocumentContainerContextID = this.navigator.SelectedNode.ID;
                this.DialogResult = true;
                return;
            }
            MessageBox.Show(this, "You have to specify target document container.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
