/*
 * Builds the XAML-defined dialog content, then sets the supplied view model as data context so its
 * bindings resolve.
 */
using BiControls.Views.Dialogs;

namespace BiControls.Connections.S4HanaCloud
{
    /// <summary>
    /// Interaction logic for S4HcConnectionDialog.xaml
    /// </summary>
    public partial class S4HcConnectionDialog : BaseDialog
    {
        public S4HcConnectionDialog(BwWsSystemInfoViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
