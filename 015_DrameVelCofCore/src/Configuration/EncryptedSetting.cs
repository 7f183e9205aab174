using DrameVel.Cof.Core.Interfaces;
using DrameVel.Cof.Core.Utilities;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Concurrent;
using System.Security;
using System.Text;

namespace DrameVel.Cof.Core.Configuration
{
    /// <summary>
    /// Decorates <see cref="ITypedSetting{T}"/> to transparently provide encryption at rest.
    /// Use as follows : Create() to decorate and CreateConfigurationSetting() to register instead of CreateConfigurationSetting() directly.
    /// </summary>
    [SecurityCritical]
    public class EncryptedSetting : ITypedSetting<string>, ISettingGenericValueIndependentData
    {
        /// <summary>
        /// Service for encrpytion and decryption of settings.
        /// </summary>
        private static readonly IDataProtectionService dataProtectionService = new DataProtectionService();

        /// <summary>
        /// Permits to reuse <see cref="EncryptedSetting"/> objects.
        /// </summary>
        private static readonly ConcurrentDictionary<ITypedSetting<string>, EncryptedSetting> cache = new ConcurrentDictionary<ITypedSetting<string>, EncryptedSetting>();

        /// <summary>
        /// The wrapped setting keeps the Base64 cipher text; this class only converts values as
        /// they pass in and out.
        /// </summary>
        private readonly ITypedSetting<string> _source;

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        /// <param name="source"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        private EncryptedSetting(ITypedSetting<string> source)
        {
            // Checked in the constructor so a non-encrypted setting can never be wrapped and end
            // up holding cipher text in a plain setting.
            _source = source ?? throw new ArgumentNullException(nameof(source));

            if (!source.IsEncrypted)
            {
                var message = "Provided an unencrypted setting to create an encrypted one";
                throw new ArgumentException(message);
            }
        }

        /// <summary>
        /// Creates an <see cref="EncryptedSetting"/> object given a provided <see cref="ITypedSetting{T}"/> <paramref name="source"/>.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        internal static EncryptedSetting Create(ITypedSetting<string> source)
        {
            // Returns one wrapper per source instance; GetOrAdd may run the factory more than once
            // under contention, but only one result is stored.
            return cache.GetOrAdd(source, s => new EncryptedSetting(s));
        }

        /// <summary>
        /// Represents the event occurring when the value of a setting had changed.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs<string>> ValueChanged
        {
            add { _source.ValueChanged += value; }
            remove { _source.ValueChanged -= value; }
        }

        /// <summary>
        /// Represents the event occurring when the value of a setting is changing. Listeners may cancel such changes or do cleanup afterwards.
        /// </summary>
        public event ValueChangingCancelEventHandler<string> ValueChanging
        {
            add { _source.ValueChanging += value; }
            remove { _source.ValueChanging -= value; }
        }

        /// <summary>
        /// Gets whether privacy control is enforced on the value of the setting in the <see cref="Value"/> property.
        /// </summary>
        public bool IsEncrypted => true;

        /// <summary>
        /// Gets or sets the value of the setting.
        /// </summary>
        public string Value
        {
            // Reading decrypts and writing encrypts, so callers always handle clear text.
            get => Decrypt(_source.Value);
            set => _source.Value = Encrypt(value);
        }

        /// <summary>
        /// Gets the default value.
        /// </summary>
        public string DefaultValue => _source.DefaultValue;

        /// <exclude />
        public string Name => _source.Name;

        /// <exclude />
        public string ConfigFilePrefix => _source.ConfigFilePrefix;

        /// <exclude />
        public Type ContainingType
        {
            get => _source.ContainingType;
            set
            {
                // Setting the type works only when the source is a TypedSetting; otherwise the
                // assignment is silently ignored.
                if (_source is TypedSetting<string> typedSetting)
                {
                    typedSetting.ContainingType = value;
                }
            }
        }

        /// <exclude />
        public IConfigReadInformation ReadInformation => _source.ReadInformation;

        /// <exclude />
        public bool EqualsDefaultValue => _source.EqualsDefaultValue;

        /// <exclude />
        public object DefaultValueUntyped => _source.DefaultValueUntyped;

        /// <exclude />
        public bool Publish => _source.Publish;

        /// <exclude />
        public ConfigurationLevel ConfigurationLevel => _source.ConfigurationLevel;

        /// <exclude />
        public void UpdateConfigurationLevelToReadFrom(ConfigurationLevel configurationLevel)
        {
            _source.UpdateConfigurationLevelToReadFrom(configurationLevel);
        }

        /// <exclude />
        public bool UseDefault => _source.UseDefault;

        /// <exclude />
        public bool IsComplex => _source.IsComplex;

        /// <exclude />
        public bool AllowUserChange => _source.AllowUserChange;

        /// <exclude />
        public void OverwriteValueAtRuntime(Func<string, string> generateRuntimeValue, bool persistWhenChanging)
        {
            _source.OverwriteValueAtRuntime(generateRuntimeValue, persistWhenChanging);
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString() => Name;

        /// <summary>
        /// Encrypts the value and encodes it using base64.
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        private static string Encrypt(string plainText)
        {
            // Null and empty are stored as an empty string rather than encrypted.
            if (string.IsNullOrEmpty(plainText))
            {
                return string.Empty;
            }

            byte[] inputBytes = Encoding.UTF8.GetBytes(plainText);
            byte[] encryptedBytes = dataProtectionService.Protect(inputBytes);

            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// Unencodes the value from base64 and decrypts it.
        /// </summary>
        /// <param name="encryptedText"></param>
        /// <returns></returns>
        private static string Decrypt(string encryptedText)
        {
            // An empty stored value reads back as empty without any decryption attempt.
            if (string.IsNullOrEmpty(encryptedText))
            {
                return string.Empty;
            }

            try
            {
                byte[] inputBytes = Convert.FromBase64String(encryptedText);
                byte[] decryptedBytes = dataProtectionService.Unprotect(inputBytes);

                return Encoding.UTF8.GetString(decryptedBytes);
            }
            catch (Exception)
            {
                // Broken Base64 or data that fails to unprotect is logged and read as empty
                // instead of throwing.
                TraceLog.Warn(FrameworkLogCategory.Encryption, "Unable to decrypt the given text");
            }

            return string.Empty;
        }
    }
}
