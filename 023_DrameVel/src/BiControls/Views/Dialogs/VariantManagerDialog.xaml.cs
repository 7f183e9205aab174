namespace BiControls.Views.Dialogs
{
    /// <summary>
    /// Lists the variants of the query with their edit, apply, cancel and delete actions.
    /// </summary>
    public partial class VariantManagerDialog : BaseDialog
    {
        public VariantManagerDialog()
        {
            InitializeComponent();
        }
    }
}
