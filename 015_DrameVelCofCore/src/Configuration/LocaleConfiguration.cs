/*
 * Describes the client language settings, all under the "Cof" prefix at roaming user level: a
 * language code defaulting to "EN" and two flags defaulting to true. Each getter asks the shared
 * configuration factory for its setting on every read instead of holding it in a field.
 */
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration
{
    [DrameVel.Cof.Interfaces.Configuration.Configuration]
    public class LocaleConfiguration
    {
        /// <summary>
        /// Shared instance for callers; the constructor is still public, so other instances can be
        /// created.
        /// </summary>
        public static LocaleConfiguration Instance { get; } = new LocaleConfiguration();

        public ITypedSetting<string> ClientLanguage
        {
            get
            {
                // The key comes from nameof, so renaming a property changes the key, and values
                // stored under the old name would no longer be found.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<string>(
                    nameof(ClientLanguage),
                    "EN",
                    "Cof",
                    true,
                    DrameVel.Cof.Interfaces.Configuration.ConfigurationLevel.Roaming
                );
            }
        }

        public ITypedSetting<bool> DetermineClientLanguageFromOfficeLanguage
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    nameof(DetermineClientLanguageFromOfficeLanguage),
                    true,
                    "Cof",
                    true,
                    DrameVel.Cof.Interfaces.Configuration.ConfigurationLevel.Roaming
                );
            }
        }

        public ITypedSetting<bool> UseOfficeLanguageForFileOperations
        {
            get
            {
                // Unlike the other two settings here, this one passes false as the fourth factory
                // argument.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    nameof(UseOfficeLanguageForFileOperations),
                    true,
                    "Cof",
                    false,
                    DrameVel.Cof.Interfaces.Configuration.ConfigurationLevel.Roaming
                );
            }
        }
    }
}
