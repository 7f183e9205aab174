using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using System.Windows;
using System.Windows.Controls;

namespace BiControls.Views.Dialogs
{
    /// <summary>
    /// Selects the SAC system that should be used for connecting
    /// </summary>
    public partial class SacSystemSelectorDialog : DrameVel.Cof.FrameworkExt.UI.Views.Dialogs.BaseDialog
    {
        /// <summary>
        /// All content and behaviour come from the XAML and the framework base dialog.
        /// </summary>
        public SacSystemSelectorDialog()
        { 
            this.InitializeComponent();
        }
    }
}
