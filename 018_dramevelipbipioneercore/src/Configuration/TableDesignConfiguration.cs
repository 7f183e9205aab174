using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.core.Configuration
{
    /// <summary>
    /// Contains settings for the Table design.
    /// </summary>
    [Configuration]
    public class TableDesignConfiguration
    {
        /// <summary>
        /// Determines whether to use legacy or new table design tool behavior for context of already created formulas.
        /// </summary>
        public ITypedSetting<bool> UseLegacyModeForFormulaContext
        {
            get
            {
                // The hidden flag is kept in a named local, unlike the other settings, which pass
                // a literal.
                bool isHiddenForEndUsers = true; // hide it until legacy mode is removed
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                    "UseLegacyModeForFormulaContext",
                    false,
                    "Ao",
                    isHiddenForEndUsers,
                    ConfigurationLevel.Roaming);
            }
        }

        /// <summary>
        /// Determines whether to use legacy behavior or not regarding why dynamic member selector dialog in table design
        /// does not ask for variable values.
        /// </summary>
        public ITypedSetting<bool> TdLegacyDynamicMemberVariableBehavior
        {
            get
            {
                // Legacy behavior is off by default, with the hidden flag true.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting(
                "TdLegacyDynamicMemberVariableBehavior",
                false,
                "Ao",
                true,
                ConfigurationLevel.Roaming);
            }
        }
    }
}
