using DrameVel.Cof.Core.PluginsTasks.Interfaces;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// BeforeTaskpaneDisposePluginsTaskFactory
    /// </summary>
    public interface IBeforeTaskpaneDisposePluginsTaskFactory
    {

        /// <summary>
        /// CreateBeforeTaskpaneDisposePluginsTask
        /// </summary>
        /// <returns>IBeforeTaskpaneDisposePluginsTask</returns>
        IBeforeTaskpaneDisposePluginsTask CreateBeforeTaskpaneDisposePluginsTask();

    }
}
