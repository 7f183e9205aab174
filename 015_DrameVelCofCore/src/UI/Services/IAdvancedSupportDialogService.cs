using DrameVel.Cof.Interfaces.Support;


namespace DrameVel.Cof.Core.UI.Services
{
    /// <summary>
    /// AdvancedSupportDialogService
    /// </summary>
    public interface IAdvancedSupportDialogService
    {
        /// <summary>
        /// Shows advanced support dialog.
        /// </summary>
        /// <param name="supportService">supportService</param>
        void ShowDialog(ISupportService supportService);
    }
}
