/*
 * Code-behind for a dialog derived from BaseDialog; its constructor only loads the XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace BiControls.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for WorkStatusContextInformationDialog.xaml
    /// </summary>
    public partial class WorkStatusContextInformationDialog : BaseDialog
    {
        public WorkStatusContextInformationDialog()
        {
            this.InitializeComponent();
        }
    }
}
