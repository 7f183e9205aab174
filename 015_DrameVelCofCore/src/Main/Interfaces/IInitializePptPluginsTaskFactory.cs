using DrameVel.Cof.Core.PluginsTasks.Interfaces;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// InitializePptPluginsTaskFactory
    /// </summary>
    public interface IInitializePptPluginsTaskFactory
    {

        /// <summary>
        /// CreateInitializePptPluginsTask
        /// </summary>
        /// <returns>IInitializePptPluginsTask</returns>
        IInitializePptPluginsTask CreateInitializePptPluginsTask();

    }
}
