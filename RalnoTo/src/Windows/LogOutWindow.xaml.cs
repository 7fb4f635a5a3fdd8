using System.Windows;

namespace RalnoTo.Windows
{
    /// <summary>
    /// Interaction logic for LogOutWindow.xaml
    /// </summary>
    public partial class LogOutWindow : Window
    {
        public LogOutWindow()
        {
            InitializeComponent();
        }

        public Connection Connection { get; set; }

        /// <summary>
        /// Closing the connection cancels the session on the service and clears its token.
        /// </summary>
        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            if (this.Connection != null)
                this.Connection.Close();
            this.DialogResult = true;
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
