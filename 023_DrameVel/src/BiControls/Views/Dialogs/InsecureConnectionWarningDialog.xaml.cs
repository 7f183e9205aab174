namespace BiControls.Views.Dialogs
{
    /// <summary>
    /// Warns before a logon over an insecure connection; the view model decides whether the user
    /// may continue.
    /// </summary>
    public partial class InsecureConnectionWarningDialog : BaseDialog
    {
        public InsecureConnectionWarningDialog()
        {
            InitializeComponent();
        }
    }
}
