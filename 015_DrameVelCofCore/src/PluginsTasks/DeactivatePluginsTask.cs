/*
 * Shuts down plugin support by first unloading the embedded profile bridge and then calling
 * Deactivate on every plugin in the dictionary, logging start, end and each plugin. Per-plugin
 * failures are logged and skipped, so one plugin's exception does not keep the others active.
 */
using System;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.Core.PluginsTasks
{
    public class DeactivatePluginsTask : IDeactivatePluginsTask
    {
        private IPluginDictionary PluginDictionary { get; set; }

        public DeactivatePluginsTask(IPluginDictionary pluginDictionary)
        {
            PluginDictionary = pluginDictionary;
        }

        public void DeactivateAllPlugins()
        {
            TraceLog.Debug(FrameworkLogCategory.Default, "Start");
            // This call sits outside any try block, so if it throws, the exception leaves the
            // method and no plugin is deactivated.
            FrameworkGlobals.CofOfficeApplication.ApplicationBuilderService.UnloadEmbeddedProfileBridge();
            foreach (var kvp in PluginDictionary.Plugins)
            {
                try
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, $"Deactivating: {kvp.Value.Id}");
                    // Wrapped per plugin so a throwing Deactivate is logged and the remaining
                    // plugins are still deactivated.
                    kvp.Value.Deactivate();
                    TraceLog.Debug(FrameworkLogCategory.Default, $"Deactivating of: {kvp.Value.Id} done");
                }
                catch (Exception ex)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, ex, "Error during call of Deactivate in plugin {0}", kvp.Value.Id);
                }
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "End");
        }
    }
}
