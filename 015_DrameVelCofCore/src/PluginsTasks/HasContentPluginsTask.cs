/*
 * Answers whether any plugin has refreshable content in a given document by asking each plugin's
 * IPluginRefresh implementation in turn and stopping at the first yes. Plugins without that
 * implementation, or whose check throws, count as having no content.
 */
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin;
using System;

namespace DrameVel.Cof.Core.PluginsTasks
{
    public class HasContentPluginsTask : IHasContentPluginsTask
    {
        private IPluginDictionary PluginDictionary { get; set; }

        public HasContentPluginsTask(IPluginDictionary iPluginDictionary)
        {
            PluginDictionary = iPluginDictionary;
        }

        public bool HasContentForActivePlugins(ICofDocument iCofDocument)
        {

            // Short-circuits: with plugins A and B where A reports content, B is never asked. An
            // empty dictionary gives false.
            foreach (var kvp in PluginDictionary.Plugins)
            {
                var iPlugin = kvp.Value;
                if (TryHasContentPlugin(iPlugin, iCofDocument))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when the plugin has no IPluginRefresh implementation or when either lookup
        /// or check throws; the exception is logged, not rethrown, so the caller's loop continues.
        /// </summary>
        private bool TryHasContentPlugin(IPlugin iPlugin, ICofDocument iCofDocument)
        {
            bool hasContent = false;
            try
            {
                    IPluginRefresh pluginRefresh = iPlugin.GetImplementation<IPluginRefresh>();
                    if (pluginRefresh != null)
                        hasContent = pluginRefresh.HasRefreshableContent(iCofDocument);
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, "Error during call of HasContent in plugin {0}", iPlugin.Id);
            }
            return hasContent;
        }
    }

}
