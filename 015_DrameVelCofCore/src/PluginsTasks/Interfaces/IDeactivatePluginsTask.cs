namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// DeactivatePluginsTask
    /// </summary>
    public interface IDeactivatePluginsTask
    {
        /// <summary>
        /// DeactivateAllPlugins
        /// </summary>
        void DeactivateAllPlugins();
    }
}
