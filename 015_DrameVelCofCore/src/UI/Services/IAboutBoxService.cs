namespace DrameVel.Cof.Core.UI.Services
{
    /// <summary>
    /// AboutBoxService
    /// </summary>
    public interface IAboutBoxService
    {
        /// <summary>
        /// Show AboutBox
        /// </summary>
        void ShowDialog();
    }
}
