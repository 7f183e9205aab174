/*
 * Opens a BW query in the Eclipse-based modeling tools through a bwmt link. Whether such links can
 * be opened is read once from the registry and cached in static fields shared by all instances;
 * the same check also stores an optional executable path. IsEnabled offers the launcher only for
 * queries on BW connections that support the Eclipse designer, and only when the link handler
 * exists. Launch builds the link from the connection's template and hands it to the shell or
 * starts the stored executable with it; if neither is possible, it returns false.
 */
namespace dramevel.ip.bi.pioneer.core.utils.LaunchQD
{
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization;
    using DrameVel.Cof.FrameworkExt.Extensions;
    using Microsoft.Win32;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Management;
    using System.Security;

    /// <summary>
    /// Class represents a launcher for SAP BW ModelingTools (aka Eclipse Query Designer). It creates an eclipse link with information
    /// of the connection and datasource object and launches/opens the query within the QD.
    /// </summary>
    [Serializable]
    internal class EclipseQueryDesignerLauncher : IQueryDesignerLauncher
    {
        #region lazy loaded
        /// <summary>
        /// Null until the registry check runs; afterwards it holds true or false for the rest of
        /// the process.
        /// </summary>
        private static bool? msBwmtLinkCanBeHandled;
        #endregion

        /// <summary>
        /// Set only by CheckIfBwmtLinkCanBeHandled and may stay null or name a missing file; Launch
        /// can use it only after that check has run, for example through IsEnabled.
        /// </summary>
        private static string msExecutable;

        #region properties
        /// <summary>
        /// The first read runs the registry check; later reads return the cached value, so registry
        /// changes made afterwards are not seen.
        /// </summary>
        public static bool BwmtLinkCanBeHandled
        {
            get
            {
                if (!msBwmtLinkCanBeHandled.HasValue)
                {
                    CheckIfBwmtLinkCanBeHandled();
                }
                return msBwmtLinkCanBeHandled.Value;
            }
        }

        public string Text { get; private set; }

        
        /// <summary>
        /// Returns 0, whereas the HANA and workspace launchers return -1.
        /// </summary>
        public int ConfigurationIndexForDefaultLauncher
        {
            get
            {
                return 0;
            }
        }

        public SystemType RelevantSystemType { get; private set; }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public EclipseQueryDesignerLauncher()
        {
            Text = Text = CoLanguageOptions.GetLocalizedText("lbl.LaunchQueryDesigner.BWMT", "BW Modeling Tools");
            RelevantSystemType = SystemType.BW_SYSTEM;
        }

        /// <summary>
        /// The connection for the data source's alias must be a CrBwConnection that supports the
        /// Eclipse designer, and bwmt links must be handled. The source must be a Query whose id
        /// does not start with '!' and which has a query view. Through short-circuiting, the
        /// registry lookup only runs for qualifying BW connections.
        /// </summary>
        public bool IsEnabled(ICrDataProvider dp)
        {
            bool enabled = false;
            if (CrSession.Instance.ConnectionManager.GetConnection(dp.DataSourceInfo.SystemInfo.Alias) is CrBwConnection crBwConnection && crBwConnection.SupportsEclipseQueryDesigner && BwmtLinkCanBeHandled)
            {
                enabled = dp.DataSourceInfo.Type == "Query" && !dp.DataSourceInfo.Id.StartsWith("!") && dp.CrQueryView != null;
            }
            return enabled;
        }

        public bool Launch(ICrDataProvider dp)
        {
            ISystemInfo siteInfo = dp.DataSourceInfo.SystemInfo;

            // The connection is checked again here, but the bwmt link check is not repeated.
            if (CrSession.Instance.ConnectionManager.GetConnection(siteInfo.Alias) is CrBwConnection crBwConnection == false
                || crBwConnection.SupportsEclipseQueryDesigner == false)
            {
                return false;
            }

            // When configuration asks to always start with the link, the running-process check
            // below is skipped.
            bool openedViaLink = new DataSourceConfiguration().AlwaysStartBWMTWithLink.Value.AsBool() ? true : false;

            var eclipseLinkUrl = crBwConnection.EclipseLinkUrl.Replace("_compid_", EscapeDataSourceId(dp.DataSourceInfo.Id));
            var fullBwmtLink = "bwmt://" + siteInfo.SystemId + eclipseLinkUrl;

            // The link goes to the shell when configured or when the designer is already running.
            // Otherwise the executable is started with the link passed through -vmargs, so this
            // link is the one opened.
            if (openedViaLink || IsEclipseQueryDesignerRunning())
            {
                CoLogger.Write($"Opening Bwmt link: \"{fullBwmtLink}\"", CoLogger.Severity.Information);
                Process.Start(fullBwmtLink); // open "link", perhaps a new tab will filled
            }
            else if (!string.IsNullOrEmpty(msExecutable) && File.Exists(msExecutable))
            {
                CoLogger.Write($"Opening Bwmt link via executable: \"{msExecutable}-vmargs -Dbwmt.link={fullBwmtLink}\"", CoLogger.Severity.Information);
                Process.Start(msExecutable, $"-vmargs -Dbwmt.link={fullBwmtLink}"); // process exe and thus make sure the last generated link will be used
            }
            else
            {
                CoLogger.Write("Bwmt link cannot be handled.", CoLogger.Severity.Warning);
                return false;
            }
            return true; // launch was successful
        }

        private static string EscapeDataSourceId(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentException(nameof(id));
            }
            if (System.Text.RegularExpressions.Regex.IsMatch(id, "^/.*/", System.Text.RegularExpressions.RegexOptions.Compiled))
            {
                id = id.ReplaceByCount('/', '$', 2);
            }
            return Uri.EscapeDataString(id);
        }

        /// <summary>
        /// Asks WMI for processes whose file name equals that of the stored executable, then
        /// compares each full path to it ignoring case. Backslashes and single quotes in the name
        /// are escaped for the WQL string literal. A process with a null ExecutablePath ends the
        /// scan, leaving the result false.
        /// </summary>
        private bool IsEclipseQueryDesignerRunning()
        {
            bool eclipseRunning = false;

            string processName = (Path.GetFileName(msExecutable) ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ExecutablePath FROM Win32_Process WHERE Name='" + processName + "'");
            ManagementObjectCollection managementCollection = searcher.Get();
            if (managementCollection.Count > 0)
            {
                foreach (ManagementObject managementObject in managementCollection)
                {
                    string executablePath = (string)managementObject["ExecutablePath"];
                    if (executablePath == null)
                    {
                        CoLogger.Write("Could not determine whether Eclipse Query Designer is running, executablePath is null.", CoLogger.Severity.Information);
                        break;
                    }

                    CoLogger.Write("ExecutablePath is : " + executablePath, CoLogger.Severity.Information);
                    if (executablePath.Equals(msExecutable, StringComparison.InvariantCultureIgnoreCase))
                    {
                        eclipseRunning = true;
                        break;
                    }
                }
            }
            else
            {
                CoLogger.Write(string.Format("Could not determine whether Eclipse Query Designer is running, objectCollection.Count: {0}", managementCollection.Count), CoLogger.Severity.Information);
            }
            return eclipseRunning;
        }

        #region command handling
        /// <summary>
        /// The flag starts as false, so it stays false unless a non-empty default value is found at
        /// HKEY_CLASSES_ROOT\bwmt\shell\open\command. That default value alone decides support; the
        /// Executable value is only stored for Launch and may be missing or point to a missing
        /// file.
        /// </summary>
        private static void CheckIfBwmtLinkCanBeHandled()
        {
            if (msBwmtLinkCanBeHandled != null)
            {
                return;
            }

            CoLogger.Write("Checking if bwmt link can be handled", CoLogger.Severity.Information);
            msBwmtLinkCanBeHandled = false;

            string registerKey = "bwmt\\shell\\open\\command";
            RegistryKey classesRegKey = Registry.ClassesRoot.OpenSubKey(registerKey);
            if (classesRegKey != null)
            {
                var key = (string)classesRegKey.GetValue("");
                if (!string.IsNullOrEmpty(key))
                {
                    // this is the only implicit value needed to make sure a command withor without vm arguments (-vmargs) can be triggered
                    msBwmtLinkCanBeHandled = true;
                    CoLogger.Write($"Registy Key {registerKey} exists, default value is \"{key}\"", CoLogger.Severity.Information);

                    // get the executable whenever possible, but not mandatory
                    msExecutable = (string)classesRegKey.GetValue("Executable"); // know, this is not set our filled in all environments
                    if (!string.IsNullOrEmpty(msExecutable) && File.Exists(msExecutable))
                    {
                        CoLogger.Write("Executable value is \"" + msExecutable + "\"", CoLogger.Severity.Information);
                    }
                    else
                    {
                        CoLogger.Write("Executable value is null or invalid", CoLogger.Severity.Information);
                    }
                }
                else
                {
                    CoLogger.Write($"Registy Key {registerKey} exists but default value is empty", CoLogger.Severity.Information);
                }
            }
            else
            {
                CoLogger.Write($"Registy Key {registerKey} does not exist", CoLogger.Severity.Information);
            }
            CoLogger.Write("Bwmt link can be handled: " + msBwmtLinkCanBeHandled.ToString(), CoLogger.Severity.Verbose);
       }
        #endregion
    }
}
