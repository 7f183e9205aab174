/*
 * Startup step for Excel: hands the Excel application object to every plugin, then lets the
 * worksheet type manager process the worksheet type registrations it holds as pending. The manager
 * step runs only after the loop has passed the application to all plugins.
 */
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Plugin.Excel;

namespace DrameVel.Cof.Core.PluginsTasks
{
    public partial class InitializeExcelPluginsTask : IInitializeExcelPluginsTask
    {
        private IPluginDictionary PluginDictionary { get; set; }
        private ICofExcelApplication CofExcelApplication { get; set; }
        private CofWorksheetTypeManager WorksheetTypeManager { get; set; }

        public InitializeExcelPluginsTask(IPluginDictionary pluginDictionary,
            ICofExcelApplication cofExcelApplication,
            CofWorksheetTypeManager cofWorksheetTypeManager)
        {
            PluginDictionary = pluginDictionary;
            CofExcelApplication = cofExcelApplication;
            WorksheetTypeManager = cofWorksheetTypeManager;
        }

        public void InitializePlugins()
        {
            // There is no try here, so an exception from one plugin ends the loop and the
            // worksheet type step below does not run.
            foreach (var kvp in PluginDictionary.Plugins)
            {
                // A direct cast: any plugin in the dictionary that is not an IExcelPlugin throws
                // InvalidCastException.
                IExcelPlugin p = ((IExcelPlugin)kvp.Value);
                p.SetExcelApplicationInStartup(CofExcelApplication);
            }
            WorksheetTypeManager.ProcessPendingPluginWorksheetTypeRegistrations();
        }
    }
}
