/*
 * Gives every plugin that implements IPluginBeforeTaskPaneDispose a chance to run its cleanup
 * before the task pane is disposed, isolating each plugin's failure so the rest still run.
 */
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;
using System;

namespace DrameVel.Cof.Core.PluginsTasks
{
    public class BeforeTaskpaneDisposePluginsTask : IBeforeTaskpaneDisposePluginsTask
    {
        private IPluginDictionary PluginDictionary { get; set; }

        public BeforeTaskpaneDisposePluginsTask(IPluginDictionary pluginDictionary)
        {
            PluginDictionary = pluginDictionary;
        }

        public void BeforeTaskpaneDispose()
        {
            // The try sits inside the loop, so an exception from one plugin is logged and the loop
            // moves on to the next.
            foreach (var kvp in PluginDictionary.Plugins)
            {
                try
                {
                    IPluginBeforeTaskPaneDispose pluginDeactivate = kvp.Value.GetImplementation<IPluginBeforeTaskPaneDispose>();
                    // A null implementation means the plugin does not take part, so it is skipped
                    // silently.
                    pluginDeactivate?.BeforeTaskpaneDispose();
                }
                catch (Exception ex)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, ex, "Error during call of Deactivate in plugin {0}", kvp.Value.Id);
                }
            }
        }
    }
}
