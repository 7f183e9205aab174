/*
 * Manages SAP logon tickets for a BW destination: each provider holds a current ticket plus an
 * ordered queue of extra tickets, and a process-wide lookup maps ticket strings to providers so
 * another provider can borrow a ticket. ClearTicket adds the cleared ticket to a shared used set,
 * and then the Ticket property, HasTicket and GetAssertionTicket skip it while ClearTicket
 * promotes the next queued ticket. When no unused ticket is held, GetAssertionTicket tries another
 * provider for the same destination name, then BW directly if configured, then BOE, then BW
 * through the current session's connection. Instance mutators are synchronized per instance, and
 * Create locks on the type.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;
using RfcDestination = SAP.Middleware.Connector.RfcDestination;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Authentication
{
    [DebuggerDisplay("Ticket: {_ticket}, HasTicket: {HasTicket}, AdditionalTickets: {_additionalTickets.Count}")]
    internal class BwTicketProvider : ITicketProvider
    {
        /// <summary>
        /// Keyed by ticket string. Create adds the trimmed first ticket, SetTicket and ClearTicket
        /// re-key it to the current ticket, and ClearTicket removes cleared ones;
        /// TryGetExistingTicket scans the values to borrow tickets from other providers.
        /// </summary>
        private static readonly ConcurrentDictionary<string, BwTicketProvider> TicketUpdateLookup = new ConcurrentDictionary<string, BwTicketProvider>();
        /// <summary>
        /// Read once on first use, so later changes to the configuration value are not seen by this
        /// class.
        /// </summary>
        private static readonly Lazy<bool> PreferDirectAssertionTickets = new Lazy<bool>(() => dramevel.ip.bi.pioneer.common.Configuration.ConnectionConfiguration.Instance.PreferDirectAssertionTickets.Value);
        /// <summary>
        /// Shared by all providers and only ever added to here, so a ticket marked used by one
        /// provider counts as used for every provider; the bag allows duplicates and Contains scans
        /// it linearly.
        /// </summary>
        private static readonly ConcurrentBag<string> UsedTickets = new ConcurrentBag<string>();

        private string _ticket;
        /// <summary>
        /// Fallback tickets in order of use; ClearTicket promotes index 0 next. Null only in the
        /// Empty instance.
        /// </summary>
        private readonly List<string> _additionalTickets;

        /// <summary>
        /// Synchronized on a static method locks on the type. If the trimmed first ticket is
        /// already registered, GetOrAdd returns the existing provider and ignores the new
        /// destination and the remaining tickets.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static BwTicketProvider Create(IDestination destination, params string[] tickets)
        {
            if (tickets == null || !tickets.Any())
            {
                throw new ArgumentException(nameof(tickets));
            }

            var ticket = tickets.First().Trim();
            return TicketUpdateLookup.GetOrAdd(ticket, _ => new BwTicketProvider(destination, tickets));
        }

        private BwTicketProvider(IDestination destination, params string[] tickets)
        {
            // A null first element throws here. The first ticket is stored as given, while extras
            // are trimmed and blank ones dropped: ["A", " B ", " "] gives _ticket "A" and extras
            // ["B"].
            _ticket = tickets?.FirstOrDefault() ?? throw new ArgumentException(nameof(tickets));
            _additionalTickets =
                tickets
                    .Skip(1)
                    .Where(t => !string.IsNullOrWhiteSpace(t))
                    .Select(t => t.Trim())
                    .ToList();
            Destination = destination ?? throw new ArgumentNullException(nameof(destination));

            // The count is the extras plus the current ticket, and every ticket is masked before
            // it is written to the log.
            CoLogger.Write(
                $"TICKET: Created ticket update with {_additionalTickets.Count + 1} ticket(s): " +
                string.Join(" , ", tickets.Select(t => t.Mask())),
                CoLogger.Severity.Information);
        }

        /// <summary>
        /// Used only for Empty, leaving _ticket, _additionalTickets and Destination null; the
        /// null-conditional checks in Ticket and HasTicket allow for this.
        /// </summary>
        private BwTicketProvider()
        {
            // empty
        }

        /// <summary>
        /// Shared instance that holds no ticket, so HasTicket is false and Ticket returns null.
        /// </summary>
        public static BwTicketProvider Empty { get; } = new BwTicketProvider();

        public IDestination Destination { get; }

        public string Ticket
        {
            get
            {
                // The getter has a side effect: when the current ticket is blank or used, it
                // replaces _ticket with the first non-blank unused extra, or null, but leaves that
                // ticket in the extras list.
                if (string.IsNullOrWhiteSpace(_ticket) || IsUsed(_ticket))
                {
                    return _ticket =
                        _additionalTickets?.FirstOrDefault(t => !string.IsNullOrWhiteSpace(t) && !IsUsed(t));
                }

                return _ticket;
            }
        }

        /// <summary>
        /// True when the current ticket is usable or when any extra is not in the used set.
        /// </summary>
        public bool HasTicket => (!string.IsNullOrWhiteSpace(_ticket) && !IsUsed(_ticket)) ||
                                 (_additionalTickets?.Any(t => !IsUsed(t)) ?? false);

        public bool IsUsed(string ticket)
        {
            // Null or empty strings never count as used.
            return !string.IsNullOrEmpty(ticket) && UsedTickets.Contains(ticket);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SetTicket(string ticket, bool force = true)
        {
            if (string.IsNullOrWhiteSpace(ticket))
            {
                throw new ArgumentException("Ticket is empty.", nameof(ticket));
            }

            // A blank current ticket is simply replaced and registered. With force, the old
            // current ticket moves to the front of the extras and its lookup entry is replaced.
            // Without force, the new ticket is appended to the extras and is not registered in the
            // lookup.
            if (string.IsNullOrWhiteSpace(_ticket))
            {
                _ticket = ticket;
                TicketUpdateLookup[_ticket] = this;
            }
            else if (force)
            {
                _additionalTickets.Insert(0, _ticket);
                TicketUpdateLookup.TryRemove(_ticket, out _);

                _ticket = ticket;
                TicketUpdateLookup[_ticket] = this;
            }
            else
            {
                _additionalTickets.Add(ticket);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void ClearTicket(string ticket = null)
        {
            // Returns without changes when there is nothing to clear.
            if (string.IsNullOrWhiteSpace(_ticket) && string.IsNullOrWhiteSpace(ticket))
            {
                return;
            }

            // An explicit ticket takes precedence over the current one. It is marked used even if
            // it was never registered in the lookup.
            var usedTicket = ticket ?? _ticket;
            var result = TicketUpdateLookup.TryRemove(usedTicket, out _);
            UsedTickets.Add(usedTicket);

            CoLogger.Write(
                "TICKET: Result of clearing ticket " + 
                (string.IsNullOrEmpty(ticket) ? string.Empty : ticket.Mask()) +
                " " + // blank needed for following timestamp
                $"from the ticket update: {result}. Used tickets: {UsedTickets.Count}");

            // decide on whether the current ticket is affected
            if (string.IsNullOrEmpty(ticket) || string.Equals(_ticket, ticket))
            {
                // Clearing with no argument, or with the current ticket, drops the current ticket;
                // clearing any other ticket instead removes it from the extras.
                _ticket = null;
            }
            else if (_additionalTickets.Remove(ticket) && !UsedTickets.Contains(ticket))
            {
                UsedTickets.Add(ticket);
            }

            // check if we need to use a new ticket
            if ((string.IsNullOrWhiteSpace(_ticket) || IsUsed(_ticket)) && _additionalTickets.Any())
            {
                // Promotes the first extra without checking it against the used set. Example:
                // current "A", extras ["B","C"]; ClearTicket() marks A used, nulls the current
                // ticket, then makes B current, leaves extras ["C"] and registers B.
                _ticket = _additionalTickets[0];
                _additionalTickets.RemoveAt(0);
                TicketUpdateLookup[_ticket] = this;

                CoLogger.Write(
                    $"TICKET: Using the next ticket {_ticket.Mask()}. Remaining extra tickets: {_additionalTickets.Count}",
                    CoLogger.Severity.Information);
            }
        }

        /// <summary>
        /// A null destination returns null without trying any source.
        /// </summary>
        public string GetAssertionTicket(IDestination destination, bool forceTicketCreation)
        {
            return destination != null
                ? GetAssertionTicket(destination.SystemId, destination.Name, forceTicketCreation)
                : null;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public string GetAssertionTicket(string systemId, string destinationName, bool forceTicketCreation)
        {
            // An unused current ticket wins. It is returned through the Ticket property, which
            // checks it again.
            if (!string.IsNullOrWhiteSpace(_ticket) && !IsUsed(_ticket))
            {
                CoLogger.Write("TICKET: Use existing ticket " + _ticket.Mask() + " for system " + systemId);
                return Ticket;
            }

            // Matches on this provider's own Destination name, not on the destinationName
            // argument.
            if (TryGetExistingTicket(Destination?.Name, out var result))
            {
                return result;
            }

            // Special handling needed for Thin Client 14.2 where PSEs are distributed and we prefer SAML2 -> do direct assertion first
            if (PreferDirectAssertionTickets.Value &&
                !string.IsNullOrWhiteSpace(systemId) &&
                !string.IsNullOrWhiteSpace(destinationName))
            {
                // The direct BW attempt runs only when the preference is on and both system id and
                // destination name are non-blank; an empty result falls through to BOE.
                CoLogger.Write(
                    $"TICKET: Prefer to get a ticket first from BW, so we try with destination {destinationName} ({systemId}). Forced: {forceTicketCreation}",
                    CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

                result = GetBwAssertionTicket(systemId, destinationName, forceTicketCreation);
                if (!string.IsNullOrWhiteSpace(result))
                    return result;
            }

            CoLogger.Write("TICKET: Try to UpdateSSO2Ticket from Boe for system " + systemId);
            result = GetAssertionTicketFromBoe(systemId);
            if (!string.IsNullOrWhiteSpace(result))
            {
                // The ticket header is decoded only when verbose logging is enabled.
                if (CoLogger.IsLogged(CoLogger.Severity.Verbose) &&
                    TryGetTicketHeader(result, out var ticketInfo))
                {
                    CoLogger.Write(
                        "TICKET: Ticket header: " + string.Join(" | ", ticketInfo),
                        CoLogger.Severity.Verbose,
                        AoPluginLogCategory.Connection);
                }

                return result;
            }

            // If BOE does not answer, then we try NetWeaver
            CoLogger.Write("TICKET: Got no ticket from BOE - try to retrieve ticket from NW", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            // BW is asked again after BOE returns nothing, even if the preferred direct attempt
            // already failed; the result may be null.
            result = GetBwAssertionTicket(systemId, destinationName, forceTicketCreation);

            CoLogger.Write("TICKET: Ticket retrieved from NW: " + ((result != null) ? result.Mask() : "<none>"), CoLogger.Severity.Information, AoPluginLogCategory.Connection);

            return result;
        }

        private bool TryGetExistingTicket(string destination, out string ticket)
        {
            CoLogger.Write($"TICKET: {nameof(TryGetExistingTicket)} for dest '{destination}'. Lookup count: {TicketUpdateLookup.Count}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            // Excludes this provider and matches destination names case-insensitively, so two null
            // names also match. Dictionary value order is not defined, so the provider chosen when
            // several match is not fixed.
            var update = TicketUpdateLookup.Values.LastOrDefault(p =>
                !ReferenceEquals(this, p) &&
                p.HasTicket &&
                string.Equals(destination, p.Destination?.Name, StringComparison.OrdinalIgnoreCase));
            // Reading Ticket may advance the other provider's current ticket.
            ticket = update?.Ticket;

            return !string.IsNullOrWhiteSpace(ticket);
        }

        private static bool TryGetTicketHeader(string ticket, out string[] headerInfo)
        {
            headerInfo = Array.Empty<string>();

            // Strings shorter than 45 characters are skipped without decoding.
            if (string.IsNullOrWhiteSpace(ticket) || ticket.Length < 45)
            {
                return false;
            }

            try
            {
                // Decodes the Base64 bytes up to the first 0xFF byte, drops zeros and turns every
                // byte below 48 into a '\r' separator; splitting then yields the non-empty text
                // segments. Invalid Base64 throws, and the exception is logged and reported as
                // false.
                var header =
                    new string(
                        Convert.FromBase64String(ticket)
                            .TakeWhile(b => b < byte.MaxValue)
                            .Where(b => b != 0)
                            .Select(b => b < 48 ? '\r' : (char)b)
                            .ToArray());
                headerInfo = header.Split(new []{ '\r' }, StringSplitOptions.RemoveEmptyEntries);

                return headerInfo.Any();
            }
            catch (Exception ex)
            {
                CoLogger.Write("TICKET: Exception while getting user information from ticket: " + ex.Message,
                    CoLogger.Severity.Error);
            }

            return false;
        }

        /// <summary>
        /// Looks up the current BW session, then its connection, and falls back to default
        /// connections for the system id and then the destination name. An existing connection
        /// ticket is returned; a reentrance ticket is created only when forced; otherwise the
        /// result is null. Exceptions are not caught, and the finally block logs the exit on every
        /// path.
        /// </summary>
        private static string GetBwAssertionTicket(string systemId, string destinationName, bool forceTicketCreation)
        {
            CoLogger.Write(
                "TICKET: Entering GetAssertionTicketFromNetWeaver for " + systemId + " and destination " +
                destinationName, CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            try
            {
                var currentSession = CrCofGlobals.BwSessionProvider.GetCurrentSession();
                if (currentSession == null)
                {
                    CoLogger.Write(
                        "TICKET: Could not retrieve ticket as current session is NULL");
                    return null;
                }

                CoLogger.Write("TICKET: Current session: " + currentSession);

                if (CrSession.Instance.ConnectionManager == null)
                {
                    CoLogger.Write("TICKET: Could not retrieve ticket as ConnectionManager is NULL",
                        CoLogger.Severity.Error);
                    return null;
                }

                var boConnection =
                    CrSession.Instance.ConnectionManager.GetConnection(currentSession) as CrBwConnection;
                if (boConnection == null)
                {
                    CoLogger.Write("TICKET: Could not find a connection for current session",
                        CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

                    // try to construct the system name by deriving it from the destination name
                    CoLogger.Write("TICKET: DocumentSystemAliasBw connection is null, try to build the default alias from the destination name " + destinationName);
                    // The system id is tried before the destination name.
                    boConnection = GetDefaultConnection(systemId) ??
                                   GetDefaultConnection(destinationName);
                }

                if (boConnection != null && !string.IsNullOrEmpty(boConnection.Ticket))
                {
                    CoLogger.Write("TICKET: AO Connection found and has ticket != null. returning ticket for system " +
                        systemId);
                    return boConnection.Ticket;
                }

                // A new reentrance ticket is requested only when the caller forces it and a
                // connection exists.
                if (boConnection != null && forceTicketCreation)
                {
                    CoLogger.Write("TICKET: Try to create new reentrance ticket for system "
                        + systemId);
                    return boConnection.CreateReentranceTicket(true);
                }

                CoLogger.Write("TICKET: Could not retrieve ticket as lConnection.ReentranceTicket is NULL");
            }
            finally
            {
                CoLogger.Write(
                    "TICKET: Leaving CrRfcTicketUpdate.GetAssertionTicketFromNetWeaver for " + systemId);
            }

            return null;
        }

        /// <summary>
        /// Tries the connection named "&lt;name&gt;_Default" first, then the manager's default
        /// connection for the name; a connection that is not a CrBwConnection becomes null.
        /// Example: "BWP" looks up "BWP_Default".
        /// </summary>
        private static CrBwConnection GetDefaultConnection(string destinationName)
        {
            if (string.IsNullOrEmpty(destinationName))
            {
                return null;
            }

            var defaultName = destinationName + "_Default";
            CoLogger.Write("TICKET: Try to get destination default connection " + defaultName);
            var connection =
                (CrSession.Instance.ConnectionManager.GetConnection(defaultName) ??
                 CrSession.Instance.ConnectionManager.GetDefaultConnection(destinationName)) as CrBwConnection;
            if (connection == null)
            {
                CoLogger.Write("TICKET: Could not find the destination " + destinationName +
                               " default connection " + defaultName,
                    CoLogger.Severity.Error);
            }
            else
            {
                CoLogger.Write(
                    $"TICKET: Found a connection for destination '{destinationName}' (default: {defaultName}). Alias: '{connection.SystemInfo.Alias}'",
                    CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            }

            return connection;
        }

        /// <summary>
        /// BOE is asked only when its handler has sessions; an empty result is logged and returned
        /// as is.
        /// </summary>
        private static string GetAssertionTicketFromBoe(string systemId)
        {
            CoLogger.Write("TICKET: Entering CrRfcTicketUpdate.GetAssertionTicketFromBoe for " + systemId);

            if (!CrSession.Instance.BoeHandler.HasSessions())
            {
                CoLogger.Write(
                    "TICKET: There is no any BOE session, so we skip trying to get ticket from BOE.",
                    CoLogger.Severity.Information);
                return null;
            }

            var result = CrSession.Instance.BoeHandler.GetSapAssertionTicket(systemId);

            var resultMessage = !string.IsNullOrEmpty(result)
                ? "Successfully retrieved ticket from Boe for system " + systemId
                : "Could not retrieve a ticket from BOE";
            CoLogger.Write(
                "TICKET: " + resultMessage + ". Leaving CrRfcTicketUpdate.GetAssertionTicketFromBoe for " + systemId);

            return result;
        }
    }
}
