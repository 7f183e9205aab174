/*
 * Broadcasts that a plugin was activated by passing its id to every plugin that implements
 * IPluginCofPluginActivated, logging each call. The activated plugin itself is not excluded, so it
 * also receives its own id if it implements the interface. A failure in one plugin is logged and
 * the broadcast continues with the rest.
 */
using System;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.Core.PluginsTasks
{
    public class RaiseCofPluginActivatedTask : IRaiseCofPluginActivatedTask
    {
        private IPluginDictionary PluginDictionary { get; set; }

        public RaiseCofPluginActivatedTask(IPluginDictionary pluginDictionary)
        {
            PluginDictionary = pluginDictionary;
        }

        public void RaiseCofPluginActivated(string pluginId)
        {
            TraceLog.Debug(FrameworkLogCategory.Default, "Start");
            foreach (var kvp in PluginDictionary.Plugins)
            {
                try
                {
                    // Plugins returning null here are skipped without any per-plugin log line;
                    // only implementers get the before and after debug entries.
                    IPluginCofPluginActivated pluginActivated = kvp.Value.GetImplementation<IPluginCofPluginActivated>();
                    if (pluginActivated != null)
                    {
                        TraceLog.Debug(FrameworkLogCategory.Default, $"Raising CofPluginActivated: {kvp.Value.Id}");
                        pluginActivated.PluginActivated(pluginId);
                        TraceLog.Debug(FrameworkLogCategory.Default, $"Raising CofPluginActivated: {kvp.Value.Id} done");
                    }
                }
                catch (Exception ex)
                {
                    // Catches both lookup and handler exceptions for this plugin alone, so later
                    // plugins are still notified.
                    TraceLog.Error(FrameworkLogCategory.Default, ex, "Error during Raising CofPluginActivated in plugin {0}", kvp.Value.Id);
                }
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "End");
        }
    }
}
