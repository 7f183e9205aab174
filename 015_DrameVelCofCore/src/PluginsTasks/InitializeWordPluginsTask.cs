/*
 * Startup step for Word: passes the Word application object to every plugin in the dictionary.
 */
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Word;

namespace DrameVel.Cof.Core.PluginsTasks
{
    public partial class InitializeWordPluginsTask : IInitializeWordPluginsTask
    {
        private IPluginDictionary PluginDictionary { get; set; }
        private ICofWordApplication CofWordApplication { get; set; }

        public InitializeWordPluginsTask(IPluginDictionary pluginDictionary,
            ICofWordApplication cofWordApplication)
        {
            PluginDictionary = pluginDictionary;
            CofWordApplication = cofWordApplication;
        }

        public void InitializePlugins()
        {
            // Each entry is cast straight to IWordPlugin without a try, so a plugin of another
            // type, or a throwing setter, stops the loop and leaves later plugins without the
            // application.
            foreach (var kvp in PluginDictionary.Plugins)
            {
                ((IWordPlugin)kvp.Value).SetWordApplicationInStartup(CofWordApplication);
            }
        }
    }
}
