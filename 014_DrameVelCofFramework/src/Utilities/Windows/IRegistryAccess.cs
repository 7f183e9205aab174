/*
 * Opens a root registry key for a hive and 32/64-bit view.
 */
using Microsoft.Win32;

namespace DrameVel.Cof.Framework.Utilities.Windows
{
    internal interface IRegistryAccess
    {
        IRegistryKey OpenBaseKey(RegistryHive hive, RegistryView view);
    }
}
