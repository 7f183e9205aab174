/*
 * Declares four boolean startup and integration flags. All of them default to false under the
 * "Cof" prefix at roaming user level, and each is fetched from the shared configuration factory on
 * every read. SupportEmbeddedMode is the only one that passes true as the fourth factory argument.
 */
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration
{
    [DrameVel.Cof.Interfaces.Configuration.Configuration]
    public class OfficeConfiguration
    {
        public ITypedSetting<bool> DebugStartup
        {
            get
            {
                // Keys here are string literals, not nameof, so this key starts with a lowercase
                // letter and stays the same if the property is renamed.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>("debugStartup", false, "Cof", false, ConfigurationLevel.Roaming);
            }
        }

        public ITypedSetting<bool> DebugInitialComRequest
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>("DebugInitialComRequest", false, "Cof", false, ConfigurationLevel.Roaming);
            }
        }

        public ITypedSetting<bool> SupportEmbeddedMode
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>("SupportEmbeddedMode", false, "Cof", true, ConfigurationLevel.Roaming);
            }
        }

        public ITypedSetting<bool> SupportCommonUI
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>("SupportCommonUI", false, "Cof", false, ConfigurationLevel.Roaming);
            }
        }
    }
}
