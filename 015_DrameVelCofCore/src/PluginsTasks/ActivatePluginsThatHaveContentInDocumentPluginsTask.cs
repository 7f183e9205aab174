/*
 * Switches inactive plugins to active when their document persistence part reports content in the
 * given document. The plugin dictionary and the document come in through the constructor.
 * ActivatePluginsThatHaveContentInDocument walks every plugin entry and wraps each one in its own
 * try block, so a failing plugin neither stops the loop nor has its error lost.
 */
namespace DrameVel.Cof.Core.PluginsTasks
{
    using DrameVel.Cof.Core.Plugin;
    using DrameVel.Cof.Core.PluginsTasks.Interfaces;
    using DrameVel.Cof.Framework.Logging;
    using DrameVel.Cof.Interfaces.Logging;
    using DrameVel.Cof.Interfaces.Office;
    using DrameVel.Cof.Interfaces.Plugin;
    using System;

    public class ActivatePluginsThatHaveContentInDocumentPluginsTask
    : IActivatePluginsThatHaveContentInDocumentPluginsTask
    {
        private IPluginDictionary PluginDictionary { get; set; }

        private ICofDocument CofDocument { get; set; }

        public ActivatePluginsThatHaveContentInDocumentPluginsTask(IPluginDictionary pluginDictionary, ICofDocument iCofDocument)
        {
            this.PluginDictionary = pluginDictionary;
            this.CofDocument = iCofDocument;
        }

        public void ActivatePluginsThatHaveContentInDocument()
        {
            Exception firstException = null;
            foreach (var pluginEntry in this.PluginDictionary.Plugins)
            {
                try
                {
                    var plugin = pluginEntry.Value;
                    // Only inactive plugins are checked; plugins in any other mode are left as
                    // they are.
                    if (plugin.Mode != PluginModeEnum.Inactive)
                    {
                        continue;
                    }
                    // Plugins without an IPluginDocumentPersistence implementation are skipped
                    // without error.
                    var pluginDocumentPersistence = plugin.GetImplementation<IPluginDocumentPersistence>();
                    if (pluginDocumentPersistence == null)
                    {
                        continue;
                    }
                    if (pluginDocumentPersistence.HasDocumentContent(this.CofDocument))
                    {
                        plugin.SetMode(PluginModeEnum.Active);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, ex, "Error during call of ActivatePluginsThatHaveContentInDocument in plugin {0}", pluginEntry.Value.Id);
                    // Later exceptions are only logged, so the caller receives the earliest
                    // failure.
                    if (firstException == null)
                    {
                        firstException = ex;
                    }
                }
            }

            // The exception is rethrown only after every plugin has been checked, so one plugin's
            // error never keeps the others inactive.
            if (firstException != null)
            {
                throw firstException;
            }
        }
    }
}
