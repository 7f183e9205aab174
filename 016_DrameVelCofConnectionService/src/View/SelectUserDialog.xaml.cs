using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

namespace DrameVel.Cof.ConnectionService.View
{
    /// <summary>
    /// Asks for the logon user when the given one is not unique or invalid.
    /// </summary>
    internal partial class SelectUserDialog : BaseDialog
    {
        public SelectUserDialog(ISelectUserViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
            Loaded += (s, e) => UserTxtBox.Focus();
        }
    }
}
