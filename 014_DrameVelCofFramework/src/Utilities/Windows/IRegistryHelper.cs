using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;

namespace DrameVel.Cof.Framework.Utilities.Windows
{
    /// <summary>
    /// Reads take a hive and a view because the 32-bit and 64-bit views of the registry can hold
    /// different values for the same key.
    /// </summary>
    public interface IRegistryHelper
    {
        /// <summary>
        /// Gets the value from registry based on key name, value and registry hive.
        /// </summary>
        /// <param name="registryKey">Registry key</param>
        /// <param name="valueName">Registry value</param>
        /// <param name="registryHive">Registry hive</param>
        /// <param name="registryView">Registry view</param>
        /// <returns>Value for given key inside registry section.</returns>
        [SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
        object GetValueFromRegistry(string registryKey, string valueName, RegistryHive registryHive, RegistryView registryView);

        /// <summary>
        /// Gets the value from registry combining 32 and 64 bit registry.
        /// </summary>
        /// <param name="registryKey">Registry key</param>
        /// <param name="valueName">Registry value</param>
        /// <param name="registryHive">Registry hive</param>
        /// <param name="preferredRegistryView">The registry view to use when searching the registry. This is optional and defaults to trying using the registry view based on the CPU architecture</param>
        /// <returns>Value for given key inside registry section.</returns>
        object GetValueFrom32And64BitRegistry(string registryKey, string valueName, RegistryHive registryHive, RegistryView? preferredRegistryView = null);

        /// <summary>
        /// Gets the value from registry combining 32 and 64 bit registry.
        /// </summary>
        /// <param name="registryKey">Registry key</param>
        /// <param name="valueName">Registry value</param>
        /// <param name="registryHive">Registry hive</param>
        /// <param name="value">The out parameter for the value</param>
        /// <param name="preferredRegistryView">The registry view to use when searching the registry. This is optional and defaults to trying using the registry view based on the CPU architecture</param>
        /// <returns>Value for given key inside registry section.</returns>
        bool TryGetValueFrom32And64BitRegistry<T>(string registryKey, string valueName, RegistryHive registryHive, out T value, RegistryView? preferredRegistryView = null);

        /// <summary>
        /// Gets the value from registry combining 32 and 64 bit registry.
        /// </summary>
        /// <param name="registryKey">Registry key</param>
        /// <param name="valueName">Registry value</param>
        /// <param name="registryHives">An enumeration of registry hives, in order or the registry location to search.</param>
        /// <param name="value">The actual value at the given registry location</param>
        /// <param name="preferredRegistryView">The registry view to use when searching the registry. This is optional and defaults to trying using the registry view based on the CPU architecture</param>
        /// <returns>Value for given key inside registry section.</returns>
        bool TryGetValueFrom32And64BitRegistry<T>(string registryKey, string valueName, IEnumerable<RegistryHive> registryHives, out T value, RegistryView? preferredRegistryView = null);

        /// <summary>
        /// Gets the value from registry combining 32 and 64 bit registry.
        /// </summary>
        /// <param name="registryKey">Registry key</param>
        /// <param name="valueName">Registry value</param>
        /// <param name="registryHive">Registry hive</param>
        /// <param name="value">The actual value at the given registry location</param>
        /// <param name="preferredRegistryView">The registry view to use when searching the registry. This is optional and defaults to trying using the registry view based on the CPU architecture</param>
        /// <returns>Value for given key inside registry section.</returns>
        bool TryGetValueFrom32And64BitRegistry(string registryKey, string valueName, RegistryHive registryHive, out bool value, RegistryView? preferredRegistryView = null);
    }
}
