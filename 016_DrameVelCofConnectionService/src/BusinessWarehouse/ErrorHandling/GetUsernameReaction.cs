using System;
using System.Collections.Generic;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Interfaces;
using DrameVel.Cof.ConnectionService.View;
using DrameVel.Cof.ConnectionService.ViewModel;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using SAP.Middleware.Connector;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.ErrorHandling
{
    /// <summary>
    /// Reaction strategy that handles logon error 'user not found'.
    /// </summary>
    internal class GetUsernameReaction : IBwErrorReaction
    {
        private readonly RfcLogonException _exception;

        /// <summary>
        /// Initializes a get-username reaction.
        /// </summary>
        /// <param name="logonException">The logon exception that should be handled.</param>
        public GetUsernameReaction(RfcLogonException logonException)
        {
            // The exception is required because it becomes the inner cause when the user cancels.
            _exception = logonException ?? throw new ArgumentNullException("logonException");
        }

        /// <summary>Executes the reaction which requests a username from the user.</summary>
        /// <returns>A dictionary containing the new 'USER'.</returns>
        /// <exception cref="ConnectionException">User ID is not unique or logon failed.</exception>
        public IDictionary<string, string> Execute()
        {
            var viewModel = new SelectUserViewModel {
                Cause = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LogonUserInvalid", "User is not unique or invalid. Please enter a valid user name.")
            };

            // Cancel or a blank user name rethrows the original logon failure as a LogonException.
            if (new SelectUserDialog(viewModel).ShowDialog() != true || string.IsNullOrWhiteSpace(viewModel.User))
            {
                throw BwErrorHandler.GetConnectionException(_exception, null);
            }

            TraceLog.Info(FrameworkLogCategory.Connection, $"Try connect via SNC/SSO with user '{viewModel.User}'");

            // Only the user name is returned. The caller retries with this single parameter
            // changed.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                ["USER"] = viewModel.User
            };
        }
    }
}
