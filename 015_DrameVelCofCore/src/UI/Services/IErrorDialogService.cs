namespace DrameVel.Cof.Core.UI.Services
{
    /// <summary>
    /// Interface for error dialog service.
    /// </summary>
    /// <remarks>
    /// We use a service here, because the core cannot reference the user interface project. The exact 
    /// implementation is provided by the core main classes for various environments.
    /// </remarks>
    public interface IErrorDialogService
    {
        /// <summary>
        /// Shows an error dialog.
        /// </summary>
        /// <param name="iMessage">Message to display.</param>
        void ShowErrorDialog(string iMessage);
    }
}
