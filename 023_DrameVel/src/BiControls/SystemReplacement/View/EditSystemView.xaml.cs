/*
 * Code-behind that loads the XAML and binds it to the required EditSystemViewModel, rejecting null
 * with an ArgumentNullException.
 */
using System;
using System.Windows.Controls;
using BiControls.OpenDialogs.Helpers;
using BiControls.SystemReplacement.ViewModel;

namespace BiControls.SystemReplacement.View
{
    /// <summary>
    /// Interaction logic for EditSystemView.xaml
    /// </summary>
    public partial class EditSystemView
    {
        public EditSystemView(EditSystemViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel ?? throw new ArgumentNullException(nameof(viewModel));
        }

    }
}
