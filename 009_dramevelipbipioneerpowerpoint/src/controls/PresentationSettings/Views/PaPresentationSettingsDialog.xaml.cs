/*
 * Code-behind for a BaseDialog window; its constructor only loads the XAML-defined layout through
 * InitializeComponent.
 */
using BiControls.Views.Dialogs;

namespace dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings.Views
{
    public partial class PaPresentationSettingsDialog : BaseDialog
    {
        #region Constructor

        public PaPresentationSettingsDialog()
        {
            InitializeComponent();
        }

        #endregion
    }
}
