using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// RefreshAllPluginsTaskFactory
    /// </summary>
    public interface IRefreshAllPluginsTaskFactory
    {
        /// <summary>
        /// CreateRefreshAllPluginsTask
        /// </summary>
        /// <param name="iCofDocument">iCofDocument</param>
        /// <returns>IRefreshAllPluginsTask</returns>
        IRefreshAllPluginsTask CreateRefreshAllPluginsTask(ICofDocument iCofDocument);
    }
}
