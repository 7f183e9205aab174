/*
 * Asks the user for the old and new passwords of a destination through a modal dialog. The out
 * values start as null passwords with cancel set to true, and they are filled, with cancel false,
 * only when the dialog closes with a true result.
 */
using DrameVel.Cof.CoreExt.UI.Dialogs;
using DrameVel.Cof.CoreExt.UI.ViewModels;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Localisation;

namespace DrameVel.Cof.ConnectionService.BusinessWarehouse
{
    public class BwPasswordChange : IBwPasswordChange
    {
        public void ChangePassword(IDestination destination, string user, string cause, out string oldPassword, out string newPassword, out bool cancel)
        {
            oldPassword = null;
            newPassword = null;
            cancel = true;

            // The title joins the localized text for tit.ChangePassword, whose default text is
            // "Change Password", with the destination's system id in brackets.
            var viewModel = new PasswordChangeViewModel(false, true, true)
            {
                User = user,
                Cause = cause,
                Title = $"{LocalisationGlobals.CofTexts.GetLocalizedText("tit.ChangePassword", "Change Password")} [{destination.SystemId}]",
            };
            var changePasswordDialog = new PasswordChangeDialog(viewModel);
            var result = changePasswordDialog.ShowDialog();
            // A false or missing result leaves the cancelled defaults in place.
            if (!result.HasValue || !result.Value)
                return;

            var value = changePasswordDialog.DialogResult;
            if (value.HasValue && value.Value)
            {
                oldPassword = viewModel.OldPassword;
                newPassword = viewModel.New1Password;
                cancel = false;
            }
        }
    }
}
