using DrameVel.Cof.Core.PluginsTasks.Interfaces;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// InitializeWordPluginsTaskFactory
    /// </summary>
    public interface IInitializeWordPluginsTaskFactory
    {

        /// <summary>
        /// CreateInitializeWordPluginsTask
        /// </summary>
        /// <returns>IInitializeWordPluginsTask</returns>
        IInitializeWordPluginsTask CreateInitializeWordPluginsTask();

    }
}
