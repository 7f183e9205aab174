/*
 * Code-behind for a dialog bound to an RFC login view model that selects all text in the language
 * box once loaded.
 */
using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

namespace DrameVel.Cof.ConnectionService.View
{
    /// <summary>
    ///     User interaction logic for RfcLanguageDialog.xaml
    /// </summary>
    public partial class RfcLanguageDialog : BaseDialog
    {
        public RfcLanguageDialog(IRfcLoginViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
            // Deferred to Loaded, after InitializeComponent has created LangTxtBox.
            Loaded += (s, e) =>
            {
                LangTxtBox.SelectAll();
            };
        }
    }
}
