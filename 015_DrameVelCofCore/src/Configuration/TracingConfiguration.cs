/*
 * Each read of SettingsFolderLocation calls the global factory again, requesting a string setting
 * at machine level.
 */
using System.Configuration;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration
{
    [Configuration]
    public class TracingConfiguration
    {
        public ITypedSetting<string> SettingsFolderLocation => ConfigurationGlobals.Factory.CreateConfigurationSetting("SettingsFolderLocation", "", "Cof", false,
            ConfigurationLevel.Machine);
    }
}
