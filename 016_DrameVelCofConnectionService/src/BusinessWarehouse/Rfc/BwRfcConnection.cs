/*
 * Fills the connector's configuration parameters for a Business Warehouse connection made over
 * RFC, using the RFC destination held by the session. SetDestinationParameters writes the identity
 * values first, then the host values, taking either the message-server path or the direct path. It
 * then adds the gateway, SNC and codepage values. The gateway check reads the ASHOST and MSHOST
 * entries already written, so the host step must run before it. CreateNewConnection builds a
 * sibling connection that carries over the NCo destination and connected state.
 */
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using static DrameVel.Cof.Interfaces.Connection.ConnectionGlobals;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using SAP.Middleware.Connector;
using System;
using System.IO;
using System.Linq;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc
{
    /// <summary>
    /// RFC-specific <see cref="BwConnection"/> class
    /// </summary>
    internal class BwRfcConnection : BwConnection
    {
        /// <summary>
        /// RFC destination
        /// </summary>
        private readonly IRfcDestination _rfcDestination;

        /// <summary>
        /// The error handler is optional and is passed on to the base connection unchanged.
        /// </summary>
        internal BwRfcConnection(DestinationConfigurationManager destConfigManager, IBwSessionProvider sessionProvider, IBwSession rfcSession, ConnectedEventHandler connectedEventHandler, IBwErrorHandler errorHandler = null)
            : base(destConfigManager, sessionProvider, rfcSession, connectedEventHandler, errorHandler)
        {
            // A session whose destination is not an RFC destination fails here, so _rfcDestination
            // is non-null once construction succeeds.
            _rfcDestination = rfcSession.Destination as IRfcDestination ?? throw new InvalidOperationException("Expected an RFC destination");
        }

        /// <summary>
        /// Create a new connection
        /// </summary>
        /// <param name="rfcTicketProvider">rfc ticket provider</param>
        /// <param name="session">bw session</param>
        /// <returns>the new connection</returns>
        protected override BwConnection CreateNewConnection(ITicketProvider rfcTicketProvider, IBwSession session)
        {
            // The new connection reuses this one's NCo destination and connected flag but takes
            // the given session and ticket provider. No error handler is passed, so it gets the
            // constructor's default.
            return new BwRfcConnection(_destConfigManager, _bwSessionProvider, session, _connectedEventHandler)
            {
                _ncoRfcDestination = _ncoRfcDestination,
                IsConnected = IsConnected,
                TicketProvider = rfcTicketProvider
            };
        }

        /// <summary>
        /// Sets the destination parameters on the config parameters object
        /// </summary>
        /// <param name="parameters">The <see cref="BwConfigParameters"/> object.</param>
        protected override void SetDestinationParameters(BwConfigParameters parameters)
        {
            // Returns without writing anything when either input is missing, so the parameters
            // stay as the caller supplied them.
            if (parameters == null || _rfcDestination == null)
            {
                return;
            }
            // Identity values are written only when non-empty and do not depend on the host path
            // chosen below.
            parameters.SetIfNotEmpty("NAME", _rfcDestination.Name);
            parameters.SetIfNotEmpty("SYSID", _rfcDestination.SystemId);
            parameters.SetIfNotEmpty("CLIENT", _rfcDestination.Client);
            parameters.SetIfNotEmpty("LANG", _rfcDestination.Language);

            // A non-empty message server name selects load-balanced parameters (MSHOST, MSSERV,
            // GROUP). Otherwise the destination is addressed directly through SYSNR and ASHOST.
            if (!string.IsNullOrEmpty(_rfcDestination.MessageServerName))
            {
                TraceLog.Debug(FrameworkLogCategory.Connection, $"RFC: Set destination by MessageServer '{_rfcDestination.MessageServerName}'");
                SetDestinationParametersByMessageServer(parameters);
            }
            else
            {
                TraceLog.Debug(FrameworkLogCategory.Connection, $"RFC: Setting destination without MessageServer...");
                SetDestinationParametersWithoutMessageServer(parameters);
            }

            // Gateway
            if (NeedToSetGatewayParameter(parameters))
            {
                parameters["GWHOST"] = _rfcDestination.GatewayHost;
            }
            // GWSERV does not depend on the GWHOST decision, so a service number can be written
            // even when the gateway host is skipped.
            parameters.SetIfNotEmpty("GWSERV", _rfcDestination.GatewayServiceNo);

            TraceLog.Debug(FrameworkLogCategory.Connection, $"RFC: RfcDestination.SncEnabled: {_rfcDestination.IsSecure}");
            if (_rfcDestination.IsSecure)
            {
                // SNC values are added only while IsSecure holds.
                SetSncParameters(parameters);
            }

            // Set character encoding
            parameters["CODEPAGE"] = GetCodepage();
        }

        /// <summary>
        /// Determine if the GW_Host parameter needs to be set by checking if the RfcDestination GatewayHost
        /// property is already used by ASHOST or MSHOST
        /// </summary>
        /// <param name="parameters">The <see cref="BwConfigParameters"/> object.</param>
        /// <returns> whether GW_Host parameter should be set</returns>
        private bool NeedToSetGatewayParameter(BwConfigParameters parameters)
        {
            // An empty or whitespace gateway host never produces a GWHOST entry.
            if (string.IsNullOrWhiteSpace(_rfcDestination.GatewayHost))
            {
                return false;
            }

            // Collects the ASHOST and MSHOST values already written; Distinct only keeps the log
            // message short when both hold the same host.
            string[] applicationServersOrMessageServers = parameters
                .Where(kvp => "ASHOST".Equals(kvp.Key) || "MSHOST".Equals(kvp.Key))
                .Select(kvp => kvp.Value)
                .Distinct()
                .ToArray();
            // The comparison ignores case. For example, with ASHOST "bwhost" and GatewayHost
            // "BWHOST", the gateway host matches, so GWHOST is left unset.
            bool needToSetGatewayParam = !applicationServersOrMessageServers
                .Any(n => _rfcDestination.GatewayHost.Equals(n, StringComparison.OrdinalIgnoreCase));

            // Log if we don't set the gateway server host as parameter - otherwise the customer
            // has a hard time to figure out why
            if (!needToSetGatewayParam)
            {
                // Skipping the gateway host is logged with the conflicting hosts, because the
                // parameter set alone does not show why GWHOST is absent.
                TraceLog.Debug(FrameworkLogCategory.Connection,
                    "RFC: Gateway Server Host '" + _rfcDestination.GatewayHost
                    + "' is not going to be set. Application / Message server: " + string.Join(" / ",
                        applicationServersOrMessageServers));
            }

            return needToSetGatewayParam;
        }


        /// <summary>
        /// Sets the SNC parameters on the config parameters object
        /// </summary>
        /// <param name="parameters">The <see cref="BwConfigParameters"/> object.</param>
        private void SetSncParameters(BwConfigParameters parameters)
        {
            if (parameters == null || _rfcDestination == null)
            {
                return;
            }

            // The configuration is read again on every call, so a changed custom SNC library path
            // takes effect on the next connection build.
            var connectionServiceConfiguration = new ConnectionServiceConfiguration();
            string customSncLibPath = connectionServiceConfiguration.CustomSncLibPath.Value;
            if (!string.IsNullOrEmpty(customSncLibPath))
            {
                TraceLog.Info(FrameworkLogCategory.Connection, "RFC: Setting CustomSncLibPath value: " + customSncLibPath);
                // A configured path is used only if the file exists; otherwise SNC_LIB is left
                // unset and the path is logged.
                if (File.Exists(customSncLibPath))
                {
                    parameters["SNC_LIB"] = customSncLibPath;
                }
                else
                {
                    TraceLog.Info(FrameworkLogCategory.Connection, "RFC: CustomSncLibPath does not point to an existing file: " + customSncLibPath);
                }
            }

            // SNC_MODE is always "1" on this path, whatever partner name or quality is configured.
            parameters["SNC_MODE"] = "1";
            parameters.SetIfNotEmpty("SNC_PARTNERNAME", _rfcDestination.SncPartnerName);
            parameters.SetIfNotEmpty("SNC_QOP", _rfcDestination.SncQuality);

            // Only the exact string "1" turns single sign-on off by writing SNC_SSO "0". Any other
            // value leaves SNC_SSO unset.
            if ("1".Equals(_rfcDestination.SncNoSso))
            {
                parameters["SNC_SSO"] = "0";
            }
        }

        /// <summary>
        /// Sets the destination parameters on the config parameters object without the message server
        /// </summary>
        /// <param name="parameters">The <see cref="BwConfigParameters"/> object.</param>
        private void SetDestinationParametersWithoutMessageServer(BwConfigParameters parameters)
        {
            if (parameters == null || _rfcDestination == null)
            {
                return;
            }
            // SYSNR comes straight from the destination here. The message-server path can instead
            // take it from the parsed port.
            parameters.SetIfNotEmpty("SYSNR", _rfcDestination.SystemNumber);

            if (!string.IsNullOrEmpty(_rfcDestination.ServerGroup))
            {
                // In this path the server group is treated as a router string, and its server part
                // becomes the application server host.
                ParseSapRouterString(_rfcDestination.ServerGroup, out string serverPart, out string router, out string server, out string port,
                    out string systemNumberFromPort);
                TraceLog.Info(FrameworkLogCategory.Connection,
                    "RFC: ParseSapRouterString: serverPart: " + serverPart +
                    "; router: " + router +
                    "; server: " + server +
                    "; port: " + port +
                    " systemNumberFromPort: " + systemNumberFromPort);

                // GrpServer Name
                parameters.SetIfNotEmpty("ASHOST", server);
                parameters.SetIfNotEmpty("SAPROUTER", router);
            }
            // This runs after the router parsed from the server group, so a non-empty SapRouter on
            // the destination is written last.
            parameters.SetIfNotEmpty("SAPROUTER", _rfcDestination.SapRouter);
        }

        /// <summary>
        /// Sets the destination parameters on the config parameters object when a message server is configured
        /// </summary>
        /// <param name="parameters">The <see cref="BwConfigParameters"/> object.</param>
        private void SetDestinationParametersByMessageServer(BwConfigParameters parameters)
        {
            if (parameters == null || _rfcDestination == null)
            {
                return;
            }

            // The message server name is parsed into a router, a server and a port, which fill
            // SAPROUTER, MSHOST and MSSERV below.
            ParseSapRouterString(_rfcDestination.MessageServerName, out string serverPart, out string router, out string server, out string port,
                out string systemNumberFromPort);
            TraceLog.Info(FrameworkLogCategory.Connection,
                "RFC: ParseSapRouterString: serverPart: " + serverPart +
                "; router: " + router +
                "; server: " + server +
                "; port: " + port +
                " systemNumberFromPort: " + systemNumberFromPort);

            // SAP Router
            parameters.SetIfNotEmpty("SAPROUTER", router);
            // Hostname
            parameters.SetIfNotEmpty("MSHOST", server);
            // Port
            parameters.SetIfNotEmpty("MSSERV",
                _rfcDestination.MessageServerService, port);

            // Check if the origin contains the word Server
            bool isServerParams = _rfcDestination.Origin?.ToUpper().Contains("SERVER") ?? false;
            // The Origin is upper-cased first, so the match ignores case. For example, Origin
            // "BwServer" makes the server group an application server host with a system number,
            // while any other origin uses it as a logon group.
            if (isServerParams)
            {
                // Both the number taken from the parsed port and the destination's SystemNumber
                // are passed as candidates for SYSNR.
                parameters.SetIfNotEmpty("SYSNR", systemNumberFromPort, _rfcDestination.SystemNumber);
                parameters.SetIfNotEmpty("ASHOST", _rfcDestination.ServerGroup);
            }
            else
            {
                parameters.SetIfNotEmpty("GROUP", _rfcDestination.ServerGroup);
            }

            // As in the direct path, the destination's own SapRouter is applied after the parsed
            // router.
            parameters.SetIfNotEmpty("SAPROUTER", _rfcDestination.SapRouter);
        }
    }
}
