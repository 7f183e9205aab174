/*
 * Declares two SHCore.dll entry points, one for a monitor's DPI and one for a process's DPI
 * awareness; where the library cannot be loaded, calling either throws DllNotFoundException.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.UnsafeNativeMethods
{
    /// <summary>
    /// SHCore.dll exists from Windows 8.1 on. Both functions return an HRESULT.
    /// </summary>
    [SuppressUnmanagedCodeSecurityAttribute()]
    internal static class UnsafeShcoreNativeMethods
    {
        /// <summary>
        /// The DPI outputs hold meaningful values only when the result is S_OK.
        /// </summary>
        [DllImport("SHCore.dll")]
        internal static extern int GetDpiForMonitor(IntPtr hmonitor, MonitorDpiType dpiType, out uint dpiX, out uint dpiY);

        [DllImport("SHCore.dll")]
        internal static extern int GetProcessDpiAwareness(IntPtr hprocess, out ProcessDpiAwareness awareness);
    }
}
