/*
 * Builds an XML launcher file describing the current BW query's connection, sign-on and object,
 * writes it to the user's temp folder, and opens it so the BEx Query Designer edits that query.
 * Launch drives the flow: it looks up the RFC connection for the data provider's system alias,
 * then appends three string parts in a fixed order. The connection part, the SNC/ticket part and
 * the data-source part each continue XML elements that the part before them opened. IsEnabled
 * gates the launcher on the connection, on the query's type and id, and on a BEx installation
 * check. That installation check runs once per process, and its result is cached in a static field
 * that every instance shares.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using dramevel.ip.bi.@base.application.service;
using DrameVel.Cof.FrameworkExt;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using SAP.Middleware.Connector;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.utils.LaunchQD
{
    /// <summary>
    /// Launcher for BW systems only, as RelevantSystemType shows; the display text is localized,
    /// with "BEx Query Designer" used as the fallback.
    /// </summary>
    [Serializable]
    class BExQueryDesignerLauncher : IQueryDesignerLauncher
    {
        /// <summary>
        /// Tri-state cache of the BEx version check. Null means the check has not run yet, and any
        /// value is kept for the rest of the process.
        /// </summary>
        private static bool? _minimumAnalyzerVersionExists;

        /// <summary>
        /// The first read triggers the registry and file check; later reads return the cached
        /// value. GetValueOrDefault maps an unset value to false.
        /// </summary>
        private static bool MinimumAnalyzerVersionExists
        {
            get
            {
                if (!_minimumAnalyzerVersionExists.HasValue)
                    RetrieveBExAnalyzerVersion();
                return _minimumAnalyzerVersionExists.GetValueOrDefault();
            }
        }

        public BExQueryDesignerLauncher()
        {
            Text = CoLanguageOptions.GetLocalizedText("lbl.LaunchQueryDesigner.BEx", "BEx Query Designer");
            RelevantSystemType = SystemType.BW_SYSTEM;
        }

        public string Text { get; private set; }
        public int ConfigurationIndexForDefaultLauncher
        {
            get
            {
                return 1;
            }
        }
        public SystemType RelevantSystemType { get; private set; }

        /// <summary>
        /// Returns true only when all of these hold: the connection for the system alias is a BW
        /// RFC connection that supports the Query Designer; a suitable BEx install was found (or
        /// the check is switched off); the data source is of type "Query"; its id starts neither
        /// with "!" nor with the connection's workspace query prefix; and a query view exists.
        /// </summary>
        public bool IsEnabled(ICrDataProvider dp)
        {
            bool result = false;

            var bwRfcConnection = CrSession.Instance.ConnectionManager.GetConnection(dp.DataSourceInfo.SystemInfo.Alias) as CrBwRfcConnection;
            var rfcConnection = bwRfcConnection;

            // MinimumAnalyzerVersionExists is evaluated last, so the registry check only runs for
            // connections that pass the cheaper tests.
            if (rfcConnection != null && rfcConnection.SupportsBExQueryDesigner &&
                MinimumAnalyzerVersionExists)
            {
                // Enable launcher only for none workspace queries
                result = dp.DataSourceInfo.Type == "Query" &&
                         !dp.DataSourceInfo.Id.StartsWith("!") &&
                         dp.CrQueryView != null &&
                         !dp.DataSourceInfo.Id.StartsWith(rfcConnection.WorkSpaceQueryPrefix);
            }

            return result;
        }

        /// <summary>
        /// Returns false without side effects when the alias has no BW RFC connection or its
        /// connection object is not an RfcDestination. Otherwise it writes and starts the launcher
        /// file and returns true. Exceptions from writing or starting propagate to the caller.
        /// </summary>
        public bool Launch(ICrDataProvider dp)
        {
            ISystemInfo systemInfo = dp.DataSourceInfo.SystemInfo;
            CrBwRfcConnection rfcConnection = CrSession.Instance.ConnectionManager.GetConnection(systemInfo.Alias) as CrBwRfcConnection;

            if (rfcConnection == null)
                return false;

            IBwRfcSystemInfo bwSysInfo = rfcConnection.SystemInfo as IBwRfcSystemInfo;
            var destination = rfcConnection.ConnectionObject as RfcDestination;

            if (destination == null)
                return false;

            LogConnectionDetails(rfcConnection);

            // The order matters. The connection part opens the XML declaration, RRMX and
            // CONNECTION, the SNC part adds SNCNAME, SNCQUALITY and TICKET inside CONNECTION, and
            // the data-source part adds ROUTER, closes CONNECTION and closes RRMX.
            var fileContentForLauncher = GetLauncherFileConnectionPart(destination, bwSysInfo);
            fileContentForLauncher += GetLauncherFileSncPart(destination, bwSysInfo);
            fileContentForLauncher += GetLauncherFileDataSourcePart(dp, bwSysInfo, destination.SAPRouter);
            // The content can hold a ticket, so it is passed through MaskXml before logging. The
            // masking and logging run only when Information is logged.
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                // mask password information (login)
                var maskedContextForLogging = fileContentForLauncher.MaskXml();
                CoLogger.Write("Launch Query Designer - LauncherFileContent:\r\n" + maskedContextForLogging, CoLogger.Severity.Information);
            }

            // start QD with launcher file
            LaunchQdWithBexAnalyzerLauncherFile(fileContentForLauncher);

            return true;
        }

        /// <summary>
        /// Persists the launcher content to a uniquely named file and starts it. Both failures are
        /// logged and rethrown, so Launch never returns true after a failed write or start.
        /// </summary>
        private void LaunchQdWithBexAnalyzerLauncherFile(string launcherContent)
        {
            // create launch file in temp folder
            var tempPath = CoSettingsService.getUserTempFolder();
            // A fresh GUID per launch keeps concurrent launches from overwriting each other's
            // files; the .7xbex extension is what identifies the file as a launcher.
            var filePath = Path.Combine(tempPath, $"{Guid.NewGuid()}.7xbex");

            try
            {
                CoLogger.Write($"Launch Query Designer - Writing launcher file to {filePath}", CoLogger.Severity.Information);
                File.WriteAllText(filePath, launcherContent);
                CoLogger.Write($"Launch Query Designer - launcher file written successfully", CoLogger.Severity.Information);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Launch Query Designer - Exception occurred during file creation: ", ex, CoLogger.Severity.Information);
                throw;
            }

            try
            {
                CoLogger.Write("Launch Query Designer - Starting the Process using file: " + filePath, CoLogger.Severity.Information);
                // The file path itself, not an executable, is passed to Process.Start.
                // GetProcessInfo only supplies values for the log line.
                var processInfo = GetProcessInfo(Process.Start(filePath));
                CoLogger.Write($"Launch Query Designer - Process started. Id: {processInfo.iProcessId}, " +
                        $"StartTime: {processInfo.iStartTime:HH:mm:ss.fff}{Environment.NewLine}" +
                        $"{new string(' ', 30)}Executable: {processInfo.iPath}{Environment.NewLine}", CoLogger.Severity.Information);
            }
            catch (Exception ex)
            {
                CoLogger.Write("Launch Query Designer - Exception during process start occurred", ex, CoLogger.Severity.Information);
                throw;
            }
        }

        /// <summary>
        /// Polls the started process for its id, start time and executable path. It returns as soon
        /// as a start time can be read, and otherwise returns (-1, DateTime.MinValue,
        /// "&lt;unknown&gt;").
        /// </summary>
        private static (int iProcessId, DateTime iStartTime, string iPath) GetProcessInfo(Process iProcess)
        {
            const int cMaxProcessInfoRetrieveSteps = 10;
            int remainingSteps = cMaxProcessInfoRetrieveSteps;

            // The pre-decrement makes the loop run 9 times, not 10: remainingSteps goes 9, 8, … 1.
            // With the 500 ms sleep after each failed try, the worst case is about 4.5 seconds.
            while (--remainingSteps > 0) // Process could fail if started by hosting process eg. msptlc.exe
            {
                try
                {
                    int processId = iProcess?.Id ?? -1;
                    DateTime? startTime = iProcess?.StartTime;
                    // MainModule can throw for processes this one may not inspect; the catch below
                    // turns that into another retry instead of a failure.
                    string path = iProcess?.MainModule?.FileName;
                    if (startTime.HasValue)
                    {
                        return (processId, startTime.Value, path);
                    }
                }
                catch (Exception)
                {
                    // ignore failures due to permission issues
                }

                Thread.Sleep(500);
            }

            // Also reached when Process.Start gives null, because then startTime stays null on
            // every attempt.
            return (-1, DateTime.MinValue, "<unknown>");
        }

        /// <summary>
        /// Create Launcher file content for Query Designer mini-browser
        /// </summary>
        private string GetLauncherFileDataSourcePart(ICrDataProvider iDataProvider, IBwRfcSystemInfo iBwSysInfo, string iSapRouter)
        {
            // Produces ROUTER, closes CONNECTION, then adds the object to open (COMPID is the data
            // source id), the QD_EDIT tool and an optional WITH_GUI element, and finally closes
            // RRMX. Returns empty when system info or data source info is missing.
            if (iBwSysInfo == null || iDataProvider?.DataSourceInfo == null)
            {
                return string.Empty;
            }

            string launcherFileWithGui = GetLauncherFileWithGuiPart(iDataProvider, iBwSysInfo);

            string router;
            // Normalizes the router string so that it ends with "/H/". For example, "x/H/" is
            // kept, "x/H" becomes "x/H/", and "x" becomes "x/H/". No router gives an empty ROUTER
            // element.
            if (string.IsNullOrEmpty(iSapRouter))
            {
                router = "<ROUTER />\n";
            }
            else if (iSapRouter.EndsWith("/H/"))
            {
                router = $"<ROUTER>{iSapRouter}</ROUTER>\r\n";
            }
            else if (iSapRouter.EndsWith("/H"))
            {
                router = $"<ROUTER>{iSapRouter}/</ROUTER>\r\n";
            }
            else
            {
                router = $"<ROUTER>{iSapRouter}/H/</ROUTER>\r\n";
            }

            return $"{router}</CONNECTION>\r\n<OPEN_OBJECT>\r\n<WBID />\r\n<COMPID>{iDataProvider.DataSourceInfo.Id}</COMPID>\r\n</OPEN_OBJECT>\r\n<TOOL>QD_EDIT</TOOL>\r\n<MIN_ANA_VERSION /><MESSAGE /><VAR_TABLE />\r\n{launcherFileWithGui}</RRMX>";
        }

        /// <summary>
        /// Get part of Launcher file relevant for WITH GUI parameter.
        /// </summary>
        private string GetLauncherFileWithGuiPart(ICrDataProvider iDataProvider, IBwRfcSystemInfo bwSysInfo)
        {
            // Emits WITH_GUI only when there is an application behind the query view, the BW
            // system's alias equals the application's master system alias, and the application
            // property for a standard transport system is true. In every other case it returns an
            // empty string.
            var application = iDataProvider?.CrQueryView?.QueryView?.getApplication();
            if (application == null || bwSysInfo == null)
            {
                return string.Empty;
            }

            // Include WITH_GUI parameter only when Query Designer is launched to a master system AND IT IS a standard transport system.
            if (bwSysInfo.Alias != application.getMasterSystemAlias())
            {
                return string.Empty;
            }

            // Set WITH_GUI to true if QD launch must generate new transport
            if (application.getProperties().getBooleanValue(ApplicationProperties.PROPERTY_MASTER_SYSTEM_STANDARD_TRANSPORT_SYSTEM))
            {
                return $"<WITH_GUI>true</WITH_GUI>\r\n";
            }

            return string.Empty;
        }

        /// <summary>
        /// Chooses the SNC section by whether the destination has an SNC partner name. Without one,
        /// SNC name and quality are left empty and a ticket is sought; with one, the partner name
        /// and QOP are written.
        /// </summary>
        private string GetLauncherFileSncPart(RfcDestination rfcDest, IBwRfcSystemInfo bwSysInfo)
        {
            if (rfcDest == null)
            {
                return string.Empty;
            }

            if (rfcDest.SncPartnerName == null)
            {
                //either IdM or no SNC.
                return GetLauncherFileSncPartUsingTicket(rfcDest, bwSysInfo);
            }
            return GetLauncherFileSncPartUsingPartnerName(rfcDest, bwSysInfo);
        }

        /// <summary>
        /// Always emits empty SNCNAME and SNCQUALITY elements, plus a TICKET element that holds the
        /// ticket or is empty when none was obtained.
        /// </summary>
        private static string GetLauncherFileSncPartUsingTicket(RfcDestination iRfcDestination, IBwRfcSystemInfo bwSysInfo)
        {
            if (bwSysInfo == null)
            {
                return string.Empty;
            }

            const string EMPTY_SNC = "<SNCNAME />\r\n<SNCQUALITY />\r\n";

            string sapTicket = null;
            try
            {
                // Non-local systems get an assertion ticket from the BOE handler by system id.
                // Local systems ask the backend for a reentry ticket over RFC instead.
                if (!bwSysInfo.IsLocal)
                {
                    CoLogger.Write("iBwSystemInfo.IsLocal: False, GetSapAssertionTicket(" + bwSysInfo.SystemId + ") called ", CoLogger.Severity.Information);
                    sapTicket = CrSession.Instance.BoeHandler.GetSapAssertionTicket(bwSysInfo.SystemId);
                }
                else //we need the reentranceTicket
                {
                    //USE Name from %SAPLOGON_INI%/saplogon.ini and NOT what is returned by getSystemName()
                    string destinationName = iRfcDestination.Parameters["NAME"];

                    CoLogger.Write("iBwSystemInfo.IsLocal: True, call_CREATE_RFC_REENTRANCE_TICKET(" + destinationName + ", " + bwSysInfo.Alias + ") called ", CoLogger.Severity.Information);
                    // The destination's NAME parameter is passed rather than a system name. A
                    // failed call or an empty ticket is only logged, and building the file
                    // continues.
                    if (!CrTlogoRfcProxy.Call_RSAO_GET_REENTRY_TICKET(destinationName,
                                                                       bwSysInfo.Alias,
                                                                      out sapTicket)
                                                                      || string.IsNullOrEmpty(sapTicket))
                    {
                        CoLogger.Write("Reentrance ticket NOT received! ", CoLogger.Severity.Information);
                    }
                }
            }
            catch (Exception e)
            {
                // Ticket failures are logged and swallowed, so the launcher file is still written,
                // with whatever ticket value was obtained before the exception.
                CoLogger.Write("Launch Query Designer - Exception when retrieving SapAssertionTicket for system " + bwSysInfo.SystemId + " from BOE", e, CoLogger.Severity.Error);
            }
            // Only null produces the empty element; any non-null value, as returned, is wrapped in
            // TICKET tags.
            string sapTicketPart = (sapTicket != null) ? "<TICKET>" + sapTicket + "</TICKET>\r\n" : "<TICKET />\r\n";
            return EMPTY_SNC + sapTicketPart;
        }

        /// <summary>
        /// Create the SNC section of QD launcher file based on custom implemented SNC partner name, QoP and reentrance ticket.
        /// </summary>
        private string GetLauncherFileSncPartUsingPartnerName(RfcDestination rfcDestination, IBwRfcSystemInfo bwSystemInfo)
        {
            if (rfcDestination == null)
            {
                return string.Empty;
            }

            var destinationName = rfcDestination.Parameters["NAME"];
            // Partner name and QOP are written exactly as the destination reports them, with no
            // escaping.
            string sncPart = "<SNCNAME>" + rfcDestination.SncPartnerName + "</SNCNAME>\r\n<SNCQUALITY>" + rfcDestination.SncQOP + "</SNCQUALITY>\r\n";

            // Not using SNC-SSO requires us to add a reentrance ticket.
            string reentranceTicket = null;
            // A reentrance ticket is added only when the system uses SNC without SSO, or when
            // configuration forces a ticket into tool launchers. Otherwise the element stays
            // empty.
            if (bwSystemInfo.SncNoSso || ModelingToolConfiguration.Instance.ForceIncludeTicketInToolLauncher.Value)
            {
                reentranceTicket =
                    (CrSession.Instance.ConnectionManager?.GetConnection(bwSystemInfo.Alias) as CrBwConnection)
                    ?.CreateReentranceTicket(true);
                CoLogger.Write($"Re-entrance ticket for destination {destinationName}: {reentranceTicket?.Mask()}", CoLogger.Severity.Information);
            }

            // A null or empty ticket gives "<TICKET />".
            return sncPart + (!string.IsNullOrEmpty(reentranceTicket) ? $"<TICKET>{reentranceTicket}</TICKET>\n" : "<TICKET />\n");
        }

        /// <summary>
        /// Opens the XML and writes SYSTEM, USER, LANGUAGE, SERVER, SYSNO and CLIENT from the
        /// destination's system attributes. Returns empty when the attributes are null. SERVER is
        /// refined in up to four steps until it holds a dotted or colon-containing value.
        /// </summary>
        private string GetLauncherFileConnectionPart(RfcDestination rfcDestination, IBwRfcSystemInfo bwSystemInfo)
        {
            RfcSystemAttributes attributes = rfcDestination.SystemAttributes;
            if (attributes == null)
            {
                return string.Empty;
            }
            string sn = attributes.SystemID;
            string lang = attributes.Language;
            var systemNr = attributes.SystemNumber;
            string client = attributes.Client;
            string user = attributes.User;
            #region TSO#18124104 Launching Query Desinger with a Server Group
            // Use partner host as server name to connect to launch query designer.
            var server = attributes.PartnerHost;
            CoLogger.Write($"Server to which Query Designer will connect to {server}", CoLogger.Severity.Information);

            // Query RFC with hostname for IP_ADDR and IPV6_ADDR
            var preferServerIpAddressOverHostName = !ModelingToolConfiguration.Instance.SkipPreferringSystemIpAddressOverHostName.Value;
            string serverNameWithDomainOrIpAddress = null;
            // The RFC lookup runs only when preferring IP addresses is not switched off. It may
            // replace server and systemNr, and it may supply an IP address as the SERVER value.
            if (preferServerIpAddressOverHostName && TryGetServerInfoViaRfc(bwSystemInfo, attributes, out server, out systemNr, out serverNameWithDomainOrIpAddress))
            {
                CoLogger.Write($"Server info from RFC - Server: {server}, SysNo: {systemNr}, ServerWithDomainOrIp: {serverNameWithDomainOrIpAddress}", CoLogger.Severity.Information);
            }

            // try to use the DNS domain name setting of the operating system running the SAP Analysis for Microsoft Excel / PowerPoint add-in.
            if (NeedOverrideServerElementContent(serverNameWithDomainOrIpAddress) &&
                TryResolveServerViaDns(server, out var dnsEntry))
            {
                // A DNS answer is used only when the value so far is empty or a bare name with
                // neither "." nor ":".
                serverNameWithDomainOrIpAddress = dnsEntry;
            }

            // last chance, try to resolve the host via AppServerHost or message server name
            if (NeedOverrideServerElementContent(serverNameWithDomainOrIpAddress))
            {
                string domain = null;
                // AppServerHost is checked after MessageServerHost, so its domain wins when both
                // carry one.
                if (TryGetDomain(rfcDestination.MessageServerHost, out var messageServerDomain))
                {
                    domain = messageServerDomain;
                }
                if (TryGetDomain(rfcDestination.AppServerHost, out var appServerDomain))
                {
                    domain = appServerDomain;
                }

                // For example, server "bw1" with domain ".corp.example" gives "bw1.corp.example".
                // Without a domain, the bare server name is used.
                serverNameWithDomainOrIpAddress = domain != null ? server + domain : server;
                CoLogger.Write($"ServerWithDomain (via AppServerHost or MessageServerHost) to which Query Designer will connect to {serverNameWithDomainOrIpAddress}", CoLogger.Severity.Information);
            }

            // None of the workarrounds to find a correct server parameter value worked out.
            if (string.IsNullOrEmpty(serverNameWithDomainOrIpAddress))
            {
                // Guarantees that SERVER is never empty as long as the partner host is not.
                serverNameWithDomainOrIpAddress = server;
            }
            #endregion

            // The values are inserted as-is, so SYSNO reflects any number replaced by the RFC
            // lookup.
            return $"<?xml version=\"1.0\" ?>\r\n<RRMX>\r\n<CONNECTION>\r\n<SYSTEM>{sn}</SYSTEM>\r\n<USER>{user}</USER>\r\n<LANGUAGE>{lang}</LANGUAGE>\r\n<SERVER>{serverNameWithDomainOrIpAddress}</SERVER>\r\n<SYSNO>{systemNr}</SYSNO>\r\n<CLIENT>{client}</CLIENT>\r\n";
        }

        /// <summary>
        /// Returns the host's suffix from its first dot onward. For example, "ms.corp.example"
        /// gives ".corp.example". A value without a dot, or a null or blank value, gives false and
        /// an empty domain.
        /// </summary>
        private bool TryGetDomain(string serverAddress, out string domain)
        {
            domain = string.Empty;
            if (string.IsNullOrWhiteSpace(serverAddress) || !serverAddress.Contains("."))
            {
                return false;
            }

            var indexOfDot = serverAddress.IndexOf(".", StringComparison.Ordinal);
            domain = serverAddress.Substring(indexOfDot);
            CoLogger.Write("Retrieved domain part from server address: " + domain, CoLogger.Severity.Information);
            return !string.IsNullOrWhiteSpace(domain);
        }

        /// <summary>
        /// Uses the operating system resolver to turn a bare host into its full host name. It
        /// returns false when configuration disables this or when resolution throws; the error is
        /// logged.
        /// </summary>
        private bool TryResolveServerViaDns(string server, out string dnsEntry)
        {
            dnsEntry = null;
            if (!ModelingToolConfiguration.Instance.DnsResolveHostForModelingTools.Value)
            {
                CoLogger.Write("DNS resolution of host name for QD launch is disabled.", CoLogger.Severity.Error);
                return false;
            }

            try
            {
                dnsEntry = System.Net.Dns.GetHostEntry(server).HostName;
                CoLogger.Write($"ServerWithDomain (via Dns.GetHostEntry) to which Query Designer will connect to '{server}' -> '{dnsEntry}'", CoLogger.Severity.Information);
                return true;
            }
            catch (Exception e)
            {
                CoLogger.Write("Failed to retrieve server name with domain. Try to get IP address of server via RFC_SYSTEM_INFO " + dnsEntry + ": " + e.Message, CoLogger.Severity.Error);
            }

            return false;
        }

        /// <summary>
        /// Calls RFC_SYSTEM_INFO and may correct the server and system number from the returned
        /// destination name, and picks an IP address. Returns false only when the RFC call fails;
        /// the out values then still hold the partner host and system number.
        /// </summary>
        private bool TryGetServerInfoViaRfc(
            IBwRfcSystemInfo bwSystemInfo,
            RfcSystemAttributes rfcAttributes,
            out string server,
            out string sysNo,
            out string serverDomainOrIp)
        {
            // we know that server and sysNo could not be used for logon.
            server = rfcAttributes.PartnerHost;
            sysNo = rfcAttributes.SystemNumber;
            serverDomainOrIp = null;

            // Query RFC_SYSTEM_INFO for a set of system parameters by using RFC connection with the highest priority.
            var localConnection = default(CrLaunchQueryDesignerRfcProxy.SRfcSystemInfo);
            // The local struct is filled by reference; its destination name and address fields
            // drive everything below.
            if (!CrLaunchQueryDesignerRfcProxy.call_RFC_SYSTEM_INFO(bwSystemInfo.RuntimeId, bwSystemInfo.Alias,
                ref localConnection))
            {
                CoLogger.Write("Call to RFC 'RFC_SYSTEM_INFO' failed " + serverDomainOrIp, CoLogger.Severity.Error);
                return false;
            }

            // retrieval of additional parameter sucessful
            CoLogger.Write("RFC RFC_SYSTEM_INFO returned system information for rfc destination: " + localConnection.mRfcDestination, CoLogger.Severity.Information);

            // Check Server name
            if (!string.IsNullOrEmpty(localConnection.mRfcDestination) && localConnection.mRfcDestination.Contains("_"))
            {
                var splittedName = localConnection.mRfcDestination.Split('_');
                // Only a name with exactly three underscore-separated parts is used. For example,
                // "host1_ABC_00" gives server "host1" and system number "00".
                if (splittedName.Length == 3)
                {
                    var serverName = splittedName[0];
                    if (!server.Equals(serverName))
                    {
                        CoLogger.Write("Returned system name of RFC_SYSTEM_INFO did not match system name of RFC Destination. Overwriting old system name \"" + server + "\" with \"" + serverName + "\"", CoLogger.Severity.Error);
                        server = serverName;
                    }

                    // Ensure the systemNr is valid
                    var tmpSysNo = splittedName[2];
                    // The third part replaces the system number only when it parses as an integer
                    // and differs from the current one.
                    if (int.TryParse(tmpSysNo, out int _) && !sysNo.Equals(tmpSysNo))
                    {
                        CoLogger.Write("Returned system number of RFC_SYSTEM_INFO did not match system number of RFC Destination. Overwriting old system number \"" + sysNo + "\" with \"" + tmpSysNo + "\"", CoLogger.Severity.Error);
                        sysNo = tmpSysNo;
                    }
                }
            }

            // Get IP address, prefer IPv6 over IPv4
            if (localConnection.mIpv6Address != null)
            {
                CoLogger.Write($"Successfully retrieved IP6 address for server {localConnection.mIpv6Address}", CoLogger.Severity.Information);
                // IPv6 is taken before IPv4. When neither is present, serverDomainOrIp stays null,
                // and the caller's DNS and domain steps take over.
                serverDomainOrIp = localConnection.mIpv6Address;
            }
            else if (localConnection.mIpAddress != null)
            {
                CoLogger.Write($"Successfully retrieved IP4 address for server {localConnection.mIpAddress}", CoLogger.Severity.Information);
                serverDomainOrIp = localConnection.mIpAddress;
            }
            else
            {
                CoLogger.Write("Failed to retrieve server IP address. Try to get it from MessageServer or AppServer " + serverDomainOrIp, CoLogger.Severity.Error);
            }

            // Success here means only that the RFC answered; an IP address may still be missing.
            return true;
        }

        /// <summary>
        /// True for empty input or a bare host name. Anything with "." (a domain name or IPv4
        /// address) or ":" (an IPv6 address) is kept as-is.
        /// </summary>
        private bool NeedOverrideServerElementContent(string serverNameWithDomainOrIpAddress)
        {
            return string.IsNullOrEmpty(serverNameWithDomainOrIpAddress) || (
                !serverNameWithDomainOrIpAddress.Contains(".")
                && !serverNameWithDomainOrIpAddress.Contains(":"));
        }

        #region Connection details logging
        /// <summary>
        /// Information-level diagnostics only. The method stops at the first missing piece: client,
        /// system info, then RFC destination.
        /// </summary>
        private void LogConnectionDetails(CrBwRfcConnection connection)
        {
            if (!CoLogger.IsLogged(CoLogger.Severity.Information)) { return; }

            if (connection?.NcoClient == null) { return; }

            CoLogger.Write($"Launch Query Designer - iConnection.NcoClient: {connection.NcoClient}", CoLogger.Severity.Information);

            var systemInfo = connection.BwSystemInfo;

            if (systemInfo == null) { return; }

            LogConnectionDetailsFromSystemInfo(systemInfo);

            if (!(connection.ConnectionObject is RfcDestination destination)) { return; }

            LogConnectionDetailsFromRfcDestination(destination);
        }

        private void LogConnectionDetailsFromRfcDestination(RfcDestination rfcDestination)
        {
            if (rfcDestination == null) { return; }

            CoLogger.Write($"Launch Query Designer - iRfcDestination: {rfcDestination}", CoLogger.Severity.Information);

            if (rfcDestination.SystemAttributes != null)
            {
                CoLogger.Write($"Launch Query Designer - iRfcDestination.SystemAttributes: {rfcDestination.SystemAttributes}", CoLogger.Severity.Information);
            }
        }

        private void LogConnectionDetailsFromSystemInfo(IBwRfcSystemInfo systemInfo)
        {
            if (systemInfo == null) { return; }

            // Null fields are logged as the literal "null" so that every key always appears in the
            // message.
            string debugMsg = "Origin:";
            debugMsg += systemInfo.Origin ?? "null";
            debugMsg += " MessageServerName:";
            debugMsg += systemInfo.MessageServerName ?? "null";
            debugMsg += " ServerGroup:";
            debugMsg += systemInfo.ServerGroup ?? "null";
            debugMsg += " SystemId:";
            debugMsg += systemInfo.SystemId ?? "null";
            debugMsg += " Language:";
            debugMsg += systemInfo.Language ?? "null";
            debugMsg += " SystemNumber:";
            debugMsg += systemInfo.SystemNumber ?? "null";

            CoLogger.Write("Launch Query Designer - iConnection.BwSystemInfo: " + debugMsg, CoLogger.Severity.Information);
        }
        #endregion

        #region Check BExAnalyzer version
        /// <summary>
        /// Sets the cache to false before any check, so each early return below leaves a cached
        /// false. The method returns immediately if a value was already cached.
        /// </summary>
        private static void RetrieveBExAnalyzerVersion()
        {
            if (_minimumAnalyzerVersionExists.HasValue)
                return;

            CoLogger.Write("Checking if BEx Query Designer is installed", CoLogger.Severity.Information);
            _minimumAnalyzerVersionExists = false;

            // When the configuration setting is true, the whole registry and file check is skipped
            // and the launcher is treated as installed.
            if (new DataSourceConfiguration().IgnoreQueryDesignerVersionCheck.Value)
            {
                CoLogger.Write("IgnoreQueryDesignerVersionCheck setting is true", CoLogger.Severity.Information);
                _minimumAnalyzerVersionExists = true;
                return;
            }

            var path = @"Software\SAP\SAP Shared\SAPBI\";
            // An 8-byte IntPtr means a 64-bit process, so the Wow6432Node registry path under
            // LocalMachine is read instead.
            if (IntPtr.Size == 8)
                path = @"Software\Wow6432Node\SAP\SAP Shared\SAPBI\";

            string pathToBex;
            using (var registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path))
            {
                if (registryKey == null)
                {
                    CoLogger.Write($"Registry Key {path} does not exist", CoLogger.Severity.Information);
                    return;
                }
                pathToBex = (string)registryKey.GetValue("SAPDestDir");
            }

            if (string.IsNullOrEmpty(pathToBex))
            {
                CoLogger.Write("Registry Value SAPDestDir does not exist", CoLogger.Severity.Information);
                return;
            }

            // The executable is expected at SAPDestDir\BI\BExAnalyzer.exe; if that file is
            // missing, the cached value stays false.
            pathToBex = Path.Combine(pathToBex, "BI");
            var pathToBexExe = Path.Combine(pathToBex, "BExAnalyzer.exe");

            if (File.Exists(pathToBexExe))
            {
                CoLogger.Write($"Checking file version of {pathToBexExe}", CoLogger.Severity.Information);
                var versionInfo = FileVersionInfo.GetVersionInfo(pathToBexExe);
                CoLogger.Write($"Installed BEx File Version: {versionInfo.ProductMajorPart}.{versionInfo.ProductBuildPart}", CoLogger.Severity.Information);
                // Passes when the product major part is at least 7400, or is 7300 with a build
                // part of at least 300, or is 7200 with a build part of at least 1000. Any other
                // version leaves false.
                if (versionInfo.ProductMajorPart >= 7400 ||
                    (versionInfo.ProductMajorPart == 7300 && versionInfo.ProductBuildPart >= 300) ||
                    (versionInfo.ProductMajorPart == 7200 && versionInfo.ProductBuildPart >= 1000))
                    _minimumAnalyzerVersionExists = true;
            }
            // Reads .Value safely here, because every path that reaches this line has already
            // assigned the field.
            CoLogger.Write($"Minimum BEx Version exists: {_minimumAnalyzerVersionExists.Value}", CoLogger.Severity.Information);
        }
        #endregion
    }
}
