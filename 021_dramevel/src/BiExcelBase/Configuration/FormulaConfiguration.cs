/*
 * Exposes formula-related typed settings, each resolved inside its getter through
 * ConfigurationGlobals by name and default value. No field stores a setting, so every read calls
 * ConfigurationGlobals again. Four come from the factory at machine level, and the message-queue
 * setting uses ToHiddenUserSetting instead. Callers may use the shared Instance or construct their
 * own, since the class keeps no state.
 */
using DrameVel.Cof.Interfaces.Configuration;

namespace BiExcelBase.Configuration
{
    [Configuration]
    public class FormulaConfiguration
    {
        /// <summary>
        /// Created once at type initialization; because instances hold no state, it reads the same
        /// settings as a new instance would.
        /// </summary>
        public static FormulaConfiguration Instance { get; } = new FormulaConfiguration();

        public FormulaConfiguration()
        {

        }

        public ITypedSetting<bool> SapGetDataClientSideValidationOnly
        {
            get
            {
                // The first argument is the name the setting is looked up under and the second is
                // its default, false here.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("SapGetDataClientSideValidationOnly",
                                                                               false,
                                                                               "Ao",
                                                                               true,
                                                                               ConfigurationLevel.Machine);
            }
        }

        public ITypedSetting<string> SapGetDataValueListSeparator
        {
            get
            {
                // The default is a semicolon; unlike the boolean factory settings here, the fourth
                // argument is false.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("SapGetDataValueListSeparator",
                                                                           ";",
                                                                           "Ao",
                                                                           false,
                                                                           ConfigurationLevel.Machine);
            }
        }

        public ITypedSetting<bool> SetFilterComponentApplyToAllDataSources
        {
            get
            {
                // Defaults to true, the only factory-built boolean here that starts on.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("SetFilterComponentApplyToAllDataSources",
                                                                               true,
                                                                               "Ao",
                                                                               true,
                                                                               ConfigurationLevel.Machine);
            }
        }

        public ITypedSetting<bool> SAPGetDataReturnsZeroIfNoValue
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("SAPGetDataReturnsZeroIfNoValue",
                                                                               false,
                                                                               "Ao",
                                                                               true,
                                                                               ConfigurationLevel.Machine);
            }
        }

        public ITypedSetting<bool> SAPListOfMessagesClearMessageQueue
        {
            get
            {
                // Built without a ConfigurationLevel argument, unlike the other four; defaults to
                // true.
                return ConfigurationGlobals.ToHiddenUserSetting("SAPListOfMessagesClearMessageQueue",
                                                                true,
                                                                "Ao",
                                                                false);
            }
        }
    }
}
