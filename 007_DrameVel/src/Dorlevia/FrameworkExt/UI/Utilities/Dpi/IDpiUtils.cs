/*
 * Declares DPI queries for the Office process and window, system DPI, per-visual, per-window and
 * per-monitor scale lookups, and getting or setting DPI awareness contexts.
 */
using System;
using System.Windows;
using System.Windows.Media;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi
{
    public interface IDpiUtils
    {
        bool IsDpiHandlingEnabled();
        bool IsDpiHandlingSupportedByOs();
        ProcessDpiAwareness OfficeProcessDpiAwareness { get; }
        DPI_AWARENESS_CONTEXT OfficeWindowDpiAwareness { get; }
        bool IsOfficeWindowPerMonitorAware { get; }

        DpiScale SystemDpi { get; }

        /// <summary>
        /// Each Try lookup returns whether it found a scale and delivers that scale through
        /// dpiScale.
        /// </summary>
        bool TryGetDpiForVisual(Visual visual, out DpiScale dpiScale);
        bool TryGetDpiForWindow(IntPtr windowHandle, out DpiScale dpiScale);
        bool TryGetDpiForMonitor(IntPtr monitorHandle, out DpiScale dpiScale);

        DPI_AWARENESS_CONTEXT GetThreadDpiAwarenessContext();
        DPI_AWARENESS_CONTEXT SetThreadDpiAwarenessContext(DPI_AWARENESS_CONTEXT context);
        DPI_AWARENESS_CONTEXT GetWindowDpiAwarenessContext(IntPtr hWnd);
        DPI_AWARENESS_CONTEXT GetWindowDpiAwarenessContext(int hWnd);

        DpiScale ConvertPointerToDpiScale(IntPtr wParam);
    }
}
