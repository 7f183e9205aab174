/*
 * Switches the application between diagnostic support modes by combining two sources. The first is
 * a log4net configuration file named Log.config in a per-user folder, which is overwritten with
 * copies of template files kept in a machine-wide folder. The second is a set of named settings
 * owned by the core and by two plugins. SetSupportMode copies the matching template and then
 * pushes target values to every setting it can reach. GetSupportMode reads both sides back,
 * classifies each, and merges the two results through a fixed table. Setting wraps are cached per
 * id in an instance dictionary, and reads and rewrites of the active file are serialized through a
 * static lock shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Configuration;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Support;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Support;
using log4net.Core;
using LogLevel = DrameVel.Cof.Interfaces.Logging.LogLevel;

namespace DrameVel.Cof.Core.Support
{
    /// <summary>
    /// Apart from the folder overrides and the settings cache this type holds no state, so separate
    /// instances share only _fileLock and the files on disk.
    /// </summary>
    internal class SupportModeSwitcher
    {
        #region Constants

        /// <summary>
        /// Subfolder appended to the per-user roaming application-data folder and to the
        /// machine-wide common application-data folder when no custom folder is given.
        /// </summary>
        private const string CONFIG_FILE_PATH_PART = @"SAP\Cof";

        /// <summary>
        /// Template names in the machine-wide folder; this first name is also the name of the
        /// active file in the per-user folder, so copying any template overwrites the file under
        /// this name.
        /// </summary>
        private const string SUPPORT_FALSE__PROFILING_FALSE = "Log.config";
        private const string SUPPORT_TRUE__PROFILING_FALSE = "Support_Log.config";
        private const string SUPPORT_FALSE__PROFILING_TRUE = "Performance_Log.config";
        private const string SUPPORT_TRUE__PROFILING_TRUE = "SupportPerformance_Log.config";

        /// <summary>
        /// Ids that key the settings maps and the plugin lookup; COF_ID is resolved locally rather
        /// than through the application's plugin map.
        /// </summary>
        private const string AO_PLUGIN_ID = "dramevel.ip.bi.pioneer";
        private const string EPM_PLUGIN_ID = "dramevel.epm.FPMXLClient";
        private const string COF_ID = "Cof";

        /// <summary>
        /// Setting names matched by exact string equality against each wrap's Name, and used as
        /// keys in both the target-value and the active-value maps.
        /// </summary>
        private const string NAME_ABAP_TRACE = "AbapTrace";
        private const string NAME_CLIENT_PROFILING = "ClientProfiling";
        private const string NAME_PROFILING = "Profiling";
        private const string NAME_NCO_TRACE_LEVEL = "NcoTraceLevel";
        private const string NAME_SHOW_SUPPRESSED_MESSAGES = "ShowSuppressedMessages";
        private const string NAME_DISPLAY_MDX_QUERIES_FOR_ODBO_CONNECTIONS = "traceForceMDXQueryWritting";
        private const string HttpSessionTracingEnabled = "HttpSessionTracingEnabled";

        /// <summary>
        /// NcoTraceLevel targets are strings and AbapTrace targets are ints; CheckForMode compares
        /// with Equals on boxed values, so an active value of a different type never matches these
        /// targets.
        /// </summary>
        private const string NCO_TRACE_LEVEL_OFF = "0";
        private const string NCO_TRACE_LEVEL_ON = "15";

        private const int ABAP_RSTT_OFF = 0;
        private const int ABAP_RSTT_ON = 1;

        /// <summary>
        /// Default appender name used to find the logger whose level is read or changed, and the
        /// appender that RemoveActiveAppender deletes.
        /// </summary>
        private const string DefaultTraceFileAppender = "DefaultTraceFileAppender";

        #endregion

        #region Attributes

        /// <summary>
        /// Wraps cached per id, filled on the first successful lookup in
        /// GetSupportSettingByPluginOrCofCached; an id whose lookup returned null is not stored and
        /// is looked up again on every call.
        /// </summary>
        private readonly Dictionary<string, IReadOnlyCollection<ISupportSettingWrap>> _supportSettingsWraps;

        /// <summary>
        /// Optional folder overrides; null or empty means the default folders, which the path
        /// helpers compute and may then store here.
        /// </summary>
        private string _customAppDataFolder;
        private string _customProgramDataFolder;
        /// <summary>
        /// Static, so every instance serializes its reads and in-place rewrites of the active log
        /// file on the same lock.
        /// </summary>
        private static readonly object _fileLock = new object();

        #endregion

        /// <summary>
        /// Passing either folder redirects where the active file or the templates are looked for,
        /// for example to a test folder.
        /// </summary>
        public SupportModeSwitcher(string customAppDataFolder = null, string customProgramDataFolder = null)
        {
            _supportSettingsWraps = new Dictionary<string, IReadOnlyCollection<ISupportSettingWrap>>();

            _customAppDataFolder = customAppDataFolder;
            _customProgramDataFolder = customProgramDataFolder;
        }

        #region Public methods

        /// <summary>
        /// Returns the wraps freshly built for the given consumer, not the cached collection. The
        /// result is null when the plugin is not loaded or does not implement advanced support.
        /// </summary>
        public IReadOnlyCollection<ISupportSettingWrap> GetSupportSettings(AdvancedSupportCapables capables)
        {
            switch (capables)
            {
                case AdvancedSupportCapables.EpmPlugin:
                    return GetSupportSettingsByPluginOrCof(EPM_PLUGIN_ID);

                case AdvancedSupportCapables.AnalysisOfficePlugin:
                    return GetSupportSettingsByPluginOrCof(AO_PLUGIN_ID);

                case AdvancedSupportCapables.Cof:
                    return GetSupportSettingsByPluginOrCof(COF_ID);

                default:
                    throw new ArgumentOutOfRangeException(nameof(capables), capables, null);
            }
        }

        /// <summary>
        /// Builds the full target map for the mode and returns only the inner map for the requested
        /// id, as a new dictionary on each call.
        /// </summary>
        public Dictionary<string, object> GetSettingTargetValues(AdvancedSupportCapables capable, SupportMode mode)
        {
            Dictionary<string, Dictionary<string, object>> settingsWithTargetValuesById =
                GetSettingsWithTargetValuesForSupportModeForAllIds(mode);

            switch (capable)
            {
                case AdvancedSupportCapables.EpmPlugin:
                    return settingsWithTargetValuesById[EPM_PLUGIN_ID];

                case AdvancedSupportCapables.AnalysisOfficePlugin:
                    return settingsWithTargetValuesById[AO_PLUGIN_ID];

                case AdvancedSupportCapables.Cof:
                    return settingsWithTargetValuesById[COF_ID];

                default:
                    throw new ArgumentOutOfRangeException(nameof(capable), capable, null);
            }
        }

        /// <summary>
        /// Combines the file-based and the settings-based classifications; within each file branch
        /// the first HasFlag test that holds decides. Traced examples: file None with settings
        /// Profiling yields SimpleProfiling, because simple profiling keeps the plain Log.config
        /// and changes only settings. File Support with settings SupportAndProfiling yields
        /// SupportAndSimpleProfiling. File Profiling with settings Profiling yields Profiling. A
        /// mismatch such as file Profiling with settings Support yields Advanced.
        /// </summary>
        public SupportMode GetSupportMode()
        {
            SupportMode modeByFile = GetSupportModeByActiveFile();
            SupportMode modeBySettings = GetSupportModeBySettingWraps();
            SupportMode result = SupportMode.None;

            if (modeByFile == SupportMode.None)
            {
                if (modeBySettings.HasFlag(SupportMode.Profiling))
                {
                    // OR-ed onto the starting None value.
                    result = result | SupportMode.SimpleProfiling;
                }
                else if (modeBySettings.HasFlag(SupportMode.Advanced))
                {
                    result = SupportMode.Advanced;
                }
                else if (!modeBySettings.HasFlag(SupportMode.None))
                {
                    result = SupportMode.Advanced;
                }
            }
            else if (modeByFile == SupportMode.Support)
            {
                if (modeBySettings.HasFlag(SupportMode.SupportAndProfiling))
                {
                    result = SupportMode.SupportAndSimpleProfiling;
                }
                else if (modeBySettings.HasFlag(SupportMode.Profiling))
                {
                    result = SupportMode.Advanced;
                }
                else if (modeBySettings.HasFlag(SupportMode.Support))
                {
                    result = SupportMode.Support;
                }
                else if (modeBySettings.HasFlag(SupportMode.Advanced))
                {
                    result = SupportMode.Advanced;
                }
                else if (modeBySettings.HasFlag(SupportMode.None))
                {
                    result = SupportMode.Advanced;
                }
            }
            else if (modeByFile == SupportMode.Profiling)
            {
                if (modeBySettings.HasFlag(SupportMode.SupportAndProfiling))
                {
                    result = SupportMode.Advanced;
                }
                else if (modeBySettings.HasFlag(SupportMode.Profiling))
                {
                    result = SupportMode.Profiling;
                }
                else if (modeBySettings.HasFlag(SupportMode.Support))
                {
                    result = SupportMode.Advanced;
                }
                else if (modeBySettings.HasFlag(SupportMode.Advanced))
                {
                    result = SupportMode.Advanced;
                }
                else if (modeBySettings.HasFlag(SupportMode.None))
                {
                    result = SupportMode.Advanced;
                }
            }
            else if (modeByFile == SupportMode.SupportAndProfiling)
            {
                if (modeBySettings.HasFlag(SupportMode.SupportAndProfiling))
                {
                    result = SupportMode.SupportAndProfiling;
                }
                else if (modeBySettings.HasFlag(SupportMode.Profiling))
                {
                    result = SupportMode.Advanced;
                }
                else if (modeBySettings.HasFlag(SupportMode.Support))
                {
                    result = SupportMode.Advanced;
                }
                else if (modeBySettings.HasFlag(SupportMode.Advanced))
                {
                    result = SupportMode.Advanced;
                }
                else if (modeBySettings.HasFlag(SupportMode.None))
                {
                    result = SupportMode.Advanced;
                }
            }
            else
            {
                // Any other file classification falls here whatever the settings say. That covers
                // Custom, when the active file matches no template, and any other value read from
                // a supportMode attribute.
                result = SupportMode.Custom;
            }

            return result;
        }

        /// <summary>
        /// Applies a mode by copying the matching template over the active file and then writing
        /// target values to all reachable settings. SimpleProfiling is tested first: both
        /// simple-profiling modes keep a non-profiling log file (plain or support) and turn
        /// profiling on only through settings. The remaining tests run from SupportAndProfiling
        /// down to None, and a mode that passes none of them changes nothing.
        /// </summary>
        public void SetSupportMode(SupportMode mode)
        {
            if (mode.HasFlag(SupportMode.SimpleProfiling))
            {
                if (mode.HasFlag(SupportMode.SupportAndSimpleProfiling))
                {
                    SetSupportTrueSimpleProfilingTrue();
                    return;
                }
                SetSupportFalseSimpleProfilingTrue();
                return;
            }

            if (mode.HasFlag(SupportMode.SupportAndProfiling))
            {
                SetSupportTrueProfilingTrue();
                return;
            }

            if (mode.HasFlag(SupportMode.Profiling))
            {
                SetSupportFalseProfilingTrue();
                return;
            }

            if (mode.HasFlag(SupportMode.Support))
            {
                SetSupportTrueProfilingFalse();
                return;
            }

            if (mode.HasFlag(SupportMode.None))
            {
                SetSupportFalseProfilingFalse();
            }
        }

        /// <summary>
        /// Only swaps the active log file and leaves every setting untouched; Custom keeps the
        /// current file as it is.
        /// </summary>
        public void SetSupportFileMode(SupportFileMode fileMode)
        {
            switch (fileMode)
            {
                case SupportFileMode.None:
                    CopyOverSupportLogFile(SUPPORT_FALSE__PROFILING_FALSE);
                    return;

                case SupportFileMode.Support:
                    CopyOverSupportLogFile(SUPPORT_TRUE__PROFILING_FALSE);
                    return;

                case SupportFileMode.Profiling:
                    CopyOverSupportLogFile(SUPPORT_FALSE__PROFILING_TRUE);
                    return;

                case SupportFileMode.SupportAndProfiling:
                    CopyOverSupportLogFile(SUPPORT_TRUE__PROFILING_TRUE);
                    return;

                case SupportFileMode.Custom:
                    return;

                default:
                    throw new ArgumentOutOfRangeException(nameof(fileMode), fileMode, null);
            }
        }

        /// <summary>
        /// Maps the file classification onto the file-mode enum. A supportMode attribute that names
        /// any other mode, for example Advanced, reaches the default branch and throws.
        /// </summary>
        public SupportFileMode GetSupportFileMode()
        {
            switch (GetSupportModeByActiveFile())
            {
                case SupportMode.None:
                    return SupportFileMode.None;

                case SupportMode.Support:
                    return SupportFileMode.Support;
                case SupportMode.Profiling:
                    return SupportFileMode.Profiling;

                case SupportMode.SupportAndProfiling:
                    return SupportFileMode.SupportAndProfiling;

                case SupportMode.Custom:
                    return SupportFileMode.Custom;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Changes the level element of the logger that references the given appender in the active
        /// per-user file. The XPath finds an appender-ref with that ref inside a logger, steps up
        /// to the logger and takes its level child; the first match in document order is used.
        /// </summary>
        public void SetLogLevel(LogLevel logLevel, string loggerName = DefaultTraceFileAppender)
        {
            lock (_fileLock)
            {
                var filePath = this.GetAppDataLogPath(SUPPORT_FALSE__PROFILING_FALSE);

                if (!File.Exists(filePath))
                {
                    TraceLog.Warn(
                        FrameworkLogCategory.Default,
                        $"Could not set log level to {logLevel} as config file {filePath} is missing.");
                    return;
                }

                // Opened for reading and writing while other openers may only read, so no one else
                // can write the file between the load and the save below.
                using (var fileStream = new FileStream(filePath,
                    FileMode.Open,
                    FileAccess.ReadWrite,
                    FileShare.Read))
                {
                    var xDocument = XDocument.Load(fileStream);
                    var level = xDocument.XPathSelectElement("//logger/appender-ref[@ref=\"" + loggerName + "\"]/../level");
                    if (level == null)
                    {
                        TraceLog.Warn(FrameworkLogCategory.Default, $"Could not find logger '{loggerName}' in the config file Log.config");
                        return;
                    }

                    // The comparison ignores case, so a file value of DEBUG matches
                    // LogLevel.Debug, and returning here avoids rewriting an unchanged file; new
                    // values are written in upper case.
                    if (string.Equals(logLevel.ToString(), level.Attribute("value")?.Value, StringComparison.OrdinalIgnoreCase))
                    {
                        // Log level is already set correctly.
                        return;
                    }

                    level.SetAttributeValue("value", logLevel.ToString().ToUpper());

                    // Truncating also moves the stream position back to zero, so Save writes the
                    // new document from the start and no tail of the longer old text remains.
                    fileStream.SetLength(0);
                    fileStream.Flush();
                    xDocument.Save(fileStream);
                }
            }
        }

        /// <summary>
        /// Reads the level of the logger that references the given appender. A missing file,
        /// element or attribute, or text that does not parse case-insensitively as a LogLevel, all
        /// fall back to Debug with a warning.
        /// </summary>
        public LogLevel GetActiveLogLevel(string loggerName = DefaultTraceFileAppender)
        {
            var path = this.GetAppDataLogPath(SUPPORT_FALSE__PROFILING_FALSE);

            lock (_fileLock)
            {
                if (!File.Exists(path))
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "Could not get log level as config file " + path + " is missing.");
                    return LogLevel.Debug;
                }

                using (var fileStream = new FileStream(path,
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    var xDocument = XDocument.Load(fileStream);

                    var level = xDocument.XPathSelectElement("//logger/appender-ref[@ref=\"" + loggerName + "\"]/../level");

                    if (Enum.TryParse(level?.Attribute("value")?.Value, true, out LogLevel logLevelEnum))
                    {
                        return logLevelEnum;
                    }
                }
            }
            TraceLog.Warn(FrameworkLogCategory.Default, "Could not read a valid log level from config file '" + path + "'");
            return LogLevel.Debug;
        }

        /// <summary>
        /// Deletes the whole appender element with the given name under log4net and rewrites the
        /// file in place; appender-ref elements in loggers that point to it are left as they are.
        /// </summary>
        public void RemoveActiveAppender(string appenderName = DefaultTraceFileAppender)
        {
            lock (_fileLock)
            {
                var path = this.GetAppDataLogPath(SUPPORT_FALSE__PROFILING_FALSE);

                if (!File.Exists(path))
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "Could not remove appender as config file " + path + " is missing.");
                    return;
                }

                using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                {
                    var xDocument = XDocument.Load(fileStream);

                    var appenderNode = xDocument.XPathSelectElement("//log4net/appender[@name=\"" + appenderName + "\"]");

                    if (appenderNode == null)
                    {
                        TraceLog.Warn(
                            FrameworkLogCategory.Default,
                            $"Could not find appender 'DefaultTraceFileAppender' in file {path}.");

                        return;
                    }

                    appenderNode.Remove();

                    // Same truncate-then-save sequence as in SetLogLevel, so the shorter document
                    // leaves no old bytes behind.
                    fileStream.SetLength(0);
                    fileStream.Flush();
                    xDocument.Save(fileStream);
                }
            }
        }

        /// <summary>
        /// Classifies the active file. A missing file counts as None, and a supportMode attribute
        /// on the root configuration element wins. Otherwise the file text is compared with each
        /// template in the machine-wide folder in the order None, Support, Profiling,
        /// SupportAndProfiling; the first match decides and no match gives Custom. Errors during
        /// the comparison are logged and rethrown.
        /// </summary>
        public SupportMode GetSupportModeByActiveFile()
        {
            var activeConfigFile = GetAppDataLogPath(SUPPORT_FALSE__PROFILING_FALSE);

            if (!File.Exists(activeConfigFile))
            {
                return SupportMode.None;
            }

            // TryGetSupportMode takes and releases _fileLock itself before this method takes it
            // again below.
            if (TryGetSupportMode(activeConfigFile, out var supportMode))
            {
                return supportMode;
            }

            lock (_fileLock)
            {
                var testFiles = new List<Tuple<string, SupportMode>>
                {
                    Tuple.Create(SUPPORT_FALSE__PROFILING_FALSE, SupportMode.None),
                    Tuple.Create(SUPPORT_TRUE__PROFILING_FALSE, SupportMode.Support),
                    Tuple.Create(SUPPORT_FALSE__PROFILING_TRUE, SupportMode.Profiling),
                    Tuple.Create(SUPPORT_TRUE__PROFILING_TRUE, SupportMode.SupportAndProfiling)
                };

                try
                {
                    // The active file is read once into memory, and that text is reused for all
                    // four comparisons.
                    var activeContent = GetActiveFileContent(activeConfigFile);

                    var resultMode = SupportMode.Custom;
                    foreach (var tuple in testFiles)
                    {
                        // This holds the template's path, not its text; it is handed to
                        // FileStringCompare together with the active text.
                        var testContent = GetProgramDataLogPath(tuple.Item1);

                        var compare = new FileStringCompare(activeContent, testContent);
                        if (compare.IsSameContent())
                        {
                            resultMode = tuple.Item2;
                            break;
                        }
                    }

                    return resultMode;
                }
                catch (Exception exception)
                {
                    TraceLog.Error(FrameworkLogCategory.Default, exception);
                    throw;
                }
            }
        }

        #endregion

        #region Support modes

        /// <summary>
        /// Each of these pairs a template copy with a settings update. The copy runs first and a
        /// failed copy is only logged, so the settings are updated even then.
        /// </summary>
        private void SetSupportFalseProfilingFalse()
        {
            CopyOverSupportLogFile(SUPPORT_FALSE__PROFILING_FALSE);
            UpdateAllSettingsByMode(SupportMode.None);
        }

        private void SetSupportTrueProfilingFalse()
        {
            CopyOverSupportLogFile(SUPPORT_TRUE__PROFILING_FALSE);
            UpdateAllSettingsByMode(SupportMode.Support);
        }

        private void SetSupportFalseProfilingTrue()
        {
            CopyOverSupportLogFile(SUPPORT_FALSE__PROFILING_TRUE);
            UpdateAllSettingsByMode(SupportMode.Profiling);
        }

        private void SetSupportTrueProfilingTrue()
        {
            CopyOverSupportLogFile(SUPPORT_TRUE__PROFILING_TRUE);
            UpdateAllSettingsByMode(SupportMode.SupportAndProfiling);
        }

        /// <summary>
        /// Simple profiling keeps the plain log file and turns profiling on only through settings.
        /// </summary>
        private void SetSupportFalseSimpleProfilingTrue()
        {
            CopyOverSupportLogFile(SUPPORT_FALSE__PROFILING_FALSE);
            UpdateAllSettingsByMode(SupportMode.SimpleProfiling);
        }

        /// <summary>
        /// Uses the support log file, with the settings of SupportAndSimpleProfiling.
        /// </summary>
        private void SetSupportTrueSimpleProfilingTrue()
        {
            CopyOverSupportLogFile(SUPPORT_TRUE__PROFILING_FALSE);
            UpdateAllSettingsByMode(SupportMode.SupportAndSimpleProfiling);
        }

        #endregion

        #region Broker/target settings

        /// <summary>
        /// Builds the id, setting, value map for a mode. Every known setting first gets its off
        /// value, then each flag present overwrites the values it switches on, so overlapping flags
        /// just write the same value again. Example for Support: AbapTrace 1,
        /// HttpSessionTracingEnabled true and ShowSuppressedMessages true, while ClientProfiling
        /// and Profiling stay false, NcoTraceLevel stays "0" and traceForceMDXQueryWritting stays
        /// false.
        /// </summary>
        private static Dictionary<string, Dictionary<string, object>> GetSettingsWithTargetValuesForSupportModeForAllIds(SupportMode iMode)
        {
            var result = new Dictionary<string, Dictionary<string, object>>();
            AddTargetSettingNameValue(COF_ID, NAME_CLIENT_PROFILING, false, ref result);
            AddTargetSettingNameValue(COF_ID, HttpSessionTracingEnabled, false, ref result);

            AddTargetSettingNameValue(EPM_PLUGIN_ID, NAME_DISPLAY_MDX_QUERIES_FOR_ODBO_CONNECTIONS, false, ref result);

            // This plugin's Profiling setting only ever gets false here, whatever the mode.
            AddTargetSettingNameValue(AO_PLUGIN_ID, NAME_PROFILING, false, ref result);
            AddTargetSettingNameValue(AO_PLUGIN_ID, NAME_ABAP_TRACE, ABAP_RSTT_OFF, ref result);
            AddTargetSettingNameValue(AO_PLUGIN_ID, NAME_NCO_TRACE_LEVEL, NCO_TRACE_LEVEL_OFF, ref result);
            AddTargetSettingNameValue(AO_PLUGIN_ID, NAME_SHOW_SUPPRESSED_MESSAGES, false, ref result);

            // Profiling and SimpleProfiling switch on the same three settings, so the settings
            // side alone cannot tell them apart; GetSupportMode separates them through the active
            // file.
            if (iMode.HasFlag(SupportMode.Profiling))
            {
                AddTargetSettingNameValue(COF_ID, NAME_CLIENT_PROFILING, true, ref result);
                AddTargetSettingNameValue(COF_ID, HttpSessionTracingEnabled, true, ref result);
                AddTargetSettingNameValue(AO_PLUGIN_ID, NAME_ABAP_TRACE, ABAP_RSTT_ON, ref result);
            }

            if (iMode.HasFlag(SupportMode.Support))
            {
                AddTargetSettingNameValue(AO_PLUGIN_ID, NAME_ABAP_TRACE, ABAP_RSTT_ON, ref result);
                AddTargetSettingNameValue(COF_ID, HttpSessionTracingEnabled, true, ref result);
                AddTargetSettingNameValue(AO_PLUGIN_ID, NAME_SHOW_SUPPRESSED_MESSAGES, true, ref result);
            }

            if (iMode.HasFlag(SupportMode.SimpleProfiling))
            {
                AddTargetSettingNameValue(COF_ID, NAME_CLIENT_PROFILING, true, ref result);
                AddTargetSettingNameValue(COF_ID, HttpSessionTracingEnabled, true, ref result);
                AddTargetSettingNameValue(AO_PLUGIN_ID, NAME_ABAP_TRACE, ABAP_RSTT_ON, ref result);
            }

            // Advanced and Custom discard everything built so far and yield an empty map, so
            // applying them writes no setting.
            if (iMode.HasFlag(SupportMode.Advanced) || iMode.HasFlag(SupportMode.Custom))
            {
                result = new Dictionary<string, Dictionary<string, object>>();
            }

            return result;
        }

        #endregion

        #region Support setting accession

        /// <summary>
        /// Writes every target value of the mode through the cached wraps. Settings whose id or
        /// name cannot be resolved are skipped silently, so a missing plugin does not stop the
        /// others from being updated.
        /// </summary>
        private void UpdateAllSettingsByMode(SupportMode mode)
        {
            var settingsWithTargetValuesById = GetSettingsWithTargetValuesForSupportModeForAllIds(mode);

            foreach (var pluginIdSetting in settingsWithTargetValuesById)
            {
                string pluginId = pluginIdSetting.Key;
                foreach (var setting in pluginIdSetting.Value)
                {
                    string settingName = setting.Key;
                    object value = setting.Value;
                    this.AttemptSetSetting(settingName, value, pluginId);
                }
            }
        }

        /// <summary>
        /// Returns false without writing when no wrap is found; otherwise it assigns through the
        /// wrap's Value setter.
        /// </summary>
        private bool AttemptSetSetting(string settingName, object value, string id = null)
        {
            var supportSettingWrap = this.GetSupportSettingByPluginOrCofCached(settingName, id);

            if (supportSettingWrap == null)
            {
                return false;
            }

            supportSettingWrap.Value = value;
            return true;
        }

        /// <summary>
        /// Synchronized locks on this instance, so concurrent callers neither fill the cache twice
        /// nor read it while another call writes it. A null id means the core's own settings. Names
        /// match by exact, case-sensitive equality, and the first match wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private ISupportSettingWrap GetSupportSettingByPluginOrCofCached(string settingName, string id = null)
        {
            if (id == null)
            {
                id = COF_ID;
            }

            if (!_supportSettingsWraps.ContainsKey(id))
            {
                var supportSettings = this.GetSupportSettingsByPluginOrCof(id);
                // A null collection is not cached, so a plugin that loads later is picked up on
                // the next call.
                if (supportSettings == null)
                {
                    return null;
                }

                _supportSettingsWraps[id] = supportSettings;
            }

            var crtWraps = _supportSettingsWraps[id];

            return crtWraps.FirstOrDefault(x => x.Name == settingName);
        }

        /// <summary>
        /// Builds three wraps over the core support configuration: client profiling with a
        /// localized label, and the two HTTP session tracing flags with a null label. Each call
        /// returns a new list, while the cache keeps the one from the first lookup.
        /// </summary>
        private IReadOnlyCollection<ISupportSettingWrap> GetSupportSettingsFromCof()
        {
            var settingWraps = new List<ISupportSettingWrap>();
            var settings = new List<ISupportSettingWrap>();

            ITypedSetting<bool> settingProfiling = SupportConfiguration.Instance.ClientProfiling;

            var wrap = new SupportSettingWrap<bool>(
                LocalisationGlobals.CofTexts.GetLocalizedText("chk.AdvSupClient", NAME_PROFILING),
                settingProfiling);

            settingWraps.Add(wrap);

            settingWraps.Add(new SupportSettingWrap<bool>(null, SupportConfiguration.Instance.AllowHttpSessionTracing));
            settingWraps.Add(new SupportSettingWrap<bool>(null, SupportConfiguration.Instance.HttpSessionTracingEnabled));

            settings.AddRange(settingWraps);
            return settings;
        }

        /// <summary>
        /// Resolves the wraps for an id. The core id is built locally; any other id must be a
        /// loaded plugin that implements IPluginAdvancedSupport, and null is returned otherwise.
        /// </summary>
        private IReadOnlyCollection<ISupportSettingWrap> GetSupportSettingsByPluginOrCof(string id)
        {
            if (id == COF_ID)
            {
                return GetSupportSettingsFromCof();
            }

            if (!FrameworkGlobals.CofOfficeApplication.Plugins.TryGetValue(id, out var plugin))
            {
                return null;
            }
            var asp = plugin.GetImplementation<IPluginAdvancedSupport>();

            if (asp == null)
            {
                return null;
            }

            return asp.SupportSettings;
        }

        #endregion

        #region File operations

        /// <summary>
        /// Overwrites the active file with a template. Synchronized locks this instance rather than
        /// _fileLock, so the copy is serialized only with the other synchronized calls on the same
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void CopyOverSupportLogFile(string fileNameToTake)
        {
            var activeLog = this.GetAppDataLogPath(SUPPORT_FALSE__PROFILING_FALSE);
            var originalLog = this.GetProgramDataLogPath(fileNameToTake);
            try
            {
                var fi = new FileInfo(activeLog);

                // The read-only flag is cleared first because File.Copy refuses to overwrite a
                // read-only destination.
                if (fi.Exists)
                {
                    fi.IsReadOnly = false;
                }

                // Overwrite is on. Any failure, such as a missing template or a missing
                // destination folder, is logged and swallowed.
                File.Copy(originalLog, activeLog, true);
            }
            catch (Exception exception)
            {
                TraceLog.Error(FrameworkLogCategory.Default, $"AdvancedSupport: Attempt to copy file failed: {exception}");
            }
        }

        private string GetAppDataLogPath(string fileName)
        {
            return Path.Combine(this.GetAppDataFolderPath(), fileName);
        }

        /// <summary>
        /// Returns the override when one is set. Otherwise it returns the default per-user path,
        /// which is stored as the override only when the folder exists, so a missing folder is
        /// checked again on later calls.
        /// </summary>
        private string GetAppDataFolderPath()
        {
            if (!string.IsNullOrEmpty(_customAppDataFolder))
            {
                return _customAppDataFolder;
            }

            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            var path = Path.Combine(appData, CONFIG_FILE_PATH_PART);

            if (Directory.Exists(path))
            {
                _customAppDataFolder = path;
            }

            return path;
        }

        /// <summary>
        /// Unlike the per-user path, the machine-wide default is stored on first use whether or not
        /// the folder exists.
        /// </summary>
        private string GetProgramDataLogPath(string fileName)
        {
            if (string.IsNullOrEmpty(_customProgramDataFolder))
            {
                var programData = Environment.SpecialFolder.CommonApplicationData;
                _customProgramDataFolder = Path.Combine(Environment.GetFolderPath(programData), CONFIG_FILE_PATH_PART);
            }

            return Path.Combine(_customProgramDataFolder, fileName);
        }
        #endregion

        #region Helper

        /// <summary>
        /// Tests whether the active values agree with a mode's targets. Only settings present on
        /// both sides are compared, so absent plugins or settings never cause a mismatch, and the
        /// first differing value ends the search with false. Example: ClientProfiling true against
        /// the None target false fails, while an empty active map passes every mode.
        /// </summary>
        private static bool CheckForMode(SupportMode mode, Dictionary<string, Dictionary<string, object>> activeSettingWrapsById)
        {
            var result = true;
            var settingsWithTargetValuesById = GetSettingsWithTargetValuesForSupportModeForAllIds(mode);

            foreach (var pluginIdSetting in settingsWithTargetValuesById)
            {
                foreach (var setting in pluginIdSetting.Value)
                {
                    if (activeSettingWrapsById.ContainsKey(pluginIdSetting.Key))
                    {
                        var innerDict = activeSettingWrapsById[pluginIdSetting.Key];
                        if (innerDict.ContainsKey(setting.Key) &&
                            !innerDict[setting.Key].Equals(setting.Value))
                        {
                            result = false;
                            break;
                        }
                    }
                }

                if (!result)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts or overwrites one target value, creating the id's inner map on first use; a
        /// later call for the same name replaces the earlier value, which is how the flag sections
        /// override the off defaults.
        /// </summary>
        private static void AddTargetSettingNameValue(
            string iAdvancedSupportCapableId,
            string iSettingName,
            object iValue,
            ref Dictionary<string, Dictionary<string, object>> iSettingsWithTargetValuesByPluginId)
        {
            if (!iSettingsWithTargetValuesByPluginId.ContainsKey(iAdvancedSupportCapableId))
            {
                iSettingsWithTargetValuesByPluginId.Add(
                    iAdvancedSupportCapableId,
                    new Dictionary<string, object>());
            }

            if (!iSettingsWithTargetValuesByPluginId[iAdvancedSupportCapableId].ContainsKey(iSettingName))
            {
                iSettingsWithTargetValuesByPluginId[iAdvancedSupportCapableId].Add(iSettingName, iValue);
            }
            else
            {
                iSettingsWithTargetValuesByPluginId[iAdvancedSupportCapableId][iSettingName] = iValue;
            }
        }

        /// <summary>
        /// Records the wrap's raw Value with no conversion.
        /// </summary>
        private void AddActiveSettingNameValue(
            string iAdvancedSupportCapableId,
            string iSettingName,
            ref Dictionary<string, Dictionary<string, object>> settingWrapsById)
        {
            this.AddActiveSettingNameValue(
                iAdvancedSupportCapableId,
                iSettingName,
                null,
                ref settingWrapsById);
        }

        /// <summary>
        /// Records the current value of one setting under its id. The id's inner map is created
        /// even when the setting is not found, leaving it empty so that CheckForMode skips it. Add
        /// throws if the same name is recorded twice for one id in the same map.
        /// </summary>
        private void AddActiveSettingNameValue(
            string iAdvancedSupportCapableId,
            string iSettingName,
            Func<ISupportSettingWrap,object> valueConverter,
            ref Dictionary<string, Dictionary<string, object>> settingWrapsById)
        {
            if (!settingWrapsById.ContainsKey(iAdvancedSupportCapableId))
            {
                settingWrapsById.Add(
                    iAdvancedSupportCapableId,
                    new Dictionary<string, object>());
            }

            var supportSetting = this.GetSupportSettingByPluginOrCofCached(iSettingName, iAdvancedSupportCapableId);

            if (supportSetting == null)
            {
                return;
            }

            if (valueConverter == null)
            {
                settingWrapsById[iAdvancedSupportCapableId].Add(iSettingName, supportSetting.Value);
            }
            else
            {
                settingWrapsById[iAdvancedSupportCapableId]
                    .Add(iSettingName, valueConverter(supportSetting));
            }
        }

        /// <summary>
        /// Reads the supportMode attribute of the root configuration element. Returns false when
        /// the attribute is absent, when its text cannot be parsed case-insensitively as a
        /// SupportMode, or when loading fails. Failures are logged, so the caller can fall back to
        /// comparing file text.
        /// </summary>
        private static bool TryGetSupportMode(string configFilePath, out SupportMode supportMode)
        {
            supportMode = SupportMode.None;

            lock (_fileLock)
            {
                try
                {
                    using (var fileStream = new FileStream(
                        configFilePath,
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.ReadWrite))
                    {
                        var xDocument = XDocument.Load(fileStream);

                        // Selects the root only when it carries the attribute, so a config without
                        // it yields null.
                        var supportModeElement = xDocument.XPathSelectElement("/configuration[@supportMode]");
                        if (supportModeElement == null)
                        {
                            return false;
                        }

                        if (
                         Enum.TryParse(
                            supportModeElement.Attribute("supportMode")?.Value,
                            true,
                            out supportMode))
                        {
                            return true;
                        }
                    }
                }
                catch (Exception exception)
                {
                    TraceLog.Error(
                        FrameworkLogCategory.Default,
                        $"Exception while trying to read support mode from file '{configFilePath}': {exception}");

                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the whole file as UTF-8 text for comparison with the templates.
        /// </summary>
        private static string GetActiveFileContent(string activeConfigFile)
        {
            using (FileStream fs = File.Open(activeConfigFile, FileMode.Open, FileAccess.Read))
            using (var reader = new StreamReader(fs, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }


        /// <summary>
        /// Classifies the current setting values. It records seven values, then tests the modes
        /// None, SupportAndProfiling, Profiling and Support in that order; the first match wins,
        /// and no match gives Advanced. Trace: ClientProfiling true, HttpSessionTracingEnabled
        /// true, AbapTrace 1 and everything else off fails None on ClientProfiling. Because these
        /// are exactly the Profiling targets, the result is Profiling unless the
        /// SupportAndProfiling test before it already matched.
        /// </summary>
        private SupportMode GetSupportModeBySettingWraps()
        {
            var settingWrapsById = new Dictionary<string, Dictionary<string, object>>();

            this.AddActiveSettingNameValue(
                COF_ID,
                NAME_CLIENT_PROFILING,
                ref settingWrapsById);

            this.AddActiveSettingNameValue(
                COF_ID,
                HttpSessionTracingEnabled,
                ref settingWrapsById);

            this.AddActiveSettingNameValue(
                EPM_PLUGIN_ID,
                NAME_DISPLAY_MDX_QUERIES_FOR_ODBO_CONNECTIONS,
                ref settingWrapsById);

            this.AddActiveSettingNameValue(
                AO_PLUGIN_ID,
                NAME_NCO_TRACE_LEVEL,
                ref settingWrapsById);

            this.AddActiveSettingNameValue(
                AO_PLUGIN_ID,
                NAME_ABAP_TRACE,
                ref settingWrapsById);

            this.AddActiveSettingNameValue(
                AO_PLUGIN_ID,
                NAME_SHOW_SUPPRESSED_MESSAGES,
                ref settingWrapsById);

            this.AddActiveSettingNameValue(
                AO_PLUGIN_ID,
                NAME_PROFILING,
                ref settingWrapsById);

            // None is tested first, so when no setting could be read at all, every mode would pass
            // and None is returned.
            if (CheckForMode(SupportMode.None, settingWrapsById))
            {
                return SupportMode.None;
            }

            if (CheckForMode(SupportMode.SupportAndProfiling, settingWrapsById))
            {
                return SupportMode.SupportAndProfiling;
            }

            if (CheckForMode(SupportMode.Profiling, settingWrapsById))
            {
                return SupportMode.Profiling;
            }

            if (CheckForMode(SupportMode.Support, settingWrapsById))
            {
                return SupportMode.Support;
            }

            return SupportMode.Advanced;
        }

        #endregion
    }
}
