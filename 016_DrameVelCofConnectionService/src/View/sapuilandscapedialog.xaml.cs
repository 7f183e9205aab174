/*
 * Shows the landscape main page inside a navigation window and closes once the view model reports
 * a selected destination through its OnReturn callback; when an Office application is present, the
 * window is owned by and centered on the Office window.
 */
using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Framework;

using System.Windows.Navigation;

namespace DrameVel.Cof.ConnectionService.View
{
    /// <summary>
    /// Der Haupt-Dialog des UI5-Landscape Control. In diesem Dialog werden Detailreiter angezeigt.
    /// </summary>
    public partial class SAPUILandscapeDialog : NavigationWindow
    {
        /// <summary>
        /// Konstruktor SAP-UI-landscape-Dialog (<see cref="SAPUILandscapeDialog"/>)
        /// </summary>
        /// <param name="viewModel">ViewModel des SAP-UI-landscape-Dialogs</param>
        internal SAPUILandscapeDialog(ISAPUILandscapeMainViewModel viewModel)
        {
            InitializeComponent();

            Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.Logon", "Logon");

            // The callback closes the dialog and maps the outcome to DialogResult: a non-null
            // selected destination gives true, a null one gives false.
            viewModel.OnReturn = (selectedDestination) =>
            {
                DialogResult = selectedDestination != null;
                Close();
            };

            // The page takes the same view model as its DataContext, and navigating to it makes it
            // the window's content.
            var page = new SAPUILandscapeMainPage(viewModel);
            Navigate(page);

            // Without an Office application the window keeps no native owner and its default
            // position.
            if (FrameworkGlobals.CofOfficeApplication != null)
            {
                var factory = FrameworkGlobals.CofOfficeApplication.OfficeWindowHelper;
                this.SetNativeOfficeWindowAsOwner(factory);
                this.CenterWindowOnOwner();
            }
        }
    }
}
