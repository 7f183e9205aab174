/*
 * Three subclasses of AskPluginsForMenuConfigurationTask, one per host application, each supplying
 * an AboutImageKey string and a constructor that stores the application and the plugin dictionary
 * in inherited properties.
 */
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Core.Plugin;

namespace DrameVel.Cof.Core.PluginsTasks
{
    internal class AskPluginsForMenuConfigurationTaskForExcel : AskPluginsForMenuConfigurationTask
    {
        protected override string AboutImageKey => "pioneer_excel";

        /// <summary>
        /// The inherited properties are assigned here rather than passed to a base constructor, so
        /// the base class's parameterless constructor runs first and these values are only set
        /// after it returns.
        /// </summary>
        public AskPluginsForMenuConfigurationTaskForExcel(ICofApplication cofApplication, IPluginDictionary pluginDictionary)
        {
            CofApplication = cofApplication;
            PluginDictionary = pluginDictionary;
        }
    }

    internal class AskPluginsForMenuConfigurationTaskForWord : AskPluginsForMenuConfigurationTask
    {
        protected override string AboutImageKey => "pioneer_excel";
        public AskPluginsForMenuConfigurationTaskForWord(ICofApplication cofApplication,
            IPluginDictionary pluginDictionary)
        {
            CofApplication = cofApplication;
            PluginDictionary = pluginDictionary;
        }

    }

    internal class AskPluginsForMenuConfigurationTaskForPpt : AskPluginsForMenuConfigurationTask
    {
        /// <summary>
        /// Same constructor pattern as the two classes above; only the image key returned here
        /// differs.
        /// </summary>
        protected override string AboutImageKey => "pioneer_powerpoint";

        public AskPluginsForMenuConfigurationTaskForPpt(ICofApplication cofApplication,
            IPluginDictionary pluginDictionary)
        {
            CofApplication = cofApplication;
            PluginDictionary = pluginDictionary;
        }

    }
}
