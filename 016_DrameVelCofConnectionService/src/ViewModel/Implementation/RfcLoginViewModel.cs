/*
 * Backs the logon dialog: it loads localized titles and labels once, holds client, language, user
 * and password as change-notifying properties, and records DialogResult before closing through the
 * inherited CloseCommand. Depending on IsLanguageMode, the OK command checks either the language
 * alone or the client, the user and the password from a PasswordBox passed as the command
 * parameter.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using DrameVel.Cof.Interfaces.Localisation;
using GalaSoft.MvvmLight.CommandWpf;

namespace DrameVel.Cof.ConnectionService.ViewModel.Implementation
{
    public class RfcLoginViewModel : CloseableViewModel, ISupportDialogResult, IRfcLoginViewModel
    {
        public RfcLoginViewModel()
        {
            CancelCommand = new RelayCommand(ExecuteCancelCommand);
            OkCommand = new RelayCommand<object>(ExecuteOkCommand, CanExecuteOkCommand);

            // Each text is looked up by key with an English fallback; the label properties are
            // get-only, so these texts stay fixed after construction.
            _title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.Logon", "Logon");
            ClientLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LogonClient", "Client");
            LanguageLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LogonLang", "Language");
            UserLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LogonUser", "User");
            PasswordLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LogonPassword", "Password");
            OptionsLabel = LocalisationGlobals.CofTexts.GetLocalizedText("btn.LogonOptions", "Options");
            // Cause is only assigned here, so it always shows the language message, whatever the
            // mode.
            Cause = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LangChangeCause", "Please enter a valid language.");
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        public string ClientLabel { get; }

        private string _client;
        public string Client
        {
            get => _client;
            set => Set(ref _client, value);
        }

        public string LanguageLabel { get; }

        private string _language;
        public string Language
        {
            get => _language;
            set => Set(ref _language, value);
        }

        public string UserLabel { get; }

        private string _user;
        public string User
        {
            get => _user;
            set => Set(ref _user, value);
        }

        public string PasswordLabel { get; }

        private string _password;
        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public string OptionsLabel { get; }

        public string Cause { get; }

        /// <summary>
        /// Plain auto-property without change notification; it only switches the rule that
        /// CanExecuteOkCommand applies.
        /// </summary>
        public bool IsLanguageMode { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand OkCommand { get; set; }

        /// <summary>
        /// Null until one of the commands runs, then false for cancel and true for OK.
        /// </summary>
        public bool? DialogResult { get; private set; }

        private void ExecuteCancelCommand()
        {
            DialogResult = false;
            // DialogResult is already set, so it stays recorded even when the inherited
            // CloseCommand refuses to run.
            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        private void ExecuteOkCommand(object parameter)
        {
            // PasswordBox.Password is not a dependency property and cannot be bound, so the value
            // is read from the control the view passes in as the parameter.
            if (parameter is PasswordBox passwordBox)
            {
                var password = passwordBox.Password;
                Password = password;
            }
            DialogResult = true;
            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        private bool CanExecuteOkCommand(object parameter)
        {
            if (IsLanguageMode)
            {
                // Needs at least two characters after trimming: " EN " passes, while "E" or
                // whitespace fails.
                return !string.IsNullOrWhiteSpace(Language) && Language.Trim().Length > 1;
            }
            if (!(parameter is PasswordBox passwordBox))
            {
                return false;
            }
            var password = passwordBox.Password;
            // Client, User and the box's password must each differ from string.Empty; e.g. a User
            // of "" disables OK, while "x" with client and password filled enables it.
            if (Client == string.Empty || User == string.Empty || password == string.Empty)
            {
                return false;
            }
            return true;
        }
    }
}
