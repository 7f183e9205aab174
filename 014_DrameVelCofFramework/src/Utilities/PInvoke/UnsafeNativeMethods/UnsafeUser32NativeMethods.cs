/*
 * Declares the user32 functions this assembly calls directly to find the monitor under a point,
 * rectangle or window, read the system DPI, get and release a window's device context, and read,
 * set and compare DPI awareness contexts. A context returned by SetThreadDpiAwarenessContext can
 * be passed back to it to restore the thread's earlier awareness.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.UnsafeNativeMethods
{
    /// <summary>
    /// The attribute drops the security stack walk that the runtime otherwise performs on each call
    /// into unmanaged code.
    /// </summary>
    [SuppressUnmanagedCodeSecurityAttribute()]
    internal static class UnsafeUser32NativeMethods
    {
        [DllImport("user32.dll")]
        internal static extern IntPtr MonitorFromPoint(WindowsApi.POINT pt, MonitorDefaultTo dwFlags);

        [DllImport("user32.dll")]
        internal static extern IntPtr MonitorFromRect(ref WindowsApi.RECT lprc, MonitorDefaultTo dwFlags);

        [DllImport("user32.dll")]
        internal static extern IntPtr MonitorFromWindow(IntPtr hwnd, MonitorDefaultTo dwFlags);

        /// <summary>
        /// Available from Windows 10 version 1607 on.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern uint GetDpiForSystem();

        /// <summary>
        /// Each device context obtained here must be handed to ReleaseDC with the same window
        /// handle.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        internal static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        internal static extern DPI_AWARENESS_CONTEXT GetThreadDpiAwarenessContext();

        /// <summary>
        /// Returns the previous context, or a zero handle when the given context is invalid.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern DPI_AWARENESS_CONTEXT SetThreadDpiAwarenessContext(DPI_AWARENESS_CONTEXT dpiContext);

        [DllImport("user32.dll")]
        internal static extern DPI_AWARENESS_CONTEXT GetWindowDpiAwarenessContext(IntPtr hwnd);

        /// <summary>
        /// Awareness contexts are compared through this call rather than by comparing handle
        /// values.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool AreDpiAwarenessContextsEqual(DPI_AWARENESS_CONTEXT dpiContextA, DPI_AWARENESS_CONTEXT dpiContextB);
    }
}
