using System;

namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Represents an abstraction of a single setting / property with a -
    /// if present - persisted value.
    /// The type T represents the value type of the setting.
    /// 
    /// A <see cref="ITypedSetting{T}"/> is created by
    /// a <see cref="IConfigurationFactory"/>.
    /// A setting can optionally allow that it's value is changeable by the
    /// setting, which has the internal effect of the setting being persisted.
    /// It's also possible to specify that a setting is only valid for users
    /// with certain admin rights, as some settings might for example affect
    /// the security of the whole machine or the whole application. In this
    /// case meaningful defaults must be specified, as not every user
    /// might be able to store the setting in all situations. 
    /// </summary>
    public interface ITypedSetting<T> : ISettingGenericValueIndependentData
    {
        /// <summary>
        /// Encrypted settings come only from CreateEncryptedSetting.
        /// </summary>
        bool IsEncrypted { get; }
        /// <summary>
        /// Assigning a value can raise ValueChanging, which can cancel the change, and then
        /// ValueChanged.
        /// </summary>
        T Value { get; set; }
        T DefaultValue { get; }
        event EventHandler<ValueChangedEventArgs<T>> ValueChanged;
        event ValueChangingCancelEventHandler<T> ValueChanging;
        /// <summary>
        /// Applies a function to the current value at runtime. persistWhenChanging decides whether
        /// the result is also written to storage.
        /// </summary>
        void OverwriteValueAtRuntime(Func<T, T> generateRuntimeValue, bool persistWhenChanging);
    }
}
