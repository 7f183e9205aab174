/*
 * Imports GetDeviceCaps from GDI32 to read a device-context capability picked by DeviceParameter,
 * such as pixels per inch, with the last Win32 error kept.
 */
using System;
using System.Security;
using System.Windows;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;
using DrameVel.Cof.Framework.Utils;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.UnsafeNativeMethods
{
    [SuppressUnmanagedCodeSecurityAttribute()]
    internal static class UnsafeGdi32NativeMethods
    {
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", SetLastError = true)]
        internal static extern Int32 GetDeviceCaps(IntPtr hdc, DeviceParameter deviceParameter);
    }
}
