namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// RaiseCofPluginActivatedTask
    /// </summary>
    public interface IRaiseCofPluginActivatedTask
    {

        /// <summary>
        /// RaiseCofPluginActivated
        /// </summary>
        void RaiseCofPluginActivated(string pluginId);

    }

}
