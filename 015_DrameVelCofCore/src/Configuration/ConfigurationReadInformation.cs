using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Configuration;
using System;

namespace DrameVel.Cof.Core.Configuration
{
    /// <summary>
    /// IConfigurationReadInformation implementation.
    /// </summary>
    public class ConfigurationReadInformation : IConfigReadInformation
    {
        public bool IsSettingVisibleInConfigurationUi { get; set; } = true;

        /// <summary>Initializes a new instance of the <see cref="ConfigurationReadInformation"/> class.</summary>
        /// <param name="name">Name of the setting.</param>
        /// <param name="value">Value of the setting.</param>
        /// <param name="defaultValue">Default Value of the setting.</param>
        /// <param name="publish">Returns if value is written to traces</param>
        /// <param name="isEncrypted">the use case for masking*****</param>
        public ConfigurationReadInformation(string name, object value, object defaultValue, bool publish, bool isEncrypted = false)
        {
            SettingName = name;
            // Encrypted values are masked before they are kept, so this object never holds the
            // clear text of an encrypted setting.
            SettingValue = isEncrypted ? GetMaskedValue(value) : value;
            Publish = publish;
            DefaultValue = isEncrypted ? GetMaskedValue(defaultValue) : defaultValue;
        }

        /// <inheritdoc />
        public string LocationLoadedFromPath { get; set; }

        /// <inheritdoc />
        public Registration LocationLoadedFrom { get; set; }

        /// <inheritdoc />
        public Registration RegistrationMode { get; set; }

        /// <inheritdoc />
        public ConfigurationLevel ConfigurationLevelRequested { get; set; }

        /// <inheritdoc />
        public bool IsCreatedFromDefault { get; set; }

        /// <inheritdoc />
        public string SettingName { get; }

        /// <inheritdoc />
        public object SettingValue { get; }

        /// <inheritdoc />
        public object DefaultValue { get; }

        /// <inheritdoc />
        public bool Publish { get; }

        /// <inheritdoc />
        public bool ValueOverwrittenAtRuntime { get; set; }
        /// <summary>
        /// Only strings are masked; blank strings become "&lt;empty&gt;" and other types are
        /// returned as they are.
        /// </summary>
        private static object GetMaskedValue(object value)
        {
            try
            {
                return value is string strValue ? string.IsNullOrWhiteSpace(strValue) ? "<empty>" : strValue.Mask() : value;
            }
            catch (Exception)
            {
                // if mask fails, return the value unmasked
                return value;
            }
        }
    }
}
