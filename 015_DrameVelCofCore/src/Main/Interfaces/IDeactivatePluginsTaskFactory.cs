using DrameVel.Cof.Core.PluginsTasks.Interfaces;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// DeactivatePluginsTaskFactory
    /// </summary>
    public interface IDeactivatePluginsTaskFactory
    {

        /// <summary>
        /// Creates IDeactivatePluginsTask
        /// </summary>
        /// <returns>IDeactivatePluginsTask</returns>
        IDeactivatePluginsTask CreateDeactivatePluginsTask();

    }
}
