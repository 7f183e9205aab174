/*
 * Takes its view model from the caller and sets it as DataContext after InitializeComponent, so
 * the XAML bindings resolve against it.
 */
using DrameVel.Cof.FrameworkExt.UI.ViewModels;

namespace DrameVel.Cof.FrameworkExt.UI.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for PasswordPromptView.xaml
    /// </summary>
    public partial class PasswordPromptView 
    {
        private PasswordPromptViewModel _viewModel;
 
        public PasswordPromptView(PasswordPromptViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;

            DataContext = viewModel;
        }
    }
}
