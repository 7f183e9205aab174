/*
 * Handles the password-change prompt for a BW destination. It builds a system id from the
 * destination's SystemId, adding "/client" for RFC destinations, and asks the session's
 * system-info getter for a new password. The old password comes back only when the stored
 * authentication is password-based. Dispose drops the stored authentication.
 */
using System.Globalization;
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
    /// <summary>
    /// Workflow to change the users password when prompted by the system.
    /// The logic as implemented in this class follows the specification in OSS Note 821235.
    /// </summary>
    internal class BwPasswordChange : IBwPasswordChange, System.IDisposable
    {
        /// <summary>
        /// Authentication the caller supplied. Dispose sets it to null, and after that
        /// ChangePassword only logs that it is missing and returns no old password.
        /// </summary>
        IAuthentication _authentication;

        internal BwPasswordChange(IAuthentication authentication)
        {
            this._authentication = authentication;
        }

        public void ChangePassword(IDestination destination, string user, string cause, out string oldPassword, out string newPassword, out bool cancel)
        {

            CoLogger.Write("PasswordChange for destination " + destination.Name);
            // These defaults mean "cancelled, no passwords", so every early return below reports a
            // cancel to the caller.
            oldPassword = null;
            newPassword = null;
            cancel = true;

            // Replace pool id with destination as system id for logonParams
            var rfcD = destination as IRfcDestination;
            // Destinations that are not RFC have no client. For example, SystemId "ABC" with
            // client "100" gives "ABC/100", while a blank or whitespace-only client gives just
            // "ABC".
            var client = rfcD != null ? rfcD.Client : string.Empty;
            var systemId = destination.SystemId + (string.IsNullOrWhiteSpace(client) ? string.Empty : "/" + client);

            // In precalculation mode no prompt is shown, and the caller gets cancel = true with
            // both passwords null.
            if (CrSession.Instance.PrecalculationMode)
            {
                return;
            }

            string newPasswordInternal;
            bool cancelint;
            CrSession.Instance.SystemInfoGetter.PasswordChange(systemId, cause, user, out newPasswordInternal, out cancelint);

            cancel = cancelint;

            // When the user cancels, both out passwords stay null.
            if (cancelint)
            {
                return;
            }

            // This block only writes diagnostic log lines and does not affect any output value.
            if (this._authentication == null)
            {
                CoLogger.Write("Authentication is NULL");
            }
            else
            {
                if (this._authentication.AuthenticationType != null)
                {
                    CoLogger.Write(string.Format(CultureInfo.CurrentCulture,"Authentication.AuthenticationTyp is: {0}", this._authentication.AuthenticationType ));
                    CoLogger.Write("Authentication.AuthenticationTyp name is: " + this._authentication.AuthenticationType.Name);
                }
                CoLogger.Write("Authentication is of type " + this._authentication.GetType().FullName);
            }

            // Only password-based authentication can supply the old password. For any other type,
            // oldPassword stays null while newPassword is still returned.
            var passwordAuthentication = this._authentication as IPasswordAuthentication;
            if (passwordAuthentication != null)
            {
                oldPassword = passwordAuthentication.Password;
                CoLogger.Write("Password to be changed set to oPassword");
            }
            CoLogger.Write("Provide new password to oNewPassword");
            newPassword = newPasswordInternal;
        }

        public void Dispose()
        {
            this._authentication = null;
        }
    }
}
