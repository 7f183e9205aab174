/*
 * Drives a password prompt dialog. The view passes its PasswordBox as the OK command parameter,
 * and the password is checked with the delegate given to the constructor. The outcome is stored in
 * DialogResult and PasswordValid before the inherited CloseCommand closes the window. Title and
 * button texts come from localised resources with English fallbacks.
 */
using System;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels
{
    public class PasswordPromptViewModel: CloseableViewModel, ISupportDialogResult
    {
        public PasswordPromptViewModel(string promptPasswordLabel, Func<string, bool> checkPassword)
        {
            PromptPasswordLabel = promptPasswordLabel;
            _checkPassword = checkPassword;
            OkCommand = new RelayCommand<object>(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new RelayCommand(ExecuteCancelCommand);
        }
        public ICommand CancelCommand { get; set; }
        public ICommand OkCommand { get; set; }

        #region Attributes

        /// <summary>
        /// Each label is looked up on every read, falling back to the given English text.
        /// </summary>
        public string Title => DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals.CofTexts.GetLocalizedText("tit.ProtectionPassword", "Protection Password");

        public string PromptPasswordLabel { get; private set; }

        public string OkLabel => DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals.CofTexts.GetLocalizedText("btn.Ok", "OK");

        public string CancelLabel => DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals.CofTexts.GetLocalizedText("btn.Cancel", "Cancel");

        public string PasswordLabel => DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Password", "Password:");

        private Func<string, bool> _checkPassword;

        #endregion Attributes

        #region Private methods

        private void ExecuteOkCommand(object parameter)
        {
            System.Windows.Controls.PasswordBox passwordBox = parameter as System.Windows.Controls.PasswordBox;
            // OK always sets DialogResult to true, even for a wrong password, so callers must also
            // read PasswordValid. A missing PasswordBox counts as invalid without calling the
            // delegate.
            PasswordValid = passwordBox != null && _checkPassword(passwordBox.Password);
            DialogResult = true;
            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        private bool CanExecuteOkCommand(object parameter)
        {
            System.Windows.Controls.PasswordBox passwordBox = parameter as System.Windows.Controls.PasswordBox;

            // OK stays disabled until the PasswordBox holds at least one character.
            return passwordBox != null && !string.IsNullOrEmpty(passwordBox.Password);
        }

        private void ExecuteCancelCommand()
        {
            // Cancel does not change PasswordValid.
            DialogResult = false;
            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        #endregion Private methods

        #region ISupportDialogResult

        public bool? DialogResult { get; private set; }

        #endregion

        public bool PasswordValid { get; private set; }

    }
}
