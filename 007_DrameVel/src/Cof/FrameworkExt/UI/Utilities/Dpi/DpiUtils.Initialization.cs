using System;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;
using DrameVel.Cof.FrameworkExt.Configuration;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi
{
    public partial class DpiUtils
    {
        /// <summary>
        /// Reads the setting, the Windows version and the native functions once, then the system
        /// DPI and the awareness of the Office process and its main window.
        /// </summary>
        private void InitializeDpiUtils()
        {
            _isPerMonitorAwarenessEnabled = UiConfiguration.Instance.EnablePerMonitorDpiAwareness?.Value == true;
            // Thread DPI awareness contexts exist since Windows 10 1607.
            _isWindowsVersionSufficient = _windowsVersionHelper.IsWinTenRedstoneOneOrNewer;
            CheckAvailabilityOfNativeFunctions();

            SystemDpi = GetSystemDpi();
            OfficeProcessDpiAwareness = GetProcessDpiAwareness();

            if (_isNativeFunctionGetWindowDpiAwarenessContextAvailable && _officeWindowHelper.TryGetHwndFromOfficeApplication(out IntPtr officeHwnd))
            {
                OfficeWindowDpiAwareness = GetWindowDpiAwarenessContext(officeHwnd);
                IsOfficeWindowPerMonitorAware = _isNativeFunctionAreDpiAwarenessContextsEqualAvailable
                    && (_nativeMethods.AreDpiAwarenessContextsEqual(OfficeWindowDpiAwareness, DpiAwarenessContexts.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE)
                        || _nativeMethods.AreDpiAwarenessContextsEqual(OfficeWindowDpiAwareness, DpiAwarenessContexts.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2));
            }

            LogDpiInformation();
        }
    }
}
