using DrameVel.Cof.Core.PluginsTasks.Interfaces;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// InitializeExcelPluginsTaskFactory
    /// </summary>
    public interface IInitializeExcelPluginsTaskFactory
    {

        /// <summary>
        /// CreateInitializeExcelPluginsTask
        /// </summary>
        /// <returns>IInitializeExcelPluginsTask</returns>
        IInitializeExcelPluginsTask CreateInitializeExcelPluginsTask();

    }
}
