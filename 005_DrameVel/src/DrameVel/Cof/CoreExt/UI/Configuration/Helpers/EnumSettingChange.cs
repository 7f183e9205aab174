/*
 * Wraps a setting object whose type is not known at compile time and reaches its members by
 * reflection, so a UI can list an enum's names and write a chosen one back. The constructor reads
 * the name, value, default and metadata once. SetValue parses the choice into the enum type and
 * writes it through the setting's public Value setter. The local copy is updated only when that
 * write happens.
 */
using DrameVel.Cof.Interfaces.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Helpers
{
    public class EnumSettingChange
    {
        private readonly object _setting;
        private readonly Type _settingEnumType;
        private readonly string _name;
        private readonly ConfigurationLevel _configurationLevel;
        private readonly bool _allowUserChange;
        private readonly string _configFilePrefix;
        private readonly IConfigReadInformation _readInformation;

        private object _value;
        private object _defaultValue;

        public EnumSettingChange(object setting, Type settingEnumType)
        {
            _setting = setting;
            _settingEnumType = settingEnumType;

            Type runtimeType = this._setting.GetType();

            // Each GetProperty must find its member, or the call on its null result throws; a
            // value of the wrong type fails the cast.
            _name = (string)runtimeType.GetProperty("Name").GetValue(setting, null);
            _value = runtimeType.GetProperty("Value").GetValue(setting, null);
            _readInformation = (IConfigReadInformation)runtimeType.GetProperty("ReadInformation").GetValue(setting, null);
            _allowUserChange = (bool)runtimeType.GetProperty("AllowUserChange").GetValue(setting, null);
            _configFilePrefix = (string)runtimeType.GetProperty("ConfigFilePrefix").GetValue(setting, null);

            _configurationLevel = (ConfigurationLevel)runtimeType.GetProperty("ConfigurationLevel").GetValue(setting, null);

            _defaultValue = runtimeType.GetProperty("DefaultValue").GetValue(setting, null);
        }

        public string Name => _name;

        public ConfigurationLevel ConfigurationLevel => _configurationLevel;

        public bool AllowUserChange => _allowUserChange;

        public string ConfigFilePrefix => _configFilePrefix;

        public IConfigReadInformation ReadInformation => _readInformation;

        /// <summary>
        /// Returns names, not values; SetValue accepts these strings because it parses by name.
        /// </summary>
        public List<string> GetAllEnumValues()
        {
            return _settingEnumType.GetEnumNames().ToList();
        }

        public string EnumTypeName => _settingEnumType.Name;

        public void SetValue(object enumValue)
        {
            // This compares references on boxed objects, so only the very same instance exits
            // early; an equal value in another box is still parsed and written.
            if (_value == enumValue)
            {
                return;
            }

            // setting value MUST BE ENUM TYPE
            var parsedValue = Enum.Parse(_settingEnumType, enumValue.ToString());

            // Enum.Parse above throws for a name not in the enum; a Value without a public setter
            // leaves both the setting and the cached value unchanged.
            PropertyInfo propInfo = _setting.GetType().GetProperty("Value", BindingFlags.Public | BindingFlags.Instance);
            if (propInfo != null && propInfo.CanWrite)
            {
                propInfo.SetValue(_setting, parsedValue, null);
                _value = parsedValue;
            }
        }

        /// <summary>
        /// Returns the cached copy, not a fresh read from the setting.
        /// </summary>
        public object GetValue()
        {
            return _value;
        }

        public object DefaultValueUntyped => _defaultValue;

        public void UpdateConfigurationLevelToReadFrom(ConfigurationLevel configurationLevel)
        {
            // Looked up by name on each call and invoked with the level as its only argument.
            MethodInfo methodInfoInstanceUpdateConfigurationLevelToReadFrom = _setting.GetType().GetMethod("UpdateConfigurationLevelToReadFrom");

            object[] methodInputParameters = new object[] { configurationLevel };

            methodInfoInstanceUpdateConfigurationLevelToReadFrom.Invoke(_setting, methodInputParameters);
        }
    }
}
