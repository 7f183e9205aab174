/*
 * Loads a login page into an embedded WebBrowser and, after every completed page load, passes the
 * current document to a caller-supplied predicate. When the predicate returns true, the dialog
 * detaches its load handler, disposes the browser and closes with DialogResult true.
 */
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using DrameVel.Cof.Interfaces.Localisation;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace DrameVel.Cof.ConnectionService.View
{
    /// <summary>
    /// Anmelde-Dialog mit WebBrowser.
    /// </summary>
    public partial class WebBrowserLoginDialog : BaseDialog
    {
        private string _loginPageUrl;
        /// <summary>
        /// Receives the browser document as dynamic, so member access inside the predicate is
        /// resolved at run time.
        /// </summary>
        private Func<dynamic, bool> _htmlDocumentIsValid;

        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse <see cref="WebBrowserLoginDialog"/>.
        /// </summary>
        /// <param name="name">Titel des Systems.</param>
        /// <param name="loginPageUrl">URL der Anmelde-Seite.</param>
        /// <param name="htmlDocumentIsValid">Methode zur Feststellung der gültigen Anmeldung.</param>
        public WebBrowserLoginDialog(string name, string loginPageUrl, Func<dynamic, bool> htmlDocumentIsValid)
        {
            InitializeComponent();

            string dialogTitle = LocalisationGlobals.CofTexts.GetLocalizedText("tit.Logon", "Logon");

            // With a name of "Prod" and the default text, the title becomes "Logon [Prod]"; a null
            // or empty name leaves the plain title.
            if (!String.IsNullOrEmpty(name))
            {
                dialogTitle += " [" + name + "]";
            }

            Title = dialogTitle;
            _loginPageUrl = loginPageUrl;
            _htmlDocumentIsValid = htmlDocumentIsValid;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is attached before navigating, so the first page load is caught, and it
            // also fires for every later navigation inside the browser.
            webBrowser.LoadCompleted += new LoadCompletedEventHandler(webBrowser_LoadCompleted);
            webBrowser.Navigate(_loginPageUrl);
        }

        private void webBrowser_LoadCompleted(object sender, NavigationEventArgs e)
        {
            dynamic document = webBrowser.Document;
            // A null predicate or a false result leaves the dialog open, waiting for the next page
            // load.
            if (_htmlDocumentIsValid != null && _htmlDocumentIsValid(document))
            {
                // Detaching first stops the check from running again on the browser that is being
                // disposed.
                webBrowser.LoadCompleted -= webBrowser_LoadCompleted;
                webBrowser.Dispose();
                DialogResult = true;
                Close();
            }
        }
    }
}
