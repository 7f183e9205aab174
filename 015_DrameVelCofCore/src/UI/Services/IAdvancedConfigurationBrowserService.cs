namespace DrameVel.Cof.Core.UI.Services
{
    /// <summary>
    /// This interface is used to open a window that shows the advanced configuration settings in a browser.
    /// </summary>
    public interface IAdvancedConfigurationBrowserService
    {

        /// <summary>
        /// Shows the dialog inside a window that is hosting a Browser which displays the generated settings html files.
        /// </summary>
        void ShowDialog();

    }
}
