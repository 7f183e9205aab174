using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Interop;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Utilities.PInvoke;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;
using DrameVel.Cof.Framework.Utilities.Windows;
using DrameVel.Cof.FrameworkExt.Configuration;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities.PInvoke.Adapter;
using DrameVel.Cof.Interfaces.Excel;
namespace DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi
{
    /// <summary>
    /// Main class for utilities related to DPI (dots per inch) handling.
    /// </summary>
    public partial class DpiUtils : IDpiUtils
    {
        /// <summary>
        /// Injected so the native calls, the Office window lookup and the OS version check can be
        /// replaced; the constructor rejects null for all three.
        /// </summary>
        private readonly IDpiRelatedNativeMethods _nativeMethods;
        private readonly IOfficeWindowHelper _officeWindowHelper;
        private readonly IWindowsVersionHelper _windowsVersionHelper;

        private bool _isPerMonitorAwarenessEnabled;
        private bool _isWindowsVersionSufficient;
        private bool _isNativeFunctionGetProcessDpiAwarenessAvailable;
        private bool _isNativeFunctionGetWindowDpiAwarenessContextAvailable;
        private bool _isNativeFunctionGetThreadDpiAwarenessContextAvailable;
        private bool _isNativeFunctionSetThreadDpiAwarenessContextAvailable;
        /// <summary>
        /// Static, unlike the other availability flags, so a failed GetDpiForSystem call clears it
        /// for every instance and later lookups go straight to DeviceCaps.
        /// </summary>
        static private bool _isNativeFunctionGetDpiForSystemAvailable = false;
        private bool _isNativeFunctionGetDpiForMonitorAvailable;
        private bool _isNativeFunctionAreDpiAwarenessContextsEqualAvailable;
        /// <summary>
        /// Created on first access to Instance. If the Office application or its window helper is
        /// still null at that point, the constructor throws and Lazy caches that exception for
        /// every later access.
        /// </summary>
        private static readonly Lazy<IDpiUtils> _lazySingleton = new Lazy<IDpiUtils>(() => new DpiUtils(WindowsApiAdapter.Instance, 
            FrameworkGlobals.CofOfficeApplication?.OfficeWindowHelper,
            EnvironmentBasedWindowsVersion.Instance));
        private static readonly ILogCategory _logCat = FrameworkLogCategory.Dpi;

        /// <summary>
        /// PixelsPerInch for 100% DPI-Scaling as double.
        /// </summary>
        public const double DefaultPixelsPerInch = 96d;

        /// <summary>
        /// DPI Awareness of a Windows process relevant for Office.
        /// </summary>
        public ProcessDpiAwareness OfficeProcessDpiAwareness { get; private set; }

        /// <summary>
        /// DPI Awareness of a Windows window of the Office application.
        /// </summary>
        public DPI_AWARENESS_CONTEXT OfficeWindowDpiAwareness { get; private set; }

        /// <summary>
        /// Indicates whether the main window of the Office application is DPI aware or not.
        /// </summary>
        public bool IsOfficeWindowPerMonitorAware { get; private set; }

        /// <summary>
        /// The System DPI of the primary screen.
        /// </summary>
        public DpiScale SystemDpi { get; private set; }

        /// <summary>
        /// The identity <see cref="DpiScale"/>.
        /// </summary>
        public static DpiScale Identity { get; } = new DpiScale(1, 1);

        /// <summary>
        /// Singleton instance of <see cref="DpiUtils"/>.
        /// </summary>
        public static IDpiUtils Instance => _lazySingleton.Value;

        internal DpiUtils(IDpiRelatedNativeMethods nativeMethodsAdapter, IOfficeWindowHelper officeWindowHelper, IWindowsVersionHelper windowsVersionHelper)
        {
            _nativeMethods = nativeMethodsAdapter ?? throw new ArgumentNullException(nameof(nativeMethodsAdapter));
            _officeWindowHelper = officeWindowHelper ?? throw new ArgumentNullException(nameof(officeWindowHelper));
            _windowsVersionHelper = windowsVersionHelper ?? throw new ArgumentNullException(nameof(windowsVersionHelper));
            // InitializeDpiUtils is declared in another part of this partial class; every value
            // read afterwards, including the availability flags and SystemDpi, depends on it
            // running here.
            InitializeDpiUtils();
        }

        private void LogDpiInformation()
        {
            // All output below is written at Info level, but it only appears when Debug logging is
            // enabled for the category.
            if (!TraceLog.IsLogEnabled(_logCat, LogLevel.Debug))
            {
                return;
            }

            // Logging must never break initialization, so any failure while formatting is caught
            // and only logged.
            try
            {
                TraceLog.Info(_logCat, $"PerMonitor DPI Awareness Setting is {(_isPerMonitorAwarenessEnabled ? "enabled" : "disabled")}");
                TraceLog.Info(_logCat, $"Windows Version is {(_isWindowsVersionSufficient ? "sufficient" : "insufficient")} - {Environment.OSVersion.Version}");
                TraceLog.Info(_logCat, $"Required native functions available: {AreRequiredNativeDpiFunctionsAreAvailable()}");

                TraceLog.Info(_logCat, "System DPI: " + SystemDpi.ToReadableString());
                TraceLog.Info(_logCat, $"Office Process DPI Awareness: {OfficeProcessDpiAwareness}");
                // OfficeWindowDpiAwareness is reported only when AreDpiAwarenessContextsEqual
                // exists; otherwise the value cannot be trusted for display.
                TraceLog.Info(_logCat, _isNativeFunctionAreDpiAwarenessContextsEqualAvailable
                    ? $"Office Main Window DPI Awareness: {OfficeWindowDpiAwareness}"
                    : "Office Main Window DPI Awareness: Unknown / Not Available - Native Function not available");
                TraceLog.Info(_logCat, $"Office Per Monitor Awareness: {IsOfficeWindowPerMonitorAware} " +
                                  $"- {(IsOfficeWindowPerMonitorAware ? "Probably best appearance enabled" : "Probably compatibility mode enabled or not able to handle PerMonitor")}");
            }
            catch (Exception e)
            {
                TraceLog.Error(_logCat, e, "Error during summarizing DPI Information");
            }
        }

        /// <summary>
        /// Retrieves the DPI awareness level of the current process.
        /// </summary>
        /// <returns>The DPI awareness level of the current process. If there was a problem, either <see cref="ProcessDpiAwareness.DPI_AWARENESS_UNAWARE"/>, a critical error or <see cref="ProcessDpiAwareness.DPI_AWARENESS_INVALID"/> is returned.</returns>
        private ProcessDpiAwareness GetProcessDpiAwareness()
        {
            // DPI_AWARENESS_INVALID is returned when the native function is missing, and it stays so if the
            // call throws before the out value is written.
            ProcessDpiAwareness dpiAwareness = ProcessDpiAwareness.DPI_AWARENESS_INVALID;
            if (!_isNativeFunctionGetProcessDpiAwarenessAvailable)
            {
                return dpiAwareness;
            }

            // Process.GetCurrentProcess is used because the add-in runs inside the Office process,
            // so this handle is the Office process.
            IntPtr processHandle = Process.GetCurrentProcess().Handle;
            try
            {
                // The native return value is ignored; the out value is used whether or not the
                // call reports success.
                _nativeMethods.GetProcessDpiAwareness(processHandle, out dpiAwareness);
            }
            catch (Exception e)
            {
                TraceLog.Error(_logCat, e, "Exception occurred while retrieving System DPI");
            }

            return dpiAwareness;
        }

        /// <summary>
        /// Gets the DPI awareness context of the calling thread.
        /// </summary>
        /// <returns>The DPI awareness context of the calling thread.</returns>
        public DPI_AWARENESS_CONTEXT GetThreadDpiAwarenessContext()
        {
            // Callers should check IsDpiHandlingSupportedByOs first, because this and the setter
            // below call the native function without checking that it is available.
            return _nativeMethods.GetThreadDpiAwarenessContext();
        }

        /// <summary>
        /// Sets the DPI awareness context for the current thread to the provided value.
        /// </summary>
        /// <param name="context">The DPI_AWARENESS_CONTEXT for the current thread.</param>
        /// <returns>The DPI_AWARENESS_CONTEXT for the current thread before this function was called.</returns>
        public DPI_AWARENESS_CONTEXT SetThreadDpiAwarenessContext(DPI_AWARENESS_CONTEXT context)
        {
            return _nativeMethods.SetThreadDpiAwarenessContext(context);
        }

        /// <summary>
        /// Gets DPI awareness context of the specified window.
        /// </summary>
        /// <param name="hWnd">The window handle.</param>
        /// <returns>The DPI awareness context of the window.</returns>
        public DPI_AWARENESS_CONTEXT GetWindowDpiAwarenessContext(IntPtr hWnd)
        {
            return _nativeMethods.GetWindowDpiAwarenessContext(hWnd);
        }

        /// <inheritdoc cref="GetWindowDpiAwarenessContext(IntPtr)"/>
        /// <param name="hWnd">The window handle.</param>
        public DPI_AWARENESS_CONTEXT GetWindowDpiAwarenessContext(int hWnd)
        {
            return GetWindowDpiAwarenessContext(new IntPtr(hWnd));
        }

        /// <summary>
        /// Checks the availability of required native methods needed in the DPI handling.
        /// If something goes wrong or the method is unavailable the corresponding variable is set to false.
        /// </summary>
        private void CheckAvailabilityOfNativeFunctions()
        {
            TraceLog.Info(_logCat, "Checking availability of required native functions");
            // Any failure in a single check only marks that one function as unavailable; the
            // checks do not depend on each other.
            _isNativeFunctionGetDpiForMonitorAvailable = CheckNativeFunctionAvailability("SHCore.dll", "GetDpiForMonitor");
            _isNativeFunctionGetWindowDpiAwarenessContextAvailable = CheckNativeFunctionAvailability("user32.dll", "GetWindowDpiAwarenessContext");
            _isNativeFunctionGetThreadDpiAwarenessContextAvailable = CheckNativeFunctionAvailability("user32.dll", "GetThreadDpiAwarenessContext");
            _isNativeFunctionSetThreadDpiAwarenessContextAvailable = CheckNativeFunctionAvailability("user32.dll", "SetThreadDpiAwarenessContext");
            _isNativeFunctionAreDpiAwarenessContextsEqualAvailable = CheckNativeFunctionAvailability("user32.dll", "AreDpiAwarenessContextsEqual");
            _isNativeFunctionGetProcessDpiAwarenessAvailable = CheckNativeFunctionAvailability("SHCore.dll", "GetProcessDpiAwareness");
            // GetDpiForSystem is not part of AreRequiredNativeDpiFunctionsAreAvailable, because
            // GetSystemDpi can fall back to DeviceCaps without it.
            _isNativeFunctionGetDpiForSystemAvailable = CheckNativeFunctionAvailability("user32.dll", "GetDpiForSystem");
            TraceLog.Info(_logCat, "Finished checking availability of required native functions");
        }

        private bool CheckNativeFunctionAvailability(string dllName, string functionName)
        {
            // Empty or whitespace names are rejected as well as null, even though the exception
            // type is ArgumentNullException.
            if (string.IsNullOrWhiteSpace(dllName)) throw new ArgumentNullException(nameof(dllName));
            if (string.IsNullOrWhiteSpace(functionName)) throw new ArgumentNullException(nameof(functionName));

            try
            {
                bool result = _nativeMethods.CheckIfMethodExists(dllName, functionName);
                if(result)
                    TraceLog.Verbose(_logCat, $"{functionName} - Successfully loaded from {dllName} ");
                else
                    TraceLog.Info(_logCat, $"{functionName} - Couldn't get loaded from {dllName}. Apparently not available. ");
                return result;
            }
            catch (Exception e)
            {
                TraceLog.Error(_logCat, e, $"{functionName} - Exception occurred while trying to load it from {dllName}");
                return false;
            }
        }

        /// <summary>
        /// Indicates whether the <see cref="IDpiUtils"/> will handle DPI awareness for the office window or not.
        /// This depends on mainly three factors, the availability of required native functions, the Windows OS and the settings (e.g. AppConfig setting or debug).
        /// </summary>
        /// <returns><c>true</c> if the <see cref="IDpiUtils"/> will handle DPI awareness for the office window. Otherwise <c>false</c>.</returns>
        public bool IsDpiHandlingEnabled()
        {
            UiConfiguration uiConfiguration = UiConfiguration.Instance;
            // The check is against true rather than truthiness, so a missing configuration, a
            // missing setting or a null value all turn DPI handling off.
            if (uiConfiguration?.EnablePerMonitorDpiAwareness?.Value != true)
            {
                return false;
            }

            // Office Version < 2016, Project does not reference Framework, usually unittesting
            if (FrameworkGlobals.CofOfficeApplication is ICofExcelApplication == false)
            {
                return false;
            }

            return IsDpiHandlingSupportedByOs();
        }

        /// <summary>
        /// Indicates whether DPI handling is supported by the underlying operating system or not.
        /// Please note: The configuration object is not checked and no further environment check (e.g. if we are running in a XL* Context) is done here (in contrast to <see cref="IsDpiHandlingEnabled"/>).
        /// </summary>
        /// <returns><c>true</c> if DPI handling is supported, otherwise <c>false</c>.</returns>
        public bool IsDpiHandlingSupportedByOs()
        {
            if (!_isWindowsVersionSufficient)
                return false;
            return AreRequiredNativeDpiFunctionsAreAvailable();
        }
        
        private bool AreRequiredNativeDpiFunctionsAreAvailable()
        {
            // GetProcessDpiAwareness and GetDpiForSystem are not required here, because both have
            // fallbacks.
            return _isNativeFunctionGetThreadDpiAwarenessContextAvailable &&
                   _isNativeFunctionSetThreadDpiAwarenessContextAvailable &&
                   _isNativeFunctionAreDpiAwarenessContextsEqualAvailable &&
                   _isNativeFunctionGetWindowDpiAwarenessContextAvailable &&
                   _isNativeFunctionGetDpiForMonitorAvailable;
        }

        /// <summary>
        /// Gets the system DPI.
        /// </summary>
        /// <returns>The systems DPI for the primary screen.</returns>
        private DpiScale GetSystemDpi()
        {
            if (_isNativeFunctionGetDpiForSystemAvailable)
            {
                try
                {
                    return GetDpiForSystem();
                }
                catch (Exception e)
                {
                    // Clearing the flag means one failure switches every later call to DeviceCaps,
                    // so the exception is not thrown again on each call.
                    _isNativeFunctionGetDpiForSystemAvailable = false;
                    TraceLog.Warn(_logCat, e, "Couldn't retrieve System DPI via GetDpiForSystem. Falling back to DeviceCaps");
                }
            }

            return this.GetSystemDpiFromDeviceCaps();
        }

        /// <summary>
        /// Gets the system DPI via native dpi method.
        /// </summary>
        /// <returns>The system dpi for the primary screen.</returns>
        private DpiScale GetDpiForSystem()
        {
            var dpi = _nativeMethods.GetDpiForSystem();
            return CreateDpiScaleFromPixelsPerInch(dpi, dpi);
        }

        /// <summary>
        /// Gets the system DPI via DeviceCaps.
        /// This method should be used when the "GetDpiForSystem" function is not available (available since Windows 10 1607).
        /// </summary>
        /// <returns>The system dpi for the primary screen.</returns>
        private DpiScale GetSystemDpiFromDeviceCaps()
        {
            IntPtr hdc = IntPtr.Zero;
            try
            {
                // https://blogs.msdn.microsoft.com/oldnewthing/20031031-00/?p=42073
                // Retrieve the device context for the primary monitor -> IntPtr.Zero for Retrieving the device context (DC) for the entire screen
                // GetDC: The return value is the handle to the DC for the window's client area, indicates failure if NULL
                hdc = _nativeMethods.GetDC(IntPtr.Zero);
                // If no device context can be obtained, Identity (1.0, meaning 96 DPI) is returned
                // instead of failing.
                if (hdc == IntPtr.Zero)
                {
                    return Identity;
                }

                // Logpixelsx/-y: Logical pixels per logical inch on the device in the horizontal/vertical
                // https://msdn.microsoft.com/de-de/library/windows/desktop/dd144877(v=vs.85).aspx
                var horizontalPixelsPerInch = _nativeMethods.GetDeviceCaps(hdc, DeviceParameter.LOGPIXELSX);
                var verticalPixelsPerInch = _nativeMethods.GetDeviceCaps(hdc, DeviceParameter.LOGPIXELSY);
                // X and Y are read separately; for example, LOGPIXELSX of 144 gives a scale of
                // 1.5.
                return CreateDpiScaleFromPixelsPerInch(horizontalPixelsPerInch, verticalPixelsPerInch);
            }
            finally
            {
                // Release only happens when GetDC succeeded, and it runs even if GetDeviceCaps
                // throws.
                if (hdc != IntPtr.Zero)
                {
                    _nativeMethods.ReleaseDC(IntPtr.Zero, hdc);
                }
            }
        }

        /// <summary>
        /// Tries to get the current DPI on the specific monitor,the specified visual is on.
        /// If that fails <see cref="SystemDpi"/> is returned.
        /// </summary>
        /// <param name="visual">The visual for whom the monitor DPI is retrieved.</param>
        /// <param name="dpiScale">
        /// The monitor DPI. If the monitor DPI couldn't be retrieved, the <see cref="SystemDpi"/> is returned.
        /// </param>
        /// <returns>
        /// <c>true</c> if the monitor DPI on which the visual is on could be retrieved, otherwise <c>false</c>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// Is thrown when the given <paramref name="visual"/> is null.
        /// </exception>
        public bool TryGetDpiForVisual(Visual visual, out DpiScale dpiScale)
        {
            if (visual == null) throw new ArgumentNullException(nameof(visual));

            // A visual that is not yet shown, or that is hosted somewhere other than an
            // HwndSource, has no window handle, so the system DPI is used instead.
            if (!(PresentationSource.FromVisual(visual) is HwndSource presentationSource))
            {
                TraceLog.Warn(_logCat, "Couldn't retrieve Monitor DPI for visual. Visual is not of type HwndSource");
                dpiScale = GetSystemDpi();
                return false;
            }

            // NEAREST means a window placed off-screen still maps to a monitor, so the handle is
            // normally non-zero.
            IntPtr monitorMaybe = _nativeMethods.MonitorFromWindow(presentationSource.Handle, MonitorDefaultTo.MonitorDefaultToNearest);
            return TryGetDpiForMonitor(monitorMaybe, out dpiScale);
        }

        /// <summary>
        /// Tries to get the current DPI on the specific monitor, the specified window is on.
        /// If that fails <see cref="SystemDpi"/> is returned.
        /// </summary>
        /// <param name="windowHandle">The handle of the window for whom the monitor DPI is retrieved.</param>
        /// <param name="dpiScale">
        /// The monitor DPI. If the monitor DPI couldn't be retrieved, the <see cref="SystemDpi"/> is returned.
        /// </param>
        /// <returns>
        /// <c>true</c> if the monitor DPI on which the window is on could be retrieved, otherwise <c>false</c>.
        /// </returns>
        public bool TryGetDpiForWindow(IntPtr windowHandle, out DpiScale dpiScale)
        {
            IntPtr monitorMaybe = _nativeMethods.MonitorFromWindow(windowHandle, MonitorDefaultTo.MonitorDefaultToNearest);
            return TryGetDpiForMonitor(monitorMaybe, out dpiScale);
        }

        /// <summary>
        /// Tries to get the current DPI of the specified monitor.
        /// If the monitor DPI isn't available and therefore <see cref="SystemDpi"/> is returned instead, <c>false</c> is returned.
        /// </summary>
        /// <param name="monitorHandle">The handle to the monitor on which the DPI should be retrieved.</param>
        /// <param name="dpiScale">
        /// The monitor DPI. If the monitor DPI couldn't be retrieved, the <see cref="SystemDpi"/> is returned.
        /// </param>
        /// <returns>
        /// <c>true</c> if the monitor DPI could be retrieved, otherwise <c>false</c>.
        /// </returns>
        public bool TryGetDpiForMonitor(IntPtr monitorHandle, out DpiScale dpiScale)
        {
            // GetDpiForMonitor needs Windows 8.1 or newer, so this check comes before the
            // availability flag.
            if (!_windowsVersionHelper.IsWinEightOneOrNewer)
            {
                TraceLog.Warn(_logCat, $"Couldn't retrieve Monitor DPI for monitor handle {monitorHandle}. Windows version below 8.1");
                dpiScale = GetSystemDpi();
                return false;
            }

            if (!_isNativeFunctionGetDpiForMonitorAvailable || monitorHandle == IntPtr.Zero)
            {
                TraceLog.Warn(_logCat, $"Couldn't retrieve Monitor DPI for monitor handle {monitorHandle}. Native Method not available.");
                dpiScale = GetSystemDpi();
                return false;
            }

            // MDT_Default selects the effective DPI, which is the value scaling is based on.
            var getDpiForMonitorResult = _nativeMethods.GetDpiForMonitor(monitorHandle, MonitorDpiType.Default, out uint dpiX, out uint dpiY);
            // Any HRESULT other than S_OK, including other success codes, is treated as a failure
            // and falls back to the system DPI.
            if (getDpiForMonitorResult != HResult.S_OK)
            {
                TraceLog.Warn(_logCat, $"Trying to retrieve Monitor DPI for monitor handle {monitorHandle} failed");
                dpiScale = GetSystemDpi();
                return false;
            }

            // For example, 120 DPI in both directions gives a scale of 1.25.
            dpiScale = CreateDpiScaleFromPixelsPerInch(dpiX, dpiY);
            return true;
        }

        /// <summary>
        /// Converts to <see cref="DpiScale"/> from the given wParam of the WM_DPICHANGE message.
        /// </summary>
        /// <param name="wParam">
        /// The wParam of the WM_DPICHANGE message we want to extract DPI information from.
        /// </param>
        /// <returns>
        /// A new <see cref="DpiScale"/> out of the wParam of WM_DPICHANGE message.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Is thrown when the given <paramref name="wParam"/> is zero.
        /// </exception>
        public DpiScale ConvertPointerToDpiScale(IntPtr wParam)
        {
            // The message parameter is not expected to be zero; a zero is rejected instead of
            // producing a 0 DPI scale.
            if (wParam == IntPtr.Zero)
            {
                throw new ArgumentException(nameof(wParam));
            }

            // WM_DPICHANGED carries the X DPI in the low word and the Y DPI in the high word of
            // wParam.
            var dpiX = _nativeMethods.SignedLOWORD(wParam);
            var dpiY = _nativeMethods.SignedHIWORD(wParam);
            // A mismatch is only logged; both values are still used as they are.
            if (dpiX != dpiY)
            {
                TraceLog.Warn(_logCat, "X- and Y- DPI values do not match. Unexpected behavior in Windows.");
            }

            return this.CreateDpiScaleFromPixelsPerInch(dpiX, dpiY);
        }

        private DpiScale CreateDpiScaleFromPixelsPerInch(double pixelPerInchX, double pixelPerInchY)
        {
            // Scale is relative to 96 DPI; for example, 144 gives 1.5 and 96 gives 1.0.
            return new DpiScale(pixelPerInchX / DefaultPixelsPerInch, pixelPerInchY / DefaultPixelsPerInch);
        }
    }
}
