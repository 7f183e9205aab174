using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Web;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.FrameworkExt.Extensions;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Server
{
    /// <summary>
    /// A <see cref="SimpleHttpResponder"/> that is capable and able to harvest S4 identity tickets (if any)
    /// </summary>
    public class S4HcResponder : SimpleHttpResponder
    {
        /// <summary>
        /// Never negative; zero means tickets are never requested.
        /// </summary>
        private readonly int _ticketCount;
        private readonly IList<string> _tickets = new List<string>();
        private readonly Lazy<string> _ticketUrl;

        public IReadOnlyList<string> Tickets => new ReadOnlyCollection<string>(_tickets);

        /// <summary>
        /// Create a responder that can harvest S4 tickets
        /// </summary>
        /// <param name="rootUrl">the base url of the S4/HC instance (for portal logoff) or null</param>
        /// <param name="ticketUrl">the url to be used to harvest tickets</param>
        /// <param name="ticketCount">the number of tickets to be retrieved</param>
        public S4HcResponder(string rootUrl, string ticketUrl, int ticketCount = 2)
            : this(rootUrl, () => ticketUrl, ticketCount) { }

        /// <summary>
        /// Create a responder that can harvest S4 tickets
        /// </summary>
        /// <param name="rootUrl">the base url of the S4/HC instance (for portal logoff) or null</param>
        /// <param name="ticketUrlGetter">a function that returns the url to be used to harvest tickets</param>
        /// <param name="ticketCount">the number of tickets to be retrieved</param>
        /// <param name="logOffUrl">the logoff path, relative to the root url</param>
        public S4HcResponder(string rootUrl, Func<string> ticketUrlGetter, int ticketCount = 2, string logOffUrl = "/sap/public/bc/icf/logoff")
            : base(logOffUrl: logOffUrl, rootUrl: rootUrl, systemType: common.connectivity.sytemInfos.SystemType.S4HC)
        {
            _ticketCount = Math.Max(0, ticketCount);
            // Lazy, so the ticket URL is computed on first use rather than at construction.
            _ticketUrl = new Lazy<string>(ticketUrlGetter ?? throw new ArgumentNullException(nameof(ticketUrlGetter)));

            if (!string.IsNullOrWhiteSpace(rootUrl) && !string.IsNullOrWhiteSpace(logOffUrl))
            {
                // An absolute logoff URL replaces the relative path passed to the base class.
                LogOffUrl = rootUrl.ConcatUri(logOffUrl).AbsoluteUri;
            }
            CoLogger.Write($"S4: Configured {nameof(S4HcResponder)} to get {_ticketCount} tickets and logoff at {LogOffUrl}", CoLogger.Severity.Verbose);
        }

        protected override void EndWait()
        {
            // Once deactivated, waiters are always released even if tickets are still missing.
            if (!IsActive)
            {
                base.EndWait();
                return;
            }

            // it is (only) save to release all waiting threads once we no longer need to wait for tickets
            if (!CanGetTickets())
            {
                CoLogger.Write("S4: No longer possible to get ticket(s). Responder releases any waiting threads.", CoLogger.Severity.Verbose);
                base.EndWait();
            }
        }

        /// <summary>
        /// While tickets are still missing the browser is redirected back for another one;
        /// otherwise only the logoff page is sent.
        /// </summary>
        protected override void GenerateResponse(HttpListenerContext context)
        {
            ExtractTicket(context.Request.Url);
            if (CanGetTickets())
            {
                context.Response.Redirect(_ticketUrl.Value);
            }

            // now generate whatever we want as a consequence (logout page)
            base.GenerateResponse(context);
        }

        protected override string GetResponseHtml()
        {
            // No page body while redirecting, since the browser follows the Location header.
            if (CanGetTickets())
                return null;

            return base.GetResponseHtml();
        }

        /// <summary>
        /// Extract ticket from request if present
        /// </summary>
        /// <param name="uri"></param>
        internal void ExtractTicket(Uri uri)
        {
            // Stops collecting once the configured count is reached.
            if (uri == null || string.IsNullOrWhiteSpace(uri.Query) || _tickets.Count >= _ticketCount)
                return;

            var queryString = HttpUtility.ParseQueryString(uri.Query);
            var ticket = queryString.Get("reentrance-ticket");
            if (string.IsNullOrWhiteSpace(ticket))
                return;

            // A repeated ticket is ignored, so the same ticket redelivered does not count twice.
            if (!_tickets.Contains(ticket))
                _tickets.Add(ticket);

            var timestamp = queryString.Get("timestamp");
            CoLogger.Write("S4: Retrieved S4/HANA Cloud ticket with server timestamp " + (timestamp ?? "<none>") + ": " + ticket.Mask(-1, -1), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
        }

        /// <summary>
        /// False when no ticket URL is given, which ends waiting after the first response.
        /// </summary>
        private bool CanGetTickets()
        {
            return !string.IsNullOrWhiteSpace(_ticketUrl.Value) && (_tickets.Count < _ticketCount);
        }
    }
}
