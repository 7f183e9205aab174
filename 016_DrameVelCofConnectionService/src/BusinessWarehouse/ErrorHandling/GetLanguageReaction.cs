using System;
using System.Collections.Generic;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using DrameVel.Cof.ConnectionService.View;
using DrameVel.Cof.ConnectionService.ViewModel.Implementation;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using SAP.Middleware.Connector;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.ErrorHandling
{
    /// <summary>
    /// Reaction strategy that handles logon error 'language not available'.
    /// </summary>
    internal class GetLanguageReaction : IBwErrorReaction
    {
        private readonly IBwSession _session;
        private readonly RfcLogonException _exception;

        /// <summary>
        /// Initializes a get-language reaction.
        /// </summary>
        /// <param name="logonException">The logon exception that should be handled.</param>
        /// <param name="session">Session whose destination provides the current language and client.</param>
        /// <exception cref="ArgumentNullException"><paramref name="logonException"/> is <code>null</code>.</exception>
        public GetLanguageReaction(RfcLogonException logonException, IBwSession session = null)
        {
            // The exception is required because it becomes the inner cause when the user cancels.
            _exception = logonException ?? throw new ArgumentNullException("logonException");
            _session = session;
        }

        /// <summary>Executes the reaction which requests the language from the user.</summary>
        /// <returns>A dictionary containing the new 'LANG'.</returns>
        /// <exception cref="ConnectionException">Error while querying new language or user entered nothing.</exception>
        public IDictionary<string, string> Execute()
        {
            var viewModel = new RfcLoginViewModel { IsLanguageMode = true };

            if (_session != null)
            {
                // Prefills the dialog with the current language and client. Without a session both
                // stay at the view model defaults.
                viewModel.Language = _session.Destination.Language;
                // Client exists only on RFC destinations. Other destination types show an empty
                // client.
                viewModel.Client = _session.Destination is IRfcDestination ? ((IRfcDestination)_session.Destination).Client : string.Empty;
            }

            // Cancel, closing the dialog or blank input all rethrow the original logon failure as
            // a LogonException.
            if (new RfcLanguageDialog(viewModel).ShowDialog() != true || string.IsNullOrWhiteSpace(viewModel.Language))
            {
                throw BwErrorHandler.GetConnectionException(_exception, null);
            }

            TraceLog.Info(FrameworkLogCategory.Connection, $"Try connect with changed language '{viewModel.Language}'");

            // The case-insensitive key lets the caller match "lang" or "LANG" when merging the
            // override into the connection parameters.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                ["LANG"] = viewModel.Language
            };
        }
    }
}
