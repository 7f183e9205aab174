/*
 * Asks every plugin whose mode is Active to refresh all its content in one document fixed at
 * construction, so one instance always refreshes the same document. The prompt flag and source id
 * are passed through unchanged to each plugin. Inactive plugins, plugins without IPluginRefresh
 * and plugins that throw are all skipped, the last after logging.
 */
using System;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Framework.Logging;

namespace DrameVel.Cof.Core.PluginsTasks
{
    public class RefreshAllPluginsTask : IRefreshAllPluginsTask
    {
        private IPluginDictionary PluginDictionary { get; set; }
        private ICofDocument CofDocument { get; set; }

        public RefreshAllPluginsTask(IPluginDictionary pluginDictionary,
            ICofDocument iCofDocument)
        {
            PluginDictionary = pluginDictionary;
            CofDocument = iCofDocument;
        }

        public void RefreshAllForActivePlugins(bool iWithPrompts, string iSourceId)
        {
            foreach (var kvp in PluginDictionary.Plugins)
            {
                IPlugin plugin = kvp.Value;
                TryRefreshActivePlugin(plugin, iWithPrompts, iSourceId);
            }
        }

        private void TryRefreshActivePlugin(IPlugin iPlugin, bool iWithPrompts, string iSourceId)
        {
            try
            {
                // The mode check sits inside the try, so even an exception while reading Mode is
                // logged and does not stop the loop.
                if (iPlugin.Mode == PluginModeEnum.Active)
                {
                    IPluginRefresh pluginRefresh =
                        iPlugin.GetImplementation<IPluginRefresh>();
                    // The stored CofDocument is passed, not one chosen per call, so refreshing
                    // another document needs another instance.
                    pluginRefresh?.RefreshAll(iWithPrompts, CofDocument, iSourceId);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Error during call of RefreshAll in plugin {0}", iPlugin.Id);
            }
        }
    }
}
