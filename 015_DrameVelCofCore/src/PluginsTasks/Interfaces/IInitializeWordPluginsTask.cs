namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// InitializeWordPluginsTask
    /// </summary>
    public interface IInitializeWordPluginsTask
    {
        /// <summary>
        /// InitializePlugins
        /// </summary>
        void InitializePlugins();

    }
}
