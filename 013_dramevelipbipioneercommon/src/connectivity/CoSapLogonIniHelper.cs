/*
 * Finds the SAP Logon configuration files of the current user and loads the list of SAP systems
 * from them. The single Instance runs a one-time preparation in its constructor that picks a
 * SapLogonMode (the SAPUILandscape COM API, SAPUILandscape XML files when the machine registry
 * enables the landscape format, or saplogon.ini) and resolves the file paths that mode needs.
 * Config files are searched in the SAPLOGON_INI_FILE folder, a registry path, %APPDATA%\SAP\Common
 * and %WINDIR% in turn, and each result is cached per name. SystemEntries loads on first read
 * according to the mode, and RefreshSystemEntries drops that list and the landscape service but
 * keeps the mode and paths.
 */
namespace dramevel.ip.bi.pioneer.common.connectivity
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Text;
    using DrameVel.Cof.ConnectionService.SAPUILandscape;
    using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;
    using DrameVel.Cof.ConnectionService.SAPUILandscape.ComApiUsage;
    using DrameVel.Cof.Framework.Extensions;
    using DrameVel.Cof.Framework.Utilities.Windows;
    using DrameVel.Cof.FrameworkExt.Extensions;
    using DrameVel.Cof.Interfaces.Configuration;
    using DrameVel.Cof.Interfaces.Logging;
    using Microsoft.Win32;
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
    using dramevel.ip.bi.pioneer.common.Connectivity.SapLogonIniParsing;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.connections;

    /// <summary>
    /// Exposes the loaded systems through ILandscapeInfoProvider. Mode, paths and system list are
    /// instance fields. The registry helper, the path cache and the last search result are static,
    /// so every method that reads them depends on the constructor having stored the helper first.
    /// </summary>
    public class CoSapLogonIniHelper : ILandscapeInfoProvider
    {
        /// <summary>
        /// The constructor is private, so this is the only instance, and it is built with the
        /// shared RegistryHelper.
        /// </summary>
        public static  CoSapLogonIniHelper Instance { get; } = new CoSapLogonIniHelper(RegistryHelper.Instance);
        /// <summary>
        /// Maps a bare file name to its resolved full path, ignoring case, so "SAPLogon.ini" and
        /// "saplogon.ini" share one entry. A miss is stored as an empty string, so a file that was
        /// not found is never searched for again in this process.
        /// </summary>
        private static readonly IDictionary<string, string> ConfigFilePathCache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Static so the static path helpers can read the registry. It is assigned in the instance
        /// constructor, which is why the static methods below only work after Instance has been
        /// created.
        /// </summary>
        private static IRegistryHelper _registryHelper;
        /// <summary>
        /// Relative registry key holding the SAP Logon options. It is read under HKCU, or under
        /// HKCU and HKLM, depending on the caller.
        /// </summary>
        private const  string StandardRegKey = @"Software\SAP\SAPLogon\Options\";
        /// <summary>
        /// Set only in the finally block of the preparation. Once true, preparation returns the
        /// stored mode instead of running again.
        /// </summary>
        private volatile bool _isPrepared;
        /// <summary>
        /// Cached result of GetSapLogonTreePath. Null means not looked up yet; an empty string
        /// means it was looked up and not found.
        /// </summary>
        private string _sapLogonTreeFullName;
        /// <summary>
        /// Cached result of GetIniFullPath, with the same meaning for null and empty as the tree
        /// path.
        /// </summary>
        private string _sapLogonIniFullName;
        /// <summary>
        /// Full path found by the most recent search in GetConfigFilePathInner. It is shared by all
        /// file names, so it is valid only for the name it ends with.
        /// </summary>
        private static  string _configFileName;
        private SapLogonMode _sapLogonMode;
        /// <summary>
        /// saplogon.ini path used in saplogon.ini mode. It stays null in the landscape modes,
        /// because preparation returns before setting it.
        /// </summary>
        private string _iniFileName;
        /// <summary>
        /// sapmsg.ini path. An empty value makes both loading paths skip the message-server port
        /// lookup.
        /// </summary>
        private string _msgIniFileName;
        /// <summary>
        /// Loaded systems. Null means "not loaded yet" and makes the SystemEntries getter load
        /// them.
        /// </summary>
        private IBwRfcSystemInfo[] _systemEntries;
        /// <summary>
        /// Landscape service reused across loads until RefreshSystemEntries clears it or a custom
        /// service is passed in.
        /// </summary>
        private ICoSapUiLandscapeService _sapUiLandscapeServices;
        /// <summary>
        /// Set only when verbose logging is on, because the existence check runs inside that
        /// logging branch. Otherwise the constructor summary reports false.
        /// </summary>
        private bool _sapUiLandscapeCachedServerFileExists;
        /// <summary>
        /// SAPUILandscapeGlobal.xml path. It is looked up only when no server landscape path was
        /// found and server files were not skipped.
        /// </summary>
        public  string SapUiLandscapeGlobalFileName { get; private set; }
        /// <summary>
        /// Either a local cached copy of the server landscape file or, when no cache entry exists,
        /// the server path itself.
        /// </summary>
        public  string SapUiLandscapeServerCachedFileName { get; private set; }
        /// <summary>
        /// Server landscape path as configured, before any cache lookup. It is passed to the parser
        /// factory together with the cached name.
        /// </summary>
        public  string SapUiLandscapeServerOnlineFileName { get; private set; }
        /// <summary>
        /// Local SAPUILandscape.xml path. It comes from SAPLOGON_LSXML_FILE when that names an
        /// existing file, otherwise from the config file search.
        /// </summary>
        public  string SapUiLandscapeLocalFileName { get; private set; }
        /// <summary>
        /// Mode chosen during preparation. The getter only recomputes when the field still holds
        /// Initial.
        /// </summary>
        public  SapLogonMode SapLogonMode
        {
            get
            {
                // This is only reached again if preparation has already run. Because _isPrepared
                // is then true, the inner call just returns the stored value and will not
                // recompute an Initial mode.
                if (_sapLogonMode == SapLogonMode.Initial)
                {
                    // Calls the preparation method, which returns the stored mode unchanged once
                    // it has run.
                    _sapLogonMode = GetSapLogonModeAndPreparePaths();
                    CoLogger.Write($"INI: SapLogonMode now is set to {_sapLogonMode}", CoLogger.Severity.Verbose);
                }
                return _sapLogonMode;
            }
        }
        /// <summary>
        /// Decides the mode in a fixed order and fills the paths that mode needs. The COM API is
        /// chosen when it is enabled in the configuration and the checker allows it. Otherwise the
        /// landscape XML files are used when the HKLM flag is set. Otherwise saplogon.ini is used.
        /// Each branch returns early, so later branches leave their paths null.
        /// </summary>
        private SapLogonMode GetSapLogonModeAndPreparePaths()
        {
            // The flag is set in the finally block on every exit path, including exceptions. A
            // failed preparation is not retried, and later calls return whatever _sapLogonMode
            // holds then, which can still be Initial.
            if (_isPrepared)
            {
                return _sapLogonMode;
            }

            try
            {
                CoLogger.Write($"INI: Entering {nameof(GetSapLogonModeAndPreparePaths)}", CoLogger.Severity.Verbose);
                // If the setting is on but the COM check fails, control falls through to the
                // registry check rather than failing.
                if (DataSourceConfiguration.Instance.UseSapUILandscapeComApi.Value)
                {
                    CoLogger.Write("INI: Using SapUiLandscapeComApi", CoLogger.Severity.Verbose);
                    var lSAPUILandscapeComEnablementChecker = new SAPUILandscapeComEnablementChecker();
                    if (lSAPUILandscapeComEnablementChecker.IsEnabledForCom())
                    {
                        return SapLogonMode.UseSapUiLandscapeComApi;
                    }
                }
                if (IsLandscapeModeInRegistryEnabled())
                {
                    CoLogger.Write("INI: Using SapUiLandscape fallback mode", CoLogger.Severity.Verbose);
                    var lSAPLogonMode = SapLogonMode.UseSapUiLandscapeFallback;
                    var lSkipServerFiles = false;
                    // Only looked up when not already set. The out flag stays false when the path
                    // was already present, so server files are then resolved as well.
                    if (string.IsNullOrEmpty(SapUiLandscapeLocalFileName))
                    {
                        SapUiLandscapeLocalFileName = GetSapUiLandscapeLocalFullPath(out lSkipServerFiles);
                    }
                    CoLogger.Write("INI: Setting SapUiLandscapeLocalFileName: " + SapUiLandscapeLocalFileName, CoLogger.Severity.Verbose);
                    // When SAPLOGON_LSXML_FILE names an existing local file, the server and global
                    // files are not resolved, and both of their properties stay null.
                    if (!lSkipServerFiles)
                    {
                        string lLandscapeFileOnServerPath;
                        // The return value is the cached copy when caching applies, while the out
                        // value is always the configured server path. Both can be null when no
                        // server path is configured.
                        SapUiLandscapeServerCachedFileName = GetSapUiLandscapeServerFullPath(out lLandscapeFileOnServerPath);
                        SapUiLandscapeServerOnlineFileName = lLandscapeFileOnServerPath;
                        if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                        {
                            CoLogger.Write("INI: Setting SapUiLandscapeServerFileName: " + SapUiLandscapeServerCachedFileName, CoLogger.Severity.Verbose);
                            _sapUiLandscapeCachedServerFileExists = File.Exists(SapUiLandscapeServerCachedFileName);
                            CoLogger.Write((_sapUiLandscapeCachedServerFileExists
                                ? "INI: Cached SAPUILandscape file exists"
                                : "INI: Cached SAPUILandscape file does NOT exist"), CoLogger.Severity.Verbose);
                        }
                    }

                    // The global file is only a fallback for a missing server file. With a server
                    // path configured, SapUiLandscapeGlobalFileName stays null.
                    if (string.IsNullOrEmpty(SapUiLandscapeServerCachedFileName) && !lSkipServerFiles)
                    {
                        SapUiLandscapeGlobalFileName = GetSapUiLandscapeGlobalFullPath();
                    }

                    CoLogger.Write("INI: Setting SapUiLandscapeGlobalFileName: " + SapUiLandscapeGlobalFileName, CoLogger.Severity.Verbose);
                    return lSAPLogonMode;
                }

                CoLogger.Write("INI: Using saplogon.ini", CoLogger.Severity.Verbose);

                // Both ini paths are resolved only in saplogon.ini mode. An empty result means
                // "not found", and loading then yields an empty list.
                if (string.IsNullOrEmpty(_iniFileName))
                {
                    _iniFileName = GetIniFullPath();
                    CoLogger.Write("INI: ini file: " + _iniFileName, CoLogger.Severity.Verbose);
                }

                if (string.IsNullOrEmpty(_msgIniFileName))
                {
                    _msgIniFileName = GetMsgIniFullPath();
                    CoLogger.Write("INI: sapmsg.ini file: " + _msgIniFileName, CoLogger.Severity.Verbose);
                }

                return SapLogonMode.UseSapLogonIni;
            }
            finally
            {
                _isPrepared = true;
            }
        }
        /// <summary>
        /// Loads on first read through GetSystemEntries, which fills _systemEntries. Later reads
        /// return the same array until RefreshSystemEntries clears it.
        /// </summary>
        public  IBwRfcSystemInfo[] SystemEntries
        {
            get
            {
                if (_systemEntries != null)
                {
                    return _systemEntries;
                }
                // Throws ArgumentOutOfRangeException when the mode is still Initial, for example
                // after a preparation that did not finish.
                GetSystemEntries();
                CoLogger.Write(
                    $"INI: Loaded {_systemEntries?.Length} systems from SAP Logon Landscape.",
                    CoLogger.Severity.Verbose);
                return _systemEntries;
            }
        }
        /// <summary>
        /// The service is cleared too, so the next load builds a new one and rereads the landscape
        /// files. Mode and paths, including the static per-name path cache, are kept.
        /// </summary>
        public void RefreshSystemEntries()
        {
            _systemEntries = null;
            _sapUiLandscapeServices = null;
        }

        private void PushSystemEntries(IEnumerable<IBwRfcSystemInfo> systemInfos)
        {
            // A null sequence becomes an empty array, so the "not loaded" null state is not
            // restored by pushing nothing.
            _systemEntries = systemInfos?.ToArray() ?? Array.Empty<IBwRfcSystemInfo>();
        }
        /// <summary>
        /// Win32 profile reader for ini files. Passing a null key name returns all key names of a
        /// section, each ending in '\0', with one extra '\0' at the end. The result text is read
        /// back from the string passed as lpReturnString, so the code relies on the call writing
        /// into that string.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            string lpReturnString,
            int nSize,
            string lpFilename);

        /// <summary>
        /// Prepares eagerly, so the mode and paths exist before any caller reads them. It also
        /// stores the registry helper in the static field that every static path helper reads. The
        /// table it logs lists every resolved path, with nulls for the ones the chosen mode
        /// skipped.
        /// </summary>
        private CoSapLogonIniHelper(IRegistryHelper registryHelper)
        {
            _registryHelper = registryHelper ?? throw new ArgumentNullException(nameof(registryHelper));
            _sapLogonMode = GetSapLogonModeAndPreparePaths();
            var lTable = new Dictionary<string, object>
            {
                [nameof(SapLogonMode)] = _sapLogonMode,
                ["IniFileName"] = _iniFileName,
                ["MsgIniFileName"] = _msgIniFileName,
                [nameof(SapUiLandscapeLocalFileName)] = SapUiLandscapeLocalFileName,
                [nameof(SapUiLandscapeServerOnlineFileName)] = SapUiLandscapeServerOnlineFileName,
                [nameof(SapUiLandscapeServerCachedFileName)] = SapUiLandscapeServerCachedFileName,
                ["SapUiLandscapeCachedServerFileExists"] = _sapUiLandscapeCachedServerFileExists,
            };
            CoLogger.Write("INI: +++ CoSapLogonIniHelper Summary +++\r\n\r\n" + lTable.ToTabularString() + "\r\n", CoLogger.Severity.Verbose);
        }

        /// <summary>
        /// Gets the full path of the ini file 'saplogon.ini'
        /// </summary>
        /// <returns>The full path of the SAPLogon INI file</returns>
        public string GetIniFullPath()
        {
            // Null means "not yet looked up". Once this method has run, the field holds at least
            // an empty string, so a missing file is not searched for again.
            if (_sapLogonIniFullName != null)
            {
                return _sapLogonIniFullName;
            }

            // A path from SAPLOGON_INI_FILE is used only if that exact file exists. Otherwise the
            // general search for "saplogon.ini" runs, which still starts in the folder named by
            // the variable.
            _sapLogonIniFullName = GetAndCheckSapLogonIniFullNameFromEnvVar();
            // GetConfigFilePath returns an empty string for a miss, so the result is never null.
            _sapLogonIniFullName = _sapLogonIniFullName ?? GetConfigFilePath("saplogon.ini") ?? string.Empty;

            if (!string.IsNullOrWhiteSpace(_sapLogonIniFullName))
            {
                CoLogger.Write(
                    "INI: Found saplogon file: " + _sapLogonIniFullName, CoLogger.Severity.Information);
            }
            else
            {
                CoLogger.Write("INI: No saplogon file found", CoLogger.Severity.Warning);
            }

            return _sapLogonIniFullName;
        }

        /// <summary>
        /// Gets the full path to 'SAPLogonTree.xml'
        /// </summary>
        /// <returns>The full path to 'SAPLogonTree.xml'</returns>
        public string GetSapLogonTreePath()
        {
            // Same caching as GetIniFullPath: null means unsearched, and an empty string means
            // searched and not found.
            if (_sapLogonTreeFullName != null)
            {
                return _sapLogonTreeFullName;
            }

            _sapLogonTreeFullName = GetConfigFilePath("SapLogonTree.xml") ?? string.Empty;

            if (!string.IsNullOrWhiteSpace(_sapLogonTreeFullName))
            {
                CoLogger.Write(
                        "INI: Found saplogontree file: " + _sapLogonTreeFullName,
                        CoLogger.Severity.Information);
            }
            else
            {
                CoLogger.Write("INI: No saplogontree file found.", CoLogger.Severity.Warning);
            }

            return _sapLogonTreeFullName;
        }

        /// <summary>
        /// Finds the server landscape path from three sources in turn: registry value
        /// LandscapeFileOnServer, then CoreLandscapeFileOnServer, then the SAPLOGON_LSXML_FILE
        /// variable. For a path such as \\srv\share\SAPUILandscape.xml with caching on and a cache
        /// hit, it returns the cached file, while the out value keeps
        /// \\srv\share\SAPUILandscape.xml.
        /// </summary>
        private static string GetSapUiLandscapeServerFullPath(out string landscapeFileOnServerPath)
        {
            landscapeFileOnServerPath = GetLandscapeFileOnServerPath("LandscapeFileOnServer");
            if (string.IsNullOrEmpty(landscapeFileOnServerPath))
            {
                landscapeFileOnServerPath = GetLandscapeFileOnServerPath("CoreLandscapeFileOnServer");
            }

            if (string.IsNullOrEmpty(landscapeFileOnServerPath))
            {
                try
                {
                    // Only read when neither registry value gave a path. A SecurityException is
                    // logged and leaves the path empty.
                    landscapeFileOnServerPath = Environment.GetEnvironmentVariable("SAPLOGON_LSXML_FILE");
                    CoLogger.Write("INI: Using value of environment variable SAPLOGON_LSXML_FILE " +
                               landscapeFileOnServerPath, CoLogger.Severity.Verbose);
                }
                catch (SecurityException)
                {
                    CoLogger.Write("INI: SecurityException while trying to access environment variable SAPLOGON_LSXML_FILE", CoLogger.Severity.Verbose);
                }
            }

            if (string.IsNullOrEmpty(landscapeFileOnServerPath))
            {
                return null;
            }

            // A drive-letter path is returned as it is for both the result and the out value, so
            // no cache lookup is done for it.
            if (IsFilePathLocal(landscapeFileOnServerPath))
            {
                CoLogger.Write($"INI: '{landscapeFileOnServerPath}' is considered to be a local path",
                    CoLogger.Severity.Verbose);
                return landscapeFileOnServerPath;
            }

            var lHives = new[] { RegistryHive.CurrentUser, RegistryHive.LocalMachine };
            // Looks in HKCU and HKLM under the options key.
            var lKeyFound = _registryHelper.TryGetValueFrom32And64BitRegistry(StandardRegKey, "AllowCachingServerConfigFiles", lHives, out bool lUseServerCaching);
            // A missing value turns caching on. Only an explicit false value turns it off.
            lUseServerCaching = lKeyFound ? lUseServerCaching : true;
            CoLogger.Write($"INI: Is SAP Logon caching active : {lUseServerCaching} (KeyFound: {lKeyFound})", CoLogger.Severity.Verbose);

            string lCachedLandscapeFileOnServerPath = default;
            if (lUseServerCaching)
            {
                CoLogger.Write("INI: Caching of SAPUILandscape is active!", CoLogger.Severity.Verbose);
                // A cache hit with an empty name is treated as a miss, and the server path is
                // returned instead.
                if (SapLogonXmlCacheHandler.Instance.TryGetCachedFile(landscapeFileOnServerPath, out lCachedLandscapeFileOnServerPath) && !string.IsNullOrEmpty(lCachedLandscapeFileOnServerPath))
                {
                    CoLogger.Write($"INI: Returning cached SAPUIlandscape file name {lCachedLandscapeFileOnServerPath}", CoLogger.Severity.Verbose);
                    return lCachedLandscapeFileOnServerPath;
                }
                else
                {
                    CoLogger.Write("INI: No cached SAPUILandscape file found!", CoLogger.Severity.Verbose);
                }
            }

            CoLogger.Write($"INI: Using SAPUIlandscape directly from server {landscapeFileOnServerPath}", CoLogger.Severity.Verbose);
            return landscapeFileOnServerPath;
        }

        /// <summary>
        /// Reads one named value under the options key from HKCU and HKLM, using the 32- and 64-bit
        /// views through the registry helper. The result is whatever the helper wrote into the out
        /// argument, and callers treat null or empty as "not configured".
        /// </summary>
        private static string GetLandscapeFileOnServerPath(string landscapeFileOnServerRegistryKeyName)
        {
            var lLandscapeFileOnServerValue = string.Empty;
            var lHives = new[] { RegistryHive.CurrentUser, RegistryHive.LocalMachine };
            CoLogger.Write($"INI: LandscapeFileOnServer path is considered to be local. Searching for a registry key {landscapeFileOnServerRegistryKeyName}", CoLogger.Severity.Verbose);
            if (_registryHelper.TryGetValueFrom32And64BitRegistry(StandardRegKey, landscapeFileOnServerRegistryKeyName, lHives, out lLandscapeFileOnServerValue))
            {
                CoLogger.Write("INI: LandscapeFileOnServer: " + lLandscapeFileOnServerValue, CoLogger.Severity.Verbose);
            }
            else
            {
                CoLogger.Write("INI: Could not get a valid LandscapeFileOnServer path form reg key " + landscapeFileOnServerRegistryKeyName, CoLogger.Severity.Verbose);
            }

            return lLandscapeFileOnServerValue;
        }

        /// <summary>
        /// Treats a path as local only if it starts with a drive letter, a colon and a backslash.
        /// "D:\SAP\x.xml" matches. "\\srv\share\x.xml", "D:/x.xml" and URLs do not, so they go
        /// through the caching check.
        /// </summary>
        private static bool IsFilePathLocal(string filePath)
        {
            var lFileOnServerPathIsLocalRegEx = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z]:\\");
            return lFileOnServerPathIsLocalRegEx.IsMatch(filePath);
        }

        /// <summary>
        /// SAPLOGON_LSXML_FILE is expanded and used only if the file exists. Only that case sets
        /// skipServerFiles to true. Otherwise SAPUILandscape.xml is searched like any config file,
        /// and the result is an empty string when it is not found.
        /// </summary>
        private static string GetSapUiLandscapeLocalFullPath(out bool skipServerFiles)
        {
            var lValue = Environment.GetEnvironmentVariable("SAPLOGON_LSXML_FILE");
            if (!string.IsNullOrEmpty(lValue))
            {
                lValue = Environment.ExpandEnvironmentVariables(lValue);
                if (File.Exists(lValue))
                {
                    CoLogger.Write($"INI: Found SAPUILandscape file in environment variable SAPLOGON_LSXML_FILE: {lValue}", CoLogger.Severity.Information);
                    skipServerFiles = true;
                    return lValue;
                }
            }

            lValue = GetConfigFilePath("SAPUILandscape.xml");

            if (!string.IsNullOrWhiteSpace(lValue))
            {
                CoLogger.Write(
                    "INI: Found SAPUILandscape file: " + lValue, CoLogger.Severity.Information);
            }
            else
            {
                CoLogger.Write("INI: No SAPUILandscape file found", CoLogger.Severity.Warning);
            }

            skipServerFiles = false;
            return lValue;
        }

        /// <summary>
        /// Returns an empty string rather than null when the file is not found, because
        /// GetConfigFilePath stores misses as empty.
        /// </summary>
        private static string GetSapUiLandscapeGlobalFullPath()
        {
            var lFullPath = GetConfigFilePath("SAPUILandscapeGlobal.xml");

            CoLogger.Write(
                lFullPath != null
                    ? "Found SAPUILandscapeGlobal file: " + lFullPath
                    : "No SAPUILandscapeGlobal file found",
                CoLogger.Severity.Information);

            return lFullPath;
        }

        /// <summary>
        /// Reads LandscapeFormatEnabled only from HKLM, in both registry views. A missing value
        /// means saplogon.ini mode, unless the COM API was chosen earlier.
        /// </summary>
        private static bool IsLandscapeModeInRegistryEnabled()
        {
            CoLogger.Write($"INI: Checking if landscape mode is enabled in registry under main key {Registry.LocalMachine}", CoLogger.Severity.Verbose);

            if (_registryHelper.TryGetValueFrom32And64BitRegistry(@"SOFTWARE\SAP\SAPLogon\", "LandscapeFormatEnabled", RegistryHive.LocalMachine, out bool lIsEnabled))
            {
                CoLogger.Write($"INI: Landscape mode registry value found: {lIsEnabled}", CoLogger.Severity.Information);
                return lIsEnabled;
            }

            CoLogger.Write("INI: Landscape mode is NOT Enabled in the registry.", CoLogger.Severity.Verbose);
            return false;
        }

        /// <summary>
        /// Returns an empty string when sapmsg.ini is not found. Both loading paths test this with
        /// IsNullOrEmpty before reading ports.
        /// </summary>
        private static string GetMsgIniFullPath()
        {
            string lValue = GetConfigFilePath("sapmsg.ini");
            if (!string.IsNullOrWhiteSpace(lValue))
            {
                CoLogger.Write(
                    "INI: Found sapmsg file: " + lValue, CoLogger.Severity.Information);
            }
            else
            {
                CoLogger.Write("INI: No sapmsg file found", CoLogger.Severity.Warning);
            }

            return lValue;
        }

        /// <summary>
        /// Gets the value of the environment variable "SAPLOGON_INI_FILE"
        /// </summary>
        private static string GetSapLogonIniFullNameFromEnvVar()
        {
            var lValue = Environment.GetEnvironmentVariable("SAPLOGON_INI_FILE");
            string lValueExpanded = null;
            // Only an unset variable gives null. Any value found is returned expanded, whether or
            // not the file exists.
            if (lValue != null)
            {
                CoLogger.Write(
                    "INI: Found value in environment variable SAPLOGON_INI_FILE: " + lValue,
                    CoLogger.Severity.Information);

                // the full path may contain environment variables
                // f.e. C:\Users\%USERNAME%\AppData\Roaming\SAP\Common\Saplogon.ini
                lValueExpanded = Environment.ExpandEnvironmentVariables(lValue);
                CoLogger.Write(
                    "INI: Expanded environment variables of SAPLOGON_INI_FILE value to: " + lValueExpanded,
                    CoLogger.Severity.Information);
            }
            else
            {
                CoLogger.Write(
                    "INI: Environment variable SAPLOGON_INI_FILE is null",
                    CoLogger.Severity.Information);
            }

            return lValueExpanded;
        }

        /// <summary>
        /// Gets the value of the environment variable "SAPLOGON_INI_FILE" and checks if the file exists
        /// </summary>
        private static string GetAndCheckSapLogonIniFullNameFromEnvVar()
        {
            var lValue = GetSapLogonIniFullNameFromEnvVar();
            if (lValue != null)
            {
                try
                {
                    if (File.Exists(lValue))
                    {
                        CoLogger.Write(
                            "INI: Found valid file name in env variable SAPLOGON_INI_FILE: " + lValue,
                            CoLogger.Severity.Information);
                        return lValue;
                    }

                    CoLogger.Write(
                        "INI: file in env variable SAPLOGON_INI_FILE does not exist: " + lValue,
                        CoLogger.Severity.Warning);
                }
                catch (Exception ex)
                {
                    CoLogger.Write(
                        "INI: Environment variable SAPLOGON_INI_FILE contains invalid file name: ",
                        ex,
                        CoLogger.Severity.Warning);
                }
            }
            else
            {
                CoLogger.Write(
                    "INI: Env variable SAPLOGON_INI_FILE is empty",
                    CoLogger.Severity.Information);
            }

            return null;
        }

        /// <summary>
        /// Gets and checks the value of the environment variable "SAPLOGON_INI_FILE" 
        /// </summary>
        private static string GetSapLogonIniPathFromEnvVar()
        {
            // environment variable reading and path checking
            string lReturn = null;
            // Only the folder of the path is used, so sapmsg.ini or SAPUILandscape.xml are
            // searched next to the ini file the variable names, even when that ini file itself is
            // missing.
            var lValue = GetSapLogonIniFullNameFromEnvVar();
            if (lValue == null)
            {
                return null;
            }

            try
            {
                // extract folder path
                var lPath = Path.GetDirectoryName(lValue);
                // The folder must exist. Otherwise null is returned and the search moves on to the
                // registry step.
                if (Directory.Exists(lPath))
                {
                    CoLogger.Write(
                        "INI: Found valid path in env variable SAPLOGON_INI_FILE: " + lValue,
                        CoLogger.Severity.Information);

                    lReturn = lPath;
                }
                else
                {
                    CoLogger.Write(
                        "INI: Path in env variable SAPLOGON_INI_FILE does not exist: " + lValue,
                        CoLogger.Severity.Warning);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write(
                    "INI: Environment variable SAPLOGON_INI_FILE contains invalid path: ",
                    ex,
                    CoLogger.Severity.Warning);
            }

            CoLogger.Write(
                "INI: SAP Logon ini path from Environment Variable: " + lReturn,
                CoLogger.Severity.Verbose);

            return lReturn;
        }

        /// <summary>
        /// Per-name cache in front of the search. For example, the first call for "sapmsg.ini"
        /// searches and stores the path or an empty string, and later calls with any casing of that
        /// name return the stored value without touching the disk.
        /// </summary>
        private static string GetConfigFilePath(string fileName)
        {
            if (ConfigFilePathCache.TryGetValue(fileName, out var lPathCacheValue))
                return lPathCacheValue;
            var lPathResult = GetConfigFilePathInner(fileName) ?? string.Empty;
            ConfigFilePathCache[fileName] = lPathResult;
            return lPathResult;
        }

        /// <summary>
        /// Gets the full path of the config file with the name specified as parameter
        /// </summary>
        /// <param name="fileName">Name of the file whose path should be searched for</param>
        /// <returns>The full path (including the file) of the passed file name</returns>
        private static string GetConfigFilePathInner(string fileName)
        {
            // The result of the last successful search is kept in a static field and returned only
            // when it names the same file. A lookup of a different name searches again with its
            // own name. GetConfigFilePath caches per name on top of this.
            if (!string.IsNullOrEmpty(_configFileName) && string.Equals(Path.GetFileName(_configFileName), fileName, StringComparison.OrdinalIgnoreCase))
            {
                return _configFileName;
            }

            // Cleared before searching, so the step checks below see only a result from this
            // search and not from a search for another name.
            _configFileName = null;

            CoLogger.Write("INI: Try to locate file " + fileName, CoLogger.Severity.Verbose);
            // search directly for f.e. saplogon.ini
            // 1.step: Check environment variable SAPLOGON_INI_FILE
            var lValue = GetSapLogonIniPathFromEnvVar();
            if (lValue != null)
            {
                try
                {
                    // Path.Combine or File.Exists can throw on a malformed folder value. The
                    // exception is logged and the search goes on with the registry step.
                    var lValueFull = Path.Combine(lValue, fileName);
                    if (File.Exists(lValueFull))
                    {
                        _configFileName = lValueFull;
                        CoLogger.Write(
                            "INI: Found existing config file name: " + _configFileName,
                            CoLogger.Severity.Information);
                    }
                    else
                    {
                        CoLogger.Write(
                            "INI: Config file does not exist: " + lValueFull,
                            CoLogger.Severity.Information);
                    }
                }
                catch (Exception ex)
                {
                    CoLogger.Write(
                        "INI: Invalid name for config file encountered ",
                        ex,
                        CoLogger.Severity.Warning);
                }
            }

            if (string.IsNullOrEmpty(_configFileName))
            {
                // 2.step try get the path from registry:
                // file path = registry value + fileName

                // registry key taken form the official documentation for SAP Logon Options
                if (_registryHelper.TryGetValueFrom32And64BitRegistry(StandardRegKey, "PathConfigFilesLocal", RegistryHive.CurrentUser, out string localConfigPath))
                {
                    CoLogger.Write($"INI: {Registry.CurrentUser}\\{StandardRegKey}\\{@"PathConfigFilesLocal"}: {localConfigPath}", CoLogger.Severity.Information);
                }
                else
                {
                    CoLogger.Write($"INI: Registry key not found: {Registry.CurrentUser}\\{StandardRegKey}", CoLogger.Severity.Information);
                }
                // then we have the path
                if (!string.IsNullOrEmpty(localConfigPath))
                {
                    var lValueFull = Path.Combine(localConfigPath, fileName);
                    if (File.Exists(lValueFull))
                    {
                        _configFileName = lValueFull;
                        CoLogger.Write(
                            "INI: Found existing config file name: " + _configFileName,
                            CoLogger.Severity.Information);
                    }
                    else
                    {
                        CoLogger.Write(
                            "INI: Config file does not exist: " + lValueFull,
                            CoLogger.Severity.Information);
                    }
                }
            }

            // For example, "saplogon.ini" here resolves to the user's roaming AppData folder plus
            // SAP\Common\saplogon.ini.
            if (string.IsNullOrEmpty(_configFileName))
            {
                // 3.step take the standard path stored in 
                // "%APPDATA%\SAP\Common\" = C:\Users\%USERNAME%\AppData\Roaming\SAP\Common
                var lValueFull =
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        @"SAP\Common",
                        fileName);
                if (File.Exists(lValueFull))
                {
                    _configFileName = lValueFull;
                    CoLogger.Write(
                        "INI: Found existing config file name: " + _configFileName,
                        CoLogger.Severity.Information);
                }
                else
                {
                    CoLogger.Write(
                        "INI: Config file does not exist: " + lValueFull,
                        CoLogger.Severity.Information);
                }
            }

            if (string.IsNullOrEmpty(_configFileName))
            {
                // 4.step take the "WINDIR" path
                var lValueFull = Path.Combine(Environment.GetEnvironmentVariable("WINDIR"), fileName);
                if (File.Exists(lValueFull))
                {
                    _configFileName = lValueFull;
                    CoLogger.Write(
                        "INI: Found existing config file name: " + _configFileName,
                        CoLogger.Severity.Information);
                }
                else
                {
                    CoLogger.Write(
                        "INI: Config file does not exist: " + lValueFull,
                        CoLogger.Severity.Information);
                }
            }

            return _configFileName;
        }

        /// <summary>
        /// Dispatches on the stored mode field rather than the property, so an Initial mode is not
        /// recomputed here and throws instead.
        /// </summary>
        private void GetSystemEntries()
        {
            CoLogger.Write($"INI: try get system entries for mode {_sapLogonMode}", CoLogger.Severity.Information);
            switch (_sapLogonMode)
            {
                case SapLogonMode.UseSapUiLandscapeComApi:
                case SapLogonMode.UseSapUiLandscapeFallback:
                    GetSystemEntriesFromLandscapeFormat();
                    // Logs the length of _systemEntries, which the landscape path has just set
                    // through PushSystemEntries.
                    CoLogger.Write($"INI: System entries count from landscape format (ini format file(s) is/are ignored, use mode {SapLogonMode.UseSapLogonIni}): {_systemEntries.Length}", CoLogger.Severity.Information);
                    break;
                case SapLogonMode.UseSapLogonIni:
                    GetSystemEntriesFromSapLogonIni();
                    CoLogger.Write($"INI: System entries count from ini format (landscape format file(s) is/are ignored, use mode {SapLogonMode.UseSapUiLandscapeFallback}): {_systemEntries.Length}", CoLogger.Severity.Information);
                    break;
                case SapLogonMode.Initial:
                default:
                    throw new ArgumentOutOfRangeException($"{SapLogonMode.Initial} is not supported for loading system entries!");
            }
        }
        /// <summary>
        /// Loads through the landscape service, whether it uses COM or the XML parsers, then logs
        /// the resulting table.
        /// </summary>
        private void GetSystemEntriesFromLandscapeFormat()
        {
            if (_sapLogonMode == SapLogonMode.UseSapUiLandscapeComApi)
            {
                CoLogger.Write("INI: The setting UseSapUILandscapeComApi is active, but recommended not to use it. Please change it in 'Technical Configuration'.", CoLogger.Severity.Warning);
            }
            CoLogger.Write("INI: SapUiLandscapeFileName is " + SapUiLandscapeLocalFileName, CoLogger.Severity.Verbose);
            EnsureSystemsWhenUiLandscapeMode();
            WriteSummaryLog();
        }

        /// <summary>
        /// Gets the system entries by loading the file content of f.e. 'saplogon.ini' (by parsing the file)
        /// </summary>
        private void GetSystemEntriesFromSapLogonIni()
        {
            StringBuilder lStringBuilder = new StringBuilder();
            lStringBuilder.Append("INI: +++ Map SapLogon.ini values to CoBwSystemInfo:");
            lStringBuilder.Append(Environment.NewLine);
            ITypedSetting<bool> lUseFallbackReadingSapLogon = DataSourceConfiguration.Instance.UseFallbackReadingSapLogon;

            Stopwatch lStopwatch = new Stopwatch();
            lStopwatch.Start();

            if (lUseFallbackReadingSapLogon.Value)
            {
                lStringBuilder.Append("UseFallbackReadingSapLogon is True; use the KERNEL32 implementation ");
                lStringBuilder.Append(Environment.NewLine);
                // saplogon.ini keeps one section per field, with one key per system under each.
                // The key names of the MSSysName section list the systems, and each field is then
                // read from its own section using the same key.
                List<string> lKeys = GetIniKeys(_iniFileName, "MSSysName");
                int lLength = lKeys.Count;
                _systemEntries = new IBwRfcSystemInfo[lLength];
                for (int i = 0; i < lLength; i++)
                {
                    // For key "Item1", SystemId comes from [MSSysName] Item1 and ServerGroup from
                    // [Server] Item1. A missing entry gives an empty string.
                    _systemEntries[i] = new CoBwRfcSystemInfo
                    {
                        SystemId = GetIniValue(_iniFileName, "MSSysName", lKeys[i], string.Empty),
                        ServerGroup = GetIniValue(_iniFileName, "Server", lKeys[i], string.Empty),
                        MessageServerName = GetIniValue(_iniFileName, "MSSrvName", lKeys[i], string.Empty),
                        SystemNumber = GetIniValue(_iniFileName, "Database", lKeys[i], string.Empty),
                        Origin = GetIniValue(_iniFileName, "Origin", lKeys[i], string.Empty),
                        SncPartnerName = GetIniValue(_iniFileName, "SncName", lKeys[i], string.Empty),
                        SncQuality = GetIniValue(_iniFileName, "SncChoice", lKeys[i], string.Empty),
                        SystemDescription = GetIniValue(_iniFileName, "Description", lKeys[i], string.Empty),
                        SncNoSso = GetIniValue(_iniFileName, "SncNoSSO", lKeys[i], string.Empty).ToBool(),
                        SapRouter = GetIniValue(_iniFileName, "Router", lKeys[i], string.Empty)
                    };

                    _systemEntries[i].MessageServerService = GetIniValue(_iniFileName, "MSSrvPort", lKeys[i], "");

                    // If the message service name is filled in the file 'sapmsg.ini' this should overwrite the "saplogon.ini" value
                    if (!string.IsNullOrEmpty(_msgIniFileName))
                    {
                        // In sapmsg.ini the section is "Message Server Port" and the key is the
                        // system ID. The current saplogon.ini value is the default, so a system
                        // missing there keeps its port, and a system listed there takes the
                        // sapmsg.ini value.
                        _systemEntries[i].MessageServerService = GetIniValue(_msgIniFileName, "Message Server Port", _systemEntries[i].SystemId, _systemEntries[i].MessageServerService);
                    }

                    // The display name is taken from the Description entry.
                    _systemEntries[i].SystemName = _systemEntries[i].SystemDescription;
                }
            }
            else
            {
                lStringBuilder.Append("UseFallbackReadingSapLogon is False; use the new CoSapLogonIniParser implementation");
                lStringBuilder.Append(Environment.NewLine);

                // Leaves an empty array when no saplogon.ini path was found, so the loop below
                // runs zero times.
                LoadBwSystemInfosWithSapLogonIniParser();

                if (!string.IsNullOrEmpty(_msgIniFileName))
                {
                    foreach(IBwRfcSystemInfo lBwSystemInfo in _systemEntries)
                    {
                        // On this path sapmsg.ini only fills ports that are empty, whereas the
                        // KERNEL32 path lets a sapmsg.ini entry replace the saplogon.ini port.
                        if (string.IsNullOrEmpty(lBwSystemInfo.MessageServerService))
                        {
                            lBwSystemInfo.MessageServerService = GetIniValue(_msgIniFileName, "Message Server Port", lBwSystemInfo.SystemId, "");
                        }
                    }
                }
            }

            lStopwatch.Stop();
            long lElapsedMilliseconds = lStopwatch.ElapsedMilliseconds;
            CoLogger.Write($"INI: Elapsed milliseconds: {lElapsedMilliseconds}", CoLogger.Severity.Verbose);
            CoLogger.Write(lStringBuilder.ToString(), CoLogger.Severity.Verbose);
            WriteSummaryLog();
        }
        /// <summary>
        /// Reads the mode through the property, which returns the stored value once preparation has
        /// run. An Initial mode throws.
        /// </summary>
        private void WriteSummaryLog()
        {
            switch (SapLogonMode)
            {
                case SapLogonMode.UseSapUiLandscapeComApi:
                case SapLogonMode.UseSapUiLandscapeFallback:
                    LogBwSystemEntries("--- SAPUILandscape Mode: ---"); break;
                case SapLogonMode.UseSapLogonIni:
                    LogBwSystemEntries("--- saplogon.ini Mode: ---"); break;
                case SapLogonMode.Initial: default: throw new ArgumentOutOfRangeException();
            }
        }

        private void LogBwSystemEntries(string headline)
        {
            // Sorts by SystemId and formats the columns listed in
            // CoBwRfcSystemInfo.ConnectionProperties into a text table.
            var lTable = _systemEntries
                .OrderBy(s => s.SystemId)
                .ToTabularString(CoBwRfcSystemInfo.ConnectionProperties);
            CoLogger.Write("INI: +++ Mapped file values read from: " + _iniFileName, CoLogger.Severity.Information);
            CoLogger.Write($"INI: {headline}\r\n\r\n{lTable}\r\n", CoLogger.Severity.Information);
        }

        /// <summary>
        /// Gets or creates the landscape service, asks it for all systems and stores them as the
        /// entry array.
        /// </summary>
        private void EnsureSystemsWhenUiLandscapeMode()
        {
            CoLogger.Write($"INI: SapLogonMode value is {_sapLogonMode}", CoLogger.Severity.Verbose);
            var lSapUiLandscapeService = CreateSapUiLandscapeService();
            CoLogger.Write($"INI: Use concrete {typeof(ICoSapUiLandscapeService).Name} instance of {lSapUiLandscapeService.GetType().Name}", CoLogger.Severity.Verbose);
            var systemInfos = lSapUiLandscapeService.GetAllSystemInfos();
            CoLogger.Write($"INI: lSapUiLandscapeServcice.GetAllSystemInfos().Count to be pushed: {systemInfos.Count}", CoLogger.Severity.Verbose);
            PushSystemEntries(systemInfos);
        }

        /// <summary>
        /// A non-null customService replaces any stored service and is returned. Otherwise a stored
        /// service is reused. Only when neither exists is a new one created.
        /// </summary>
        public ICoSapUiLandscapeService CreateSapUiLandscapeService(ICoSapUiLandscapeService customService = null)
        {
            _sapUiLandscapeServices = customService ?? _sapUiLandscapeServices;
            if (_sapUiLandscapeServices != null)
            {
                return _sapUiLandscapeServices;
            }

            var lSAPUILandscapeComEnablementChecker = new SAPUILandscapeComEnablementChecker();
            var lIsComEnabled = lSAPUILandscapeComEnablementChecker.IsEnabledForCom();
            // The configuration is only read when COM is enabled. The short-circuiting && below
            // keeps the null case from being dereferenced.
            DataSourceConfiguration lDataSourceConfiguration = lIsComEnabled ? DataSourceConfiguration.Instance : null;
            // COM parsing needs all three conditions: the checker allows COM, the setting is on,
            // and preparation chose the COM mode. Any other combination builds the XML-file
            // service.
            if (lIsComEnabled && lDataSourceConfiguration.UseSapUILandscapeComApi.Value && _sapLogonMode == SapLogonMode.UseSapUiLandscapeComApi)
            {
                _sapUiLandscapeServices = CreateSapUiLandscapeServiceComApiParsing();
            }
            else
            {
                _sapUiLandscapeServices = CreateSapUiLandscapeServiceAnalysisOfficeParsing();
            }

            CoLogger.Write($"INI: SapUiLandscapeService service has been created. Type: {_sapUiLandscapeServices?.GetType().Name}", CoLogger.Severity.Verbose);
            return _sapUiLandscapeServices;
        }

        private ICoSapUiLandscapeService CreateSapUiLandscapeServiceComApiParsing()
        {
            // Sets the localized labels for the connection and favorite nodes, with English
            // fallbacks, before the service is stored and returned.
            var sapUiLScapeService = new dramevel.ip.bi.pioneer.common.connectivity.SAPUILandscape.ComApiUsage.CoSapUiLandscapeServiceComApi();
            var languageOptions = new TextInformationForLanguageOptions()
            {
                ConnectionText = CoLanguageOptions.GetLocalizedText("lbl.ConnectionsNode", "Connections"),
                FavoriteText = CoLanguageOptions.GetLocalizedText("lbl.FavoritesNode", "Favorites"),
            };
            sapUiLScapeService.SetTextInformationForLanguageOptions(languageOptions);
            _sapUiLandscapeServices = sapUiLScapeService;

            return _sapUiLandscapeServices;
        }

        /// <summary>
        /// Builds one parser creator per distinct non-blank local or global landscape file, and one
        /// for the server file. The parsers are then wrapped in a single service. If local and
        /// global paths are equal ignoring case, only one parser is added.
        /// </summary>
        private ICoSapUiLandscapeService CreateSapUiLandscapeServiceAnalysisOfficeParsing()
        {

            var lSapUiLandscapeParserApis = new List<ISapUiLandscapeXmlParserCreate>();
            var lFactory = new ParserCreatorFactory();

            /////                     ///////////////////
            /////  create Parsers()   ///////////////////
            /////                     ///////////////////
            var landscapeFilePaths = new[]
            {
                SapUiLandscapeLocalFileName,
                SapUiLandscapeGlobalFileName
            };
            try
            {
                foreach (var path in landscapeFilePaths.Distinct(StringComparer.OrdinalIgnoreCase))
                {
                    if (string.IsNullOrWhiteSpace(path))
                        continue;
                    CoLogger.Write("INI: Adding SAPUILandscapeXmlParser for file '" + path + "'", CoLogger.Severity.Information);
                    lSapUiLandscapeParserApis.Add(lFactory.CreateParserCreator(path));
                }

                // Receives both the configured server path and the cached copy's path. A null
                // result, for example when no server path exists, adds nothing.
                var lSapUiLandscapeFileServerParserCreator = lFactory.CreateParserCreator(SapUiLandscapeServerOnlineFileName, SapUiLandscapeServerCachedFileName);
                if (lSapUiLandscapeFileServerParserCreator != null)
                {
                    lSapUiLandscapeParserApis.Add(lSapUiLandscapeFileServerParserCreator);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("INI: Error while reading SAPLogon config files; not possible to instantiate one or more ICoSapUiLandscapeXmlParserCreate instances", ex, CoLogger.Severity.Warning);
            }


            /////                                   ///////////////////
            /////  create Service with Parsers()    ///////////////////
            /////                                   ///////////////////
            var lSapUiLandscapeServiceAnalysisOffice = new connectivity.SAPUILandscape.CoSapUiLandscapeServiceAnalysisOffice(lSapUiLandscapeParserApis);
            var lLanguageOptions = new TextInformationForLanguageOptions()
            {
                ConnectionText = CoLanguageOptions.GetLocalizedText("lbl.ConnectionsNode", "Connections"),
                FavoriteText = CoLanguageOptions.GetLocalizedText("lbl.FavoritesNode", "Favorites")
            };
            lSapUiLandscapeServiceAnalysisOffice.SetTextInformationForLanguageOptions(lLanguageOptions);
            return lSapUiLandscapeServiceAnalysisOffice;
        }

        /// <summary>
        /// An empty ini path gives an empty array instead of a parse attempt. Otherwise the file is
        /// loaded and parsed, and the entries are copied into the array.
        /// </summary>
        private void LoadBwSystemInfosWithSapLogonIniParser()
        {
            if (string.IsNullOrEmpty(_iniFileName))
            {
                this._systemEntries = new List<IBwRfcSystemInfo>().ToArray();
                return;
            }

            var fileContentLoader = new CoFileContentLoader(this._iniFileName);
            var parser = new CoSapLogonIniParser(fileContentLoader);
            this._systemEntries = parser.ParseIniFile().ToArray();
        }

        /// <summary>
        /// Gets the keys in the ini file.
        /// </summary>
        /// <param name="iniFile">The ini file.</param>
        /// <param name="category">The category.</param>
        /// <returns>The found keys in the 'category' of the ini file</returns>
        private static List<string> GetIniKeys(string iniFile, string category)
        {
            const int lMaxChars = 32768;
            var lPool = new string(' ', lMaxChars);
            GetPrivateProfileString(category, null, null, lPool, lMaxChars, iniFile);
            var lKeys = lPool.Split('\0').ToList();
            lKeys.RemoveRange(lKeys.Count - 2, 2);
            return lKeys;
        }

        /// <summary>
        /// Gets an ini value with default value if the category/key was not found in the file.
        /// </summary>
        /// <param name="iniFile">The ini file.</param>
        /// <param name="category">The category.</param>
        /// <param name="key">The key.</param>
        /// <returns>The value found in the file for the passed category/key or the default value if nothing was found</returns>
        private static string GetIniValue(string iniFile, string category, string key, string defaultValue)
        {
            const int lMaxChars = 1024;
            var lPool = new string(' ', lMaxChars);
            GetPrivateProfileString(category, key, defaultValue, lPool, lMaxChars, iniFile);
            return lPool.Split('\0')[0];
        }
    }
}
