using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.Interfaces.Localisation;

using System.Windows.Controls;

namespace DrameVel.Cof.ConnectionService.View
{
    /// <summary>
    /// Das Add Dialog Fenster für das UI5-Landscape Control.
    /// </summary>
    public partial class SAPUILandscapeAddPage : Page
    {
        /// <summary>
        /// Konstruktor Add-Dialog-Fenster (<see cref="SAPUILandscapeAddPage"/>)
        /// </summary>
        /// <param name="viewModel">ViewModel des Add-Dialogs.</param>
        internal SAPUILandscapeAddPage(ISAPUILandscapeAddViewModel viewModel)
        {
            // The view model is set before InitializeComponent so the XAML bindings resolve
            // against it when the page is built.
            DataContext = viewModel;

            InitializeComponent();

            // Both the page title and the host window title are set, and the English fallback is
            // used when no localized text exists for the key.
            WindowTitle = Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.AddConnection", "Select a System from the List");
        }
    }
}
