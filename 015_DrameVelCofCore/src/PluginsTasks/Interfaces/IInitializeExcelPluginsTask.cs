namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// InitializeExcelPluginsTask
    /// </summary>
    public interface IInitializeExcelPluginsTask
    {
        /// <summary>
        /// InitializePlugins
        /// </summary>
        void InitializePlugins();

    }
}
