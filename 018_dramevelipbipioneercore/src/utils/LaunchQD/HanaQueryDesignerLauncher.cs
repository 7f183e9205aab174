/*
 * Opens a HANA calculation view in the browser-based HANA editor. IsEnabled checks the query
 * view's provider object for a service whose RepositorySuffix property equals "calculationview".
 * Launch builds an editor URL from the HTTP system's host, port and the view id, and hands it to
 * the shell.
 */
namespace dramevel.ip.bi.pioneer.core.utils.LaunchQD
{
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.models;
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Class represents a launcher for SAP HANA Web Development Workbench. It creates
    /// URL for launching and opens up the browser. It patches '.' with '/' to prevent
    /// a pretty wrong error page from appearing.
    /// </summary>
    [Serializable]
    internal class HanaQueryDesignerLauncher : IQueryDesignerLauncher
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
        public HanaQueryDesignerLauncher()
        {
            Text = CoLanguageOptions.GetLocalizedText("lbl.LaunchQueryDesigner.HANA", "SAP HANA Editor");
            RelevantSystemType = SystemType.HANA_SYSTEM;
        }

        /// <summary>
        /// Each failed cast or null check leaves the result false. The suffix comparison is ordinal
        /// and case-sensitive, so "CalculationView" is not accepted.
        /// </summary>
        public bool IsEnabled(ICrDataProvider dp)
        {
            bool enabled = false;
            if (dp.CrQueryView != null && dp.CrQueryView.QueryView != null)
            {
                if (dp.CrQueryView.QueryView is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess objectProviderAccess)
                {
                    if (objectProviderAccess.getProviderObject() is dramevel.ip.bi.@base.application.service.IService objectProviderService)
                    {
                        object repositorySuffix = objectProviderService.getServiceDescription().getPropertiesExt().get("RepositorySuffix");
                        if (repositorySuffix != null && repositorySuffix.ToString().Equals("calculationview"))
                        {
                            enabled = true;
                        }
                    }
                }
            }

            return enabled;
        }

        /// <summary>
        /// Only HTTP system infos are handled; anything else returns false. Dots in the id become
        /// slashes, so id "pkg.sub.View" yields startURI=pkg/sub/View.calculationview in the opened
        /// URL.
        /// </summary>
        public bool Launch(ICrDataProvider dp)
        {
            IHttpSystemInfo siteInfo = dp.DataSourceInfo.SystemInfo as IHttpSystemInfo;
            if (siteInfo == null)
            {
                return false;
            }
            string eclipseId = dp.DataSourceInfo.Id.Replace(".", "/");
            Process.Start(string.Format("http://{0}:{1}/sap/hana/ide/editor/index.html?startURI={2}.calculationview",
                                        siteInfo.HostName,
                                        siteInfo.Port,
                                        eclipseId));
            return true;
        }
    }
}
