using System;
using System.Collections.Concurrent;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities.PInvoke.Enums;
using DrameVel.Cof.Framework.Utilities.PInvoke.UnsafeNativeMethods;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.Adapter
{
    /// <summary>
    /// Concrete implementation of the <see cref="IWindowsApi"/> interface, which just forwards calls to one of the unsafe native methods implementations.
    /// </summary>
    public class WindowsApiAdapter : IWindowsApi, IDpiRelatedNativeMethods, INativeMethodCheck, IWindowsApiHelpers
    {
        /// <summary>
        /// Use an <see cref="IntPtr"/> instance and forward to <see cref="SignedHIWORD(int)"/>.
        /// </summary>
        public int SignedHIWORD(IntPtr intPtr)
        {
            // Casting through long keeps the full pointer width before unchecked narrowing to int,
            // so on 64-bit processes the upper 32 bits are dropped instead of raising an overflow;
            // only the low 32 bits matter for the word split.
            return SignedHIWORD(unchecked((int)(long)intPtr));
        }

        /// <code>#define HIWORD(l) ((WORD)(((DWORD_PTR)(l) >> 16) &amp; 0xFFFF))</code>
        public int SignedHIWORD(int n)
        {
            // The shift and mask isolate bits 16 to 31, and the cast to short makes the result
            // signed, so 0xFFFF0000 yields -1 rather than 65535, which is needed for negative
            // screen coordinates packed into message parameters.
            return unchecked((short)((n >> 16) & 0xffff));
        }

        /// <summary>
        /// Use an <see cref="IntPtr"/> instance and forward to <see cref="SignedLOWORD(int)"/>.
        /// </summary>
        public int SignedLOWORD(IntPtr intPtr)
        {
            // Same narrowing as the high-word overload: the long cast avoids an overflow exception
            // for pointer values above int range on 64-bit processes.
            return SignedLOWORD(unchecked((int)(long)intPtr));
        }

        /// <code>#define LOWORD(l)           ((WORD)(((DWORD_PTR)(l)) &amp; 0xffff))</code>
        public int SignedLOWORD(int n)
        {
            // Masking keeps bits 0 to 15 and the short cast sign-extends them, so 0x0000FFFF
            // becomes -1 and 0x00010005 becomes 5.
            return unchecked((short)(n & 0xFFFF));
        }

        /// <summary>
        /// <inheritdoc cref="CheckIfMethodExists(String, String)"/>
        /// Since the <see cref="IWindowsApi.LoadLibrary"/> and <see cref="IWindowsApi.GetProcAddress"/> calls happen outside <see cref="DllImportAttribute"/>s, we can directly catch the getting
        /// a possible <see cref="DllNotFoundException"/> or <see cref="EntryPointNotFoundException"/>.<br/>
        /// For the result cache, please refer to <see cref="MethodAvailabilityCache"/>.
        /// </summary>
        public bool CheckIfMethodExists(String library, String methodName)
        {
            // Whitespace-only names are rejected the same as null, because the cache lowercases
            // and keys on these strings and an empty key would never name a real library or
            // export.
            if (String.IsNullOrWhiteSpace(library))
            {
                throw new ArgumentNullException(nameof(library));
            }

            if (String.IsNullOrWhiteSpace(methodName))
            {
                throw new ArgumentNullException(nameof(methodName));
            }

            // Lookup cache to see if we recorded the library/method before
            if (MethodAvailabilityCache.TryGetCachedValue(library, methodName, out var isAvailable))
            {
                return isAvailable;
            }

            // Initialize problematic dll pointer with 0
            IntPtr problematicLibraryPointer = IntPtr.Zero;
            // The pointer is assigned inside the try so that the finally block can free whatever
            // was loaded on every exit path, including the early returns below.
            try
            {
                problematicLibraryPointer = LoadLibrary(library);
                if (problematicLibraryPointer == IntPtr.Zero)
                {
                    TraceLog.Info(FrameworkLogCategory.Default, $"HasFunction check for function {methodName} " +
                        $"in library {library}: Couldn't find library {library}");
                    // A missing library is cached as unavailable, so later calls for this pair
                    // return false without retrying the load.
                    MethodAvailabilityCache.AddToCache(library, methodName, false);
                    return false;
                }

                // Try to load function from dll
                if (GetProcAddress(problematicLibraryPointer, methodName) == IntPtr.Zero)
                {
                    TraceLog.Info(FrameworkLogCategory.Default, $"HasFunction check for function {methodName} " +
                        $"in library {library}: Couldn't find function {methodName}");
                    MethodAvailabilityCache.AddToCache(library, methodName, false);
                    return false;
                }

                // If we're still here, that means the specified problematic dll is available on the current system
                MethodAvailabilityCache.AddToCache(library, methodName, true);
                return true;
            }
            catch (InvalidOperationException ioe)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ioe, $"Exception occurred during {nameof(CheckIfMethodExists)} check for library {library} " +
                    $"and method {methodName}");
                throw;
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex, $"Exception occurred during {nameof(CheckIfMethodExists)} check for library {library} " +
                    $"and method {methodName}");
                MethodAvailabilityCache.AddToCache(library, methodName, false);
                return false;
            }
            finally
            {
                // Make sure to free the library again after we're done doing the test
                if (problematicLibraryPointer != IntPtr.Zero)
                {
                    // Each successful load raises the module reference count, so it must be freed
                    // here to balance it; the check avoids freeing a zero handle when loading
                    // failed or was rejected.
                    FreeLibrary(problematicLibraryPointer);
                }
            }
        }

        /// <inheritdoc cref="UnsafeGdi32NativeMethods.GetDeviceCaps"/>
        public int GetDeviceCaps(IntPtr hdc, DeviceParameter deviceParameter)
        {
            return UnsafeGdi32NativeMethods.GetDeviceCaps(hdc, deviceParameter);
        }

        /// <inheritdoc cref="UnsafeKernel32NativeMethods.LoadLibrary"/>
        /// <remarks>Check the <paramref name="dllToLoad"/> input parameter against <see cref="LoadLibraryWhitelist"/> prior to calling into <see cref="UnsafeKernel32NativeMethods.LoadLibrary"/>.</remarks>
        public IntPtr LoadLibrary(String dllToLoad)
        {
            // In order to prevent arbitrary dll loading via user-provided input parameters, we simply whitelist all relevant dynamic link libraries
            // we're checking against/using in our dialogs
            if (!LoadLibraryWhitelist.IsLibraryWhitelisted(dllToLoad))
            {
                throw new InvalidOperationException($"The requested library {dllToLoad} isn't whitelisted.");
            }
            return UnsafeKernel32NativeMethods.LoadLibrary(dllToLoad);
        }

        /// <inheritdoc cref="UnsafeKernel32NativeMethods.GetProcAddress"/>
        public IntPtr GetProcAddress(IntPtr hModule, String procedureName)
        {
            return UnsafeKernel32NativeMethods.GetProcAddress(hModule, procedureName);
        }

        /// <inheritdoc cref="UnsafeKernel32NativeMethods.FreeLibrary"/>
        public bool FreeLibrary(IntPtr hModule)
        {
            return UnsafeKernel32NativeMethods.FreeLibrary(hModule);
        }

        /// <inheritdoc cref="UnsafeShcoreNativeMethods.GetDpiForMonitor"/>
        public int GetDpiForMonitor(IntPtr hmonitor, MonitorDpiType dpiType, out uint dpiX, out uint dpiY)
        {
            return UnsafeShcoreNativeMethods.GetDpiForMonitor(hmonitor, dpiType, out dpiX, out dpiY);
        }

        /// <inheritdoc cref="UnsafeShcoreNativeMethods.GetProcessDpiAwareness"/>
        public int GetProcessDpiAwareness(IntPtr hprocess, out ProcessDpiAwareness awareness)
        {
            return UnsafeShcoreNativeMethods.GetProcessDpiAwareness(hprocess, out awareness);
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.MonitorFromPoint"/>
        public IntPtr MonitorFromPoint(WindowsApi.POINT pt, MonitorDefaultTo dwFlags)
        {
            return UnsafeUser32NativeMethods.MonitorFromPoint(pt, dwFlags);
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.MonitorFromRect"/>
        public IntPtr MonitorFromRect(ref WindowsApi.RECT lprc, MonitorDefaultTo dwFlags)
        {
            return UnsafeUser32NativeMethods.MonitorFromRect(ref lprc, dwFlags);
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.MonitorFromWindow"/>
        public IntPtr MonitorFromWindow(IntPtr hwnd, MonitorDefaultTo dwFlags)
        {
            return UnsafeUser32NativeMethods.MonitorFromWindow(hwnd, dwFlags);
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.GetDpiForSystem"/>
        public uint GetDpiForSystem()
        {
            return UnsafeUser32NativeMethods.GetDpiForSystem();
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.GetDC"/>
        public IntPtr GetDC(IntPtr hWnd)
        {
            return UnsafeUser32NativeMethods.GetDC(hWnd);
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.ReleaseDC"/>
        public bool ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            return UnsafeUser32NativeMethods.ReleaseDC(hWnd, hDC);
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.GetThreadDpiAwarenessContext"/>
        public DPI_AWARENESS_CONTEXT GetThreadDpiAwarenessContext()
        {
            return UnsafeUser32NativeMethods.GetThreadDpiAwarenessContext();
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.SetThreadDpiAwarenessContext"/>
        public DPI_AWARENESS_CONTEXT SetThreadDpiAwarenessContext(DPI_AWARENESS_CONTEXT dpiContext)
        {
            return UnsafeUser32NativeMethods.SetThreadDpiAwarenessContext(dpiContext);
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.GetWindowDpiAwarenessContext"/>
        public DPI_AWARENESS_CONTEXT GetWindowDpiAwarenessContext(IntPtr hwnd)
        {
            return UnsafeUser32NativeMethods.GetWindowDpiAwarenessContext(hwnd);
        }

        /// <inheritdoc cref="UnsafeUser32NativeMethods.AreDpiAwarenessContextsEqual"/>
        public bool AreDpiAwarenessContextsEqual(DPI_AWARENESS_CONTEXT valueA, DPI_AWARENESS_CONTEXT valueB)
        {
            return UnsafeUser32NativeMethods.AreDpiAwarenessContextsEqual(valueA, valueB);
        }

        /// <summary>
        /// Allow only sub <see cref="Type"/>s and disallow instantiation.
        /// </summary>
        protected WindowsApiAdapter()
        {
        }

        /// <summary>
        /// <strong>Adapts to method <see cref="WindowsApi.FindWindowEx"/></strong><br />
        /// 
        /// <inheritdoc cref="WindowsApi.FindWindowEx(IntPtr, IntPtr, string, string)"/>
        /// </summary>
        public IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow)
        {
            return WindowsApi.FindWindowEx(hwndParent, hwndChildAfter, lpszClass, lpszWindow);
        }

        /// <summary>
        /// <strong>Adapts to method <see cref="WindowsApi.GetDesktopWindow"/></strong><br />
        /// 
        /// <inheritdoc cref="WindowsApi.GetDesktopWindow()"/>
        /// </summary>
        public IntPtr GetDesktopWindow()
        {
            return WindowsApi.GetDesktopWindow();
        }

        /// <summary>
        /// <strong>Adapts to method <see cref="WindowsApi.SetWindowSubclass"/></strong><br />
        /// 
        /// <inheritdoc cref="WindowsApi.SetWindowSubclass(IntPtr, IntPtr, UIntPtr, UIntPtr)"/>
        /// </summary>
        public bool SetWindowSubclass(IntPtr hWnd, IntPtr pfnSubclass, UIntPtr uIdSubclass, UIntPtr dwRefData)
        {
            return WindowsApi.SetWindowSubclass(hWnd, pfnSubclass, uIdSubclass, dwRefData);
        }

        /// <summary>
        /// <strong>Adapts to method <see cref="WindowsApi.RemoveWindowSubclass"/></strong><br />
        /// 
        /// <inheritdoc cref="WindowsApi.RemoveWindowSubclass(IntPtr, IntPtr, UIntPtr)"/>
        /// </summary>
        public bool RemoveWindowSubclass(IntPtr hWnd, IntPtr pfnSubclass, UIntPtr uIdSubclass)
        {
            return WindowsApi.RemoveWindowSubclass(hWnd, pfnSubclass, uIdSubclass);
        }

        /// <summary>
        /// <strong>Adapts to method <see cref="WindowsApi.DefSubclassProc"/></strong><br />
        /// 
        /// <inheritdoc cref="WindowsApi.DefSubclassProc(IntPtr, int, IntPtr, IntPtr)"/>
        /// </summary>
        public IntPtr DefSubclassProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return WindowsApi.DefSubclassProc(hWnd, msg, wParam, lParam);
        }

        /// <summary>
        /// <strong>Adapts to method <see cref="WindowsApi.DragDetect"/></strong><br />
        /// 
        /// <inheritdoc cref="WindowsApi.DragDetect(IntPtr, int, int)"/>
        /// </summary>
        public bool DragDetect(IntPtr windowHandle, int x, int y)
        {
            return WindowsApi.DragDetect(windowHandle, x, y);
        }

        /// <summary>
        /// <strong>Adapts to method <see cref="WindowsApi.GetParent"/></strong><br />
        /// 
        /// <inheritdoc cref="WindowsApi.GetParent(IntPtr)"/>
        /// </summary>
        public IntPtr GetParent(IntPtr hWnd)
        {
            return WindowsApi.GetParent(hWnd);
        }

        /// <summary>
        /// Yields an <see cref="IWindowsApi"/> implementation instance.
        /// </summary>
        public static IWindowsApi Instance { get; protected internal set; } = new WindowsApiAdapter();

        /// <summary>
        /// This class provides a cache for previously tested library/method combination pairs - after all, every method/dll check tries
        /// to manually load the specified library, which isn't efficient unless done via more recent/load-library-search-os support compatible
        /// api as well.
        /// </summary>
        protected static class MethodAvailabilityCache
        {
            /// <summary>
            /// Add the given method/library combinations to <see cref="Cache"/>.
            /// </summary>
            internal static void AddToCache(String library, String methodName, Boolean availability)
            {
                if (String.IsNullOrWhiteSpace(library))
                {
                    throw new ArgumentNullException(nameof(library));
                }

                if (String.IsNullOrWhiteSpace(methodName))
                {
                    throw new ArgumentNullException(nameof(methodName));
                }

                // Keys are lowercased with invariant culture so that lookups are case-insensitive
                // and independent of the current UI culture; TryGetCachedValue must apply the same
                // normalization.
                library = library.ToLowerInvariant();
                methodName = methodName.ToLowerInvariant();

                // A new inner dictionary is allocated on every call even when the library key
                // already exists, but GetOrAdd keeps only the first one stored, so concurrent
                // adders share one inner map.
                var ccd = Cache.GetOrAdd(library, new ConcurrentDictionary<string, bool>());
                // TryAdd keeps the first recorded result, so a later call with a different
                // availability for the same pair does not overwrite it.
                ccd.TryAdd(methodName, availability);
            }

            /// <summary>
            /// Tries to get a cached entry for the given <paramref name="library"/> <paramref name="methodName"/> combination,
            /// <br /> see <see cref="ConcurrentDictionary{TKey,TValue}.TryGetValue"/>
            /// </summary>
            internal static Boolean TryGetCachedValue(String library, String methodName, out Boolean availability)
            {
                if (String.IsNullOrWhiteSpace(library))
                {
                    throw new ArgumentNullException(nameof(library));
                }

                if (String.IsNullOrWhiteSpace(methodName))
                {
                    throw new ArgumentNullException(nameof(methodName));
                }

                library = library.ToLowerInvariant();
                methodName = methodName.ToLowerInvariant();

                // Initialized first because the out parameter must be assigned even when the outer
                // lookup fails and the second TryGetValue is never evaluated.
                availability = false;

                return Cache.TryGetValue(library, out ConcurrentDictionary<String, Boolean> value)
                    && value.TryGetValue(methodName, out availability);
            }

            /// <summary>
            /// This dictionary is the actual cache storage, the outer dictionary's key represents the library, the inner library's key represents
            /// the available method names per library and boolean value represents if the given method is available or not.
            /// </summary>
            private static readonly ConcurrentDictionary<String, ConcurrentDictionary<String, Boolean>> Cache =
                new ConcurrentDictionary<String, ConcurrentDictionary<String, Boolean>>();
        }
    }
}
