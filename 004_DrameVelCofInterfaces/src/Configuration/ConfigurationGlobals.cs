/*
 * Keeps the process-wide configuration factory and a separately stored tracing factory. It adds
 * string extension methods that turn a setting name into a typed setting through whichever factory
 * is current at call time. All members read or write the same static state without locking.
 * Because of the null-conditional call, every extension returns null while Factory is unset.
 */
namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Global access to the configuration factory and extension methods for creating settings.
    /// </summary>
    public static class ConfigurationGlobals
    {
        private static IConfigurationFactory _tracingFactory;

        public static IConfigurationFactory Factory { get; set; }

        public static IConfigurationFactory FactoryForTracing
        {
            get { return _tracingFactory; }
        }

        public static void SetFactoryForTracing(IConfigurationFactory tracingFactory)
        {
            _tracingFactory = tracingFactory;
        }

        /// <summary>
        /// Replaces the factory by the tracing factory, if one was set.
        /// </summary>
        public static void SwitchFactoryForTracing()
        {
            // Without a stored tracing factory the switch does nothing, so Factory is never
            // replaced by null here; once switched, Factory and FactoryForTracing reference the
            // same instance.
            if (_tracingFactory == null)
                return;

            Factory = _tracingFactory;
        }

        public static ITypedSetting<string> ToEncryptedSetting(this string name, string defaultValue, string configPrefix)
        {
            // Encrypted settings from this helper are always created at Local level, published,
            // and hidden from the configuration UI, whatever the caller wants.
            return Factory?.CreateEncryptedSetting(name, defaultValue, configPrefix, ConfigurationLevel.Local, true, false);
        }

        public static ITypedSetting<T> ToSetting<T>(this string name, T defaultValue, string configPrefix, bool publish, ConfigurationLevel configurationLevel,
            bool isComplex = false, bool isVisibleInConfigurationUi = true)
        {
            return Factory?.CreateConfigurationSetting(name, defaultValue, configPrefix, publish, configurationLevel, isComplex, isVisibleInConfigurationUi, false);
        }

        public static ITypedSetting<T> ToHiddenUserSetting<T>(this string name, T defaultValue, string configPrefix, bool publish = true)
        {
            // Hidden and public user settings differ only in UI visibility: both are Roaming and
            // never complex.
            return name.ToSetting(defaultValue, configPrefix, publish, ConfigurationLevel.Roaming, false, false);
        }

        public static ITypedSetting<T> ToPublicUserSetting<T>(this string name, T defaultValue, string configPrefix, bool publish = true)
        {
            return name.ToSetting(defaultValue, configPrefix, publish, ConfigurationLevel.Roaming, false, true);
        }

        public static ITypedSetting<T> ToPublicAdminSetting<T>(this string name, T defaultValue, string configPrefix, bool publish = true, bool isVisibleInUi = true,
            bool isComplex = false)
        {
            // Admin settings go to Machine level; unlike the user helpers, complexity and UI
            // visibility are chosen by the caller.
            return name.ToSetting(defaultValue, configPrefix, publish, ConfigurationLevel.Machine, isComplex, isVisibleInUi);
        }
    }
}
