using DrameVel.Cof.Framework;
using DrameVel.Cof.Core.Plugin;
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Core.PluginsTasks.Interfaces;
using DrameVel.Cof.Core.PluginsTasks;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Core.Main.Factories
{
    /// <summary>This class is a factory class to create a AskPluginsForMenuConfigurationTask object</summary>
    public class AskPluginsForMenuConfigurationTaskFactory : IAskPluginsForMenuConfigurationTaskFactory
    {
        #region --- public properties ---
        #endregion

        #region --- private or protected fields ---
        #endregion

        #region --- private or protected properties ---
        /// <summary>
        /// Both values are kept as given; no null check is made here.
        /// </summary>
        private IPluginDictionary PluginDictionary { get; set; }
        private ICofApplication CofApplication { get; set; }
        #endregion

        #region --- public methods ---

        /// <summary>
        ///  Initializes a new instance of the <see cref="AskPluginsForMenuConfigurationTaskFactory"/> class
        /// </summary>
        /// <param name="pluginDictionary">IPluginDictionary instance</param>
        public AskPluginsForMenuConfigurationTaskFactory(IPluginDictionary pluginDictionary, ICofApplication cofApplication)
        {
            this.PluginDictionary = pluginDictionary;
            this.CofApplication = cofApplication;
        }

        /// <summary>Creates the ask plugins for menu configuration task</summary>
        /// <returns>Return IAskPluginsForMenuConfigurationTask instance</returns>
        /// <remarks>This method create a new task for batch handle Plugins's ConfigureMenu method call.</remarks>
        public IAskPluginsForMenuConfigurationTask CreateAskPluginsForMenuConfigurationTask()
        {
            // Reads OfficeApplication on each call, so the chosen task follows the application
            // passed to the constructor.
            switch (CofApplication.OfficeApplication)
            {
                case OfficeApplicationEnum.Excel:
                    return new AskPluginsForMenuConfigurationTaskForExcel(CofApplication, this.PluginDictionary);
                case OfficeApplicationEnum.PowerPoint:
                    return new AskPluginsForMenuConfigurationTaskForPpt(CofApplication, this.PluginDictionary);
                case OfficeApplicationEnum.Word:
                    return new AskPluginsForMenuConfigurationTaskForWord(CofApplication, this.PluginDictionary);
                // Any other host value falls through to the Excel task below rather than throwing.
                default:
                    break;
            }
            return new AskPluginsForMenuConfigurationTaskForExcel(CofApplication, this.PluginDictionary);
        }
        #endregion

        #region --- private or protected methods ---
        #endregion
    }
}
