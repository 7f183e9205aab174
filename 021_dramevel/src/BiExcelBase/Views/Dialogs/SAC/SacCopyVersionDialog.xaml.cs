using BiControls.Views.Dialogs;

namespace BiExcelBase.Views.Dialogs.SAC
{
    /// <summary>
    /// Copies a version of a planning model; bound to a SacCopyVersionDialogViewModel.
    /// </summary>
    public partial class SacCopyVersionDialog : BaseDialog
    {
        public SacCopyVersionDialog()
        {
            InitializeComponent();
        }
    }
}
