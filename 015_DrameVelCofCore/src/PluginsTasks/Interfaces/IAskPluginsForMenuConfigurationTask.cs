namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// AskPluginsForMenuConfigurationTask
    /// </summary>
    public interface IAskPluginsForMenuConfigurationTask
    {

        /// <summary>
        /// AskPluginsForMenuConfiguration
        /// </summary>
        void AskPluginsForMenuConfiguration();

    }
}
