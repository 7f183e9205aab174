using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;

using SAP.Middleware.Connector;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
    /// <summary xml:lang="en">
    /// Base implementation for the <see cref="IBwConnection"/>.
    /// </summary>
    internal abstract class BwConnectionBase : IBwConnection
    {
        bool _passwordChangeCanceled;
        protected IBwPasswordChange BwPasswordChange;
        protected readonly DrameVel.Cof.Interfaces.Connection.ConnectionGlobals.ConnectedEventHandler _connectedEventHandler;
        protected readonly DestinationConfigurationManager _destConfigManager;
        protected readonly IBwSessionProvider _bwSessionProvider;
        protected RfcDestination _ncoRfcDestination;
        protected readonly IDestination _destination;
        protected string _changedPassword;

        /// <summary xml:lang="en">
        /// Sets up the base class for a connection to an NCo destination.
        /// </summary>
        /// <param name="destConfigManager">Handles configuration of destinations</param>
        /// <param name="sessionProvider">Provides <see cref="IBwSession"/> and <see cref="IDestination"/>s to connect to</param>
        /// <param name="rfcSession">Object with all parameters needed to set up the destination</param>
        /// <param name="connectedEventHandler">Invoked after successful NCo-Connect</param>
        protected BwConnectionBase(
            DestinationConfigurationManager destConfigManager,
            IBwSessionProvider sessionProvider,
            IBwSession rfcSession,
            DrameVel.Cof.Interfaces.Connection.ConnectionGlobals.ConnectedEventHandler connectedEventHandler)
        {
            _destConfigManager = destConfigManager;
            _bwSessionProvider = sessionProvider;
            Session = rfcSession;
            _destination = rfcSession.Destination;
            _connectedEventHandler = connectedEventHandler;
            TraceLog.Debug(FrameworkLogCategory.Connection, $"Initialized RFC connection with Session Id '{Session.SessionId}'");
        }


        #region IBwConnection

        /// <summary>
        /// Returns true, if connection with an <see cref="IDestination"/> is open.
        /// </summary>
        public bool IsConnected { get; protected set; }

        /// <summary>
        /// Returns the Nco destination object.
        /// </summary>
        public object Connection { get { return _ncoRfcDestination; } }

        /// <summary>
        /// Returns the <see cref="IBwSession"/> object.
        /// </summary>
        public IBwSession Session { get; }

        /// <summary xml:lang="en">
        /// The object that will be asked for a changed password
        /// if logon to a destination fails due to an outdated password.
        /// </summary>
        public IBwPasswordChange PasswordChange { set { BwPasswordChange = value; } }

        /// <summary xml:lang="en">
        /// An object that provides <see cref="ITicket"/>s
        /// </summary>
        public ITicketProvider TicketProvider { get; protected set; } = null;

        #endregion IBwConnection


        #region Connect API

        /// <summary xml:lang="en">
        /// Connects to an SAP back-end (i.e. BW or SPP) using the passed authentication to login.
        /// </summary>
        /// <param name="authentication">Information to use for connecting to a back-end</param>
        /// <remarks>
        /// Triggers the <see cref="OnConnectedEventHandler"/> event to publish the sapid of the established NCo connection.
        /// </remarks>
        public abstract void Connect(IAuthentication authentication);

        /// <summary xml:lang="en">
        /// Closes the current connection to the BW, if any.
        /// </summary>
        public abstract void Close();

        /// <summary xml:lang="en">
        /// Creates a new connection to the provided <see cref="IBwSession"/>, optionally
        /// using a <see cref="ITicketProvider"/> for logging on to the backend system.
        /// </summary>
        /// <param name="session">The OlapSession * target</param>
        /// <param name="ticketProvider">that will deliver logon information for a new </param>
        public abstract IBwConnection Clone(IBwSession session, [Optional] ITicketProvider ticketProvider);

        #endregion Connect API


        #region Connection Configuration

        /// <summary>
        /// Sets parameters for an NCo destination based on the values given in the object model
        /// of a configured Destination.
        /// </summary>
        /// <param name="parameters">The parameters, where values will be added/updated.</param>
        protected abstract void SetDestinationParameters(BwConfigParameters parameters);

        /// <summary xml:lang="en">
        /// Provides a new instance of <see cref="BwConfigParameters"/> as expected by <see cref="RfcConfigParameters"/>,
        /// containing the default configuration parameters for a new RFC connection object.
        /// </summary>
        /// <param name="authentication">If !null, add the provided authentication to the destination parameters</param>
        /// <returns>The configured <see cref="BwConfigParameters"/></returns>
        protected BwConfigParameters GetRfcConfigParameters(IAuthentication authentication)
        {
            // On ticket based connection take the ticket provider also as local provider
            // so the GetLogonTicket() method is available for the this instance.
            var ticketAuthentication = authentication as IBwTicketAuthentication;
            // Keeps a ticket provider set by an earlier call when this authentication brings none,
            // so a later password logon still exposes the earlier provider.
            if (ticketAuthentication?.TicketProvider != null)
            {
                TicketProvider = ticketAuthentication.TicketProvider;
            }
            // The order matters: general defaults first, then destination values, then logon data,
            // so each later step can overwrite a key set by an earlier one.
            var rfcConfigParameters = new BwConfigParameters(_destination, TicketProvider);

            // Set general Nco standard parameters
            SetGeneralParameters(rfcConfigParameters);
            // Set Nco standard parameters based on destination
            SetDestinationParameters(rfcConfigParameters);
            // Set destination/connection parameters
            SetAuthenticationParameters(rfcConfigParameters, authentication);

            // Logs only after every key is set, so the dump shows the final values, with the
            // password and ticket masked.
            LogRfcParameters(rfcConfigParameters);
            return rfcConfigParameters;
        }

        /// <summary xml:lang="en">
        /// Sets parameters as needed for the NCo logon.
        /// </summary>
        /// <param name="ncoParams">The NCo connection parameters to be adapted during debugging.</param>
        [Conditional("DEBUG")]
        private static void AdaptNcoParamsFromFile(BwConfigParameters ncoParams)
        {
            // File content:
            // Key:     value
            // AliasNo: 12345678912345678
            var filePath = Path.Combine(Environment.ExpandEnvironmentVariables("%temp%"), "SAP", "nco_params.txt");
            if (!File.Exists(filePath))
            {
                return;
            }
            else
            {
                // Add or update NCo parameters...
                foreach (var key_VAL in File.ReadAllLines(filePath).Where(l => !string.IsNullOrWhiteSpace(l))) // Line-wise
                {
                    // Blank lines are skipped before this point; lines starting with "#" after
                    // trimming are treated as comments.
                    var key_val = key_VAL.Trim();
                    if (!key_val.StartsWith("#"))
                    {
                        // parse KEY/VALUE ...
                        var key_valArr = key_val.Split(new char[] { ':' }, 2).Select(s => s.Trim()).ToList();
                        // Splits on the first colon only, so a value may itself hold colons, e.g.
                        // "Key: a:b" gives key "Key" and value "a:b".
                        string key = key_valArr[0];
                        string val = (key_valArr.Count > 1) ? key_valArr[1] : null;
                        if (!string.IsNullOrWhiteSpace(key))
                        {
                            // A key with no value or a blank value removes that parameter instead
                            // of setting it to empty.
                            if (string.IsNullOrWhiteSpace(val))
                            {
                                ncoParams.Remove(key);
                            }
                            else
                            {
                                ncoParams[key] = val;
                            }
                        }
                    }
                } // foreach
            }
        }

        private static void SetGeneralParameters(BwConfigParameters parameters)
        {
            if (parameters == null)
            {
                return;
            }
            // see http://help.sap.com/saphelp_nw70/helpdata/en/48/d665af1b354c5299e6a24595629fa7/frameset.htm

            // https://support.sap.com/kba/2991455
            // https://docs.microsoft.com/en-us/windows/win32/winsock/vista-making-long-tcp-connections-3#sap-note-536802-contains-the-solution-for-servers-with-a-broken-keep-alive
            //
            parameters["IDLE_TIMEOUT"]          = "60";             // i d l e _ t i m e o u t
            // 86400 seconds is one day.
            parameters["REP_CONN_IDLE_TIMEOUT"] = "86400";          // r e p e a t e d _ c o n n e c t i o n _ i d l e _ t i m e o u t
            parameters["IDLE_CHECK_TIME"]       = "15";             // i d l e _ c h e c k _ t i m e

            // 0 opens connection on demand.
            // https://help.sap.com/doc/saphelp_nw70/7.0.31/422a677a96af4151bdd67a67336259ac/content.htm?no_cache=true
            parameters["POOL_SIZE"] = "2";

            // Sets a high pool ceiling so the pool size above acts as the number of connections
            // kept open, not as a hard limit.
            parameters["MAX_POOL_SIZE"] = "9999";
        }

        protected string GetCodepage()
        {
            // The Unicode setting takes precedence over the destination language.
            if (ConnectionServiceConfiguration.Instance.UseUnicodeCodepageInNco.Value == true)
            {
                return "4103";
            }
            // When no language is set, an empty string is returned and the caller decides what to
            // do with it.
            if (!string.IsNullOrEmpty(_destination.Language))
            {
                // can be null if not set yet...
                return LanguageService.GetCodepage(_destination.Language).ToString();
            }
            return string.Empty;
        }

        private static void SetAuthenticationParameters(BwConfigParameters rfcConfigParameters, IAuthentication authentication)
        {
            // A null authentication leaves whatever logon data the destination parameters already
            // hold.
            if ((rfcConfigParameters == null) || (authentication == null))
            {
                return;
            }

            // Password authentication is tested before ticket authentication, so an object that
            // implements both is treated as a password logon.
            if (authentication is IPasswordAuthentication passwordAuthentication)
            {
                if (string.IsNullOrEmpty(passwordAuthentication.Password))
                {
                    TraceLog.Warn(FrameworkLogCategory.Connection, "RFC: Provided an empty password for RFC parameters.");
                }
                rfcConfigParameters.SetIfNotEmpty("USER", passwordAuthentication.User);
                rfcConfigParameters.SetIfNotEmpty("PASSWD", passwordAuthentication.Password); // HINT: The NCo is masking the password by name as it contains/equals "PASSWD"...
            }
            else if (authentication is ITicketAuthentication ticketAuthentication)
            {
                if (string.IsNullOrWhiteSpace(ticketAuthentication.Ticket))
                {
                    TraceLog.Warn(FrameworkLogCategory.Connection, "RFC: Ticket authentication is not possible with an empty ticket, so SSO logon is kept in RFC params.");
                    // Returns before SNC_SSO is changed, so an empty ticket leaves the SSO
                    // settings from the destination in place.
                    return;
                }
                rfcConfigParameters.SetIfNotEmpty("MYSAPSSO2", ticketAuthentication.Ticket); // HINT: The NCo is masking the passoword by name as it contains/equals "MYSAPSSO2"...
                // SNC single sign-on is switched off only when a ticket is actually passed, so the
                // ticket is the logon that gets used.
                rfcConfigParameters["SNC_SSO"] = "0";
                // The user name goes along with the ticket only when this setting is on.
                if (ConnectionServiceConfiguration.Instance.SetUserForBwTicketBasedAuthentication.Value == true)
                {
                    rfcConfigParameters.SetIfNotEmpty("USER", ticketAuthentication.Username);
                }
            }
        }

        /// <summary xml:lang="en">
        /// Parses the specified system parameter for SAP-Router (i.e. "Connection via SAP Router"), see <seealso href="https://help.sap.com/viewer/doc/7673c969da4b101484b5f2b9dae78fb1/" />.
        /// <para>The following pattern is expected...</para>
        /// <code>
        /// <![CDATA[
        /// /H/SAP-Router-Host/S/SAP-Router-Port/H/Target-Host/S/Target-System-Number
        /// ]]>
        /// </code>
        /// </summary>
        /// <remarks>
        /// Only routerstring with this format is supported and expected...
        /// <code>
        /// <![CDATA[
        /// /H/HOST-SAP-ROUTER/S/PORT-SAP-ROUTER/H/HOST-JCO/S/SYSNR(HOST-JCO/S/00), https://help.sap.com/viewer/80b290583031417f9ee5e41ef82d8b09/
        /// /H/HOST-SAP-ROUTER/S/PORT-SAP-ROUTER/H/HOST-JCO/S/HOST-JCO(HOST-JCO/S/00)
        /// ]]>
        /// </code>
        /// <paramref name="routerString">SAP Router-String containing the Host/Port of the router, e.g. "/H/router.example/S/3099" (if any)</paramref>
        /// <paramref name="router">SAP Router-String part in front of the target host, if any (else empty).</paramref>
        /// <paramref name="server">The target host, e.g. "host.example".</paramref>
        /// <paramref name="port">The target port as string, e.g. "3200", if any (else empty).</paramref>
        /// <paramref name="systemNumberFromPort">The 2 digits target system number, e.g. "01", if it was specified by port.</paramref>
        /// </remarks>
        protected static void ParseSapRouterString(string routerString, out string serverPart, out string router, out string server, out string port, out string systemNumberFromPort)
        {
            router = string.Empty;
            port = string.Empty;
            systemNumberFromPort = string.Empty;

            TraceLog.Info(FrameworkLogCategory.Connection, $"RFC: Parse SapRouterString: {routerString}");

            // The last "/H/" marks the target. For example, "/H/rt/S/3299/H/tgt/S/3200" gives
            // router "/H/rt/S/3299", serverPart "/H/tgt/S/3200" and server "tgt".
            int ixHLast = routerString.LastIndexOf("/H/", StringComparison.Ordinal);
            string tmpTarget;
            int ixSLast;
            if (ixHLast > -1)
            {
                router = routerString.Substring(0, ixHLast);
                serverPart = routerString.Substring(ixHLast);
                tmpTarget = routerString.Substring(ixHLast + "/H/".Length);
                int ixSlash = tmpTarget.IndexOf("/", StringComparison.Ordinal);
                server = (ixSlash > -1) ? tmpTarget.Substring(0, ixSlash) : tmpTarget;
            }
            else
            {
                // With no "/H/" the whole string is the server, and router, port and system number
                // stay empty.
                server = routerString;
                serverPart = routerString;
                return; // Seems to be not SAP-Router...
            }

            // This search runs on the part after the last "/H/", so "/S/" segments in the router
            // part are ignored.
            ixSLast = tmpTarget.LastIndexOf("/S/", StringComparison.Ordinal);
            if (ixSLast >= 0)
            {
                string tmpSystemNo = tmpTarget.Substring(ixSLast + "/S/".Length); // Only port number is expected, route string has to be in defined format!
                int ixSlash = tmpSystemNo.IndexOf("/", StringComparison.Ordinal);
                if (ixSlash > -1)
                {
                    port = tmpSystemNo.Substring(0, ixSlash);
                    systemNumberFromPort = tmpSystemNo.Substring(2, ixSlash - 2); // 2 digits, expected.
                }
                else
                {
                    // The system number is taken from the port's third character on. For example,
                    // port "3200" gives "00".
                    port = tmpSystemNo;
                    systemNumberFromPort = tmpSystemNo.Substring(2); // 2 digits, expected.
                } // else

                // Any result that is not exactly two characters is replaced by null, so callers
                // must allow both null and empty here.
                if ((systemNumberFromPort == null) || (systemNumberFromPort.Length != 2))
                {
                    systemNumberFromPort = null; // Set to null in case something went wrong...
                }
            }
            else
            {
                // Without a target "/S/", serverPart is returned with its leading "/H/" removed,
                // e.g. "/H/tgt" becomes "tgt".
                if (serverPart.StartsWith("/H/"))
                {
                    serverPart = serverPart.Remove(0, "/H/".Length); // Remove the first /H/
                }
            }
        }
        #endregion Connection Configuration


        #region Utilities

        // see http://help.sap.com/saphelp_nw70/helpdata/en/48/d665af1b354c5299e6a24595629fa7/frameset.htm
        // log params without password   https://support.sap.com/kba/2641507
        private static void LogRfcParameters(BwConfigParameters ncoParams)
        {
            if (ncoParams == null)
            {
                return;
            }

            var sbMsg = new StringBuilder("=== RFC PARAMETERS ===");
            sbMsg.AppendLine(Environment.NewLine);

            foreach (KeyValuePair<string, string> kvp in ncoParams)
            {
                // Handle passed and masked values...
                string valToDisplay;
                // Keys are compared in upper case, so masking applies whatever case the key was
                // stored in.
                switch (kvp.Key.ToUpper())
                {
                    case "PASSWD": // see AbapServerConfig.Basic.Password
                        valToDisplay = kvp.Value.MaskPassword() ?? "<none>";
                        break;
                    case "MYSAPSSO2": // see COF AbapSsoAuthentication.Properties.Ticket.
                        valToDisplay = kvp.Value.Mask(-1, -1) ?? "<none>"; // Mask the whole value...;
                        break;
                    default:
                        // Other values are cut to 128 characters to keep the trace readable.
                        valToDisplay = (kvp.Value?.Length > 128) ? kvp.Value.Substring(0, 128) : kvp.Value;
                        break;
                }
                sbMsg.AppendLine($"\t{kvp.Key,-24}:  {valToDisplay}");
            }
            sbMsg.AppendLine();
            TraceLog.Debug(FrameworkLogCategory.Connection, sbMsg.ToString());
        }

        // see https://help.sap.com/saphelp_nw70/helpdata/de/48/d665af1b354c5299e6a24595629fa7/content.htm?no_cache=true
        protected void SetNcoAndCpicTraceLevel()
        {
            try
            {
                var ncoLogFolderPath = TraceLog.GetDefaultLogFolderPath(FrameworkLogCategory.Default, true);
                // Without a log folder, no NCo trace settings are changed at all.
                if (string.IsNullOrEmpty(ncoLogFolderPath))
                {
                    return;
                }
                RfcTrace.TraceDirectory = Environment.ExpandEnvironmentVariables(ncoLogFolderPath);
                TraceLog.Debug(FrameworkLogCategory.Connection, $"RfcTrace.TraceDirectory: {RfcTrace.TraceDirectory}");

                var activeIpV6 = Environment.GetEnvironmentVariable("SAP_IPV6_ACTIVE").ToBool();
                TraceLog.Debug(FrameworkLogCategory.Connection, $"NCO SAP_IPV6_ACTIVE: {activeIpV6}");

                var cnf = ConnectionServiceConfiguration.Instance;
                // A non-numeric trace level leaves the NCo default level as it is.
                if (uint.TryParse(cnf.NcoTraceLevel.Value, out uint ncoTraceLevel))
                {
                    RfcTrace.DefaultTraceLevel = ncoTraceLevel;
                    TraceLog.Debug(FrameworkLogCategory.Connection, $"RfcTrace.DefaultTraceLevel: {RfcTrace.DefaultTraceLevel}");
                }
                // A level of zero or less leaves the CPIC trace level unchanged.
                if (cnf.CpicTraceLevel.Value > 0)
                {
                    // CpicTraceLevel: 1:Few, 2:Med, 3:Ext
                    var cpicTraceLevel = Math.Min(cnf.CpicTraceLevel.Value, 3); // Do not use greater than Ext
                    RfcTrace.CPICTraceLevel = (uint)cpicTraceLevel;
                    TraceLog.Debug(FrameworkLogCategory.Connection, $"RfcTrace.CPICTraceLevel: {cpicTraceLevel}");
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Connection, $"Exception while setting NCO and CPIC trace: {ex}");
            }
        }

        protected void SetPasswordChangeHandler(BwConfigParameters parameters, bool doSetPasswordChangeForced)
        {
            if (parameters == null)
            {
                return;
            }
            if (doSetPasswordChangeForced)
            {
                // The callback is set on the RfcDestination type, not on one destination, so it
                // applies to every destination in the process, and the last caller wins.
                RfcDestination.PasswordChangeCallback = OnPasswordChange;
                var s = parameters.TryGetValue("SYSID", out string sid) ? $" '{sid}'" : string.Empty;
                TraceLog.Info(FrameworkLogCategory.Connection, $"RFC: Password change callback has been registered with backend{s} and 'Password Changes Dialog' will be displayed only if requested by the backend (SAP Note 161146).");
            }
            else
            {
                RfcDestination.PasswordChangeCallback = null;
            }
            // Always written, so the parameter matches whichever callback state was just set.
            parameters["PASSWORD_CHANGE_ENFORCED"] = (doSetPasswordChangeForced) ? "1" : "0";
            TraceLog.Debug(FrameworkLogCategory.Connection, $"RFC: Parameters[nco.RfcConfigParameters.PasswordChangeEnforced] set to: {doSetPasswordChangeForced}");
        }

        // see https://help.sap.com/doc/saphelp_nw70/7.0.31/22728ab968f34c418ab3cd1909fddc58/content.htm?no_cache=true
        /// <param name="oldPassword">the current password</param>
        /// <param name="newPassword">the new password</param>
        /// <param name="cause">Exception indicating the password change cause if any (may be null; NCo 3.024, NW73 SP15, NetWeaver 7.3, COF uses NCo 3.025 and NW750 SP23... Depending on available exception and backend information, error units are <see href="https://launchpad.support.sap.com/#/notes/350621" />, <see href="https://launchpad.support.sap.com/#/notes/1002739" />, <see href="https://launchpad.support.sap.com/#/notes/459122" />)</param>
        /// <param name="targetSystemAttributes">Provides contextual info about targeted application server or load balancing message server</param>
        private void OnPasswordChange(RfcSystemAttributes targetSystemAttributes, out string oldPassword, out string newPassword, Exception cause)
        {
            TraceLog.Debug(FrameworkLogCategory.Connection, "RfcConnection.OnPasswordChange BEGIN");
            oldPassword = null;
            newPassword = null;
            try
            {
                // Once the user has cancelled, this instance answers every later request with null
                // passwords and shows no dialog.
                if (_passwordChangeCanceled)
                {
                    return;
                }
                if (BwPasswordChange == null)
                {
                    TraceLog.Warn(FrameworkLogCategory.Connection, "RfcPasswordChange is null!");
                    return;
                }

                // Get the exception's key if available...
                var exKey = cause?.Message ?? (cause as RfcAbapException)?.Key;
                var user = targetSystemAttributes?.User;
                TraceLog.Debug(FrameworkLogCategory.Connection, $"Try to change password for user {user} on {targetSystemAttributes?.SystemID} due to '{cause?.Message}'");
                // The cancel flag is written straight into the field, so the cancel is remembered
                // for later callbacks.
                BwPasswordChange.ChangePassword(_destination, user, exKey, out string oldPwd, out string newPwd, out _passwordChangeCanceled);

                TraceLog.Debug(FrameworkLogCategory.Connection, $"Old Password of '{user}' is null or empty: {string.IsNullOrEmpty(oldPwd)}");
                if (_passwordChangeCanceled)
                {
                    TraceLog.Info(FrameworkLogCategory.Connection, $"User cancelled changing password for '{user}'.");
                    return;
                }
                TraceLog.Debug(FrameworkLogCategory.Connection, $"Old and new passwords differ: {oldPwd != newPwd}");

                // Both passwords are handed to NCo only when the user did not cancel.
                oldPassword = oldPwd;
                newPassword = newPwd;
                // Kept so that derived classes can use the new password after the change.
                _changedPassword = newPwd;
            }
            finally
            {
                TraceLog.Debug(FrameworkLogCategory.Connection, $"RfcConnection.OnPasswordChange END");
            }
        }

        protected virtual void OnConnectedEventHandler()
        {
            // Publishes the session's destination, which is passed here to ConnectedEventArgs.
            _connectedEventHandler?.Invoke(this, new ConnectedEventArgs(Session.Destination));
        }

        #endregion Utilities


        #region Closing

        public event DrameVel.Cof.Interfaces.Connection.ConnectionGlobals.ClosedEventHandler Closed;

        protected virtual void OnClosed(ClosedEventArgs iEventArgs) => Closed?.Invoke(this, iEventArgs);

        /// <inheritdoc />
        /// <remarks>
        /// Must always be done in derived classes also!
        /// </remarks>
        public abstract void Dispose();

        #endregion Closing
    }
}
