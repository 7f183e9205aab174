/*
 * BW connection that talks to the backend over WebSocket. If Connect gets no ticket, it obtains
 * re-entrance tickets through a logon workflow and then hands off to the base Connect.
 * SetSessionAndDestination builds a WsDestination and a WsSession from the same system info.
 * Round-trip optimizations are forced on, and CheckIsSecure judges security from the logon URL.
 */
using System;
using System.Linq;
using DrameVel.Cof.ConnectionService.Security;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.S4HanaCloud;
using dramevel.ip.bi.pioneer.core.Exceptions;
using CoeMessageType = dramevel.ip.bi.pioneer.common.commands.CoeMessageType;

// ReSharper disable once CheckNamespace

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.WebSocket
{
    // ReSharper disable once UnusedMember.Global
    public class CrBwWsConnection : CrBwConnection
    {
        private readonly IHttpConnectionSecurityValidator _httpSecurityValidator = new HttpConnectionSecurityValidator();

        public CrBwWsConnection(IBwWsSystemInfo systemInfo) : base(systemInfo, false)
        {
            if (systemInfo == null) { throw new ArgumentNullException("systemInfo"); }
            // The system id is created here in both constructors and again in
            // SetSessionAndDestination.
            systemInfo.CreateSystemId();
        }

        public CrBwWsConnection(IBwWsSystemInfo systemInfo, CrBwConnection friend, string reentranceTicket = null, bool isBasic = false) : base(systemInfo, friend, reentranceTicket, isBasic)
        {
            systemInfo.CreateSystemId();
        }

        public IBwWsSystemInfo BwSystemInfo => (IBwWsSystemInfo)SystemInfo;

        /// <inheritdoc />
        public override ConnectionSecurityStatus CheckIsSecure(bool useCache)
        {
            // Security is judged from LogonUrl only, and useCache is passed straight through to
            // the validator.
            return _httpSecurityValidator.IsSecure(BwSystemInfo.LogonUrl, useCache);
        }

        public override void Connect(string user, string password, string ticket, string ticketForMetaData)
        {
            // A blank ticket triggers the workflow, and any ticketForMetaData the caller passed is
            // then replaced. Two tickets [t1, t2] give ticket = t1 and metadata = t2. One ticket
            // gives metadata null. Zero tickets raise AUTHENTICATION_FAILED.
            if (string.IsNullOrWhiteSpace(ticket))
            {
                // BW WS-backend is connected via S4HC (re-entrance tickets) => figure the tickets to be reused
                var ticketsForRe = GetTickets();
                if (ticketsForRe.Length < 1)
                {
                    throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED, "Failed to retrieve re-entrance tickets from S/4HANA Cloud " + BwSystemInfo.LogonUrl);
                }

                ticket = ticketsForRe[0];
                ticketForMetaData = ticketsForRe.Length > 1 ? ticketsForRe[1] : null;
            }

            try
            {
                base.Connect(user, password, ticket, ticketForMetaData);
            }
            finally
            {
                // This runs in finally, so optimizations are switched on even when the base
                // Connect throws.
                SetRoundtripOptimizations(true);
            }
        }

        protected override void SetSessionAndDestination()
        {
            // The id is recreated and registered with the connection manager, if there is one,
            // before the destination that reads this system info is built.
            BwSystemInfo.CreateSystemId();
            CrSession.Instance.GetConnectionManager()?.SetSystemRuntimeId(BwSystemInfo);

            var destination = new WsDestination(BwSystemInfo);
            Destination = destination;
            // The session shares the destination just assigned and takes its name from the system
            // alias.
            this.BwSession = new DrameVel.Cof.ConnectionService.BusinessWarehouse.WebSocket.WsSession(destination, SystemInfo.Alias);
        }

        protected override void SetRoundtripOptimizations(bool isOptimized)
        {
            // The isOptimized argument is ignored and true is always passed, so callers cannot
            // switch optimizations off here.
            base.SetRoundtripOptimizations(true);
        }

        /// <summary>
        /// Runs the logon workflow synchronously and returns its tickets on success. A user cancel
        /// posts an error message and then throws LogonCancelledException. Any other logon
        /// exception is rethrown, and any other failure is wrapped as AUTHENTICATION_FAILED.
        /// </summary>
        private string[] GetTickets()
        {
            CoLogger.Write("Try to get re-entrance tickets from S4/HANA Cloud " + BwSystemInfo.LogonUrl, logCategory: AoPluginLogCategory.Connection);

            var logonWorkflow = new S4HcLogonWorkflow(BwSystemInfo);
            logonWorkflow.Execute();

            if (logonWorkflow.Exception == null)
            {
                return logonWorkflow.Tickets.ToArray();
            }

            if (logonWorkflow.Exception is CrLogonException logonException)
            {
                if (logonException.LogonError == LogonErrorType.CANCELED_BY_USER)
                {
                    CrSession.Instance?.Messenger?.Add(new CoMessengerConfig(CoeMessageType.Error, logonException));
                    throw new LogonCancelledException(SystemInfo, logonException);
                }

                throw logonException;
            }

            throw new CrLogonException(LogonErrorType.AUTHENTICATION_FAILED, "Could not get any valid re-entrance ticket(s).", logonWorkflow.Exception);
        }
    }
}
