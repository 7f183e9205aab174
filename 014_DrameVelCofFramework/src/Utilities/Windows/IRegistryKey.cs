using System;

namespace DrameVel.Cof.Framework.Utilities.Windows
{
    /// <summary>
    /// Read-only view of an opened registry key; disposing it closes the key.
    /// </summary>
    public interface IRegistryKey : IDisposable
    {
        /// <summary>
        /// Returns null when the nested key does not exist.
        /// </summary>
        IRegistryKey OpenSubKey(string name);

        object GetValue(string name);
    }
}
