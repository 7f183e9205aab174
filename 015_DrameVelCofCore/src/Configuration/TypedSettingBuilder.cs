/*
 * Collects the options for one setting through setters and passes them to the factory in
 * CreateSetting. Unless changed, the prefix is empty, publish is true, the level is Machine, the
 * setting is not complex, it is visible in the UI and the default is default(T).
 */
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration
{
    public class TypedSettingBuilder<T> : ITypedSettingBuilder<T>
    {
        private T _defaultValue;
        private string _configPrefix = string.Empty;
        private bool _publish = true;
        private ConfigurationLevel _configurationLevel = ConfigurationLevel.Machine;
        
        private bool _isComplex;
        private bool _isVisibleInConfigurationUi = true;
        private readonly IConfigurationFactory _factory;

        public TypedSettingBuilder(IConfigurationFactory factory, string settingName)
        {
            _factory = factory;
            SettingName = settingName;
        }

        public string SettingName { get; }

        public void SetDefaultValue(T defaultValue)
        {
            _defaultValue = defaultValue;
        }

        public void SetConfigPrefix(string configPrefix)
        {
            _configPrefix = configPrefix;
        }

        public void SetPublish(bool publish)
        {
            _publish = publish;
        }

        public void SetConfigurationLevel(ConfigurationLevel configurationLevel)
        {
            _configurationLevel = configurationLevel;
        }

        public void SetIsComplex(bool isComplex)
        {
            _isComplex = isComplex;
        }
        
        public void SetIsVisibleInConfigurationUi(bool isVisibleInConfigurationUi)
        {
            _isVisibleInConfigurationUi = isVisibleInConfigurationUi;
        }

        public ITypedSetting<T> CreateSetting()
        {
            // Each call asks the factory again with the values set so far, so the builder can be
            // reused. The last argument is always false.
            return _factory.CreateConfigurationSetting(SettingName, _defaultValue, _configPrefix, _publish, _configurationLevel, _isComplex, _isVisibleInConfigurationUi, false);
        }
    }
}
