/*
 * Holds a plain string in memory and encrypts it only when it is written to XML or its encrypted
 * form is asked for. Each instance uses one of two cryptors: a static one built once from the
 * current domain and user name with CurrentUser scope, or the shared Cryptor.Default. WriteXml
 * marks the second choice with a trailing "!" on the ciphertext and ReadXml reads that mark back,
 * so a value round-trips with the same cryptor. Equality and hashing use only the plain Value.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security;
using DrameVel.Cof.Framework.Cryptography;

namespace dramevel.ip.bi.pioneer.common.Credentials.Sac
{
    [SecurityCritical]
    public sealed class CryptoString : IXmlSerializable, IEquatable<CryptoString>
    {
        // This gives the users separate cryptors and keys
        static readonly Cryptor CryptorInstance = new Cryptor((Environment.UserDomainName + "\\" + Environment.UserName).Trim(),
                                                              System.Security.Cryptography.DataProtectionScope.CurrentUser);

        /// <summary>
        /// Converting from a string always picks the per-user cryptor, because
        /// useDefaultCryptoInstance defaults to false.
        /// </summary>
        public static implicit operator CryptoString(string str)
        {
            return new CryptoString(str);
        }

        /// <summary>
        /// A null CryptoString converts to a null string instead of throwing.
        /// </summary>
        public static implicit operator string(CryptoString cryptoString)
        {
            return cryptoString?.Value;
        }

        public CryptoString()
        { }

        public CryptoString(string str, bool useDefaultCryptoInstance = false)
        {
            Value = str;
            UseDefaultCryptoInstance = useDefaultCryptoInstance;
        }

        /// <summary>
        /// When isAlreadyEncrypted is true, str is decrypted at once with the chosen cryptor, so
        /// Value holds plain text in both cases.
        /// </summary>
        public CryptoString(string str, bool useDefaultCryptoInstance, bool isAlreadyEncrypted)
        {
            Value = isAlreadyEncrypted ? (useDefaultCryptoInstance ? Cryptor.Default : CryptorInstance).Decrypt(str) : str;
            UseDefaultCryptoInstance = useDefaultCryptoInstance;
        }

        [XmlIgnore]
        public string Value { get; set; }

        [XmlIgnore]
        public bool UseDefaultCryptoInstance { get; set; }

        public string GetEncryptedValue()
        {
            return (UseDefaultCryptoInstance ? Cryptor.Default : CryptorInstance).Encrypt(Value);
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            string value = reader.ReadElementContentAsString();
            // The "!" is stripped before decryption. Example: content "abc!" means "abc" is
            // decrypted with Cryptor.Default.
            if (value.EndsWith("!"))
            {
                value = value.Substring(0, value.Length - 1);
                UseDefaultCryptoInstance = true;
            }

            // Blank content gives an empty Value without calling either cryptor.
            Value = string.IsNullOrWhiteSpace(value) ? string.Empty : (UseDefaultCryptoInstance ? Cryptor.Default : CryptorInstance).Decrypt(value);
        }

        public void WriteXml(XmlWriter writer)
        {
            var crypto = (UseDefaultCryptoInstance ? Cryptor.Default : CryptorInstance).Encrypt(Value);
            writer.WriteString(crypto + (UseDefaultCryptoInstance ? "!" : string.Empty));
        }

        public override string ToString()
        {
            return Value;
        }

        public bool Equals(CryptoString other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // UseDefaultCryptoInstance is ignored, so the same text under different cryptors
            // compares equal.
            return string.Equals(Value, other.Value);
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            CryptoString other;

            return ((other = obj as CryptoString) != null) && Equals(other);
        }

        public override int GetHashCode()
        {
            return Value?.GetHashCode() ?? 0;
        }
    }
}
