/*
 * Wraps a remote-function-call connection to a data warehouse backend: it logs on with a password,
 * single sign-on or a ticket, loads and caches the server's property map, and issues re-entrance
 * tickets. Connect picks an authentication, opens the connection through the shared connection
 * manager and fills the metadata repository. It then calls InitServerProperties, which sends
 * client properties to the session-initialize RFC and keeps the returned map in _serverProperties.
 * Most property getters go through GetServerProperty, which re-runs InitServerProperties (a quick
 * return once loaded, except for basic connections), joins values split into numbered chunks and
 * probes the backend for keys the server did not return. Derived classes must supply the session
 * and destination in SetSessionAndDestination, which the base constructor calls last.
 */
namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse
{
    using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.Logging;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Authentication;
    using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
    using dramevel.ip.bi.pioneer.core.Connections.Rfc;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.workspaces;
    using dramevel.ip.bi.pioneer.core.utils.LaunchQD;
    using DrameVel.Cof.Framework.Extensions;
    using DrameVel.Cof.FrameworkExt.Extensions;
    using DrameVel.Cof.Interfaces.Connection.Authentication;
    using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
    using DrameVel.Cof.Interfaces.Connection.Destination;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Text.RegularExpressions;
    using SAP.Middleware.Connector;

    /// <summary>
    /// Holds the per-system property map and ticket state on top of CrConnection; the derived class
    /// decides how session and destination are built, while connecting, property lookup and ticket
    /// retrieval live here.
    /// </summary>
    public abstract class CrBwConnection : CrConnection
    {
        /// <summary>
        /// Pioneer version is delivered by client properties.
        /// </summary>
        const string AoFrontendVersionFull = "AO_FRONTEND_VERSION_FULL";
        /// <summary>
        /// Pioneer version is delivered by client properties.
        /// </summary>
        const string AoFrontendVersionMajor = "AO_FRONTEND_VERSION_MAJOR";
        /// <summary>
        /// Pioneer version is delivered by client properties.
        /// </summary>
        const string AoFrontendVersionMinor = "AO_FRONTEND_VERSION_MINOR";
        /// <summary>
        /// Pioneer version is delivered by client properties.
        /// </summary>
        const string AoFrontendVersionMinorCust = "AO_FRONTEND_VERSION_MINOR_CUST";
        /// <summary>
        /// Pioneer version is delivered by client properties.
        /// </summary>
        const string AoFrontendVersionPatch = "AO_FRONTEND_VERSION_PATCH";
        /// <summary>
        /// Pioneer version is delivered by client properties.
        /// </summary>
        const string AoFrontendVersionRevision = "AO_FRONTEND_VERSION_REVISION";
        /// <summary>
        /// Apart from the metadata timestamp, the keys from here down to the info-areas check are
        /// client properties that InitServerProperties may put into the request; some are always
        /// sent, others depend on configuration and session state.
        /// </summary>
        const string AoFrontendHostname = "AO_FRONTEND_HOSTNAME";
        const string AoFrontendOfficeVersion = "AO_FRONTEND_OFFICE_VERSION";
        const string AoCacheRfcMetadata = "AO_CACHE_RFC_METADATA"; // requested client property
        const string AoApplContextFuncArea = "AO_APPL_CONTEXT_FUNC_AREA"; // requested client property
        const string AoCanHandleSystemMessages = "AO_CAN_HANDLE_SYSTEM_MESSAGES";
        const string AoCanHandleEclipseQd = "AO_CAN_HANDLE_ECLIPSE_QD";
        const string AoWbconvNewDprefresh = "AO_WBCONV_NEW_DPREFRESH";
        const string AoRfcMetadataTimestamp = "AO_RFC_METADATA_TIMESTAMP"; // returned server property
        const string AoStatisticType = "AO_STATISTIC_TYPE";
        const string AoKeepStatisticInfo = "AO_KEEP_STATISTIC_INFO";
        const string AoRecordTrace = "AO_RECORD_TRACE";
        const string AoInfoRequested = "AO_INFO_REQUESTED";
        const string AoCheckInfoAreasAuth = "AO_CHECK_INFO_AREAS_AUTH";
        /// <summary>
        /// The server-returned keys below are read through GetServerProperty; the protected ones
        /// let derived classes query them with the same helpers.
        /// </summary>
        protected const string AoSupportsConversion = "AO_SUPPORTS_CONVERSION"; // returned server property
        protected const string AoSupportsWorkspaces = "AO_SUPPORTS_WORKSPACES"; // returned server property
        const string AoSupportsDataAreaProps = "AO_SUPPORTS_DATAAREA_PROPS"; // returned server property
        const string AoSupportsFormulaMode = "AO_SUPPORTS_FORMULA_MODE"; // returned server property
        const string AoSupportsEclipseQd = "AO_SUPPORTS_ECLIPSE_QD"; // returned server property
        const string AoSupportsRemoveLocks = "AO_SUPPORTS_REMOVE_LOCKS"; // returned server property
        const string AoSupportsDocumentCaching = "AO_SUPPORTS_WB_CACHE"; // returned server property
        const string AoSupportsDirectBwSearch = "AO_SUPPORTS_DIRECT_BW_SEARCH"; // returned server property
        protected const string AoWorkspacesVersion = "AO_WORKSPACES_VERSION"; // returned server property
        const string AoMaxChavlLength = "AO_MAX_CHAVL_LENGTH"; // returned server property
        const string AoApplContext = "AO_APPL_INFO"; // returned server property
        const string AoQueryDesignUrl = "AO_QUERY_DESIGN_URL"; // returned server property
        const string AoEclipseLinkUrl = "AO_ECLIPSE_LINK_URL"; // returned server property
        /// <summary>
        /// When the server map lacks one of these keys, InitServerPropertyFallback derives it,
        /// mostly by checking that a function module exists or by fetching a URL through an RFC,
        /// and writes the result into the map.
        /// </summary>
        protected const string AoConversionVersion = "AO_CONVERSION_VERSION"; // custom server property (not part of RSAO_BICS_SESSION_INITIALIZE)
        protected const string AoSupportsWbsave = "AO_SUPPORTS_WBSAVE"; // custom server property (not part of RSAO_BICS_SESSION_INITIALIZE)
        protected const string AoWbsaveVersion = "AO_WBSAVE_VERSION"; // custom server property (not part of RSAO_BICS_SESSION_INITIALIZE)
        protected const string AoJavaWebTemplateUrl = "AO_JAVA_WEB_TEMPLATE_URL"; // custom server property (not part of RSAO_BICS_SESSION_INITIALIZE)
        protected const string AoAbapWebTemplateUrl = "AO_ABAP_WEB_TEMPLATE_URL"; // custom server property (not part of RSAO_BICS_SESSION_INITIALIZE)
        protected const string AoSupportsBexQd = "AO_SUPPORTS_BEX_QD"; // custom server property (not part of RSAO_BICS_SESSION_INITIALIZE)
        protected const string AoLaunchDocumentUrl = "AO_LAUNCH_DOCUMENT_URL"; // custom server property (not part of RSAO_BICS_SESSION_INITIALIZE)
        /// <summary>
        /// Returned as-is by WorkSpaceQueryPrefix; it is not taken from the server properties.
        /// </summary>
        private const string BwWorkspaceQueryNamePrefix = "3M";

        /// <summary>
        /// Read from configuration on first use and then kept; CreateReentranceTicket treats it as
        /// seconds and raises values below 1 to 1.
        /// </summary>
        private static readonly Lazy<int> ReentranceTicketRetrievalTimeout = new Lazy<int>(() => ConnectionConfiguration.Instance.ReentranceTicketRetrievalTimeout.Value);

        /// <summary>
        /// Null means not fetched yet; after a successful InitServerProperties it is never null.
        /// Chunked values arrive as KEY_0, KEY_1 and are merged in place on first lookup, and
        /// fallback results are written here too.
        /// </summary>
        private IDictionary<string, string> _serverProperties;
        /// <summary>
        /// Once true, InitServerProperties returns at once for non-basic connections, so the map
        /// changes afterwards only through fallback probes and chunk merging; basic connections
        /// start with it set.
        /// </summary>
        private bool _serverPropertiesForWorkbookRead;

        /// <summary>
        /// Set by the derived class in SetSessionAndDestination; the session is what the connection
        /// manager connects, clones and removes.
        /// </summary>
        protected IBwSession BwSession;
        /// <summary>
        /// Set whenever Connect receives a non-empty ticket; CreateReentranceTicketInner refuses to
        /// ask for a ticket while this is false unless the caller forces it.
        /// </summary>
        protected bool IsConnectedWithTicket;

        protected IDestination Destination;
        /// <summary>
        /// Shared manager taken from CrCofGlobals; both Connect and the authorization-failure path
        /// of InitServerProperties go through it.
        /// </summary>
        protected IBwConnectionManager BwConnectionManager;

        /// <summary>
        /// Connection returned by the manager or cloned from a friend; stays null until a connect
        /// attempt returns one.
        /// </summary>
        protected IBwConnection RfcConnection;
        /// <summary>
        /// A new cache is built on each Connect; Close persists it before closing the connection.
        /// </summary>
        protected BwMetaDataCache BwMetaDataCache;

        /// <summary>
        /// Counts consecutive ticket failures; reset to 0 only when CreateReentranceTicket ends
        /// with a non-blank ticket.
        /// </summary>
        private int _ticketFailCounter;

        /// <summary>
        /// Must assign BwSession and Destination; runs at the end of the base constructor, after
        /// IsBasic and the basic-mode map are set, so the implementation can read them.
        /// </summary>
        protected abstract void SetSessionAndDestination();

        protected CrBwConnection(ISystemInfo systemInfo, bool isBasic = false) : base(systemInfo)
        {
            BwConnectionManager = CrCofGlobals.BwConnectionManager;
            Workspaces = new CrWorkspaces(this);
            IsBasic = isBasic;

            // Basic connections start with an empty map and the workbook flag set, and the full
            // initialize call is never made for them, so any value they expose comes only from the
            // fallback probes.
            if (isBasic)
            {
                CoLogger.Write($"Creating a BASIC BW connection for '{systemInfo?.Alias}' (no metadata or server properties)", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                _serverPropertiesForWorkbookRead = true;
                _serverProperties = new Dictionary<string, string>();
            }

            // Called last so the derived class sees IsBasic and the prepared map.
            SetSessionAndDestination();
        }

        /// <summary>
        /// Builds a connection that shares another connection's RFC destination and clones its RFC
        /// connection, optionally handing over a re-entrance ticket; the chained constructor has
        /// already set session and destination.
        /// </summary>
        protected CrBwConnection(ISystemInfo systemInfo, CrBwConnection friend, string reentranceTicket, bool isBasic = false) : this(systemInfo, isBasic)
        {
            CoLogger.Write("Entering CrBwConnection.CrBwConnection for " + systemInfo.Alias);
            // The destination is looked up by the friend's NAME parameter so both objects use the
            // same connector destination; friend.NcoClient must be non-null here.
            string nCOname = friend.NcoClient.Parameters["NAME"];
            NcoClient = RfcDestinationManager.GetDestination(nCOname);

            CoLogger.Write("Try to retrieve re-entrance ticket from friend with NCO name " + nCOname);
            ITicketProvider ticketProvider = null;
            // A blank ticket leaves ticketProvider null; otherwise the ticket is first pushed into
            // the friend's own provider, then a fresh provider is built from the friend's
            // destination.
            if (!string.IsNullOrWhiteSpace(reentranceTicket))
            {
                friend.RfcConnection?.TicketProvider?.SetTicket(reentranceTicket, true);
                ticketProvider = BwTicketProvider.Create(friend.Destination, reentranceTicket);
            }

            // The provider is handed to the clone only if it reports HasTicket; without a friend
            // connection the clone is null and IsConnected below becomes false.
            RfcConnection = friend.RfcConnection?.Clone(BwSession, ticketProvider != null && ticketProvider.HasTicket ? ticketProvider : null);
            IsConnected = RfcConnection?.IsConnected ?? false;

            CoLogger.Write("Leaving CrBwConnection.CrBwConnection for " + systemInfo.Alias);
        }

        public bool IsBasic { get; }
        /// <summary>
        /// Current ticket of the connection's provider, null when there is no connection or no
        /// provider.
        /// </summary>
        public string Ticket => RfcConnection?.TicketProvider?.Ticket;
        /// <summary>
        /// Cast of SystemInfo; building this class with a system info that is not an IBwSystemInfo
        /// makes every use of this throw InvalidCastException.
        /// </summary>
        public IBwSystemInfo BwSystemInfo => (IBwSystemInfo)SystemInfo;
        public override object ConnectionObject => NcoClient;
        /// <summary>
        /// Set by Connect from the opened connection or by the friend constructor;
        /// InitServerProperties, the fallback probes and ticket retrieval read its Name or
        /// Parameters and need it non-null.
        /// </summary>
        public RfcDestination NcoClient { get; set; }
        public CrWorkspaces Workspaces { get; protected set; }

        public override string CurrentUser
        {
            get
            {
                // Prefers the user configured on the destination, then the logged-on user from the
                // system attributes, and returns an empty string when neither is available.
                if (!string.IsNullOrEmpty(NcoClient?.User)) return NcoClient.User;
                return NcoClient?.SystemAttributes?.User ?? String.Empty;
            }
        }

        /// <summary>
        /// Timestamp of the cached RFC metadata
        /// </summary>
        public string RfcMetadataTimestamp => GetServerProperty(AoRfcMetadataTimestamp);

        /// <summary>
        /// Workspaces version
        /// </summary>
        public int WorkspacesVersion => GetServerPropertyInt(AoWorkspacesVersion);

        /// <summary>
        /// Specifies if the BW supports the formula mode
        /// </summary>
        public bool SupportsFormulaMode => GetServerPropertyBool(AoSupportsFormulaMode);

        /// <summary>
        /// Get the mac chavl length from the properties of the destination
        /// </summary>
        public int MaxChavlLength => GetServerPropertyInt(AoMaxChavlLength);

        /// <summary>
        /// Specifies if a company context is already set in the BW or will be set in the connection process
        /// </summary>
        public string CustomContext => GetServerProperty(AoApplContext);


        /// <summary>
        /// Specifies if the BW supports data area properties
        /// </summary>
        public bool SupportsDataAreaProperties => GetServerPropertyBool(AoSupportsDataAreaProps);


        /// <summary>
        /// Specifies if the BW supports blocking different data areas in a workbook
        /// </summary>
        public bool SupportsBackendCellLockingPerDataArea => GetServerProperty(AoSupportsDataAreaProps) != null;


        /// <summary>
        /// The Bex Query Designer (Eclipse Version) launch url of the BW as destination
        /// </summary>
        public string WorkSpaceQueryDesignerUrl => GetServerProperty(AoQueryDesignUrl);

        /// <summary>
        /// The prefix of the BW workspace query name
        /// </summary>
        public string WorkSpaceQueryPrefix => BwWorkspaceQueryNamePrefix;

        /// <summary>
        /// Is the Eclipse version of the query designer supported by destination
        /// </summary>
        public bool SupportsEclipseQueryDesigner => GetServerPropertyBool(AoSupportsEclipseQd);

        /// <summary>
        /// The Eclipse Link used to start inside Eclipse (BEx Analyzer, Web Analyzer...)
        /// </summary>
        public string EclipseLinkUrl => GetServerProperty(AoEclipseLinkUrl);


        /// <summary>
        /// Specifies if the removal of locks is supported
        /// </summary>
        public bool SupportsRemoveLocks => GetServerPropertyBool(AoSupportsRemoveLocks);

        /// <summary>
        /// Specifies if the caching is supported
        /// </summary>
        public bool SupportsDocumentCaching => GetServerPropertyBool(AoSupportsDocumentCaching);

        /// <summary>
        /// The Java web template
        /// </summary>
        public string JavaWebTemplateUrl => GetServerProperty(AoJavaWebTemplateUrl);

        /// <summary>
        /// The ABAP web template
        /// </summary>
        public string AbapWebTemplateUrl => GetServerProperty(AoAbapWebTemplateUrl);

        /// <summary>
        /// Determines whether direct BW search is supported by both: backend and PIONEER configuration
        /// </summary>
        public bool SupportsBwDirectSearch =>
            !DataSourceConfiguration.Instance.DisableBWDirectSearch.Value && GetServerPropertyBool(AoSupportsDirectBwSearch);

        public override void Connect(string user, string password)
        {
            // Ticket-free connect: a non-empty password is used, otherwise single sign-on.
            Connect(user, password, null, null);
        }

        /// <summary>
        /// Connect to the bw with the specified user and the specified password. Password can be SSO token
        /// </summary>
        /// <param name="user">The user</param>
        /// <param name="password">The password</param>
        public virtual void Connect(string user, string password, string ticket, string ticketForMetaData)
        {
            // Set whenever a ticket is given, even if a non-empty password wins below; later
            // ticket issuance checks only this flag.
            if (!string.IsNullOrEmpty(ticket))
            {
                CoLogger.Write("Try to connect with ticket '" + ticket.Mask() + "' in CrBwConnection.");
                IsConnectedWithTicket = true;
            }

            ITicketProvider ticketProvider = null;
            // Precedence is non-empty password, then non-empty ticket, else single sign-on; e.g.
            // password "" with ticket "T1" gives ticket authentication, the only case that keeps a
            // provider for the finally block to clear.
            IAuthentication authentication = new SsoAuthentication();
            if (!String.IsNullOrEmpty(password))
            {
                authentication = new PasswordAuthentication(user, password);
            }
            else if (!String.IsNullOrEmpty(ticket))
            {
                authentication = new BwTicketAuthentication(user, Destination, ticket, ticketForMetaData);
                ticketProvider = ((BwTicketAuthentication)authentication).TicketProvider;
            }

            try
            {
                // The password-change handler is registered on the shared manager only while
                // connecting and building the metadata cache, and is disposed when the block ends.
                using (var passwordChange = new BwPasswordChange(authentication))
                {
                    BwConnectionManager.PasswordChange = passwordChange;
                    RfcConnection = BwConnectionManager.Connect(BwSession, authentication);
                    BwMetaDataCache = new BwMetaDataCache(RfcConnection, BwSystemInfo);
                }

                // A null connection ends the attempt without an exception and leaves IsConnected
                // unchanged.
                if (RfcConnection == null)
                {
                    return;
                }

                IsConnected = RfcConnection.IsConnected;
                NcoClient = RfcConnection.Connection as RfcDestination; // this is null if the logon ticket cannot be used (expired, outdated sap cookie format)
                // Without a connector destination, or for basic connections, repository filling
                // and server properties are skipped even though the connection may count as
                // connected.
                if (NcoClient == null || IsBasic)
                {
                    return;
                }

                // Order matters: fill the repository, switch off round-trip optimization if
                // configured or if the repository was rebuilt, load server properties, then hand
                // the metadata timestamp to the cache before ClearIfOutdated runs.
                var repositoryWasRecreated = BwMetaDataCache.FillRepository();
                if (DataSourceConfiguration.Instance.DisableRoundtripOptimization.Value || repositoryWasRecreated)
                {
                    SetRoundtripOptimizations(false);
                }
                InitServerProperties(BwInitialCallTypes.Server, user);
                // Reading RfcMetadataTimestamp goes through GetServerProperty, whose
                // InitServerProperties call returns early because the map was just loaded.
                BwMetaDataCache.ServerTimestamp = RfcMetadataTimestamp;
                BwMetaDataCache.ClearIfOutdated();
                return;
            }
            catch (DrameVel.Cof.Interfaces.Connection.ConnectionException ex) when (ex.InnerException is RfcCommunicationException communicationExc)
            {
                // Clearing the local reference here means the finally block leaves the provider's
                // ticket in place after a communication failure; other failures still clear it.
                ticketProvider = null;
                CoLogger.Write(string.Format("Could not connect with user {0} due to connection (RFC Communication) exception {1}. ", user, communicationExc.ErrorCode) +
                    "Details: " + ex.Message + " (" + communicationExc.Message + ")", CoLogger.Severity.Warning);
                throw;
            }
            catch (Exception ex)
            {
                // Both handlers log and rethrow the original exception, so callers see the same
                // failure type.
                CoLogger.Write(string.Format("Exception while connecting to BW with user {0}: {1}", user, ex),
                    CoLogger.Severity.Warning);
                throw;
            }
            finally
            {
                // Runs on success, on the early returns and on failure alike, clearing the ticket
                // of a ticket-based logon unless the communication catch nulled the reference.
                ticketProvider?.ClearTicket();
            }
        }

        public override string GetConnectionLanguage()
        {
            // Taken from the destination set by the derived class, not from the open connection.
            return Destination.Language;
        }

        public override void Close()
        {
            // The metadata cache is persisted before the RFC connection is closed; both steps
            // tolerate a connection that was never opened.
            Close(() =>
            {
                BwMetaDataCache?.CacheMetaData();
                RfcConnection?.Close();
            }, 4000);
        }

        /// <summary>
        /// Creates the reentrance ticket from the BW system using RFC function module RSAO_GET_REENTRY_TICKET
        /// </summary>
        /// <param name="createWhenNotConnectedWithTicket">True to create a ticket if the connection has not been established using a ticket in the first place.</param>
        /// <returns>The created reentrance ticket</returns>
        public string CreateReentranceTicket(bool createWhenNotConnectedWithTicket)
        {
            string retTicket = null;
            try
            {
                // The counter rises on every call and resets only on success: a first timeout logs
                // and returns null, a second throws TimeoutException, and the third and later
                // calls return null without contacting the backend.
                if (++_ticketFailCounter > 2)
                {
                    CoLogger.Write($"TICKET: Continuously failed to get a ticket for {_ticketFailCounter} times for {Destination?.Name}.", CoLogger.Severity.Error);
                    return null;
                }
                // Configured seconds with a floor of 1, e.g. 0 or -5 becomes 1.
                var delay = Math.Max(1, ReentranceTicketRetrievalTimeout.Value);
                CoLogger.Write($"TICKET: Create new ticket ({createWhenNotConnectedWithTicket}) with timeout {delay}s for connection '{SystemInfo.Alias}'.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                // The ticket request runs inside a session switched to this system's alias; a null
                // manager yields a null using resource, which C# permits.
                using (CrCofGlobals.BwConnectionManager?.SessionProvider.SwitchSession(SystemInfo.Alias))
                {
                    // The inner call runs on a pool thread so the wait can be bounded; after a
                    // timeout the task keeps running and its result is never read.
                    var retrieveTicketTask = Task.Run(() => CreateReentranceTicketInner(createWhenNotConnectedWithTicket));
                    var taskCompletedInTime = retrieveTicketTask.Wait(TimeSpan.FromSeconds(delay));
                    if (!taskCompletedInTime)
                    {
                        var message = $"TICKET: Failed to get a new re-entrance ticket within {delay}s.";
                        // Only the first consecutive timeout is logged and swallowed; the next one
                        // surfaces as an exception to the caller.
                        if (_ticketFailCounter > 1)
                            throw new TimeoutException(message);
                        CoLogger.Write(message, CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                        return null;
                    }

                    // After Wait returned true the task is complete, so Result is read; a null or
                    // blank inner result passes through and still counts as a failure.
                    return retTicket = retrieveTicketTask.IsCompleted ? retrieveTicketTask.Result : string.Empty;
                }
            }
            finally
            {
                // Null or blank results leave the counter as is, so refusals count toward the
                // limit like timeouts.
                if (!string.IsNullOrWhiteSpace(retTicket))
                {
                    _ticketFailCounter = 0;
                }
            }
        }


        /// <summary>
        /// Minimal initialize call for basic connections: sends only the full frontend version,
        /// discards the returned properties and checks only the impersonation flag.
        /// </summary>
        private void InitBasicServerProperties(string user)
        {
            CoLogger.Write($"Setting server properties for DEFAULT destination. AO_FRONTEND_VERSION_FULL only.");
            var clientProperties = new SortedDictionary<string, string>
            {
                {AoFrontendVersionFull, CrCofGlobals.ReleaseInfo.Version},
            };
            CoLogger.Write($"IsBasic:{IsBasic}" +
                $"Calling RSAO_BICS_SESSION_INITIALIZE with {clientProperties.Count} client properties\r\n\r\n" +
                clientProperties.ToTabularString() + "\r\n");
            bool impersonationDone = false;
            CrRfcProxy.Call_RSAO_BICS_SESSION_INITIALIZE(NcoClient.Name, BwSystemInfo.Alias, clientProperties, ref impersonationDone);
            // When the proxy reports impersonationDone, the connection is closed and removed from
            // the manager and the localized authorization error is thrown.
            if (!impersonationDone) return;

            Close();
            BwConnectionManager.RemoveConnection(BwSession);
            throw new Exception(CoLanguageOptions.GetLocalizedText("msg.NoAuthForGroupRfcMetadata",
                "User {0} does not have the authorization to call the necessary functions of group RFC_METADATA in System {1}.",
                user, BwSystemInfo.SystemId));
        }

        /// <summary>
        /// Initialize the server properties with the current connection in the current bw system instance with the specified user
        /// </summary>
        /// <param name="user">The user for which the server properties will be initialized</param>
        public void InitServerProperties(BwInitialCallTypes mode, string user)
        {
            // Basic connections bypass the loaded-map check, so every call, including each
            // GetServerProperty, repeats the minimal initialize RFC.
            if (IsBasic)
            {
                InitBasicServerProperties(user);
                return;
            }

            // If server properties are initialized already, return except when they are local and not yet initialized, which is the case opening a workbook.
            // Switch again, when mode means Server properties changed
            if (_serverProperties != null)
            {
                if (_serverPropertiesForWorkbookRead)
                    return;

                // With a loaded map only a request carrying the Workbook flag gets through,
                // narrowed to Workbook alone so its result is merged instead of replacing the map;
                // e.g. Server|Workbook becomes Workbook.
                if ((mode & BwInitialCallTypes.Workbook) == 0)
                    return;
                mode = BwInitialCallTypes.Workbook;
            }

            CoLogger.Write($"Initializing server properties for '{SystemInfo?.Alias}' with user '{user}'. " +
                    $"IsBasic: {IsBasic}, Mode: {mode}");

            var clientProperties = new SortedDictionary<string, string>
            {
                { AoFrontendVersionFull, CrCofGlobals.ReleaseInfo.Version },
                { AoFrontendVersionMajor, CrCofGlobals.ReleaseInfo.MajorVersion.ToString() },
                { AoFrontendVersionMinor, CrCofGlobals.ReleaseInfo.MinorVersion.ToString() },
                { AoFrontendVersionMinorCust, CrCofGlobals.ReleaseInfo.MinorVersion.ToString() },
                { AoFrontendVersionPatch, CrCofGlobals.ReleaseInfo.PatchLevel.ToString() },
                { AoFrontendVersionRevision, CrCofGlobals.ReleaseInfo.Revision.ToString() }
            };

            string sContext = string.Empty;
            // When ActiveApplication reports IsPioneerObject, the Workbook flag is added and the
            // application's functional-area context is sent; otherwise the context goes out as an
            // empty string.
            if (CrSession.Instance.ActiveApplication != null && CrSession.Instance.ActiveApplication.IsPioneerObject)
            {
                mode |= BwInitialCallTypes.Workbook;
                sContext = CrSession.Instance.ActiveApplication.CustomAppContextFuncArea;
            }
            
            clientProperties.Add(AoApplContextFuncArea, sContext);

            // The flags are sent as their integer value, so the server sees the final mode
            // including any Workbook bit added above.
            var iBwInitialCallTypesValue = (int)mode;
            clientProperties.Add(AoInfoRequested, iBwInitialCallTypesValue.ToString());

            // Metadata caching is always requested; the matching timestamp key is read back
            // through RfcMetadataTimestamp.
            clientProperties.Add(AoCacheRfcMetadata, "X");

            // Optional flags are sent as "X" when on and left out entirely when off; a trace level
            // above 0 counts as on.
            if (UtilitiesConfiguration.Instance.Profiling.Value)
            {
                clientProperties.Add(AoKeepStatisticInfo, "X");
            }

            if (UtilitiesConfiguration.Instance.AbapTrace.Value > 0)
            {
                clientProperties.Add(AoRecordTrace, "X");
            }

            // A statistic type is sent only for the two recognized application type strings; any
            // other type sends none.
            if (CrSession.Instance.GetApplicationType() == "AA EXCEL")
            {
                clientProperties.Add(AoStatisticType, "AOE");
            }
            else if (CrSession.Instance.GetApplicationType() == "AA POWERPOINT")
            {
                clientProperties.Add(AoStatisticType, "AOP");
            }


            clientProperties.Add(AoCanHandleSystemMessages, "X");

            if (EclipseQueryDesignerLauncher.BwmtLinkCanBeHandled)
            {
                clientProperties.Add(AoCanHandleEclipseQd, "X");
            }

            if (UiCommonConfiguration.Instance.CheckInfoAreasAuthorization.Value)
            {
                clientProperties.Add(AoCheckInfoAreasAuth, "X");
            }

            clientProperties.Add(AoWbconvNewDprefresh, "X");

            // Host name and office version are left out in precalculation mode.
            if (!CrSession.Instance.PrecalculationMode)
            {
                clientProperties.Add(AoFrontendHostname, Environment.MachineName);
                clientProperties.Add(AoFrontendOfficeVersion, CrCofGlobals.CofApplication.OfficeVersion.ToString());
            }


            // The property table is formatted only when verbose logging is on, so it is built only
            // when it will be written.
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write($"Calling RSAO_BICS_SESSION_INITIALIZE with {clientProperties.Count} client properties\r\n\r\n" +
                    $"{clientProperties.ToTabularString()}" + "\r\n");
            }

            bool impersonationDone = false;
            var serverPropertiesLocal = CrRfcProxy.Call_RSAO_BICS_SESSION_INITIALIZE(NcoClient.Name,
                BwSystemInfo.Alias, clientProperties, ref impersonationDone);
            // Authorization failure ends the connection here, before any returned properties are
            // stored, leaving the map as it was.
            if (impersonationDone)
            {
                Close();
                BwConnectionManager.RemoveConnection(BwSession);
                throw new Exception(CoLanguageOptions.GetLocalizedText("msg.NoAuthForGroupRfcMetadata",
                    "User {0} does not have the authorization to call the necessary functions of group RFC_METADATA in System {1}.",
                    user, BwSystemInfo.SystemId));
            }

            // A request carrying Server replaces the whole map with the returned one; a null
            // result keeps whatever was there.
            if ((mode & BwInitialCallTypes.Server) != 0)
            {
                if (serverPropertiesLocal != null)
                {
                    _serverProperties = serverPropertiesLocal;
                    if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                    {
                        CoLogger.Write($"Successfully retrieved {serverPropertiesLocal.Count} server properties via RFC RSAO_BICS_SESSION_INITIALIZE\r\n\r\n" +
                            $"{serverPropertiesLocal.AggregateValuesByKey(ServerPropertyGroupBy, (s1, s2) => s1 + s2).ToTabularString()}" + "\r\n");
                    }
                }
                else
                {
                    CoLogger.Write("No server properties could be retrieved via RFC RSAO_BICS_SESSION_INITIALIZE");
                }
            }

            // Only a pure Workbook request merges; a Server|Workbook request on a fresh connection
            // already replaced the map above. A Workbook-only call on an unloaded map drops the
            // result, and the flag set below then keeps the map empty apart from fallbacks.
            if (mode == BwInitialCallTypes.Workbook)
            {
                if (_serverProperties != null)
                {
                    if (serverPropertiesLocal != null)
                    {
                        _serverProperties.AddRange(serverPropertiesLocal, true);
                        if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                        {
                            CoLogger.Write($"Successfully retrieved {serverPropertiesLocal.Count} workbook local server properties via RFC RSAO_BICS_SESSION_INITIALIZE\r\n\r\n" +
                                $"{serverPropertiesLocal.AggregateValuesByKey(ServerPropertyGroupBy, (s1, s2) => s1 + s2).ToTabularString()}" + "\r\n");
                        }
                    }
                    else
                    {
                        CoLogger.Write("No workbook local server properties could be retrieved via RFC RSAO_BICS_SESSION_INITIALIZE");
                    }
                }
                else
                {
                    CoLogger.Write("ServerProperties are null");
                }
            }

            // Any call carrying Workbook stops further initialization for this connection.
            if ((mode & BwInitialCallTypes.Workbook) != 0)
            {
                _serverPropertiesForWorkbookRead = true;
            }

            // Guarantees a non-null map even when the server returned nothing, so later
            // Server-only calls return early instead of calling the RFC again.
            if (_serverProperties == null)
            {
                _serverProperties = new Dictionary<string, string>();
            }
        }
        public string GetServerVersion()
        {
            // Reads the map directly without triggering initialization, so it gives "UNKNOWN"
            // before properties are loaded; e.g. release "7 " and level " 5" give "7.5".
            if (_serverProperties != null && _serverProperties.ContainsKey("SAP_BW_RELEASE") && _serverProperties.ContainsKey("SAP_BW_RELEASE_LEVEL"))
            {
                return _serverProperties["SAP_BW_RELEASE"].Trim() + "." + _serverProperties["SAP_BW_RELEASE_LEVEL"].Trim();
            }
            else
            {
                return "UNKNOWN";
            }
        }

        private static string ServerPropertyGroupBy(string propName)
        {
            // Used to group log output: AO_QUERY_DESIGN_URL_0 and AO_QUERY_DESIGN_URL_1 both map
            // to AO_QUERY_DESIGN_URL so their chunks are concatenated; \w is greedy and also
            // matches underscores and digits, so only the last _digits group is stripped, e.g.
            // A_1_2 becomes A_1, and a null name comes back null.
            var m = Regex.Match(propName ?? string.Empty, @"(?<KEY>\w+)_\d+$", RegexOptions.Compiled);
            if (!m.Success)
                return propName;
            var value = m.Groups["KEY"].Value;
            if (!string.IsNullOrEmpty(value))
                return value;
            else
                return propName;
        }

        /// <summary>
        /// Creates the reentrance ticket from the BW system using RFC function module RSAO_GET_REENTRY_TICKET
        /// </summary>
        /// <param name="createWhenNotConnectedWithTicket">True to create a ticket if the connection has not been established using a ticket in the first place.</param>
        /// <returns>The created reentrance ticket</returns>
        protected virtual string CreateReentranceTicketInner(bool createWhenNotConnectedWithTicket)
        {
            // Synchronous ticket request run by CreateReentranceTicket on a worker thread;
            // exceptions inside the try are logged and turned into a null result.
            var sAlias = BwSystemInfo.Alias;
            CoLogger.Write("TICKET: Entering CrBwConnection.CreateReentranceTicket for " + sAlias);
            string retticket = null;
            try
            {
                string nConame = NcoClient.Parameters["NAME"];
                CoLogger.Write("TICKET: System " + sAlias + " NCO name: " + nConame);

                // Without a ticket-based logon the request is refused unless the caller forces it
                // through createWhenNotConnectedWithTicket.
                if (!IsConnectedWithTicket && !createWhenNotConnectedWithTicket)
                {
                    CoLogger.Write("TICKET: Could not retrieve Reentrance Ticket as system '" + sAlias + "' has not been connected using a ticket.", CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                    return null;
                }

                CoLogger.Write($"TICKET: Try to retrieve a Reentrance ticket from system '{nConame}'. Connected with ticket: {IsConnectedWithTicket}", logCategory: AoPluginLogCategory.Connection);

                string ticket;
                // Success needs both a true result from the proxy and a non-empty ticket; the
                // ticket is masked before logging.
                if (CrTlogoRfcProxy.Call_RSAO_GET_REENTRY_TICKET(nConame, sAlias, out ticket) && !string.IsNullOrEmpty(ticket))
                {
                    retticket = ticket;
                    CoLogger.Write("TICKET: Successfully retrieved a Reentrance Ticket for system " + sAlias + ": " + ticket.Mask(), logCategory: AoPluginLogCategory.Connection);
                }
                else
                {
                    CoLogger.Write("TICKET: Could not retrieve a Reentrance Ticket for system " + sAlias, CoLogger.Severity.Error, AoPluginLogCategory.Connection);
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("TICKET: Could not retrieve a Reentrance Ticket for system " + sAlias + " due to exception: ", ex, CoLogger.Severity.Error);
            }

            return retticket;
        }

        /// <summary>
        /// Returns a server property by name. Tries fallback methods, if the backend version is too low.
        /// </summary>
        protected virtual string GetServerProperty(string property)
        {
            // Lookup order: direct key, then numbered chunks joined by
            // InitServerPropertyMultiValue, then a fallback probe followed by a second lookup;
            // trailing whitespace is trimmed and null means still unknown.
            string result = null;
            // Called on every lookup so the map loads lazily on first use; CurrentUser is used
            // only for logging and the authorization error text.
            InitServerProperties(BwInitialCallTypes.Server, CurrentUser);

            if (_serverProperties != null)
            {
                if (_serverProperties.TryGetValue(property, out var bl))
                {
                    result = bl;
                }
                else if (_serverProperties.ContainsKey(property + "_0"))
                {
                    result = InitServerPropertyMultiValue(property);
                }
                else
                {
                    // The probe may write the key or leave it absent, e.g. a missing template URL,
                    // in which case the probe repeats on the next lookup.
                    InitServerPropertyFallback(property);
                    if (_serverProperties.TryGetValue(property, out var bl2))
                        result = bl2;
                }
            }

            return result?.TrimEnd();
        }

        /// <summary>
        /// Get a server property as bool.
        /// </summary>
        protected bool GetServerPropertyBool(string property)
        {
            var value = GetServerProperty(property);
            // Only an exact "X" after trimming is true; "x", "" and null are false.
            return value != null && value.Equals("X");
        }

        /// <summary>
        /// Get a server property as integer.
        /// </summary>
        protected int GetServerPropertyInt(string property)
        {
            var value = GetServerProperty(property);
            // Missing, empty or non-numeric values give -1, the same value the fallback stores for
            // unsupported features.
            if (string.IsNullOrEmpty(value) || !int.TryParse(value, out var intValue))
                return -1;
            return intValue;
        }

        /// <summary>
        /// Try to set missing server properties via fallback method (e.g. checking if a function exists)
        /// </summary>
        private void InitServerPropertyFallback(string property)
        {
            // Collects each probe result for the log; unknown properties set it to null, so
            // nothing is logged or stored for them.
            string message = Environment.NewLine;
            message += "\tTry to set server property " + property + " via fallback method" + Environment.NewLine;

            switch (property)
            {
                // Paired keys are settled together by one function-existence check: present gives
                // "X" and version "0", absent gives "" and "-1", so a later lookup of either key
                // finds it directly.
                case AoSupportsConversion:
                case AoConversionVersion:
                    if (CrRfcProxy.DoesFunctionExist(NcoClient.Name, "RSAO_BICS_CONVERT_VIEW_OBJECT"))
                    {
                        message += "\tRfc function  RSAO_BICS_CONVERT_VIEW_OBJECT exists" + Environment.NewLine;

                        SetServerProperty(AoSupportsConversion, "X");
                        SetServerProperty(AoConversionVersion, "0");
                    }
                    else
                    {
                        message += "\tRfc function  RSAO_BICS_CONVERT_VIEW_OBJECT does not exist" + Environment.NewLine;

                        SetServerProperty(AoSupportsConversion, "");
                        SetServerProperty(AoConversionVersion, "-1");
                    }
                    break;

                case AoSupportsWbsave:
                case AoWbsaveVersion:
                    if (CrRfcProxy.DoesFunctionExist(NcoClient.Name, "RSAO_BICS_OPEN"))
                    {
                        message += "\tRfc function  RSAO_BICS_OPEN exists" + Environment.NewLine;

                        SetServerProperty(AoSupportsWbsave, "X");
                        SetServerProperty(AoWbsaveVersion, "0");
                    }
                    else
                    {
                        message += "\tRfc function  RSAO_BICS_OPEN does not exist" + Environment.NewLine;

                        SetServerProperty(AoSupportsWbsave, "");
                        SetServerProperty(AoWbsaveVersion, "-1");
                    }
                    break;

                case AoSupportsWorkspaces:
                case AoWorkspacesVersion:
                    if (CrRfcProxy.DoesFunctionExist(NcoClient.Name, CrWorkspacesRfcProxy.RFC_RSBOLAP_WSP_NAME_CHECK))
                    {
                        message += "\tRfc function  " + CrWorkspacesRfcProxy.RFC_RSBOLAP_WSP_NAME_CHECK + " exists" + Environment.NewLine;

                        SetServerProperty(AoSupportsWorkspaces, "X");
                        SetServerProperty(AoWorkspacesVersion, "0");
                    }
                    else
                    {
                        message += "\tRfc function  " + CrWorkspacesRfcProxy.RFC_RSBOLAP_WSP_NAME_CHECK + " does not exist" + Environment.NewLine;

                        SetServerProperty(AoSupportsWorkspaces, "");
                        SetServerProperty(AoWorkspacesVersion, "-1");
                    }
                    break;
                case AoJavaWebTemplateUrl:
                    // The boolean picks the URL kind: false here for the Java template, true below
                    // for the ABAP one; a null result is not stored, so the RFC runs again on the
                    // next lookup.
                    var javaWebTemplateUrl = CrRfcProxy.Call_RSWAD_URL_GET(NcoClient.Name, BwSystemInfo.Alias, false);
                    if (javaWebTemplateUrl != null)
                    {
                        message += "\tJava Web template Url for system " + BwSystemInfo.Alias + "exists" + Environment.NewLine;
                        SetServerProperty(AoJavaWebTemplateUrl, javaWebTemplateUrl);
                    }
                    else
                    {
                        message += "\tJava Web template Url for system " + BwSystemInfo.Alias + "does not exist" + Environment.NewLine;
                    }
                    break;
                case AoAbapWebTemplateUrl:
                    var abapWebTemplateUrl = CrRfcProxy.Call_RSWAD_URL_GET(NcoClient.Name, BwSystemInfo.Alias, true);
                    if (abapWebTemplateUrl != null)
                    {
                        message += "\tABAP Web template Url for system " + BwSystemInfo.Alias + "exists" + Environment.NewLine;
                        SetServerProperty(AoAbapWebTemplateUrl, abapWebTemplateUrl);
                    }
                    else
                    {
                        message += "\tABAP Web template Url for system " + BwSystemInfo.Alias + "does not exist" + Environment.NewLine;
                    }
                    break;
                case AoSupportsBexQd:
                    // Set to "X" without any probe of the backend.
                    SetServerProperty(AoSupportsBexQd, "X");
                    break;
                case AoLaunchDocumentUrl:
                    // The launch URL is fetched for the named handler class; a null result is not
                    // stored.
                    var launchDocumentUrl = CrRfcProxy.Call_HTTP_GET_URL2(NcoClient.Name, BwSystemInfo.Alias, "CL_RSAO_LAUNCHER_HTTP_HANDLER");
                    if (launchDocumentUrl != null)
                    {
                        message += "\tLaunch Document Url for system " + BwSystemInfo.Alias + "exists" + Environment.NewLine;
                        SetServerProperty(AoLaunchDocumentUrl, launchDocumentUrl);
                    }
                    else
                    {
                        message += "\tLaunch Document Url for system " + BwSystemInfo.Alias + "does not exist" + Environment.NewLine;
                    }
                    break;
                default:
                    message = null;
                    break;
            }

            if (message != null && CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write(message);
            }
        }

        private void SetServerProperty(string property, string value)
        {
            // Indexer assignment adds a new entry or overwrites an existing one; the map must
            // already exist.
            _serverProperties[property] = value;
        }

        private string InitServerPropertyMultiValue(string property)
        {
            if (!_serverProperties.ContainsKey(property + "_0"))
            {
                return null;
            }

            // Joins KEY_0, KEY_1, … in index order and stops at the first missing index, e.g. "ab"
            // and "cd" give "abcd"; the chunks are removed and the joined value stored under KEY,
            // so later lookups take the direct path. With KEY_0, KEY_1 and KEY_3, KEY_3 stays in
            // the map.
            string value = "";
            for (int i = 0; _serverProperties.ContainsKey($"{property}_{i}"); i++)
            {
                value += _serverProperties[$"{property}_{i}"];
                _serverProperties.Remove($"{property}_{i}");
            }
            string returnValue = value;
            SetServerProperty(property, value);

            return returnValue;
        }

        protected virtual void SetRoundtripOptimizations(bool isOptimized)
        {
            // Does nothing without a destination or repository and logs instead of throwing if the
            // setter fails; Connect passes false here.
            var repository = NcoClient?.Repository;
            if (repository == null)
                return;
            try
            {
                // In case data is returned along a structured parameter of an RFC function module, 
                // the data contained in this parameter is used to populate structure and table repository objects. 
                // The data is accumulated until a repository object is being called or is faulty. 
                // Then the accumulated input will be checked against the repository in one chunk. 
                // This avoids single remote calls to fill repository metadata into the repository object. 
                // This behaviour can be switched off by this help string element.
                NcoClient.Repository.UseRoundtripOptimization = isOptimized;
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Exception while setting roundtrip optimizations for NCO client: {ex}");
            }
        }
    }
}
