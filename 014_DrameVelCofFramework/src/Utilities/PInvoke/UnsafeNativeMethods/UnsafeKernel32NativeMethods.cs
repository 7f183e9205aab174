/*
 * Imports kernel32's loader calls so a caller can load a DLL, look up an exported function by
 * name, and free the module; each LoadLibrary needs a matching FreeLibrary.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.UnsafeNativeMethods
{
    [SuppressUnmanagedCodeSecurityAttribute()]
    internal static class UnsafeKernel32NativeMethods
    {
        [DllImport("kernel32.dll")]
        internal static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll")]
        internal static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll")]
        internal static extern bool FreeLibrary(IntPtr hModule);
    }
}
