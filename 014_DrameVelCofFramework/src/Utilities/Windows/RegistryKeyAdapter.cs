/*
 * Lets registry reads go through IRegistryKey by wrapping a RegistryKey; each adapter owns its key
 * and closes it on Dispose.
 */
using Microsoft.Win32;

namespace DrameVel.Cof.Framework.Utilities.Windows
{
    /// <summary>
    /// Wraps a <see cref="RegistryKey"/> as an <see cref="IRegistryKey"/>.
    /// </summary>
    internal class RegistryKeyAdapter : IRegistryKey
    {
        private readonly RegistryKey _key;

        public RegistryKeyAdapter(RegistryKey key)
        {
            _key = key;
        }

        public IRegistryKey OpenSubKey(string name)
        {
            // The subkey is opened read-only; a missing subkey yields null rather than an adapter,
            // so callers can test the result with ?.
            var subKey = _key.OpenSubKey(name, false);
            return subKey == null ? null : new RegistryKeyAdapter(subKey);
        }

        public object GetValue(string name)
        {
            return _key.GetValue(name);
        }

        public void Dispose()
        {
            _key.Dispose();
        }
    }
}
