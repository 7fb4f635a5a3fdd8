using System.Windows;

namespace RalnoTo.Windows
{
    /// <summary>
    /// Interaction logic for MessageDialog.xaml
    /// </summary>
    public partial class MessageDialog : Window
    {
        public MessageDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a modal message with one button, or two when cancelText is given; true when OK
        /// was pressed.
        /// </summary>
        public static bool? ShowDialog(Window owner, string title, string message, string okText, string cancelText)
        {
            MessageDialog dialog = new MessageDialog();
            dialog.Owner = owner;
            dialog.Title = title;
            dialog.txtMessage.Text = message;
            dialog.btnOK.Content = okText;
            if (cancelText != null)
            {
                dialog.btnCancel.Content = cancelText;
                dialog.btnCancel.Visibility = Visibility.Visible;
            }
            return dialog.ShowDialog();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
