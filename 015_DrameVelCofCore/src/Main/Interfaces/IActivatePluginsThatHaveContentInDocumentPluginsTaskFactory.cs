using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Core.Main.Interfaces
{
    /// <summary>
    /// ActivatePluginsThatHaveContentInDocumentPluginsTaskFactory
    /// </summary>
    public interface IActivatePluginsThatHaveContentInDocumentPluginsTaskFactory
    {
        /// <summary>
        /// CreateActivatePluginsThatHaveContentInDocumentPluginsTask
        /// </summary>
        /// <param name="iCofDocument">iCofDocument</param>
        /// <returns>IActivatePluginsThatHaveContentInDocumentPluginsTask</returns>
        IActivatePluginsThatHaveContentInDocumentPluginsTask CreateActivatePluginsThatHaveContentInDocumentPluginsTask(ICofDocument iCofDocument);
    }
}
