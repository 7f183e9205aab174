/*
 * Asks the user for a new password in a modal dialog and turns the outcome into a
 * PasswordChangeResult. The view model carries the user, the server-supplied cause and a localized
 * title with the system id in brackets, e.g. "Change Password [ABC]" for systemId "ABC" when no
 * translation exists. The dialog edits that view model, and the old and new passwords are read
 * back from it after the dialog closes.
 */
using DrameVel.Cof.CoreExt.UI.Dialogs;
using DrameVel.Cof.CoreExt.UI.ViewModels;
using DrameVel.Cof.CoreExt.UI.ViewModels.Interfaces;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Localisation;
using System;
using System.Windows;

namespace DrameVel.Cof.ConnectionService.Boe
{
    public class BoePasswordChange : IPasswordChange
    {
        /// <summary>
        /// Show the PasswordChange dialog
        /// </summary>
        /// <param name="user"></param>
        /// <param name="systemId"></param>
        /// <param name="cause">A text usually received from the server, explaining why the password change is required</param>
        /// <returns></returns>
        public PasswordChangeResult ChangePassword(string user, string systemId, string cause)
        {
            var viewModel = new PasswordChangeViewModel(true, true, true)
            {
                User = user,
                Cause = cause,
                Title = $"{LocalisationGlobals.CofTexts.GetLocalizedText("tit.ChangePassword", "Change Password")} [{systemId}]"
            };

            var dlg = new PasswordChangeDialog(viewModel);
            var result = dlg.ShowDialog();

            // A false dialog result, meaning the dialog was closed without confirming, shows a
            // warning that the user will be disabled and then throws OperationCanceledException,
            // so the caller receives no result at all.
            if (result == false)
            {
                var msg = LocalisationGlobals.CofTexts.GetLocalizedText("msg.PwChangeAlert", "You closed the dialog without changing the password," +
                    " thus your user will be disabled. Please contact your administrator to enable the user again.");
                var caption = LocalisationGlobals.CofTexts.GetLocalizedText("msg.UserDisableAlert", "User disabled in BIP server");
                MessageBox.Show(msg, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                throw new OperationCanceledException("Password change has failed, Kindly contact administrator to enable the user on BIP server...");
            }

            if (result == true && dlg.DialogResult.HasValue && (bool)dlg.DialogResult)
            {
                return new PasswordChangeResult(viewModel.OldPassword, viewModel.New1Password, false);
            }

            // Reached when neither branch above applies, such as a null dialog result.
            return new PasswordChangeResult();
        }

    }
}
