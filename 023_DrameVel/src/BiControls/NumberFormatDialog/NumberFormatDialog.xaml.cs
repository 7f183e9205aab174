using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

namespace BiControls.NumberFormatDialog
{
    /// <summary>
    /// Number formatting dialog
    /// </summary>
    public partial class NumberFormatDialog : BaseDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumberFormatDialog" /> class
        /// </summary>
        public NumberFormatDialog()
        {
            InitializeComponent();
        }
    }
}
