/*
 * Opens a BW query in the workspace query designer by putting the query id into a URL template
 * taken from the connection. It applies only to ids that start with the connection's workspace
 * prefix, and only when a designer URL is configured.
 */
namespace dramevel.ip.bi.pioneer.core.utils.LaunchQD
{
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
    using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Class represents a launcher for SAP NetWeaver BI Query Designer. It creates an URL with
    /// GUID of the query view that is to be opened and opens it.
    /// </summary>
    [Serializable]
    internal class WorkspaceQueryDesignerLauncher : IQueryDesignerLauncher
    {
        #region properties
        public string Text { get; private set; }

        
        public int ConfigurationIndexForDefaultLauncher
        {
            get
            {
                return -1;
            }
        }

        public SystemType RelevantSystemType { get; private set; }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public WorkspaceQueryDesignerLauncher()
        {
            Text = CoLanguageOptions.GetLocalizedText("lbl.LaunchQueryDesigner.WSP", "Workspace Query Designer");
            RelevantSystemType = SystemType.BW_SYSTEM;
        }

        /// <summary>
        /// Besides the prefix and URL checks, the source must be a Query whose id does not start
        /// with '!' and which has a query view. A connection that is not a CrBwConnection disables
        /// the launcher.
        /// </summary>
        public bool IsEnabled(ICrDataProvider dp)
        {
            bool enabled = false;
            if (CrSession.Instance.ConnectionManager.GetConnection(dp.DataSourceInfo.SystemInfo.Alias) is CrBwConnection crBwConnection)
            {
                enabled = dp.DataSourceInfo.Type == "Query" && !dp.DataSourceInfo.Id.StartsWith("!") && dp.CrQueryView != null
                    && (dp.DataSourceInfo.Id.StartsWith(crBwConnection.WorkSpaceQueryPrefix) && !string.IsNullOrEmpty(crBwConnection.WorkSpaceQueryDesignerUrl));
            }

            return enabled;
        }

        /// <summary>
        /// The connection must be a CrBwRfcConnection, and the prefix and URL checks are repeated;
        /// any failure returns false. The "&lt;COMPID&gt;" placeholder is replaced with the id
        /// exactly as stored, without escaping.
        /// </summary>
        public bool Launch(ICrDataProvider dp)
        {
            string compId = dp.DataSourceInfo.Id;
            var sytemInfo = dp.DataSourceInfo.SystemInfo;

            if (CrSession.Instance.ConnectionManager.GetConnection(sytemInfo.Alias) is CrBwRfcConnection crBwRfcConnection == false)
            {
                return false;
            }

            if (compId.StartsWith(crBwRfcConnection.WorkSpaceQueryPrefix) && !string.IsNullOrEmpty(crBwRfcConnection.WorkSpaceQueryDesignerUrl))
            {
                Process.Start(crBwRfcConnection.WorkSpaceQueryDesignerUrl.Replace("<COMPID>", compId));

                return true;
            }

            return false;
        }
    }
}
