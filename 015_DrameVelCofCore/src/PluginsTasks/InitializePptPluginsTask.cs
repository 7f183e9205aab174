/*
 * Startup step for PowerPoint: passes the PowerPoint application object to every plugin in the
 * dictionary.
 */
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Ppt;

namespace DrameVel.Cof.Core.PluginsTasks
{
    public partial class InitializePptPluginsTask : IInitializePptPluginsTask
    {
        private IPluginDictionary PluginDictionary { get; set; }
        private ICofPptApplication CofPptApplication { get; set; }

        public InitializePptPluginsTask(IPluginDictionary pluginDictionary,
            ICofPptApplication cofPptApplication)
        {
            PluginDictionary = pluginDictionary;
            CofPptApplication = cofPptApplication;

        }

        public void InitializePlugins()
        {
            // Each entry is cast straight to IPptPlugin without a try, so a plugin of another
            // type, or a throwing setter, stops the loop and leaves later plugins without the
            // application.
            foreach (var kvp in PluginDictionary.Plugins)
            {
                ((IPptPlugin)kvp.Value).SetPptApplicationInStartup(CofPptApplication);
            }
        }
    }
}
