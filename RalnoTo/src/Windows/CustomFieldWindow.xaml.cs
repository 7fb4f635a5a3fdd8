using System.Collections.Generic;
using System.Windows;
using RalnoTo.ViewModels;

namespace RalnoTo.Windows
{
    /// <summary>
    /// Interaction logic for CustomFieldWindow.xaml
    /// </summary>
    public partial class CustomFieldWindow : Window
    {
        private List<CustomFieldViewModel> _fields;

        public CustomFieldWindow()
        {
            InitializeComponent();
        }

        public string Message
        {
            get { return this.txtMessage.Text; }
            set { this.txtMessage.Text = value; }
        }

        /// <summary>
        /// The fields are edited in place, so the caller reads the new values from its own list.
        /// </summary>
        public List<CustomFieldViewModel> Fields
        {
            get { return _fields; }
            set
            {
                _fields = value;
                this.cfc.DataContext = value;
            }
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
