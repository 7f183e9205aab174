using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;

namespace DrameVel.Cof.Framework.Utilities.Windows
{
    /// <summary>
    /// Reads values from the registry, looking in the 32-bit and the 64-bit view.
    /// </summary>
    public class RegistryHelper : IRegistryHelper
    {
        public static IRegistryHelper Instance { get; } = new RegistryHelper(new RegistryAdapter());

        private readonly IRegistryAccess _registryAccess;

        internal RegistryHelper(IRegistryAccess registryAccess)
        {
            _registryAccess = registryAccess;
        }

        public object GetValueFromRegistry(string registryKey, string valueName, RegistryHive registryHive, RegistryView registryView)
        {
            try
            {
                using (var baseKey = _registryAccess.OpenBaseKey(registryHive, registryView))
                using (var key = baseKey?.OpenSubKey(registryKey))
                {
                    return key?.GetValue(valueName);
                }
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is System.IO.IOException || ex is PlatformNotSupportedException)
            {
                return null;
            }
        }

        /// <summary>
        /// The preferred view is read first (the 64-bit one when none is given); the other view
        /// only when the value is missing there.
        /// </summary>
        public object GetValueFrom32And64BitRegistry(string registryKey, string valueName, RegistryHive registryHive, RegistryView? preferredRegistryView = null)
        {
            var first = preferredRegistryView ?? RegistryView.Registry64;
            var second = first == RegistryView.Registry32 ? RegistryView.Registry64 : RegistryView.Registry32;
            return GetValueFromRegistry(registryKey, valueName, registryHive, first)
                   ?? GetValueFromRegistry(registryKey, valueName, registryHive, second);
        }

        public bool TryGetValueFrom32And64BitRegistry<T>(string registryKey, string valueName, RegistryHive registryHive, out T value, RegistryView? preferredRegistryView = null)
        {
            return TryGetValueFrom32And64BitRegistry(registryKey, valueName, new[] { registryHive }, out value, preferredRegistryView);
        }

        /// <summary>
        /// The hives are read in the given order; the first one that holds a value convertible to
        /// <typeparamref name="T"/> wins.
        /// </summary>
        public bool TryGetValueFrom32And64BitRegistry<T>(string registryKey, string valueName, IEnumerable<RegistryHive> registryHives, out T value, RegistryView? preferredRegistryView = null)
        {
            foreach (var hive in registryHives)
            {
                var raw = GetValueFrom32And64BitRegistry(registryKey, valueName, hive, preferredRegistryView);
                if (raw == null)
                    continue;
                try
                {
                    value = typeof(T) == typeof(bool)
                        ? (T)(object)ToBool(raw)
                        : (T)Convert.ChangeType(raw, typeof(T), CultureInfo.InvariantCulture);
                    return true;
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                }
            }
            value = default(T);
            return false;
        }

        public bool TryGetValueFrom32And64BitRegistry(string registryKey, string valueName, RegistryHive registryHive, out bool value, RegistryView? preferredRegistryView = null)
        {
            return TryGetValueFrom32And64BitRegistry<bool>(registryKey, valueName, new[] { registryHive }, out value, preferredRegistryView);
        }

        /// <summary>
        /// A DWORD counts as true when it is not 0; a string may hold a number or true/false.
        /// </summary>
        private static bool ToBool(object raw)
        {
            if (raw is int number)
                return number != 0;
            var text = Convert.ToString(raw, CultureInfo.InvariantCulture).Trim();
            return int.TryParse(text, out var parsed) ? parsed != 0 : bool.Parse(text);
        }
    }
}
