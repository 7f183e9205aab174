using BiControls.Views.Dialogs;

namespace BiExcelBase.Views.Dialogs.SAC
{
    /// <summary>
    /// Publishes a private version into an existing public one; bound to a
    /// SacPublishToExistingVersionDialogViewModel.
    /// </summary>
    public partial class SacPublishToExistingVersionDialog : BaseDialog
    {
        public SacPublishToExistingVersionDialog()
        {
            InitializeComponent();
        }
    }
}
