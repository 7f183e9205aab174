/*
 * Connects to BW over RFC by first logging on through a BW INA connection over HTTP, which
 * supplies a launcher XML. The launcher parsed from that XML provides the RFC system info and SSO
 * tickets. On the first Connect, the launcher's system info is copied into this connection's
 * system info and merged with local landscape details, SSO is forced on, and the session and
 * destination are set. The final RFC logon uses the launcher's user and tickets, not the password
 * that was passed in.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Management;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;
using dramevel.ip.bi.pioneer.core.launcher;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
    public class HttpToBwRfcConnection : CrBwRfcConnection
    {
        private readonly HttpToBwRfcSystemInfo _httpToBwRfcSystemInfo;
        /// <summary>
        /// Created on the first Connect and reused by later calls.
        /// </summary>
        private BwInaConnection _bwInaConnection;

        public HttpToBwRfcConnection(HttpToBwRfcSystemInfo httpToBwRfcSysInfo)
        {
            _httpToBwRfcSystemInfo = httpToBwRfcSysInfo ?? throw new ArgumentNullException("httpToBwRfcSysInfo");
            // Registers the runtime id only when a connection manager is available.
            ConnectionFactory.GetConnectionManager()?.SetSystemRuntimeId(_httpToBwRfcSystemInfo);

            // When the INA system info has no framework HTTP destination, SetDestination is called
            // with null.
            if (httpToBwRfcSysInfo.BwInaSystemInfo.CofNwHttpDestination == null)
            {
                httpToBwRfcSysInfo.BwInaSystemInfo.SetDestination(null);
            }

            this.Workspaces = new CrWorkspaces(this);
        }

        /// <summary>
        /// The password is used only for the INA logon; the RFC logon at the end passes a null
        /// password.
        /// </summary>
        public override void Connect(string user, string password)
        {
            CoLogger.Write("Connecting " + GetType().Name + " with user " + user);

            if (_bwInaConnection == null)
            {
                CoLogger.Write(string.Format("Trying to initiate BW-INA connection with system info: {0}",
                    _httpToBwRfcSystemInfo.BwInaSystemInfo));
                _bwInaConnection = new BwInaConnection(_httpToBwRfcSystemInfo.BwInaSystemInfo);
            }

            _bwInaConnection.Connect(user, password);

            // A missing launcher XML throws even though the INA logon has already succeeded.
            var bwRfcLauncherXml = _bwInaConnection.GetBwRfcLauncherXml();
            if (bwRfcLauncherXml == null)
            {
                throw new InvalidOperationException("Could not get a valid XML launcher file from BW INA connection");
            }

            // Only the masked XML is logged; the exception below also writes the masked OuterXml into
            // its message.
            CoLogger.Write("Received XML from BW INA: " + bwRfcLauncherXml.OuterXml.MaskXml());

            // if the use SAC-Live connection is forced by the configuration, replace the servername with the hostname specified in the login information
            if (ConnectionConfiguration.Instance.UseSacLiveHostnameInBwConnection.Value)
            {
                // The server is replaced only when the configuration flag is on and the INA host
                // name is non-blank.
                if (!string.IsNullOrWhiteSpace(_bwInaConnection.HttpSystemInfo?.HostName))
                {
                    // Targets the Server element of Connection nodes of type NW anywhere under
                    // AnalysisLauncher.
                    string xPath = "//AnalysisLauncher//Connection[@type='NW']/Server";
                    bwRfcLauncherXml.ReplaceNodeValue(xPath, _bwInaConnection.HttpSystemInfo.HostName);
                }
            }

            ICrLauncherFile launcher = CrLauncherFile.Parse(bwRfcLauncherXml);
            if (launcher?.PlatformConnectionInfo == null)
            {
                throw new InvalidOperationException(
                    "Could not create a launcher file with valid connection info from the given XML: " +
                    bwRfcLauncherXml.OuterXml.MaskXml());
            }

            // System info is built only once; later Connect calls log on to INA and read the
            // launcher again but keep the existing SystemInfo.
            if (this.SystemInfo == null)
            {
                // Throws when the launcher's system info is not a BW RFC system info.
                if (!(launcher.PlatformConnectionInfo.SystemInfo is IBwRfcSystemInfo bwRfcSystemInfo))
                    throw new InvalidOperationException();

                _httpToBwRfcSystemInfo.CopyFrom(bwRfcSystemInfo);
                // Copies the context id back into the launcher's system info so both objects carry
                // the same value.
                bwRfcSystemInfo.ContextId = _httpToBwRfcSystemInfo.ContextId;
                // The merged flag is reset before SystemInfoMerger.Merge runs.
                _httpToBwRfcSystemInfo.IsMergedWithExternalDetails = false;

                CoLogger.Write("Try to merge from local landscape for " + _httpToBwRfcSystemInfo.Alias);
                SystemInfoMerger.Merge(_httpToBwRfcSystemInfo);

                // Enable sso if not also SAC Live should enable sso otherwise pre-calc and other connections will not work
                _httpToBwRfcSystemInfo.SsoEnabled = true;

                _httpToBwRfcSystemInfo.IsLaunchedFromFile = true;

                // SNC is turned on when the launcher system is secure but the merged info is not;
                // this is logged at error severity.
                if (bwRfcSystemInfo.IsSecure && !_httpToBwRfcSystemInfo.IsSecure)
                {
                    CoLogger.Write("SNC is not enabled on HttpToBwRfc connection, so we are going to enable it.",
                        CoLogger.Severity.Error,
                        AoPluginLogCategory.Connection);

                    _httpToBwRfcSystemInfo.EnableSnc(bwRfcSystemInfo);
                }

                // A non-blank INA language overrides the language taken from the launcher.
                if (!string.IsNullOrWhiteSpace(_httpToBwRfcSystemInfo.BwInaSystemInfo.Language))
                {
                    _httpToBwRfcSystemInfo.Language = _httpToBwRfcSystemInfo.BwInaSystemInfo.Language;
                }

                SystemInfo = _httpToBwRfcSystemInfo;

                // Set the Destination and the Session.
                SetSessionAndDestination();
            }

            // makes logon dialog raise in thin client, if necessary
            if (UtilitiesConfiguration.Instance.ShowSsoLogonDialog.Value &&
                !CrSession.Instance.PrecalculationMode)
            {
                // The dialog may replace the system info through the ref argument; cancelling
                // throws LogonCancelledException. It is skipped in precalculation mode.
                var systemInfo = SystemInfo;
                CrSession.Instance.SystemInfoGetter.ShowDialogEx(ref systemInfo, out bool cancelled, true, false, true, null);

                if (cancelled)
                {
                    throw new Exceptions.LogonCancelledException(systemInfo, null);
                }

                SystemInfo = systemInfo;
            }

            CoLogger.Write(
                string.Format("Trying to establish CrBwConnection connection using SystemInfo: {0}", SystemInfo));
            // Performs the RFC logon with the launcher's user, no password, and its SSO ticket and
            // metadata ticket.
            Connect(launcher.PlatformConnectionInfo.User,
                null,
                launcher.PlatformConnectionInfo.SsoTicket,
                launcher.PlatformConnectionInfo.SsoTicketForMetaData);
        }
    }
}
