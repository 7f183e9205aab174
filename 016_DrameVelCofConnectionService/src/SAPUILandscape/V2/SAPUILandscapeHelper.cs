/*
 * Locates, reads and writes the landscape XML documents that XmlSerializer maps to Landscape, and
 * answers a few checks about them. Paths come either from an environment variable or from a fixed
 * chain of current-user and local-machine registry lookups, each tried first in the plain key and
 * then under Wow6432Node. The first lookup that succeeds wins, and its result is cached in a
 * static field. LocalLandscape reads or overwrites the file at the cached local path, while
 * ServerLandscape loads the server document from a file path or, failing that, by HTTP download,
 * and keeps it until RefreshServerLandscape reloads it. Read failures are logged and come back as
 * null or false, while the LocalLandscape setter throws.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using Microsoft.Win32;
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.V2
{
    /// <summary>
    /// Holds only static state, so the cached paths and server landscape are shared by every caller
    /// in the process for its whole lifetime.
    /// </summary>
    static internal class SAPUILandscapeHelper
    {
        /// <summary>
        /// File name appended to a PathConfigFilesLocal directory when building the local path; it
        /// is not used for the server path.
        /// </summary>
        private const String SAPUILandscapeFileName = "SAPUILandscape.xml";
        /// <summary>
        /// One serializer built for Landscape serves every read and write, so all files handled
        /// here must match that root type.
        /// </summary>
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(Landscape));
        /// <summary>
        /// Cached server document; null means either not loaded yet or the last load failed, and
        /// ServerLandscape treats both cases the same way.
        /// </summary>
        private static Landscape _serverLandscape;
        /// <summary>
        /// Lazily filled caches for the resolved paths; a null or empty value is treated as not
        /// resolved and is looked up again on the next access.
        /// </summary>
        private static String _sapUiLandscapeLocalFullPath;
        private static String _sapUiLandscapeServerFullPath;

        /// <summary>
        /// Is COM Landscape existed & enabled
        /// </summary>
        public static Boolean IsComLandscapeEnabled
        {
            // Reports whether the COM landscape component can be created and says its landscape
            // format is enabled, with no registry involved.
            get
            {
                try
                {
                    // Resolves the COM type from a fixed CLSID; when the class is not registered,
                    // this or the next line throws and the catch returns false.
                    Type type = Marshal.GetTypeFromCLSID(new Guid("B08BCABE-C53A-448B-8262-7596A135B435"));

                    // A new COM instance is created on every read of the property, so callers that
                    // check often pay the activation cost each time.
                    SAPUILandscapeLib.Landscape comLandscape = (SAPUILandscapeLib.Landscape)Activator.CreateInstance(type);
                    return comLandscape.LandscapeFormatEnabled;
                }
                catch (Exception e)
                {
                    // Any failure, whether the type is missing, the cast fails or the property
                    // read throws, is logged as a warning and treated as disabled rather than
                    // propagated.
                    TraceLog.Warn(FrameworkLogCategory.Default, e, "Loading SAPUILandscape API failed");
                    return false;
                }
            }
        }



        /// <summary>
        /// True only for a non-null service whose type is ServiceType.AO.
        /// </summary>
        public static Boolean IsAoService(Service service)
        {
            return service != null && (service.type == ServiceType.AO);
        }

        /// <summary>
        /// Narrows the AO check to one server type; the HttpServerTypes value is mapped through
        /// ConvertToServerTypeAO before it is compared with service.servertype.
        /// </summary>
        public static Boolean IsAoService(Service service, HttpServerTypes serverTypes)
        {
            return service != null && IsAoService(service) && service.servertype == ConvertToServerTypeAO(serverTypes);
        }

        /// <summary>
        /// Maps HttpServerTypes onto the serialized ServerTypeAO enum, for example SAPUI5 gives
        /// Item1 and CORS gives Item2.
        /// </summary>
        public static ServerTypeAO ConvertToServerTypeAO(HttpServerTypes serverTypes)
        {
            switch (serverTypes)
            {
                case HttpServerTypes.SAPUI5:
                    return ServerTypeAO.Item1;
                case HttpServerTypes.CORS:
                    return ServerTypeAO.Item2;
                // Every other HttpServerTypes value, including any added later, falls back to
                // Item0.
                default:
                    return ServerTypeAO.Item0;
            }
        }

        
        /// <summary>
        /// Reads the local landscape file fresh on every get, with no caching, and writes it back
        /// through the setter.
        /// </summary>
        public static Landscape LocalLandscape
        {
            get
            {
                try
                {
                    // This may trigger the environment and registry path search on first use and
                    // may yield null when nothing is found.
                    String filePath = SapUiLandscapeLocalFullPath;
                    if (File.Exists(filePath))
                    {
                        using (TextReader textReader = new StreamReader(filePath))
                        {
                            return _serializer.Deserialize(textReader) as Landscape;
                        }
                    }
                    // A null or missing path goes through this throw so that it lands in the same
                    // catch and is logged like a parse failure.
                    throw new FileNotFoundException(filePath);
                }
                catch (Exception e)
                {
                    // Only logged at debug level; callers just see null and cannot tell a missing
                    // file from malformed XML.
                    TraceLog.Debug(FrameworkLogCategory.Default, e, "Retrieve Local SapUiLandscape failed");
                }
                return null;
            }
            // The setter always writes to the path resolved by SapUiLandscapeLocalFullPath and
            // never creates a directory on its own.
            set
            {
                // A null landscape is rejected before any path is resolved, so nothing on disk is
                // touched.
                if (value == null)
                {
                    throw new ArgumentNullException("LocalLandscape");
                }

                String directoryName;
                // GetDirectoryName throws for malformed paths; that case is logged and turned into
                // a null directory so it takes the not-found branch below.
                try
                {
                    directoryName = Path.GetDirectoryName(SapUiLandscapeLocalFullPath);
                } 
                catch (Exception e)
                {
                    // A null directoryName also results when the local path itself is null,
                    // because GetDirectoryName returns null for null input.
                    directoryName = null;
                    TraceLog.Debug(FrameworkLogCategory.Default, e, "Retrieve Local SapUiLandscape Directory Name failed");

                }
                // Directory.Exists returns false for null, so an unresolved path ends up as
                // DirectoryNotFoundException with a null message argument.
                if (Directory.Exists(directoryName))
                {
                    // Passing false for append truncates any existing file, so the serialized
                    // value fully replaces the previous contents.
                    using (TextWriter textWriter = new StreamWriter(SapUiLandscapeLocalFullPath, false))
                    {
                        _serializer.Serialize(textWriter, value);
                    }
                }
                else
                {
                    throw new DirectoryNotFoundException(directoryName);
                }
            }
        }

        /// <summary>
        /// Loads on first access and then serves the cached document; if loading fails, the field
        /// stays null and the next access tries again.
        /// </summary>
        public static Landscape ServerLandscape
        {
            get
            {
                if (_serverLandscape == null)
                {
                    RefreshServerLandscape();
                }
                return _serverLandscape;
            }
        }

        /// <summary>
        /// Forces a reload and replaces the cache even when the new result is null, which drops a
        /// previously good document.
        /// </summary>
        public static void RefreshServerLandscape()
        {
            _serverLandscape = GetServerLandscape();
        }

        /// <summary>
        /// Returns null when no server path is configured, when the file or URL cannot be read, or
        /// when its XML does not deserialize.
        /// </summary>
        private static Landscape GetServerLandscape()
        {
            try
            {
                String sapUiLandscapeServerFullPath = SapUiLandscapeServerFullPath;
                // An empty or null path skips the try body without logging anything and falls
                // through to return null.
                if (!String.IsNullOrEmpty(sapUiLandscapeServerFullPath))
                {
                    // A path that exists on the file system, such as a local or network share
                    // path, is read directly; anything else is treated as a URL.
                    if (File.Exists(sapUiLandscapeServerFullPath))
                    {
                        using (TextReader textReader = new StreamReader(sapUiLandscapeServerFullPath))
                        {
                            return _serializer.Deserialize(textReader) as Landscape;
                        }
                    }
                    else
                    {
                        // Nonexistent file paths also end up here; WebClient then throws for a
                        // string it cannot use as a URI, and the catch below returns null.
                        WebClient wc = new WebClient();
                        {
                            String raw = wc.DownloadString(sapUiLandscapeServerFullPath);
                            return _serializer.Deserialize(new StringReader(raw)) as Landscape;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceLog.Debug(FrameworkLogCategory.Default, e, "Retrieve Server SapUiLandscape failed");
            }
            // Reached both after a logged exception and when no server path is configured.
            return null;
        }

        /// <summary>
        /// Resolves the local path once and caches it; if resolution returns null, the full search
        /// runs again on every access.
        /// </summary>
        internal static String SapUiLandscapeLocalFullPath
        {
            get
            {
                // Because IsNullOrEmpty is checked, an empty string is never kept as a cached
                // result.
                if (String.IsNullOrEmpty(_sapUiLandscapeLocalFullPath))
                {
                    _sapUiLandscapeLocalFullPath = GetSapUiLandscapeLocalFullPath();
                }
                return _sapUiLandscapeLocalFullPath;
            }
        }

        /// <summary>
        /// Checks the Landscapeformatenabled value in four registry locations in a fixed order and
        /// returns the verdict from the first location that has the value at all.
        /// </summary>
        public static Boolean IsLandscapeFormatEnabled
        {
            get
            {
                //read from HKEY_CURRENT_USER & HKEY_CURRENT_USER\WOW6432Node => HKEY_LOCAL_MACHINE & HKEY_LOCAL_MACHINE\WOW6432Node

                Object landscapeFormatEnabled;

                #region CurrentUser LandscapeFormatEnabled 
                // The null-conditional operator turns a missing key into a null value, so an
                // absent key and an absent value both fall through to the next location.
                landscapeFormatEnabled = Registry.CurrentUser
                                                 .OpenSubKey("Software\\SAP\\SAPLogon")
                                                ?.GetValue("Landscapeformatenabled");
                if (landscapeFormatEnabled == null)
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve Landscapeformatenabled from CurrentUser Registry failed");
                }
                else
                {
                    // Only a value that converts to 1 counts as enabled, for example DWORD 1 or
                    // the string "1" gives true while 0 or 2 gives false, and either verdict stops
                    // the search.
                    Boolean enabled = Convert.ToInt32(landscapeFormatEnabled) == 1;
                    TraceLog.Debug(FrameworkLogCategory.Default, String.Format("Retrieve Landscapeformatenabled={0} from CurrentUser Registry success", enabled));
                    return enabled;
                }
                #endregion

                #region CurrentUser LandscapeFormatEnabled 64
                // Same lookup in the current user's Wow6432Node subtree, reached only when the
                // plain current-user key has no value.
                landscapeFormatEnabled = Registry.CurrentUser
                                                 .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon")
                                                ?.GetValue("Landscapeformatenabled");
                if (landscapeFormatEnabled == null)
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve Landscapeformatenabled from CurrentUser Registry 64 failed");
                }
                else
                {
                    Boolean enabled = Convert.ToInt32(landscapeFormatEnabled) == 1;
                    TraceLog.Debug(FrameworkLogCategory.Default, String.Format("Retrieve Landscapeformatenabled={0} from CurrentUser Registry 64 success", enabled));
                    return enabled;
                }
                #endregion

                #region LocalMachine LandscapeFormatEnabled 
                // Machine-wide settings are consulted only after both current-user locations came
                // up empty, so per-user values take precedence.
                landscapeFormatEnabled = Registry.LocalMachine
                                                 .OpenSubKey("Software\\SAP\\SAPLogon")
                                                ?.GetValue("Landscapeformatenabled");
                if (landscapeFormatEnabled == null)
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve Landscapeformatenabled from LocalMachine Registry failed");
                }
                else
                {
                    Boolean enabled = Convert.ToInt32(landscapeFormatEnabled) == 1;
                    TraceLog.Debug(FrameworkLogCategory.Default, String.Format("Retrieve Landscapeformatenabled={0} from LocalMachine Registry success", enabled));
                    return enabled;
                }
                #endregion

                #region LocalMachine LandscapeFormatEnabled 64
                landscapeFormatEnabled = Registry.LocalMachine
                                                 .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon")
                                                ?.GetValue("Landscapeformatenabled");
                if (landscapeFormatEnabled == null)
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve Landscapeformatenabled from LocalMachine Registry 64 failed");
                }
                else
                {
                    Boolean enabled = Convert.ToInt32(landscapeFormatEnabled) == 1;
                    TraceLog.Debug(FrameworkLogCategory.Default, String.Format("Retrieve Landscapeformatenabled={0} from LocalMachine Registry success", enabled));
                    return enabled;
                }
                #endregion

                // No location holds the value, so the format is reported as disabled.
                return false;
            }
        }

        /// <summary>
        /// Searches for the local landscape file in priority order: the environment variable, then
        /// PathConfigFilesLocal in four registry locations, then LandscapeFilesLastUsed for the
        /// current user only, and returns null when all of these fail.
        /// </summary>
        private static String GetSapUiLandscapeLocalFullPath()
        {
            //read from ENVIRONMENT VARIABLES
            String sapLogonLsXmlFile = Environment.GetEnvironmentVariable("SAPLOGON_LSXML_FILE");
            // An unset or empty variable skips straight to the registry search; a set variable is
            // used only if the file it names exists.
            if (!String.IsNullOrEmpty(sapLogonLsXmlFile))
            {
                // Expands embedded references such as %APPDATA% before the existence check, so the
                // variable may hold a templated path.
                sapLogonLsXmlFile = Environment.ExpandEnvironmentVariables(sapLogonLsXmlFile);
                if (File.Exists(sapLogonLsXmlFile))
                {
                    TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath=\"" + sapLogonLsXmlFile + "\" from Environment Variables success");
                    return sapLogonLsXmlFile;
                }
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath from Environment Variables failed");

            //read from HKEY_CURRENT_USER & HKEY_CURRENT_USER\WOW6432Node => HKEY_LOCAL_MACHINE & HKEY_LOCAL_MACHINE\WOW6432Node
            // SAPLogon registry options have higher precedence than SapUiLandscape.xml
            String pathConfigFilesLocal;

            #region CurrentUser PathConfigFilesLocal
            // Reads PathConfigFilesLocal; the as String cast yields null for non-string registry
            // types, and Directory.Exists(null) is false, so such values are skipped.
            pathConfigFilesLocal = Registry.CurrentUser
                                           .OpenSubKey("Software\\SAP\\SAPLogon\\Options")
                                          ?.GetValue("PathConfigFilesLocal") 
                                          as String;
            // Only the directory has to exist; the returned path may name a file that is not there
            // yet, which lets the LocalLandscape setter create it.
            if (Directory.Exists(pathConfigFilesLocal))
            {
                // For example, a directory value of C:\Cfg produces C:\Cfg\SAPUILandscape.xml.
                String filePath = Path.Combine(pathConfigFilesLocal, SAPUILandscapeFileName);
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath=\"" + filePath + "\" from PathConfigFilesLocal CurrentUser Registry success");
                return filePath;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath from PathConfigFilesLocal CurrentUser Registry failed");
            #endregion

            #region CurrentUser PathConfigFilesLocal 64
            pathConfigFilesLocal = Registry.CurrentUser
                                           .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon\\Options")
                                          ?.GetValue("PathConfigFilesLocal") 
                                          as String;
            if (Directory.Exists(pathConfigFilesLocal))
            {
                String filePath = Path.Combine(pathConfigFilesLocal, SAPUILandscapeFileName);
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath=\"" + filePath + "\" from PathConfigFilesLocal CurrentUser Registry 64 success");
                return filePath;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath from PathConfigFilesLocal CurrentUser Registry 64 failed");
            #endregion

            #region LocalMachine PathConfigFilesLocal
            pathConfigFilesLocal = Registry.LocalMachine
                                           .OpenSubKey("Software\\SAP\\SAPLogon\\Options")
                                          ?.GetValue("PathConfigFilesLocal") 
                                          as String;
            if (Directory.Exists(pathConfigFilesLocal))
            {
                String filePath = Path.Combine(pathConfigFilesLocal, SAPUILandscapeFileName);
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath=\"" + filePath + "\" from PathConfigFilesLocal LocalMachine Registry success");
                return filePath;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath from PathConfigFilesLocal LocalMachine Registry failed");
            #endregion

            #region LocalMachine PathConfigFilesLocal 64
            pathConfigFilesLocal = Registry.LocalMachine
                                           .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon\\Options")
                                          ?.GetValue("PathConfigFilesLocal") 
                                          as String;
            if (Directory.Exists(pathConfigFilesLocal))
            {
                String filePath = Path.Combine(pathConfigFilesLocal, SAPUILandscapeFileName);
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath=\"" + filePath + "\" from PathConfigFilesLocal LocalMachine Registry 64 success");
                return filePath;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath from PathConfigFilesLocal LocalMachine Registry 64 failed");
            #endregion

            String landscapeFile;

            #region CurrentUser LandscapeFile
            // Fallback to the last used landscape file, which unlike PathConfigFilesLocal is a
            // full file path and must already exist; only current-user keys are checked here.
            landscapeFile = Registry.CurrentUser
                                    .OpenSubKey("Software\\SAP\\SAPLogon\\LandscapeFilesLastUsed")
                                   ?.GetValue("LandscapeFile") 
                                   as String;
            // File.Exists returns false for null, so a missing key, a missing value or a
            // non-string value all fall through to the next location.
            if (File.Exists(landscapeFile))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath=\"" + landscapeFile + "\" from LandscapeFilesLastUsed CurrentUser Registry success");
                return landscapeFile;
            } 
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath from LandscapeFilesLastUsed CurrentUser Registry failed");
            #endregion

            #region CurrentUser LandscapeFile 64
            landscapeFile = Registry.CurrentUser
                                    .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon\\LandscapeFilesLastUsed")
                                   ?.GetValue("LandscapeFile") 
                                   as String;
            if (File.Exists(landscapeFile))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath from LandscapeFilesLastUsed=\"" + landscapeFile + "\" CurrentUser Registry 64 success");
                return landscapeFile;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath from LandscapeFilesLastUsed CurrentUser Registry 64 failed");
            #endregion

            // Callers get null and end up with a null LocalLandscape on read and
            // DirectoryNotFoundException on write.
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeLocalFullPath returned null");
            return null;
        }

        /// <summary>
        /// Same lazy caching as the local path; a null result is never cached, so the registry
        /// search repeats until a value is found.
        /// </summary>
        internal static String SapUiLandscapeServerFullPath
        {
            get
            {
                if (String.IsNullOrEmpty(_sapUiLandscapeServerFullPath))
                {
                    _sapUiLandscapeServerFullPath = GetSapUiLandscapeServerFullPath();
                }
                return _sapUiLandscapeServerFullPath;
            }
        }

        /// <summary>
        /// Returns the first non-empty server location from a fixed sequence: LandscapeFileOnServer
        /// in four locations, then CoreLandscapeFileOnServer in four, then the last used server
        /// file for the current user in two.
        /// </summary>
        private static String GetSapUiLandscapeServerFullPath()
        {
            //read from HKEY_CURRENT_USER & HKEY_CURRENT_USER\WOW6432Node => HKEY_LOCAL_MACHINE & HKEY_LOCAL_MACHINE\WOW6432Node
            String landscapeFileOnServer;

            #region CurrentUser LandscapeFileOnServer
            // The value is returned as read, without an existence check, because it may be a URL;
            // GetServerLandscape decides later between file and download.
            landscapeFileOnServer = Registry.CurrentUser
                                            .OpenSubKey("Software\\SAP\\SAPLogon\\Options")
                                           ?.GetValue("LandscapeFileOnServer") 
                                           as String;
            // Unlike the local search, only emptiness is checked here, so a stale or unreachable
            // path still wins and makes later loads fail.
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from LandscapeFileOnServer CurrentUser Registry success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from LandscapeFileOnServer CurrentUser Registry failed");
            #endregion

            #region CurrentUser LandscapeFileOnServer 64
            landscapeFileOnServer = Registry.CurrentUser
                                            .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon\\Options")
                                           ?.GetValue("LandscapeFileOnServer") 
                                           as String;
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from LandscapeFileOnServer CurrentUser Registry 64 success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from LandscapeFileOnServer CurrentUser Registry 64 failed");
            #endregion

            #region LocalMachine LandscapeFileOnServer
            landscapeFileOnServer = Registry.LocalMachine
                                            .OpenSubKey("Software\\SAP\\SAPLogon\\Options")
                                           ?.GetValue("LandscapeFileOnServer") 
                                           as String;
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from LandscapeFileOnServer LocalMachine Registry success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from LandscapeFileOnServer LocalMachine Registry failed");
            #endregion

            #region LocalMachine LandscapeFileOnServer 64
            landscapeFileOnServer = Registry.LocalMachine
                                            .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon\\Options")
                                           ?.GetValue("LandscapeFileOnServer") 
                                           as String;
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from LandscapeFileOnServer LocalMachine Registry 64 success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from LandscapeFileOnServer LocalMachine Registry 64 failed");
            #endregion

            #region CurrentUser CoreLandscapeFileOnServer
            // CoreLandscapeFileOnServer is consulted only after every LandscapeFileOnServer
            // location, in all four locations, has come up empty.
            landscapeFileOnServer = Registry.CurrentUser
                                            .OpenSubKey("Software\\SAP\\SAPLogon\\Options")
                                           ?.GetValue("CoreLandscapeFileOnServer") 
                                           as String;
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from CoreLandscapeFileOnServer CurrentUser Registry success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from CoreLandscapeFileOnServer CurrentUser Registry failed");
            #endregion

            #region CurrentUser CoreLandscapeFileOnServer 64
            landscapeFileOnServer = Registry.CurrentUser
                                            .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon\\Options")
                                           ?.GetValue("CoreLandscapeFileOnServer") 
                                           as String;
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from CoreLandscapeFileOnServer CurrentUser Registry success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from CoreLandscapeFileOnServer CurrentUser Registry 64 failed");
            #endregion

            #region LocalMachine CoreLandscapeFileOnServer
            landscapeFileOnServer = Registry.LocalMachine
                                            .OpenSubKey("Software\\SAP\\SAPLogon\\Options")
                                           ?.GetValue("CoreLandscapeFileOnServer") 
                                           as String;
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from CoreLandscapeFileOnServer LocalMachine Registry success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from CoreLandscapeFileOnServer LocalMachine Registry failed");
            #endregion

            #region LocalMachine CoreLandscapeFileOnServer 64
            landscapeFileOnServer = Registry.LocalMachine
                                            .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon\\Options")
                                           ?.GetValue("CoreLandscapeFileOnServer") 
                                           as String;
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from CoreLandscapeFileOnServer LocalMachine Registry 64 success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from CoreLandscapeFileOnServer LocalMachine Registry 64 failed");
            #endregion

            #region CurrentUser LandscapeFilesLastUsed
            // Last resort, reading LandscapeFileOnServer from the last-used key in the
            // current-user locations only.
            landscapeFileOnServer = Registry.CurrentUser
                                            .OpenSubKey("Software\\SAP\\SAPLogon\\LandscapeFilesLastUsed")
                                           ?.GetValue("LandscapeFileOnServer") 
                                           as String;
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from LandscapeFilesLastUsed CurrentUser Registry success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from LandscapeFilesLastUsed CurrentUser Registry failed");
            #endregion

            #region CurrentUser LandscapeFilesLastUsed 64
            landscapeFileOnServer = Registry.CurrentUser
                                            .OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon\\LandscapeFilesLastUsed")
                                           ?.GetValue("LandscapeFileOnServer") 
                                           as String;
            if (!String.IsNullOrEmpty(landscapeFileOnServer))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath=\"" + landscapeFileOnServer + "\" from LandscapeFilesLastUsed CurrentUser Registry 64 success");
                return landscapeFileOnServer;
            }
            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath from LandscapeFilesLastUsed CurrentUser Registry 64 failed");
            #endregion

            TraceLog.Debug(FrameworkLogCategory.Default, "Retrieve SapUiLandscapeServerFullPath returned null");
            // With no server path, GetServerLandscape returns null without attempting any read.
            return null;
        }
    }


}
