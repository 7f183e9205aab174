/*
 * Collects Win32 window calls behind one interface, together with the inherited DPI, native-check
 * and helper members, so callers can depend on it instead of on the native functions.
 */
using System;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.Adapter
{
    public interface IWindowsApi : IDpiRelatedNativeMethods, INativeMethodCheck, IWindowsApiHelpers
    {
        IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// Gets the handle to desktop window.
        /// </summary>
        /// <returns>Returns the handle to desktop window</returns>
        IntPtr GetDesktopWindow();

        bool SetWindowSubclass(IntPtr hWnd, IntPtr pfnSubclass, UIntPtr uIdSubclass, UIntPtr dwRefData);
        /// <summary>
        /// Removal matches a subclass by the same callback pointer and id that were passed to
        /// SetWindowSubclass.
        /// </summary>
        bool RemoveWindowSubclass(IntPtr hWnd, IntPtr pfnSubclass, UIntPtr uIdSubclass);

        IntPtr DefSubclassProc(IntPtr hWnd, Int32 msg, IntPtr wParam, IntPtr lParam);

        bool DragDetect(IntPtr windowHandle, int x, int y);

        IntPtr GetParent(IntPtr hWnd);
    }
}
