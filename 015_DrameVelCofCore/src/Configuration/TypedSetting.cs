/*
 * Holds one typed configuration value with its name, prefix, default, level and flags, and
 * forwards every accepted write to an ISettingChanger. Writes to Value pass through gates. Null is
 * rejected. A runtime override without persistence blocks the write. Database-level settings
 * refuse it unless a level update came just before. ValueChanging handlers can cancel it.
 * UpdateConfigurationLevelToReadFrom sets a one-shot flag that lets the next write through and
 * makes the changer call happen even for an unchanged value. Equality and hashing use the name and
 * prefix without regard to case, plus IsComplex, the default and Publish, but never the current
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.Core.Configuration
{
    public class TypedSetting<T> : ITypedSetting<T>, ISettingGenericValueIndependentData, IEquatable<TypedSetting<T>>
    {
        private T _value;
        /// <summary>
        /// Set by UpdateConfigurationLevelToReadFrom and cleared only when the setter runs to its
        /// end; early returns, such as a cancelled change or a blocked runtime override, leave it
        /// set.
        /// </summary>
        private bool _levelUpdateAttemptAllowChangeSettingValue;
        private readonly ISettingChanger _settingChanger;
        private IConfigReadInformation _configReadInformation;
        public event EventHandler<ValueChangedEventArgs<T>> ValueChanged;
        public event ValueChangingCancelEventHandler<T> ValueChanging;
        /// <summary>
        /// When set, the getter applies it to the stored value on each read; _value itself is
        /// untouched.
        /// </summary>
        private Func<T, T> _generateRuntimeValue;
        private bool _persistWhenChanging;

        public TypedSetting(string name, T value, T defaultValue, ConfigurationLevel configurationRequestLevel, bool publish, string configPrefix,
            ISettingChanger settingChanger, bool isEncrypted) : this(name, value, defaultValue, configurationRequestLevel, publish, configPrefix, settingChanger,
            false, isEncrypted)
        {
        }

        internal TypedSetting(string name, T value, T defaultValue, ConfigurationLevel configurationRequestLevel, bool publish, string configPrefix,
            ISettingChanger settingChanger, bool isComplex, bool isEncrypted)
        {
            // Encryption is accepted only for T = string; any other T with isEncrypted throws
            // before any field is set.
            if (isEncrypted && typeof(T) != typeof(string))
                throw new InvalidOperationException("Only type of strings are allowed as encrypted settings");

            this.Name = name;
            this._value = value;
            this.DefaultValue = defaultValue;
            this.ConfigurationLevel = configurationRequestLevel;
            this.Publish = publish;
            this.ConfigFilePrefix = configPrefix;
            this._settingChanger = settingChanger;
            this.IsComplex = isComplex;
            this.IsEncrypted = isEncrypted;

            Trace.WriteLine(String.Format("Setting {0}.{1} \t\t\t\t\t{2}\t(DEF: {3})", configPrefix, name, configurationRequestLevel, defaultValue));
        }

        public string Name { get; }
        public string ConfigFilePrefix { get; }
        public Type ContainingType { get; set; }
        public bool UseDefault { get; internal set; }
        public bool IsComplex { get; }

        /// <summary>
        /// Created on first access from the current Name, Value, DefaultValue, Publish and
        /// IsEncrypted, then reused.
        /// </summary>
        public IConfigReadInformation ReadInformation =>
            _configReadInformation ?? (_configReadInformation = new ConfigurationReadInformation(Name, Value, DefaultValue, Publish, IsEncrypted));

        public T DefaultValue { get; }

        public object DefaultValueUntyped => DefaultValue;

        /// <summary>
        /// False whenever DefaultValue is null, even if Value is null as well.
        /// </summary>
        public bool EqualsDefaultValue => DefaultValue?.Equals(Value) ?? false;

        public bool IsEncrypted { get; }

        public T Value
        {
            get { return _generateRuntimeValue != null ? _generateRuntimeValue(_value) : _value; }
            set
            {
                // For non-nullable value types this comparison is always false, so only reference
                // and nullable types can hit this.
                if (value == null)
                {
                    throw new ArgumentNullException("Assigning NULL to a setting is not supported yet");
                }

                // With a runtime override active and persistWhenChanging false, writes are dropped
                // silently and no events fire.
                if (_generateRuntimeValue != null && !_persistWhenChanging)
                {
                    return;
                }

                // Database level makes AllowUserChange false, so such settings only take a write
                // right after a level update.
                if (!AllowUserChange && !_levelUpdateAttemptAllowChangeSettingValue)
                    return;

                var valueBeforeValueChanged = _value;
                
                if (_value != null)
                {
                    // Enters on a real change, or on an equal value while the level flag is set.
                    // In the second case, e.g. "x" written over "x" after a level update, no
                    // events fire, but SetValue and the changer still run with the flag true.
                    if (!_value.Equals(value) || _levelUpdateAttemptAllowChangeSettingValue)
                    {
                        var valueSettingChanged = !_value.Equals(value);
                        // Raise changing event
                        if (valueSettingChanged)
                        {
                            var changingEventArgs = new ValueChangingCancelEventArgs<T>(value);
                            OnValueChanging(changingEventArgs);
                            if (changingEventArgs.Cancel)
                            {
                                return;
                            }
                        }

                        SetValue(value);
                        _settingChanger.ChangeSettingValue(this, value, _levelUpdateAttemptAllowChangeSettingValue);
                        if (valueSettingChanged)
                        {
                            OnValueChanged(new ValueChangedEventArgs<T>(valueBeforeValueChanged, _value));
                        }
                    }
                }
                else
                {
                    // A stored null counts any new value as a change, so both events are always
                    // raised on this path.
                    var changingEventArgs = new ValueChangingCancelEventArgs<T>(value);
                    OnValueChanging(changingEventArgs);
                    if (changingEventArgs.Cancel)
                    {
                        return;
                    }
                    SetValue(value);
                    _settingChanger.ChangeSettingValue(this, value, _levelUpdateAttemptAllowChangeSettingValue);
                    OnValueChanged(new ValueChangedEventArgs<T>(valueBeforeValueChanged, _value));
                }

                _levelUpdateAttemptAllowChangeSettingValue = false;
            }
        }

        /// <summary>
        /// Any explicit write marks the setting as no longer using its default.
        /// </summary>
        private void SetValue(T value)
        {
            _value = value;
            UseDefault = false;
        }

        public bool AllowUserChange => ConfigurationLevel != ConfigurationLevel.Database;

        public ConfigurationLevel ConfigurationLevel { get; private set; }

        /// <summary>
        /// The changer receives the stored _value, not the runtime-overridden one, and the flag is
        /// raised only after that call.
        /// </summary>
        public void UpdateConfigurationLevelToReadFrom(ConfigurationLevel configurationLevel)
        {
            ConfigurationLevel = configurationLevel;
            _settingChanger.ChangeSettingConfigurationLevel(this, _value);
            _levelUpdateAttemptAllowChangeSettingValue = true;
        }

        public bool Publish { get; }

        protected virtual void OnValueChanged(ValueChangedEventArgs<T> args)
        {
            ValueChanged?.Invoke(this, args);
        }

        protected virtual void OnValueChanging(ValueChangingCancelEventArgs<T> args)
        {
            ValueChanging?.Invoke(this, args);
        }

        /// <summary>
        /// Passing null removes the override and clears ValueOverwrittenAtRuntime; reading
        /// ReadInformation here creates it if needed.
        /// </summary>
        public void OverwriteValueAtRuntime(Func<T, T> generateRuntimeValue, bool persistWhenChanging)
        {
            _generateRuntimeValue = generateRuntimeValue;
            _persistWhenChanging = persistWhenChanging;
            ReadInformation.ValueOverwrittenAtRuntime = _generateRuntimeValue != null;
        }

        public override string ToString()
        {
            return Name;
        }

        #region Equality members

        public bool Equals(TypedSetting<T> other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Value is left out, so settings with different current values still compare equal.
            // SettingsCache relies on this when it detects duplicates.
            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(ConfigFilePrefix, other.ConfigFilePrefix, StringComparison.OrdinalIgnoreCase) &&
                   IsComplex == other.IsComplex && EqualityComparer<T>.Default.Equals(DefaultValue, other.DefaultValue) && Publish == other.Publish;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact runtime type, so a subclass instance never equals a base
            // TypedSetting<T>.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((TypedSetting<T>) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same case-insensitive comparer as Equals, so "Foo" and "FOO" hash
                // alike. Multiplying by 397 mixes the fields, and unchecked lets the product wrap
                // instead of throwing.
                var hashCode = (Name != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Name) : 0);
                hashCode = (hashCode * 397) ^ (ConfigFilePrefix != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(ConfigFilePrefix) : 0);
                hashCode = (hashCode * 397) ^ IsComplex.GetHashCode();
                hashCode = (hashCode * 397) ^ EqualityComparer<T>.Default.GetHashCode(DefaultValue);
                hashCode = (hashCode * 397) ^ Publish.GetHashCode();
                return hashCode;
            }
        }

        #endregion
    }
}
