using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// RefreshAllPluginsTask
    /// </summary>
    public interface IRefreshAllPluginsTask
    {
        /// <summary>
        /// RefreshAllForActivePlugins
        /// </summary>
        /// <param name="iWithPrompts">iWithPrompts</param>
        /// <param name="iSourceId">iSourceId</param>
        void RefreshAllForActivePlugins(bool iWithPrompts, string iSourceId);
    }
}
