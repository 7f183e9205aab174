using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;

using System.Windows.Controls;

namespace DrameVel.Cof.ConnectionService.View
{
    /// <summary>
    /// Das Edit Dialog Fenster für das UI5-Landscape Control.
    /// </summary>
    public partial class SAPUILandscapeEditPage : Page
    {
        /// <summary>
        /// Konstruktor Edit-Dialog-Fenster (<see cref="SAPUILandscapeEditPage"/>)
        /// </summary>
        /// <param name="viewModel">ViewModel des Edit-Dialogs.</param>
        internal SAPUILandscapeEditPage(ISAPUILandscapeEditViewModel viewModel)
        {
            // The view model is set before InitializeComponent so the XAML bindings resolve
            // against it when the page is built.
            DataContext = viewModel;

            InitializeComponent();

            // Unlike the add page, the window title comes from the view model, so it can vary with
            // the entry being edited.
            WindowTitle = viewModel.Title;
        }
    }
}
