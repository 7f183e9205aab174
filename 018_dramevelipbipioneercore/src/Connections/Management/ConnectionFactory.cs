/*
 * Lazily creates one shared connection manager and builds BW connections from system infos. The
 * manager type depends on the host office application: the SAC-restricted edition gets a
 * SacEditionConnectionManager, and any other host gets a plain ConnectionManager. Both
 * CreateBwConnection overloads first register the system info's runtime id with that manager. They
 * then pick the connection class from the system info's runtime type. The second overload also
 * pairs the new connection with an existing connection of the same kind.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Authentication;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.WebSocket;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Framework;

namespace dramevel.ip.bi.pioneer.core.Connections.Management
{
    public static class ConnectionFactory
    {
        /// <summary>
        /// Null until the first GetConnectionManager call, then reused for the rest of the process.
        /// </summary>
        private static IConnectionManager _connectionManager;

        /// <summary>
        /// On a static method, Synchronized locks the type, so concurrent first calls still create
        /// only one manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IConnectionManager GetConnectionManager()
        {
            return _connectionManager ?? (_connectionManager = GetConnectionManagerInternal());
        }

        public static CrBwConnection CreateBwConnection(this ISystemInfo systemInfo)
        {
            // The runtime id is registered on the shared manager before the connection object
            // exists.
            GetConnectionManager().SetSystemRuntimeId(systemInfo);
            switch (systemInfo)
            {
                case IBwRfcSystemInfo bwRfcSysInfo : return new CrBwRfcConnection(bwRfcSysInfo, false);
                case IBwWsSystemInfo bwWsSysInfo : return new CrBwWsConnection(bwWsSysInfo);
            }
            // Reached for any system info that is neither an RFC nor a WebSocket BW system info.
            throw new InvalidOperationException();
        }

        public static CrBwConnection CreateBwConnection(this ISystemInfo systemInfo, CrBwConnection friend, string ticket, bool isBasic = false)
        {
            GetConnectionManager().SetSystemRuntimeId(systemInfo);
            // If the empty provider reports this ticket as used, the connection is created with an
            // empty string instead of the passed ticket.
            if (BwTicketProvider.Empty.IsUsed(ticket))
            {
                ticket = string.Empty;
            }
            switch (systemInfo)
            {
                // The friend must be the same kind as the system info; an RFC system info with a
                // WebSocket friend, or the reverse, falls through to the exception.
                case IBwRfcSystemInfo bwRfcSysInfo when friend is CrBwRfcConnection friendRfc :
                    return new CrBwRfcConnection(bwRfcSysInfo, friendRfc, ticket, isBasic);
                case IBwWsSystemInfo bwWsSysInfo when friend is CrBwWsConnection:
                    return new CrBwWsConnection(bwWsSysInfo, friend, ticket, isBasic);
            }
            throw new InvalidOperationException();
        }

        private static IConnectionManager GetConnectionManagerInternal()
        {
            // A missing office application counts as the full edition.
            var isSacEdition = FrameworkGlobals.CofOfficeApplication?.IsSacRestrictedVersion ?? false;
            IConnectionManager result = isSacEdition
                ? new SacEditionConnectionManager(CrSession.Instance.ForcedLogonSacSystemSelectorService)
                : new ConnectionManager();

            CoLogger.Write($"Connection Manager was initialized (SAC Edition: {isSacEdition}). Type: {result.GetType().Name}",
                           CoLogger.Severity.Information, AoPluginLogCategory.Connection);
            return result;
        }
    }
}
