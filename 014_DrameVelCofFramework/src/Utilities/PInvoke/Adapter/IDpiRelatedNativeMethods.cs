using System;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.Adapter
{
    /// <summary>
    /// Part of the <see cref="IAdaptableNativeMethods"/> abstraction.
    /// Contains Win32API methods that are required for automatic theme/DPI mode detection, although it might as well be used 
    /// manually by client code.
    /// </summary>
    public interface IDpiRelatedNativeMethods : INativeMethodCheck, IWindowsApiHelpers
    {
        /// <summary>
        /// Returns the raw device capability value for the given device context. The hdc must come
        /// from GetDC and still be valid.
        /// </summary>
        int GetDeviceCaps(IntPtr hdc, DeviceParameter deviceParameter);

        /// <summary>
        /// Returns an HRESULT, not a DPI. The out values hold the DPI only when the result signals
        /// success.
        /// </summary>
        int GetDpiForMonitor(IntPtr hmonitor, MonitorDpiType dpiType, out uint dpiX, out uint dpiY);

        int GetProcessDpiAwareness(IntPtr hprocess, out ProcessDpiAwareness awareness);

        IntPtr MonitorFromPoint(WindowsApi.POINT pt, MonitorDefaultTo dwFlags);

        IntPtr MonitorFromRect(ref WindowsApi.RECT lprc, MonitorDefaultTo dwFlags);

        IntPtr MonitorFromWindow(IntPtr hwnd, MonitorDefaultTo dwFlags);

        /// <summary>
        /// Absent on older Windows versions, so check with CheckIfMethodExists before calling.
        /// </summary>
        uint GetDpiForSystem();

        IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// Every handle obtained from GetDC must be released here with the same window handle.
        /// </summary>
        bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

        DPI_AWARENESS_CONTEXT GetThreadDpiAwarenessContext();

        /// <summary>
        /// Returns the previous context, which callers must restore after scoped work on the same
        /// thread.
        /// </summary>
        DPI_AWARENESS_CONTEXT SetThreadDpiAwarenessContext(DPI_AWARENESS_CONTEXT dpiContext);

        DPI_AWARENESS_CONTEXT GetWindowDpiAwarenessContext(IntPtr hwnd);

        bool AreDpiAwarenessContextsEqual(DPI_AWARENESS_CONTEXT valueA, DPI_AWARENESS_CONTEXT valueB);
    }
}
