using System.Windows;
using RalnoTo.UserControls;

namespace RalnoTo.Windows
{
    /// <summary>
    /// Interaction logic for LogInWindow.xaml
    /// </summary>
    public partial class LogInWindow : Window
    {
        public LogInWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The connection the control signed in with; connected only when the dialog returned true.
        /// </summary>
        public Connection Connection
        {
            get { return this.logInControl.Connection; }
        }

        /// <summary>
        /// The control raises ConnectionChanged on success and on cancel alike, so the dialog
        /// closes with the connection state as its result.
        /// </summary>
        private void logInControl_ConnectionChanged(object sender, ConnectionArgs arg)
        {
            this.DialogResult = arg.IsConnected;
        }
    }
}
