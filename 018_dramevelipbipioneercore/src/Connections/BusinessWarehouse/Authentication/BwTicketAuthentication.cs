/*
 * Ticket-based authentication for a BW destination. The constructor wraps the given tickets in a
 * BwTicketProvider, and both Ticket and TicketProvider read from that provider. AuthenticationType
 * is always Ticket.
 */
using System;
using System.Globalization;
using System.Linq;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Interfaces.Connection.Destination;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;

// ReSharper disable once CheckNamespace

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Authentication
{
    internal class BwTicketAuthentication : IBwTicketAuthentication
    {
        readonly BwTicketProvider _ticketProvider;

        public BwTicketAuthentication(string username, IDestination destination, params string[] tickets)
        {
            this.Username = username;
            // A call with no tickets passes an empty params array, so it is rejected here just
            // like a null array. The exception is thrown before the provider is created, but
            // Username is already set.
            if (tickets == null || !tickets.Any()) {
                throw new ArgumentException("tickets");
            }

            // The provider is the single source for Ticket and TicketProvider.
            this._ticketProvider = BwTicketProvider.Create(destination, tickets);

            CoLogger.Write(string.Format(CultureInfo.CurrentCulture,"Created ticket authentication for user {0} with {1} tickets.", username, tickets.Length));
        }

        public string Ticket => this._ticketProvider.Ticket;
        public IAuthenticationType AuthenticationType => DrameVel.Cof.Interfaces.Connection.Authentication.AuthenticationType.Ticket;
        public string Username { get; }
        public ITicketProvider TicketProvider => this._ticketProvider;
    }
}
