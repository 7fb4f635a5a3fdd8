using System;
using System.Linq;
using System.Windows;
using RalnoTo.Helpers;

namespace RalnoTo.Windows
{
    /// <summary>
    /// Interaction logic for ReferenceClashDialog.xaml
    /// </summary>
    public partial class ReferenceClashDialog : Window
    {
        private string[] _revisions;
        private UploadTask _task;

        /// <summary>
        /// The document's existing revision references are read once, when the dialog is built.
        /// </summary>
        public ReferenceClashDialog(Guid documentId, Connection connection)
        {
            InitializeComponent();

            _revisions = RevisionHelper.GetDocumentRevisions(documentId, connection);
            this.lbRevisions.ItemsSource = _revisions;
        }

        /// <summary>
        /// The task whose document gets the new revision reference on OK.
        /// </summary>
        public UploadTask Task
        {
            get { return _task; }
            set
            {
                _task = value;
                this.txtDocument.Text = String.Format("Existing revisions of '{0}':", value.Document.Name);
                this.txtRevision.Text = value.Document.Revision;
            }
        }

        /// <summary>
        /// Only a reference that is not empty and not among the existing ones is taken; the
        /// comparison is exact, as in the Uploader's check.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            string revision = this.txtRevision.Text.Trim();
            if (String.IsNullOrEmpty(revision) || _revisions.Contains(revision))
            {
                MessageBox.Show(this, "Enter a revision that the document doesn't have yet.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            this.Task.Document.Revision = revision;
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
