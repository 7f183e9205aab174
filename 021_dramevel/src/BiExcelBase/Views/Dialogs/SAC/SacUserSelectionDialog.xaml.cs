using BiControls.Views.Dialogs;

namespace BiExcelBase.Views.Dialogs.SAC
{
    /// <summary>
    /// Picks the users a version is shared with; bound to a SacUserSelectionDialogViewModel.
    /// </summary>
    public partial class SacUserSelectionDialog : BaseDialog
    {
        public SacUserSelectionDialog()
        {
            InitializeComponent();
        }
    }
}
