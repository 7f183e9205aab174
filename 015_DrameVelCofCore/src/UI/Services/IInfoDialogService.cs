namespace DrameVel.Cof.Core.UI.Services
{
    /// <summary>
    /// Interface for information dialog service.
    /// </summary>
    /// <remarks>
    /// We use a service here, because the core cannot reference the user interface project.
    /// </remarks>
    public interface IInfoDialogService
    {

        /// <summary>
        /// Shows info dialog.
        /// </summary>
        /// <param name="infoText">info text (mandatory)</param>
        /// <param name="title">Optional title (default: "Information")</param>
        /// <param name="checkBoxText">Optional text for the check text (if null or empty, checkbox will be hidden)</param>
        /// <param name="checkBoxChecked">Initial state of the check box.</param>
        /// <param name="forceTopmost">Position the InfoDialog on top of all other windows (default = False).</param>
        /// <returns>true, if OK-Button is clicked</returns>
        bool ShowInfoDialog(
            string infoText,
            string title = null,
            string checkBoxText = null,
            bool checkBoxChecked = false,
            bool forceTopmost = false);

        /// <summary>
        /// Shows an info dialog that can be hidden.
        /// </summary>
        /// <param name="infoText">Text to display.</param>
        /// <param name="title">Title of the form.</param>
        /// <param name="forceTopmost">Position the InfoDialog on top of all other windows (default = False).</param>
        /// <returns>Result.</returns>
        bool ShowHideableInfoDialog(string infoText, string title = null, bool forceTopmost = false);
    }
}
