using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.Interfaces.Localisation;

using System.Windows.Controls;

namespace DrameVel.Cof.ConnectionService.View
{
    /// <summary>
    /// Die Haupt-Dialog Fenster für das UI5-Landscape Control.
    /// </summary>
    public partial class SAPUILandscapeMainPage : Page
    {
        /// <summary>
        /// Konstruktor Main-Dialog-Fenster (<see cref="SAPUILandscapeMainPage"/>)
        /// </summary>
        /// <param name="viewModel">ViewModel des Main-Dialogs.</param>
        internal SAPUILandscapeMainPage(ISAPUILandscapeMainViewModel viewModel)
        {
            // The view model is set before InitializeComponent so the XAML bindings resolve
            // against it when the page is built.
            DataContext = viewModel;

            InitializeComponent();

            // The page and window titles use the same localization key as the hosting dialog, so
            // they show the same text.
            WindowTitle = Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.Logon", "Logon");
        }
    }
}
