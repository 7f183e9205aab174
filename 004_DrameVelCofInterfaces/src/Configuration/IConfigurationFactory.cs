/*
 * Declares the factory that creates typed settings in three ways: through two
 * CreateConfigurationSetting overloads, through a step-by-step builder, or as encrypted string
 * settings. It also raises SettingRequested.
 */
using System;

namespace DrameVel.Cof.Interfaces.Configuration
{
    public interface IConfigurationFactory
    {
        /// <summary>
        /// The short overload defaults to prefix "Cof", unpublished, at Local level.
        /// </summary>
        ITypedSetting<T> CreateConfigurationSetting<T>(string name, T defaultValue, string configPrefix = "Cof", bool publish = false, ConfigurationLevel configurationLevel = ConfigurationLevel.Local);
        ITypedSetting<T> CreateConfigurationSetting<T>(string name, T defaultValue, string configPrefix, bool publish, ConfigurationLevel configurationLevel, bool isComplex,
            bool isVisibleInConfigurationUi = true, bool isEncrypted = false);
        ITypedSettingBuilder<T> CreateTypedSettingBuilder<T>(string settingName);
        ITypedSetting<string> CreateEncryptedSetting(string name, string defaultValue, string configPrefix, ConfigurationLevel configurationLevel, bool publish = true, bool isVisibleInConfigurationUi = false);
        event EventHandler<ConfigurationRequestedEventArgs> SettingRequested;
    }
}
