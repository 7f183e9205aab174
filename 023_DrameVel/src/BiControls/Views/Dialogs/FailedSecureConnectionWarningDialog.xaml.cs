namespace BiControls.Views.Dialogs
{
    /// <summary>
    /// Asks how to go on when no secure connection could be established: retry with SNC, try
    /// without it, or cancel.
    /// </summary>
    public partial class FailedSecureConnectionWarningDialog : BaseDialog
    {
        public FailedSecureConnectionWarningDialog()
        {
            InitializeComponent();
        }
    }
}
