using DrameVel.Cof.ConnectionService.Authentication;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc
{
    /// <summary>
    /// Prompt for an RFC login
    /// </summary>
    internal class RfcLoginPrompt : IRfcLoginPrompt
    {
        /// <summary>
        /// Shows the dialog to the user so the user will be able to authenticate.
        /// </summary>
        /// <param name="destination">destination</param>
        /// <param name="loginCancelled">loginCancelled</param>
        /// <param name="client">client</param>
        /// <param name="language">language</param>
        /// <returns><see cref="IPasswordAuthentication"/></returns>
        public IPasswordAuthentication ShowDialog(IRfcDestination destination, out bool loginCancelled, out string client, out string language)
        {
            // Out values are set first so every return path, including a null destination, gives
            // empty client and language.
            loginCancelled = false;
            client = "";
            language = "";

            PasswordAuthentication authentication = new PasswordAuthentication();
            if (destination == null)
            {
                // A null destination returns empty credentials without a dialog, and
                // loginCancelled stays false.
                return authentication;
            }

            var model = new ViewModel.Implementation.RfcLoginViewModel
            {
                Client = destination.Client,
                Language = destination.Language
            };
            View.RfcLoginDialog dialog = new View.RfcLoginDialog(model);
            bool? showDialog = dialog.ShowDialog();
            // A closed, cancelled or undecided dialog is treated as cancellation and returns empty
            // credentials.
            if (showDialog == false || dialog.DialogResult != true)
            {
                loginCancelled = true;
                return authentication;
            }

            authentication.User = model.User;
            authentication.Password = model.Password;

            // Client and language come from the dialog and may differ from the destination values
            // shown at the start.
            client = model.Client;
            language = model.Language;

            return authentication;
        }
    }

	/// <summary>
	/// Does not prompt but return empty authentication object
	/// </summary>
	internal class RfcLoginNoPrompt : IRfcLoginPrompt
	{
		/// <summary>
		/// Returns an empty authentication object without showing a dialog.
		/// </summary>
		/// <param name="destination">destination</param>
		/// <param name="loginCancelled">loginCancelled</param>
		/// <param name="client">client</param>
		/// <param name="language">language</param>
		/// <returns><see cref="IPasswordAuthentication"/></returns>
		public IPasswordAuthentication ShowDialog(IRfcDestination destination, out bool loginCancelled, out string client, out string language)
		{
			// Never cancels and never shows UI; callers get empty credentials, client and
			// language.
			loginCancelled = false;
			client = "";
			language = "";

			return new PasswordAuthentication();
		}
	}
}
