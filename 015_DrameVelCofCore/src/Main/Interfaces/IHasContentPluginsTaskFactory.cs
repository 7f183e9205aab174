using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// HasContentPluginsTaskFactory
    /// </summary>
    public interface IHasContentPluginsTaskFactory
    {
        /// <summary>
        /// Creates HasContentPluginsTask
        /// </summary>
        /// <param name="iCofDocument">iCofDocument</param>
        /// <returns>IHasContentPluginsTask</returns>
        IHasContentPluginsTask HasContentPluginsTask(ICofDocument iCofDocument);
    }
}
