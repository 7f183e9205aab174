namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// InitializePptPluginsTask
    /// </summary>
    public interface IInitializePptPluginsTask
    {

        /// <summary>
        /// InitializePlugins
        /// </summary>
        void InitializePlugins();

    }
}
