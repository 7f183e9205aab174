using DrameVel.Cof.Core.PluginsTasks.Interfaces;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// AskPluginsForMenuConfigurationTaskFactory
    /// </summary>
    public interface IAskPluginsForMenuConfigurationTaskFactory
    {
        /// <summary>
        /// Creates AskPluginsForMenuConfigurationTask
        /// </summary>
        /// <returns>IAskPluginsForMenuConfigurationTask</returns>
        IAskPluginsForMenuConfigurationTask CreateAskPluginsForMenuConfigurationTask();
    }
}
