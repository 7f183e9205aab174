using System;

namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Part of <see cref="ITypedSetting{T}"/> interface by the value type independent part. 
    /// <see cref="ISettingGenericValueIndependentData"/> should be typically never
    /// be used standalone.
    /// Please refer to docs in <see cref="ITypedSetting{T}"/> interface.
    /// </summary>
    public interface ISettingGenericValueIndependentData
    {
        string Name { get; }

        string ConfigFilePrefix { get; }
        Type ContainingType { get; }
        IConfigReadInformation ReadInformation { get; }
        bool EqualsDefaultValue { get; }
        object DefaultValueUntyped { get; }
        bool Publish { get; }

        /// <summary>
        /// The configuration level in which setting is supposed to be stored
        /// </summary>
        ConfigurationLevel ConfigurationLevel { get; }
        /// <summary>
        /// Changes the level the value is read from. ConfigurationLevel still reports where the
        /// setting is supposed to be stored.
        /// </summary>
        void UpdateConfigurationLevelToReadFrom(ConfigurationLevel configurationLevel);

        /// <summary>
        /// When true, the default value is used instead of a persisted one.
        /// </summary>
        bool UseDefault { get; }

        /// <summary>
        /// Determines if setting will serialized/deserialized in list or how 
        /// </summary>
        bool IsComplex { get; }
        /// <summary>
        /// Tells whether the user may change this setting.
        /// </summary>
        bool AllowUserChange { get; }
    }
}
