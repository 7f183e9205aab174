/*
 * Holds logon state as one string-keyed bag of objects, which workflow steps share through their
 * owner's Context. The typed properties and the indexer read and write the same dictionary, and
 * keys ignore case. Each typed property uses its own member name as its key through
 * CallerMemberName, so Context["systemuri"] and SystemUri reach the same entry. A read of a
 * missing key, or of a value of another type, returns that type's default instead of throwing.
 */
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization
{
    public class AuthorizationContext
    {
        public Uri SystemUri { get => GetPropertyValue<Uri>(); set => SetValue(value); }

        public System.Net.CookieContainer CookieContainer { get => GetPropertyValue<System.Net.CookieContainer>(); set => SetValue(value); }

        public string User { get => GetPropertyValue<string>(); set => SetValue(value); }

        public CloudLogonTypes LogonType { get => GetPropertyValue<CloudLogonTypes>(); set => SetValue(value); }
        /// <summary>
        /// Returns default(T) both when the key is absent and when the stored value is not a T. For
        /// example, a count stored as int and read as GetValue&lt;string&gt; gives null, and a
        /// ticket count that was never stored, read as int, gives 0.
        /// </summary>
        internal T GetValue<T>(string propertyName)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
                throw new ArgumentException(nameof(propertyName));

            return _properties.TryGetValue(propertyName, out object value) && value is T tValue
                ? tValue
                : default;
        }

        /// <summary>
        /// Ordinal keys that ignore case, so "User" and "user" are one entry; writing under either
        /// name replaces the other's value.
        /// </summary>
        private readonly IDictionary<string, object> _properties = new ConcurrentDictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public int Count => _properties.Count;

        public object this[string propName]
        {
            // Reading as object returns any stored value, including a stored null, and returns
            // null for a missing name.
            get => GetValue<object>(propName);
            set => SetValue(propName, value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private T GetPropertyValue<T>([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            return GetValue<T>(propertyName);
        }

        private void SetValue(string propertyName, object value)
        {
            if (string.IsNullOrWhiteSpace(propertyName))
                throw new ArgumentException(nameof(propertyName));

            _properties[propertyName] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SetValue(object value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            SetValue(propertyName, value);
        }

        public void Clear()
        {
            _properties.Clear();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Writes a header with the entry count, then each key and value on its own
            // tab-indented line, using each value's ToString.
            return $"AuthorizationContext Properties ({_properties.Count})\r\n\t{string.Join("\r\n\t", _properties.Select(kvp => $"{kvp.Key}: {kvp.Value}"))}";
        }
    }
}
