using DrameVel.Cof.Core.PluginsTasks.Interfaces;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// RaiseCofPluginActivatedTaskFactory
    /// </summary>
    public interface IRaiseCofPluginActivatedTaskFactory
    {

        /// <summary>
        /// RaiseCofPluginActivatedTask
        /// </summary>
        /// <returns>IRaiseCofPluginActivatedTask</returns>
        IRaiseCofPluginActivatedTask CreateRaiseCofPluginActivatedTask();

    }

}
