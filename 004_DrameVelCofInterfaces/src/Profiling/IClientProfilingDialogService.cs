namespace DrameVel.Cof.Interfaces.Profiling
{

    /// <summary>
    /// Service interface to show -Client Profiling-Dialog
    /// </summary>
    public interface IClientProfilingDialogService
    {
        /// <summary>
        /// Shows the client profiling dialog
        /// </summary>
        void ShowDialog();

        /// <summary>
        /// Tells whether profiling is enabled.
        /// </summary>
        bool IsEnabled();
    }
}
