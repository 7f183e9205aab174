using Microsoft.Win32;

namespace DrameVel.Cof.Framework.Utilities.Windows
{
    /// <summary>
    /// Provides an access to Windows registry.
    /// </summary>
    internal class RegistryAdapter : IRegistryAccess
    {
        /// <summary>
        /// Opens a new <see cref="IRegistryKey"/> that represents the requested key on a local machine with the specified view.
        /// </summary>
        /// <param name="hive">The <see cref="RegistryHive"/> to open.</param>
        /// <param name="view">The <see cref="RegistryView"/> to open.</param>
        /// <returns>The requested <see cref="IRegistryKey"/>.</returns>
        public IRegistryKey OpenBaseKey(RegistryHive hive, RegistryView view)
        {
            // The returned wrapper holds the opened key, so releasing the underlying handle
            // depends on how the wrapper is disposed by the caller.
            return new RegistryKeyAdapter(RegistryKey.OpenBaseKey(hive, view));
        }
    }
}
