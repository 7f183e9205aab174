/*
 * Provides the helpers behind the open and save dialogs. It resolves per-category document cache
 * folders, either from the configured setting or under the user temp folder, and cleans them up.
 * It builds browsing models for BW (Tlogo), BOE and pQuery systems, and chooses and connects a BOE
 * system before BOE browsing. It maps workbook extensions to Excel file formats and warns when a
 * document's data sources or planning objects cannot be carried to the target platform.
 */
using System;
using System.IO;
using System.Linq;
using BiControls.OpenDialogs.BrowsingModel;
using DrameVel.Cof.FrameworkExt.Utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.utils;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.command
{
    public static class CnOpenSaveCommandsHelper
    {
        /// <summary>
        /// Name of the default cache root under the user temp folder; GetCacheFolder,
        /// IsCacheFolderPath and TryCleanupCache all build paths from it, so they must agree on it.
        /// </summary>
        private const string DEFAULT_DOC_CACHE_FOLDER_NAME = "sapaocache";

        /// <summary>
        /// Decides whether a path is the cache folder for a category by asking GetCacheFolder which
        /// case is active; note that this lookup creates the folder as a side effect.
        /// </summary>
        public static bool IsCacheFolderPath(string category, string path)
        {
            // Returns before any folder lookup, so a null or empty path never causes a directory
            // to be created.
            if (string.IsNullOrEmpty(path))
                return false;

            var folderPath = GetCacheFolder(category, out var folderCase);
            switch (folderCase)
            {
                case CacheFolderCase.ComesFromSetting:
                    // With a configured root only the exact folder root\category matches, compared
                    // ignoring case.
                    return folderPath.Equals(path, StringComparison.InvariantCultureIgnoreCase);
                case CacheFolderCase.UsesDefaultPath:
                    var defaultRoot = Path.Combine(CoSettingsService.getUserTempFolder(), DEFAULT_DOC_CACHE_FOLDER_NAME);
                    return path.StartsWith(defaultRoot) && path.EndsWith(category);
                default:
                    // Reached only for a CacheFolderCase value that GetCacheFolder does not set.
                    throw new ArgumentException($"Provided iCase {folderCase} is not supported yet");
            }
        }

        /// <summary>
        /// Returns the "upload" cache folder, creating it if needed; which case applied is
        /// discarded.
        /// </summary>
        public static string GetUploadFolder()
        {
            return GetCacheFolder("upload", out _);
        }

        /// <summary>
        /// Returns the "download" cache folder, creating it if needed; which case applied is
        /// discarded.
        /// </summary>
        public static string GetDownloadFolder()
        {
            return GetCacheFolder("download", out _);
        }

        /// <summary>
        /// Tries the configured folder first and falls back to the default layout, reporting
        /// through folderCase which branch produced the path so IsCacheFolderPath can compare
        /// correctly.
        /// </summary>
        private static string GetCacheFolder(string category, out CacheFolderCase folderCase)
        {
            //Plan A: Use the documentcache folder setting from ini
            var cacheFolderPath = DocumentConfiguration.Instance.DocumentCacheFolderPath.Value;
            // Expands variables so a setting such as %TEMP%\docs becomes a rooted path that passes
            // the check below.
            cacheFolderPath = Environment.ExpandEnvironmentVariables(cacheFolderPath);
            // An empty or relative setting is ignored and control goes to the default layout.
            if (!string.IsNullOrEmpty(cacheFolderPath) && Path.IsPathRooted(cacheFolderPath))
            {
                //the given path should be valid and is used as cache root
                cacheFolderPath = Path.Combine(cacheFolderPath, category);
                // If the configured folder cannot be created, the default layout is used instead
                // of failing.
                if (EnsureDirectoryExists(cacheFolderPath))
                {
                    folderCase = CacheFolderCase.ComesFromSetting;
                    return cacheFolderPath;
                }
            }

            //Plan B: Use the default folder structure folderOfUserTempDir/sapaocache/MSOfficeWindowHandle/upload or download
            var defaultFolderPath = Path.Combine(Path.Combine(Path.Combine(CoSettingsService.getUserTempFolder(), DEFAULT_DOC_CACHE_FOLDER_NAME), CnSession.Instance.OfficeApplication.Hwnd.ToString()), category);
            // The result is ignored: the default path is returned even when creating it failed
            // (the failure is only logged).
            EnsureDirectoryExists(defaultFolderPath);

            folderCase = CacheFolderCase.UsesDefaultPath;
            return defaultFolderPath;
        }

        /// <summary>
        /// Returns true when the folder already exists or was created; creation errors are logged,
        /// not rethrown, and yield false.
        /// </summary>
        private static bool EnsureDirectoryExists(string folderPath)
        {
            var directoryCreated = true;
            if (!Directory.Exists(folderPath))
            {
                try
                {
                    Directory.CreateDirectory(folderPath);
                }
                catch (Exception ex)
                {
                    directoryCreated = false;
                    CoLogger.Write($"Creation of directory to location '{folderPath}' did not succeed and resulted in Exception: {ex}", CoLogger.Severity.Error, null);
                }
            }

            return directoryCreated;
        }
        /// <summary>
        /// Open-dialog shortcut: no browsing model name and the BW platform.
        /// </summary>
        public static IBrowsingModel TlogoCreateModel(ISystemInfo platformSystem, bool save)
        {
            return TlogoCreateModel(platformSystem, save, null, PlatformTypes.BW);
        }
        
        /// <summary>
        /// Builds a BW browsing model whose object types follow the host application (Excel or
        /// PowerPoint) and whose root filter depends on the dialog mode.
        /// </summary>
        public static IBrowsingModel TlogoCreateModel(ISystemInfo platformSystem, bool save, string browsingModel, PlatformTypes? platform = null)
        {
            // Any host other than Excel is treated as PowerPoint.
            var client = CnSession.Instance.OfficeApplication.ApplicationType.Equals(CrConstants.CreMSOfficeApplication.MSExcel) ? "Excel" : "Powerpoint";
            var typeProviders = new BrowsingObjectTypes(client);

            var filter = "Role";
            if (browsingModel == "Excel BPC Embedded")
            {
                filter = "Environments";
            }

            if (save)
            {
                // Save mode overrides the BPC filter: platform None gives "MyDocuments", BW gives
                // "RoleSave"; a null platform also gives "RoleSave" because null is not equal to
                // None.
                filter = platform == PlatformTypes.None ? "MyDocuments" : "RoleSave";
            }
            

            var model = platformSystem
                .ToBmProvider()
                .With(typeProviders)
                .With(filter)
                .With(platform)
                .GetModel();

            return model;
        }

        /// <summary>
        /// Finds the BW RFC system for a document by alias among the current connections, falling
        /// back to the first connection of the open services context; may return null.
        /// </summary>
        public static IBwRfcSystemInfo TlogoGetSystem(CrModelApplication appModel)
        {
            IBwRfcSystemInfo tlogoSystem = null;

            // Prefers the document's BW alias and otherwise the master system alias of the BICS
            // application; with a null appModel the alias is null and only the fallback runs.
            var systemAlias = string.IsNullOrEmpty(appModel?.DocumentSystemAliasBw) ? appModel?.BicsApplication?.getMasterSystemAlias() : appModel.DocumentSystemAliasBw;
            if (!string.IsNullOrEmpty(systemAlias))
            {
                // Alias match ignores case; connections whose SystemInfo is not an
                // IBwRfcSystemInfo yield null and are skipped by the null-safe comparison.
                tlogoSystem = CnSession.Instance.ConnectionManager.Connections.Values
                    .OfType<CrBwRfcConnection>()
                    .Select(c => c.SystemInfo as IBwRfcSystemInfo)
                    .FirstOrDefault(s => systemAlias.Equals(s?.Alias, StringComparison.OrdinalIgnoreCase));
            }

            if (tlogoSystem == null)
            {
                // fall back to the System that shall be connected by default
                var jnaConnectivityContext = CrSession.Instance.GetOpenServicesConnectivityContext();

                var connections = jnaConnectivityContext.ConnectionList;

                // The fallback gives null when the list is empty or its first entry is not a BW
                // RFC system.
                tlogoSystem = (connections != null && connections.Any()) ? connections[0].SystemInfo as IBwRfcSystemInfo : null;
            }

            return tlogoSystem;
        }

        /// <summary>
        /// Returns null unless the system is a BOE system with a live connection; the model offers
        /// the host's document type plus a cloud type when the server's DSWS version is new enough.
        /// </summary>
        public static IBrowsingModel BoeCreateModel(ISystemInfo systemInfo)
        {
            CoLogger.Write("Entering BoeCreateModel", CoLogger.Severity.Verbose, null);
            if (systemInfo == null)
            {
                // Without a system, GetBoeSystem is called with force set, which may open a
                // connection.
                systemInfo = GetBoeSystem(null, true);
            }

            if (!(systemInfo is CoBoeSystemInfo boeSystemInfo))
            {
                CoLogger.Write($"Leaving BoeCreateModel, BoeSystemInfo == null", CoLogger.Severity.Verbose, null);
                return null;
            }

            CoLogger.Write($"BoeCreateModel, found system BoeSystemInfo for system with alias {systemInfo.Alias}", CoLogger.Severity.Verbose, null);
            CoLogger.Write($"BoeCreateModel, BOE version {boeSystemInfo.BoeVersion}", CoLogger.Severity.Verbose, null);


            if (CnSession.Instance.ConnectionManager.GetConnection(systemInfo.Alias) == null)
            {
                CoLogger.Write($"Leaving BoeCreateModel, no connection found for Alias {systemInfo.Alias}", CoLogger.Severity.Verbose, null);
                return null;
            }

            var typeProviders = new BrowsingObjectTypes();
            var boeVersion = boeSystemInfo.GetDswsVersion();
            // Any host other than Excel gets the PowerPoint types.
            if (CrSession.Instance.OfficeApplication.ApplicationType != CrConstants.CreMSOfficeApplication.MSExcel)
            {
                CoLogger.Write($"BoeCreateModel: adding Powerpoint types", CoLogger.Severity.Verbose, null);
                typeProviders.AddType("Powerpoint", false);
                if (boeVersion >= BoeVersionHelper.StandardDswsVersion)
                {
                    typeProviders.AddType(CloudConstants.CloudBrowsingTypeBoePresentation);
                }
            }
            else
            {
                CoLogger.Write($"BoeCreateModel: adding Excel types", CoLogger.Severity.Verbose, null);
                typeProviders.AddType("Excel", false);
                if (boeVersion >= BoeVersionHelper.StandardDswsVersion)
                {
                    typeProviders.AddType(CloudConstants.CloudBrowsingTypeBoeWorkbook);
                }
            }

            // The joined type list is only built when verbose logging is on.
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"BoeCreateModel: added browsing types: {string.Join(", ",typeProviders.TypeNames)}",CoLogger.Severity.Verbose, null);
            }
            var model = boeSystemInfo
                .ToBmProvider()
                .With(typeProviders)
                .With(CloudConstants.CloudBrowsingFilterFolder)
                .With(PlatformTypes.BIP)
                .GetModel();

            CoLogger.Write("Leaving BoeCreateModel", CoLogger.Severity.Verbose, null);

            return model;
        }

        /// <summary>
        /// Chooses a BOE system in priority order and then connects it. A pooled active system wins
        /// outright; otherwise the document's own system is used, then a unique SystemId match,
        /// then the active or first configured system, and finally an empty system info.
        /// </summary>
        public static CoBoeSystemInfo GetBoeSystem(CrModelApplication appModel = null, bool force = false)
            {
            CoBoeSystemInfo fromSystem = null;

            // System given from AppModel
            var boeSystemInfo = appModel?.DocumentInfo?.SystemInfo as CoBoeSystemInfo;
            if (boeSystemInfo != null)
            {
                CoLogger.Write($"AppModel document has already a system info: {appModel.DocumentInfo.SystemInfo}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                fromSystem = boeSystemInfo;
            }

            // Get the active BOE system
            var systemInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem();

            // A pooled active system is returned even when the document names a different BOE
            // system.
            if (systemInfo != null && CnSession.Instance.ConnectionManager.IsPooled(systemInfo.Alias))
            {
                CoLogger.Write("Got connected BOE System: " + systemInfo.Alias, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                return systemInfo;
            }

            // Below we try to make a safer selection of the system to use 
            // 1.) if provided, try to use the boe system alias stored on the workbook (FARGx or CORE-16106)
            if (fromSystem == null)
            {
                if (!string.IsNullOrEmpty(appModel?.SystemId))
                {
                    var appModelSystemId = appModel.SystemId;

                    var boeSystems = CrSession.Instance.BoeHandler.GetBoeSystems();
                    CoLogger.Write($"Got {boeSystems.Count} local BOE Systems to match with AppModel system '{appModelSystemId}'", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

                    var matchedSystems = boeSystems.Where(s => appModelSystemId.Equals(s.SystemId, StringComparison.OrdinalIgnoreCase)).ToArray();

                    // Only a single match is accepted; zero or several matches are logged with
                    // numbered URLs and step 2 below is tried.
                    if (matchedSystems.Length == 1)
                    {
                        fromSystem = matchedSystems[0];
                    }
                    else
                    {
                        CoLogger.Write(
                            $"Found {matchedSystems.Length} matching system(s) to AppModel system '{appModelSystemId}'.\r\n\t"
                            + string.Join("\r\n\t", matchedSystems.Select((m,i)=>$"{i+1}. {m.GetUrl()}")), CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                    }
                }
            }
            // 2.) if not, try with the configured systems and select the active one, that has been provided by the dialog code
            if (fromSystem == null)
            {
                fromSystem = CrSession.Instance.BoeHandler.GetActiveBoeSystem(force) ??
                             CnSession.Instance.BoeHandler.GetFirstBOESystem();

                if (fromSystem != null)
                {
                    CoLogger.Write("Got active or first local BOE System '" + fromSystem.GetUrl() + "' for AppModel", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                    // Marks the chosen fallback system as active.
                    fromSystem.Active = true;
                }
            }

            if (fromSystem == null)
            {
                // Ensures the connection attempt below always has a system info to work with.
                fromSystem = new CoBoeSystemInfo();
            }

            try
            {
                fromSystem.ContextId = CrSession.Instance.GetOpenServicesConnectivityContext().ContextId;

                var connectionInfo = new CoConnectionInfo(fromSystem) { ShowSkip = false };

                CoLogger.Write($"Try to connect using connection info '{connectionInfo}' in ConnectionManager...",CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                // A failed connect is only logged; the system info is still returned.
                if (!CnSession.Instance.ConnectionManager.Connect(connectionInfo))
                {
                    CoLogger.Write($"Failed to connect to {connectionInfo.SystemInfo}.", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                }
                // The connection manager may replace the system info, so the one held by
                // connectionInfo is returned.
                fromSystem = (CoBoeSystemInfo)connectionInfo.SystemInfo;
            }
            finally
            {
                // Runs on success and on exceptions alike, setting the wait cursor.
                Cursor.Current = Cursors.WaitCursor;
            }

            return fromSystem;
        }

        /// <summary>
        /// Returns null unless a connection exists for the alias; otherwise builds a pQuery model
        /// rooted at the "Folder" filter.
        /// </summary>
        public static IBrowsingModel PqueryCreateModel(ISystemInfo platformSystem)
        {
            if (CnSession.Instance.ConnectionManager.GetConnection(platformSystem.Alias) == null)
            {
                return null;
            }

            var typeProviders = new BrowsingObjectTypes("pQuery");

            var model = platformSystem
                .ToBmProvider()
                .With(typeProviders)
                .With("Folder")
                .GetModel();

            return model;
        }

        /// <summary>
        /// Probes writability by deleting any old test file and creating a new one; the probe file
        /// is removed again in the finally block.
        /// </summary>
        private static bool IsDirectoryWritable(string directoryFullName)
        {
            var testFilePath = directoryFullName + "\\SapAoTestFile.txt";
            var dirWritable = true;

            try
            {
                if (File.Exists(testFilePath))
                    File.Delete(testFilePath);

                File.Create(testFilePath).Dispose();
            }
            catch (UnauthorizedAccessException)
            {
                // Only an access denial marks the directory as not writable.
                dirWritable = false;
            }
            catch (Exception ex)
            {
                // Any other failure is logged, but the directory is still reported writable.
                CoLogger.Write($"Exception while checking directory {directoryFullName} for writability", ex, CoLogger.Severity.Warning);
            }
            finally
            {
                FileUtils.TryDeleteFile(testFilePath);
            }

            return dirWritable;
        }

        /// <summary>
        /// Deletes every subfolder of temp\sapaocache, i.e. the cache of every Office window
        /// handle; a folder configured through the setting is not touched.
        /// </summary>
        public static void TryCleanupCache()
        {
            // Nothing is cleaned in precalculation mode, and no message is shown.
            if (CnSession.Instance.PrecalculationMode)
            {
                return;
            }

            var tempDir = CoSettingsService.getUserTempFolder();
            // A missing temp folder shows warning 114223 to the user and stops.
            if (tempDir == null)
            {
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, 114223));
                CnSession.Instance.MessageUi.Show();
                return;
            }

            // A non-writable temp folder shows a localized warning and stops before any deletion.
            if (!IsDirectoryWritable(tempDir))
            {
                CoLogger.Write($"Windows temporary directory {tempDir} not writable", CoLogger.Severity.Error, null);
                var errorMessage = CoLanguageOptions.GetLocalizedText("msg.TempDirNotWriteable", "Windows temporary directory not writable");
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, errorMessage));
                CnSession.Instance.MessageUi.Show();
                return;
            }

            CoLogger.Write($"Windows temporary directory {tempDir} is writable", CoLogger.Severity.Verbose, null);
            tempDir = Path.Combine(tempDir, DEFAULT_DOC_CACHE_FOLDER_NAME);

            DirectoryInfo[] subDirs = null;

            try
            {
                var directoryInfo = new DirectoryInfo(tempDir);
                if (!directoryInfo.Exists)
                    return;

                subDirs = directoryInfo.GetDirectories();
            }
            catch (DirectoryNotFoundException)
            {
                return;
            }
            catch (Exception ex)
            {
                // Other errors are only traced; subDirs stays null and the check below returns.
                System.Diagnostics.Trace.WriteLine(ex);
            }

            if (subDirs == null)
                return;

            foreach (var subDir in subDirs)
            {
                try
                {
                    // Recursive delete; failures, for example files still in use, are ignored so
                    // the remaining folders are still tried.
                    subDir.Delete(true);
                }
                catch
                {
                    /* ignored */
                }
            }
        }

        /// <summary>
        /// Matches the extension exactly, including the dot and case: ".xlsx" gives
        /// xlOpenXMLWorkbook, while ".XLSX" or "xlsx" gives defaultValue.
        /// </summary>
        public static int GetFileFormat(string extension, int defaultValue)
        {
            switch (extension)
            {
                case ".xlsb":
                    return (int)XlFileFormat.xlExcel12;
                case ".xlsx":
                    return (int)XlFileFormat.xlOpenXMLWorkbook;
                case ".xlsm":
                    return (int)XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
                case ".xls":
                    return (int)XlFileFormat.xlExcel8;
                default:
                    return defaultValue;
            }
        }

        /// <summary>
        /// Reads data sources and planning objects from model and checks whether they are reachable by current platform.
        /// Adds a message in case a data source is not transportable.
        /// </summary>
        public static void CheckDataSourcesTransportable(CrModelApplication appModel, ISystemInfo platformSystem)
        {
            // Each loop stops at its first non-transportable entry, but both loops run, so either
            // can raise the flags. E.g. a local BOE data source and a BW planning object on
            // another system gives a Warning; a local source alone gives a Success-type message
            // 108020.
            var notTransportable = false;
            var noTransportableBwHanaSource = false;
            for (var idx = 0; idx < appModel.DataProviderManager.Count; idx++)
            {
                var systemInfo = appModel.DataProviderManager.GetDataProviderByIndex(idx).DataSourceInfo.SystemInfo;

                if (IsTransportable(systemInfo, platformSystem))
                    continue;

                notTransportable = true;
                // A non-BW/HANA offender ends the loop without checking later entries, so a later
                // BW/HANA offender in the same loop is not seen.
                if (!IsBwOrHana(systemInfo))
                    break;

                noTransportableBwHanaSource = true;
                break;
            }

            for (var idx = 0; idx < appModel.PlanningObjectManager.Count; idx++)
            {
                var systemInfo = appModel.PlanningObjectManager.GetPlanObjectByIndex(idx).ObjectInfo.SystemInfo;

                if (IsTransportable(systemInfo, platformSystem))
                    continue;

                notTransportable = true;
                if (!IsBwOrHana(systemInfo))
                    break;

                noTransportableBwHanaSource = true;
                break;
            }

            if (notTransportable)
            {
                // Message 108020 is a Warning only when a BW or HANA source is involved, and a
                // Success-type message otherwise.
                var severity = noTransportableBwHanaSource
                    ? CoeMessageType.Warning
                    : CoeMessageType.Success;
                
                CnSession.Instance.Messenger.Add(new CoMessengerConfig(severity, 108020));
            }
        }

        private static bool IsBwOrHana(ISystemInfo systemInfo)
        {
            return systemInfo.SystemType == SystemType.BW_SYSTEM || systemInfo.SystemType == SystemType.HANA_SYSTEM;
        }

        /// <summary>
        /// With no platform everything is transportable. A BW RFC platform accepts only the same
        /// system, and a BOE platform rejects local sources. Any other platform type rejects
        /// everything.
        /// </summary>
        private static bool IsTransportable(ISystemInfo systemInfo, ISystemInfo platformSystem)
        {
            var isTransportable = true;

            switch (platformSystem)
            {
                case null:
                    break;
                // The guarded cases must stay before the unguarded ones below, or the unguarded
                // patterns would match first and return true.
                case IBwRfcSystemInfo _ when !systemInfo.Equals(platformSystem):
                case CoBoeSystemInfo _ when systemInfo.IsLocal:
                    isTransportable = false;
                    break;
                case IBwRfcSystemInfo _:
                case CoBoeSystemInfo _:
                    break;
                default:
                    isTransportable = false;
                    break;
            }

            return isTransportable;
        }
    }
}
