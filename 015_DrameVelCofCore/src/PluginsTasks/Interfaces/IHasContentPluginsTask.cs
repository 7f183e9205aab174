using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Core.PluginsTasks.Interfaces
{
    /// <summary>
    /// HasContentPluginsTask
    /// </summary>
    public interface IHasContentPluginsTask
    {
        /// <summary>
        /// HasContentForActivePlugins
        /// </summary>
        /// <param name="iCofDocument">iCofDocument</param>
        /// <returns>true, if HasContentForActivePlugins</returns>
        bool HasContentForActivePlugins(ICofDocument iCofDocument);
    }
}
