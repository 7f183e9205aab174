/*
 * Builder for one named setting: call the setters for default value, prefix, publish flag, level,
 * complexity and UI visibility, then call CreateSetting to obtain the typed setting.
 */
namespace DrameVel.Cof.Interfaces.Configuration
{
    public interface ITypedSettingBuilder<T>
    {
        string SettingName { get; }
        void SetDefaultValue(T defaultValue);
        void SetConfigPrefix(string configPrefix);
        void SetPublish(bool publish);
        void SetConfigurationLevel(ConfigurationLevel configurationLevel);
        void SetIsComplex(bool isComplex);
        void SetIsVisibleInConfigurationUi(bool isVisibleInConfigurationUi);
        ITypedSetting<T> CreateSetting();
    }
}
