/*
 * Defines the configuration storage levels and the record a setting keeps about where its value
 * was read from. Most members are settable, so the reading code can fill them in after loading.
 * Only the name, value, default and publish flag are read-only.
 */
namespace DrameVel.Cof.Interfaces.Configuration
{
    public enum ConfigurationLevel
    {
        Local,
        Roaming,
        Machine,
        Database
    }

    /// <summary>
    /// Information about where and how a setting was read.
    /// </summary>
    public interface IConfigReadInformation
    {
        bool IsSettingVisibleInConfigurationUi { get; set; }
        string LocationLoadedFromPath { get; set; }
        Registration LocationLoadedFrom { get; set; }
        Registration RegistrationMode { get; set; }
        ConfigurationLevel ConfigurationLevelRequested { get; set; }
        bool IsCreatedFromDefault { get; set; }
        string SettingName { get; }
        object SettingValue { get; }
        object DefaultValue { get; }
        bool Publish { get; }
        bool ValueOverwrittenAtRuntime { get; set; }
    }
}
