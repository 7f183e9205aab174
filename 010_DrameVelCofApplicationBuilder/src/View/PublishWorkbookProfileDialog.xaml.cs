/*
 * Dialog for publishing a workbook profile. It wraps the given profile in a
 * PublishWorkbookProfileViewModel, uses that as the data context and gives it a Close callback.
 * When the view model invokes the callback, the dialog is closed and then disposed. Unlike the
 * other dialogs here, it has no Escape key handling.
 */
using System.Windows;
using DrameVel.Cof.ApplicationBuilder.ViewModel;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

namespace DrameVel.Cof.ApplicationBuilder.View
{
    /// <summary>
    /// Interaction logic for PublishWorkbookProfileDialog.xaml
    /// </summary>
    internal partial class PublishWorkbookProfileDialog : BaseDialog
    {
        #region Private attributes
        private readonly PublishWorkbookProfileViewModel _viewModel;
        #endregion

        #region Constructor(s)
        public PublishWorkbookProfileDialog(ProfileViewModel profile)
        {
            InitializeComponent();
            _viewModel = new PublishWorkbookProfileViewModel(profile);
            _viewModel.Close = InternalClose;
            DataContext = _viewModel;
        }
        #endregion

        #region Private Methods
        private void InternalClose()
        {
            Close();
            Dispose();
        }
        #endregion
    }
}
