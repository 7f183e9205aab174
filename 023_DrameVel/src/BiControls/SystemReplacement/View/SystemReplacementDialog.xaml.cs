using System;
using BiControls.SystemReplacement.ViewModel;

namespace BiControls.SystemReplacement.View
{
    /// <summary>
    /// Dialog of the system replacement: its frame shows the replacements and navigates to the
    /// landscape and edit pages.
    /// </summary>
    public partial class SystemReplacementDialog : BiControls.Views.Dialogs.BaseDialog
    {
        public SystemReplacementDialog(SystemReplacementViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
            viewModel.OwnerWindow = this;
            viewModel.NavService = ContentFrame.NavigationService;
            ContentFrame.Navigate(new ReplacementView(viewModel));
        }
    }
}
