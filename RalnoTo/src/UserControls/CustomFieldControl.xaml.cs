using System.Windows.Controls;

namespace RalnoTo.UserControls
{
    /// <summary>
    /// Interaction logic for CustomFieldControl.xaml. Lists the CustomFieldViewModels of its data
    /// context; a row whose value is not valid is shown in red. The value is typed, or picked
    /// from the selections of a SELECTION field.
    /// </summary>
    public partial class CustomFieldControl : UserControl
    {
        public CustomFieldControl()
        {
            InitializeComponent();
        }
    }
}
