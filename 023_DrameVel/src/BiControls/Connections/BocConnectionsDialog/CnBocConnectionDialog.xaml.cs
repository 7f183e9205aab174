using System;
using BiControls.Views.Dialogs;

namespace BiControls.Connections.BocConnectionsDialog
{
    /// <summary>
    /// BOC UserInputDialog that is enabled to enter BOC_NEO specific data.
    /// </summary>
    public partial class CnBocConnectionDialog : BaseDialog
    {
        public CnBocConnectionDialog(ICloudSystemInfoViewModel viewModel)
        {
            InitializeComponent();
            // The view model is required; every binding in the dialog depends on it.
            DataContext = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
        }
    }
}
