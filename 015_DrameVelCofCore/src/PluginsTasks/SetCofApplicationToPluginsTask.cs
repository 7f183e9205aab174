/*
 * Wires every plugin to the shared application object and resets it to the Inactive mode, handling
 * each plugin separately so one failure does not stop the others.
 */
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.Core.PluginsTasks
{
    public class SetCofApplicationToPluginsTask
    {
        private ICofApplication CofApplication { get; set; }
        private IPluginDictionary PluginDictionary { get; set; }

        public SetCofApplicationToPluginsTask(IPluginDictionary iPluginDictionary,
            ICofApplication iCofApplication)
        {
            CofApplication = iCofApplication;
            PluginDictionary = iPluginDictionary;
        }

        public void SetCofApplicationToPlugins()
        {
            // Every plugin gets the same starting mode; a plugin becomes Active only through a
            // later SetMode elsewhere.
            PluginModeEnum initialMode = PluginModeEnum.Inactive;

            foreach (var kvp in PluginDictionary.Plugins)
            {
                TrySetToPlugin(kvp.Value, initialMode);
            }
        }

        private void TrySetToPlugin(IPlugin iPlugin, PluginModeEnum initialMode)
        {
            try
            {
                // The application is assigned before the mode; if this assignment throws, SetMode
                // is skipped for that plugin and its mode stays as it was.
                iPlugin.CofApplication = CofApplication;
                iPlugin.SetMode(initialMode);
            }
            catch (System.Exception ex)
            {
                Cof.Interfaces.Logging.TraceLog.Error(Framework.Logging.FrameworkLogCategory.Default, ex, "Error during call of SetCofApplicationToPlugins in plugin {0}", iPlugin.Id);
            }
        }
    }
}
