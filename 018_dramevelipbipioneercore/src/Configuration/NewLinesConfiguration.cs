using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.core.Configuration
{
    /// <summary>
    /// Contains settings for new lines.
    /// </summary>
    [Configuration]
    public class NewLinesConfiguration
    {
        /// <summary>
        /// Determines if new lines data cell input is enabled for Nodes.
        /// </summary>
        public ITypedSetting<bool> IsNewLineDataCellInputEnabledForNode
        {
            get
            {
                // Disabled by default for nodes.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "IsNewLineDataCellInputEnabledForNode",
                false,
                "Ao",
                false,
                ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines if new lines should use legacy mode or not.
        /// </summary>
        public ITypedSetting<bool> UseNewLinesLegacyMode
        {
            get
            {
                // Legacy mode is off by default and created with the hidden flag true.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "UseNewLinesLegacyMode",
                false,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }        
    }
}
