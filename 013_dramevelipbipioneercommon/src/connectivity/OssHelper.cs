/*
 * Detects a local proxy process and, when it is running, builds the system info for the "OSS"
 * system, whose connection goes through that proxy. The proxy check runs once and its result is
 * cached; SetIsOssActive can override it. The base system info is read once from the current
 * user's registry and kept in SysInfoOss. Each caller then receives a clone of it, with its
 * context id, description and name adapted from the system the caller passed in. SetContextIdLazy
 * supplies the context id used when no system info is given.
 */
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Linq;

namespace dramevel.ip.bi.pioneer.common.Connectivity
{
    public static class OssHelper
    {
        /// <summary>
        /// Holds three states: null means nothing has been read yet, CoBwRfcSystemInfo.Empty turns
        /// OSS lookups off for good, and any other value is the cached registry result.
        /// </summary>
        internal static IBwRfcSystemInfo SysInfoOss;
        private static readonly Lazy<bool> IsOssActiveLazy = new Lazy<bool>(IsProxyProcessRunning);
        private static bool? _isOssActive;

        public static bool IsOssActive
        {
            get
            {
                // A value set through SetIsOssActive before the first read takes precedence, and
                // then the process scan never runs.
                if (_isOssActive == null)
                {
                    _isOssActive = IsOssActiveLazy.Value;
                }

                return _isOssActive.Value;
            }
        }

        /// <summary>
        /// Returns the hosts address when OSS is active. When not active returns <c>null</c>
        /// </summary>
        public static string TryGetOssServerNode()
        {
            // localhost, because the proxy process is supposed to run on the same machine
            if (!IsOssActive) return null;

            return "localhost:5000";
        }

        public const string OssSysId = "OSS";

        private static Lazy<string> _defaultContextId = new Lazy<string>(() => "Default");

        /// <summary>
        /// A null predicate keeps the current default. The new Lazy is evaluated on its next use,
        /// even if the old one had already produced a value.
        /// </summary>
        public static void SetContextIdLazy(Func<string> predicate)
        {
            if (predicate == null) return;
            _defaultContextId = new Lazy<string>(predicate);
        }

        public static bool IsOssSystem(this ISystemInfo systemInfo)
        {
            return IsOssActive && OssSysId.Equals(systemInfo.SystemId, StringComparison.OrdinalIgnoreCase);
        }

        internal static void SetIsOssActive(bool value)
        {
            _isOssActive = value;
        }

        /// <summary>
        /// Synchronized on a static method locks on the type, so concurrent first calls cannot read
        /// the registry at the same time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static IBwRfcSystemInfo TryGetOssSystemInfo(this ISystemInfo systemInfo)
        {
            if (!IsOssActive)
            {
                CoLogger.Write("Proxy is NOT running!", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                return null;
            }

            if (SysInfoOss == CoBwRfcSystemInfo.Empty) return null;

            // A failed registry read leaves SysInfoOss null, so the next call tries again.
            if (SysInfoOss == null)
            {
                SysInfoOss = TryGetOssSystemInfoFromRegistry(systemInfo);
            }

            if (SysInfoOss == null)
            {
                CoLogger.Write("Could not get a valid SystemInfo from registry.",
                    CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                return null;
            }

            // The per-caller values are set on the Clone() result, not on SysInfoOss. For SystemId
            // "BW1" with no description this gives "OSS [BW1]"; a description "Prod" gives "OSS
            // for Prod". A null systemInfo gives "OSS []" and the default context id.
            var clone = (IBwRfcSystemInfo)SysInfoOss.Clone();
            clone.ContextId = systemInfo?.ContextId ?? _defaultContextId.Value;
            clone.SystemDescription = string.IsNullOrWhiteSpace(systemInfo?.SystemDescription)
                ? $"OSS [{systemInfo?.SystemId}]"
                : $"OSS for {systemInfo.SystemDescription}";
            if (!string.IsNullOrWhiteSpace(systemInfo?.SystemName))
            {
                clone.SystemName = $"OSS [{systemInfo.SystemName}]";
            }
            return clone;
        }

        public static bool CanGetOssSystemInfo()
        {
            if (!IsOssActive) return false;
            if (SysInfoOss != null && SysInfoOss != CoBwRfcSystemInfo.Empty) return true;
            // Passing null triggers the registry read, which fills SysInfoOss as a side effect
            // when it succeeds.
            return TryGetOssSystemInfo(null) != null;
        }

        private static bool IsProxyProcessRunning()
        {
            // Called only once through IsOssActiveLazy, so a proxy started later is not seen
            // unless SetIsOssActive is used.
            var currentUserSessionId = Process.GetCurrentProcess().SessionId;

            // Processess not in the current user session are filtered out,
            // because such processes cannot act as the proxy because they cannot connect to the backend. 
            Process[] processesByName = Process.GetProcessesByName("saptcpproxy")
                .Where(p => p.SessionId == currentUserSessionId).ToArray();

            var proxyIsRunning = processesByName.Length > 0;
            if (proxyIsRunning)
            {
                CoLogger.Write($"Proxy is running. Found {processesByName.Length} Proxy process(es). Ids: {string.Join(", ", processesByName.Select(p => p.Id))}",
                    CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            }
            return proxyIsRunning;
        }

        private static IBwRfcSystemInfo TryGetOssSystemInfoFromRegistry(ISystemInfo systemInfo)
        {
            // A missing key returns null. The key is disposed before the result is returned.
            using (var clipboardRegKey = Registry.CurrentUser.OpenSubKey(@"Software\SAP\SAPLogon\Clipboard"))
            {
                return clipboardRegKey == null ? null : TryGetOssSystemInfo(clipboardRegKey, systemInfo);
            }
        }

        private static IBwRfcSystemInfo TryGetOssSystemInfo(RegistryKey clipboardRegKey, ISystemInfo systemInfo)
        {
            CoLogger.Write("Entering TryGetOssSystemInfo", CoLogger.Severity.Verbose);
            if (clipboardRegKey == null)
            {
                CoLogger.Write("Clipboard RegKey is null and OSS SystemInfo cannot be initiated.", CoLogger.Severity.Verbose,
                    AoPluginLogCategory.Connection);
                return null;
            }

            CoLogger.Write($"ClipboardRegKey = {clipboardRegKey}", CoLogger.Severity.Verbose);

            var sys = clipboardRegKey.GetValue("System");
            var sysNr = clipboardRegKey.GetValue("SystemNumber");
            // Both values are required. The single System value becomes both the SystemId and the
            // SystemName, and the server group is always localhost.
            if (sys == null || sysNr == null)
            {
                CoLogger.Write($"System or SystemNumber not set in registry!",
                    CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                return null;
            }

            CoLogger.Write($"System:{sys}, SystemNumber: {sysNr}", CoLogger.Severity.Verbose);

            var system = new CoBwRfcSystemInfo
            {
                SystemId = sys.ToString(),
                SystemName = sys.ToString(),
                SystemNumber = sysNr.ToString(),
                ServerGroup = "localhost",
                ContextId = systemInfo?.ContextId ?? _defaultContextId.Value
            };

            CoLogger.Write($"Created active OSS connection, ContextId={system.ContextId}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            return system;
        }
    }
}
