/*
 * Code-behind for a dialog whose closing handler sets IsClosing on the bound view model, so that
 * flag is true before the window shuts.
 */
using DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using System.ComponentModel;

namespace DrameVel.Cof.CoreExt.UI.ClientProfiling.Views
{
    /// <summary>
    /// Interaction logic for ClientProfilingListControl.xaml
    /// </summary>
    public partial class ClientProfilingListControl : BaseDialog
    {
        public ClientProfilingListControl()
        {
            InitializeComponent();
        }

        private void WindowClosing(object sender, CancelEventArgs e)
        {
            // A null DataContext or one of another type is ignored, and the close is never
            // cancelled here.
            if (!(this.DataContext is ClientProfilingListControlViewModel vm))
            {
                return;
            }

            vm.IsClosing = true;
        }
    }
}
