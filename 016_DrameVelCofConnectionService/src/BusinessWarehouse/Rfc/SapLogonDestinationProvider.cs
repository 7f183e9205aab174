/*
 * Finds the SAP Logon configuration files on disk and turns saplogon.ini into a cached list of RFC
 * destinations. It adds each system's message server port from sapmsg.ini and builds a tree from
 * SapLogonTree.xml. Every file is located by one search chain: the directory named in the
 * SAPLOGON_INI_FILE environment variable, then the PathConfigFilesLocal registry value, the
 * roaming application data folder and the Windows folder; for saplogon.ini the variable's full
 * file name is tried first. The first call to GetDestinations or GetDestinationsInternal resolves
 * the paths, parses the file and fills _destinations, and later calls reuse that list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using DrameVel.Cof.ConnectionService.Hierarchy;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Framework.Logging;
using Microsoft.Win32;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing;


namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc
{
    /// <summary>
    /// Helper class to read connection data (system entries) from sapmsg.ini, saplogon.ini and SapLogonTree.xml (connection tree)
    /// </summary>
    internal class SapLogonDestinationProvider : IDestinationProvider, IDestinationTreeProvider
    {

        /// <summary>
        /// Used both as the name searched for in the config directories and in the headline of the
        /// logged destination table.
        /// </summary>
        public const string SAP_LOGON_INI_FILE_NAME = "saplogon.ini";
        /// <summary>
        /// Only looked up through the directory search chain; unlike saplogon.ini, no environment
        /// variable names this file directly.
        /// </summary>
        public const string SAP_LOGON_TREE_FILE_NAME = "SapLogonTree.xml";

        /// <summary>
        /// Binds the Windows API that reads one key from an INI section and returns pDefault when
        /// the key or section is absent; only GetIniValue calls it, for sapmsg.ini.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetPrivateProfileString(
            string appName, string keyName, string pDefault, string pReturnString,
            int size, string filename);

        /// <summary>
        /// Resolved by GetSystemEntries before parsing. It is null when no saplogon.ini is found,
        /// which makes CreateFileContentLoader return null and leaves an empty destination list.
        /// </summary>
        private string _iniFileName;
        /// <summary>
        /// Null or empty when no sapmsg.ini exists, in which case the message server port step is
        /// skipped entirely.
        /// </summary>
        private string _msgIniFileName;

        /// <summary>
        /// Null until the first load; afterwards replaced by the parser's list, or by an empty list
        /// when there is no saplogon.ini.
        /// </summary>
        private List<RfcDestination> _destinations = null;

        /// <summary>
        /// Returns the cached list itself, not a copy, so additions or removals made by a caller
        /// show up in every later call. The tree reader receives these same destination objects.
        /// </summary>
        public List<RfcDestination> GetDestinationsInternal()
        {
            GetSystemEntries();
            return _destinations;
        }

        /// <summary>
        /// Loads on first use, then wraps the cached objects in a new list of the interface type;
        /// the list is new on each call, but its elements are shared.
        /// </summary>
        public List<IDestination> GetDestinations()
        {
            GetSystemEntries();
            return _destinations.Cast<IDestination>().ToList();
        }

        /// <summary>
        /// Loads destinations first and hands them to the tree reader together with a content
        /// loader for SapLogonTree.xml. The reader's top-level nodes are then placed under a
        /// synthetic node named "root". The tree file path is searched anew on every call.
        /// </summary>
        public IDestinationNode GetDestinationsTree()
        {
            var destinations = GetDestinationsInternal();
            var treeReader = new SapLogonTreeReader(new FileContentLoader(GetSapLogonTreePath()), destinations);
            var topLevelNodes = treeReader.GetTopLevelNodes();

            var result = new DestinationNode("root", DestinationNodeType.HierarchyNode, "");
            result.Nodes.AddRange(topLevelNodes);

            return result;
        }

        /// <summary>
        /// Builds a fresh one-element list holding only Protocol.Rfc on each access.
        /// </summary>
        public List<IProtocol> Protocols
        {
            get
            {
                var result = new List<IProtocol>();
                result.Add(Protocol.Rfc);
                return result;
            }
        }


        /// <summary>
        /// Similar to app. function cofGetMsgIniFullPath, use path etc from base class CoSapLogonIniHandler
        /// </summary>
        /// <returns></returns>
        private static string GetMsgIniFullPath()
        {
            // Uses only the directory search chain, because the full-file check in GetIniFullPath
            // applies to saplogon.ini alone. A null result means no port lookups happen.
            string result = GetConfigFilePath("sapmsg.ini");
            if (result != null)
            {
                TraceLog.Info(FrameworkLogCategory.Default, "Found sapmsg file: " + result);
            }
            else
            {
                TraceLog.Warn(FrameworkLogCategory.Default, "No sapmsg file found");
            }
            return result;
        }

        /// <summary>
        /// Returns the variable unchecked, or null when it is unset. Both env-var helpers call
        /// this, so the variable is read and logged again on each call.
        /// </summary>
        private static string GetSapLogonIniFullNameFromEnvVar()
        {
            var value = Environment.GetEnvironmentVariable("SAPLOGON_INI_FILE");
            TraceLog.Info(FrameworkLogCategory.Default, value == null ? "Environment variable SAPLOGON_INI_FILE is empty" : "Found value in environment variable SAPLOGON_INI_FILE: " + value);
            return value;
        }

        ///<summary>Checks the file from the environment variable "SAPLOGON_INI_FILE" and returns the full file name</summary>
        ///<returns>Full file name of the saplogon.ini found in folder <code>cofFrameworkSapLogonFolder</code> or <code>null</code> if not found</returns>
        private static string GetAndCheckSapLogonIniFullNameFromEnvVar()
        {
            // Accepts the value only if File.Exists is true. A missing file, or an exception while
            // checking, returns null so that GetIniFullPath falls back to the directory search.
            var result = GetSapLogonIniFullNameFromEnvVar();
            if (result != null)
            {
                // check if file exists;
                // this approach does not verify if user has enough rights or if intermediate errors occur
                try
                {
                    if (File.Exists(result))
                    {
                        TraceLog.Info(FrameworkLogCategory.Default, "Found valid file name in env variable SAPLOGON_INI_FILE: " + result);
                        return result;
                    }
                    else
                    {
                        TraceLog.Warn(FrameworkLogCategory.Default, "file in env variable SAPLOGON_INI_FILE does not exists: " + result);
                    }
                }
                catch (Exception e)
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "Environment variable SAPLOGON_INI_FILE contains invalid file name: ", e);
                }
            }
            else
            {
                TraceLog.Info(FrameworkLogCategory.Default, "Env variable SAPLOGON_INI_FILE is empty");
            }

            return null;
        }

        /// <summary>
        /// Turns the variable's file path into its directory and keeps that directory if it exists,
        /// even when the file itself is missing. Example: SAPLOGON_INI_FILE=C:\cfg\saplogon.ini
        /// gives C:\cfg, where GetConfigFilePath then also looks for sapmsg.ini and
        /// SapLogonTree.xml.
        /// </summary>
        private static string GetSapLogonIniPathFromEnvVar()
        {
            string SicwKey = null;

            string SapLogonIniFullFileName = GetSapLogonIniFullNameFromEnvVar();
            if (SapLogonIniFullFileName != null)
            {
                try
                {
                    string directoryName = Path.GetDirectoryName(SapLogonIniFullFileName);
                    if (Directory.Exists(directoryName))
                    {
                        TraceLog.Info(FrameworkLogCategory.Default, "Found valid path in env variable SAPLOGON_INI_FILE: " + SapLogonIniFullFileName);
                        SicwKey = directoryName;
                    }
                    else
                    {
                        TraceLog.Warn(FrameworkLogCategory.Default, "Path in env variable SAPLOGON_INI_FILE does not exists: " + SapLogonIniFullFileName);
                    }
                }
                catch (Exception e)
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "Environment variable SAPLOGON_INI_FILE contains invalid path: ", e);
                }
            }
            return SicwKey;
        }


        /// <summary>
        /// Tries each location in turn and stops at the first one where fileName exists: the
        /// env-var directory, the registry option path, %APPDATA%\SAP\Common, then %WINDIR%. Each
        /// later step runs only while result is still null or empty; when nothing matches, the
        /// method returns null.
        /// </summary>
        private static string GetConfigFilePath(string fileName)
        {
            string result = null;
            var sicwKey = GetSapLogonIniPathFromEnvVar();
            if (sicwKey != null)
            {
                try
                {
                    string fullFileName = Path.Combine(sicwKey, fileName);
                    if (File.Exists(fullFileName))
                    {
                        result = fullFileName;
                        TraceLog.Info(FrameworkLogCategory.Default, "Found existing config file name: " + result);
                    }
                    else
                    {
                        TraceLog.Info(FrameworkLogCategory.Default, "Config file does not exists: " + fullFileName);
                    }
                }
                catch (Exception e)
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "Invalid name for config file encountered ", e);
                }
            }

            if (string.IsNullOrEmpty(result))
            {
                string optionsPath = null;

                // Reads PathConfigFilesLocal from the current user's SAPLogon options key; the
                // using block closes the key whether or not a value was found.
                using (RegistryKey currentUserKey = Registry.CurrentUser.OpenSubKey("Software\\SAP\\SAPLogon\\Options\\"))
                {
                    if (currentUserKey != null)
                    {
                        TraceLog.Info(FrameworkLogCategory.Default, "Found registry key: Software\\SAP\\SAPLogon\\Options\\");
                        optionsPath = (string)currentUserKey.GetValue("PathConfigFilesLocal");
                    }
                    else
                    {
                        TraceLog.Info(FrameworkLogCategory.Default, "Registry key not found: Software\\SAP\\SAPLogon\\Options\\");
                    }
                }

                // The Wow6432Node key is consulted only when the first key is missing or has no
                // PathConfigFilesLocal value.
                if (optionsPath == null)
                {
                    using (RegistryKey userKey = Registry.CurrentUser.OpenSubKey("Software\\Wow6432Node\\SAP\\SAPLogon\\Options\\"))
                    {
                        if (userKey != null)
                        {
                            TraceLog.Info(FrameworkLogCategory.Default, "Found registry key: Software\\Wow6432Node\\SAP\\SAPLogon\\Options\\");
                            optionsPath = (string)userKey.GetValue("PathConfigFilesLocal");
                        }
                        else
                        {
                            TraceLog.Info(FrameworkLogCategory.Default, "Registry key not found: Software\\Wow6432Node\\SAP\\SAPLogon\\Options\\");
                        }
                    }
                }

                if (optionsPath != null)
                {
                    // A registry path is accepted only if fileName actually exists inside it;
                    // otherwise the search moves on to the next candidate.
                    string fullFileName = Path.Combine(optionsPath, fileName);
                    if (File.Exists(fullFileName))
                    {
                        result = fullFileName;
                        TraceLog.Info(FrameworkLogCategory.Default, "Found existing config file name: " + result);
                    }
                    else
                    {
                        TraceLog.Info(FrameworkLogCategory.Default, "Config file does not exists: " + fullFileName);
                    }
                }
            }

            if (string.IsNullOrEmpty(result))
            {
                // Next candidate is SAP\Common under the roaming application data folder, e.g.
                // %APPDATA%\SAP\Common\saplogon.ini.
                string appDataSapCommonPath = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SAP"), "Common"), fileName);
                if (File.Exists(appDataSapCommonPath))
                {
                    result = appDataSapCommonPath;
                    TraceLog.Info(FrameworkLogCategory.Default, "Found existing config file name: " + result);
                }
                else
                {
                    TraceLog.Info(FrameworkLogCategory.Default, "Config file does not exists: " + appDataSapCommonPath);
                }
            }

            if (string.IsNullOrEmpty(result))
            {
                // Last candidate: the file directly in the folder named by WINDIR.
                string pathFileName = Path.Combine(Environment.GetEnvironmentVariable("WINDIR"), fileName);
                if (File.Exists(pathFileName))
                {
                    result = pathFileName;
                    TraceLog.Info(FrameworkLogCategory.Default, "Found existing config file name: " + result);
                }
                else
                {
                    TraceLog.Info(FrameworkLogCategory.Default, "Config file does not exists: " + pathFileName);
                }
            }

            return result;
        }

        private static string GetIniFullPath()
        {
            // An existing file named by SAPLOGON_INI_FILE wins over the directory search, so its
            // name need not be saplogon.ini; e.g. D:\cfg\custom.ini is used as is when it exists.
            string result = GetAndCheckSapLogonIniFullNameFromEnvVar() ?? GetConfigFilePath(SAP_LOGON_INI_FILE_NAME);
            if (result != null)
            {
                TraceLog.Info(FrameworkLogCategory.Default, "Found saplogon file: " + result);
            }
            else
            {
                TraceLog.Warn(FrameworkLogCategory.Default, "No saplogon file found");
            }
            return result;
        }

        public string GetSapLogonTreePath()
        {
            // Not cached: each call repeats the full search and its logging.
            var result = GetConfigFilePath(SAP_LOGON_TREE_FILE_NAME);
            TraceLog.Debug(FrameworkLogCategory.Default, result != null ? "Found saplogontree file: " + result : "No else saplogontree found");
            return result;
        }

        /// <summary>
        /// Set only after a load completes, so a load that throws leaves it false and the next
        /// request loads again.
        /// </summary>
        private bool _destinationsInitialized = false;

        /// <summary>
        /// Similar to CoSapLogonIniHandlerComplete.GetSystemEntries()
        /// Difference: no distinction if the map list has been initialized due to CoSapLogonMode
        /// </summary>
        private void GetSystemEntries()
        {
            if (_destinationsInitialized) return;

            // The paths must be resolved before parsing, because CreateFileContentLoader reads
            // _iniFileName and the port step reads _msgIniFileName.
            _iniFileName = GetIniFullPath();
            _msgIniFileName = GetMsgIniFullPath();

            GetSystemEntriesFromSapLogonIni();
            _destinationsInitialized = true;
        }

        /// <summary>
        /// Similar to CoSapLogonIniHandlerComplete.GetSystemEntriesFromSapLogonIni()
        /// </summary>
        private void GetSystemEntriesFromSapLogonIni()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("+++ Map SapLogon.ini values to CoBwSystemInfo:");
            stringBuilder.Append(Environment.NewLine);


            var stopWatch = new Stopwatch();
            stopWatch.Start();
            stringBuilder.Append(Environment.NewLine);

            // Must run before the port loop, which walks the _destinations list that this call
            // assigns.
            LoadBwSystemInfosWithSapLogonIniParser();

            if (!string.IsNullOrEmpty(_msgIniFileName))
            {
                foreach (var bwSystem in _destinations)
                {
                    // Every destination's MessageServerService is overwritten with the value keyed
                    // by its SystemId in the "Message Server Port" section, or with an empty
                    // string when that key is absent; e.g. a line ABC=3600 sets "3600" for
                    // SystemId ABC.
                    bwSystem.MessageServerService = GetIniValue(_msgIniFileName, "Message Server Port", bwSystem.SystemId, "");
                }
            }

            stopWatch.Stop();
            var elapsedMilliseconds = stopWatch.ElapsedMilliseconds;
            // The timing covers both the parsing and the sapmsg.ini lookups.
            TraceLog.Debug(FrameworkLogCategory.Default, $"Elapsed milliseconds: {elapsedMilliseconds}");

            TraceLog.Debug(FrameworkLogCategory.Default, stringBuilder.ToString());
            WriteSummaryLog();
            return;
        }

        /// <summary>
        /// Writes a fixed-format summary block, followed by the sorted destination table from
        /// LogBwSystemEntries.
        /// </summary>
        private void WriteSummaryLog()
        {
            TraceLog.Debug(FrameworkLogCategory.Default, Environment.NewLine + "+++ CoSapLogonIniHelper summary BEGIN:");
            TraceLog.Debug(FrameworkLogCategory.Default, "CoSapLogonMode: ");

            TraceLog.Debug(FrameworkLogCategory.Default, "mIniFileName: ");
            TraceLog.Debug(FrameworkLogCategory.Default, "mSapUiLandscapeLocalFileName: ");
            TraceLog.Debug(FrameworkLogCategory.Default, "mSapUiLandscapeServerFileName: ");
               
            TraceLog.Debug(FrameworkLogCategory.Default, "mSapUiLandscapeCachedServerFileExists: ");
            TraceLog.Debug(FrameworkLogCategory.Default, "mMsgIniFileName: " + _msgIniFileName);
            TraceLog.Debug(FrameworkLogCategory.Default, Environment.NewLine + "+++ CoSapLogonIniHelper summary END");
            LogBwSystemEntries("--" + SAP_LOGON_INI_FILE_NAME + " Mode: --");
        }

        /// <summary>
        /// Similar to CoSapLogonIniHandlerBase.LoadCoBwSystemInfosWithSapLogonIniParser()
        /// </summary>
        private void LoadBwSystemInfosWithSapLogonIniParser()
        {
            // Starting from an empty list means a missing saplogon.ini still yields a non-null
            // _destinations, so GetDestinations and the port loop can iterate it.
            var result = new List<RfcDestination>();

            var loader = CreateFileContentLoader();
            if (loader != null)
            {
                var parser = new SapLogonIniParser(loader);
                result = parser.ParseIniFile();
            }

            _destinations = result;
        }

        /// <summary>
        /// Similar to CoSapLogonIniHandlerBase.CreateFileContentLoader()
        /// </summary>
        /// <returns></returns>
        protected virtual IFileContentLoader CreateFileContentLoader()
        {
            // Virtual so that a subclass can supply another content source. It returns null when
            // no saplogon.ini path was resolved, which LoadBwSystemInfosWithSapLogonIniParser
            // treats as no destinations.
            if (string.IsNullOrEmpty(_iniFileName))
            {
                TraceLog.Debug(FrameworkLogCategory.Default, "mIniFileName does not point to saplogon.ini but is null or empty");
                return null;
            }
            else
            {
                return new FileContentLoader(_iniFileName);
            }
        }

        /// <summary>
        /// Similar to CoSapLogonIniHandlerBase.LogCoBwSystemEntries(string paramString)
        /// </summary>
        /// <param name="headline"></param>
        private void LogBwSystemEntries(string headline)
        {
            string header = headline + "\r\n+++ Map file values to CoBwSystemInfo:";
            string[] arrayOfString = new string[]
            {
                    "SystemId",
                    "ServerGroup",
                    "MessageServerName",
                    "MessageServerService",
                    "SystemNumber",
                    "Origin",
                    "SncPartnerName",
                    "SncQuality",
                    "Description",
                    "SncNoSso",
                    "Name",
                    "SapRouter"
            };
            // Sorts by SystemId and renders the listed property names as table columns through the
            // ToTabularString extension.
            string table = (from d in _destinations orderby d.SystemId ascending select d).ToTabularString(arrayOfString);
            TraceLog.Debug(FrameworkLogCategory.Default, header + "\r\n\r\n" + table);
            TraceLog.Debug(FrameworkLogCategory.Default, "+++ Mapped file values read from: " + _iniFileName);
        }

        private static string GetIniValue(string iniFile, string category, string key, string defaultValue)
        {
            // Reads into a 1024-character buffer and keeps the text before the first NUL
            // character, since new char[1] holds a single '\0'. The API cuts longer values to fit
            // the buffer size.
            var buffer = new string(' ', 1024);
            GetPrivateProfileString(category, key, defaultValue, buffer, 1024, iniFile);
            return buffer.Split(new char[1])[0];
        }
    }
}
