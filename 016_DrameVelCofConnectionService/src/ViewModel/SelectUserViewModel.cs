/*
 * Backs a dialog that asks for a specific logon user name. The view passes the user TextBox inside
 * an object array as the OK command parameter. OK copies its text into User, sets DialogResult to
 * true and closes through the base class's CloseCommand; Cancel sets DialogResult to false
 * instead. DialogResult stays null until one of the commands runs.
 */
using DrameVel.Cof.ConnectionService.ViewModel.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using DrameVel.Cof.Interfaces.Localisation;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows.Controls;
using System.Windows.Input;

namespace DrameVel.Cof.ConnectionService.ViewModel
{
    internal class SelectUserViewModel : CloseableViewModel, ISupportDialogResult, ISelectUserViewModel
    {
        private string _user;
        private string _cause;

        public SelectUserViewModel()
        {
            // setup commands
            OkCommand = new RelayCommand<object>(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new RelayCommand(ExecuteCancelCommand);

            // setup ui labels
            Title = LocalisationGlobals.CofTexts.GetLocalizedText("tit.SelectUser", "Select user");
            UserLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LogonUser", "User");

            // setup user cause text
            _cause = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.LogonUserCause", "User is not unique. Select a specific user");
        }

        /// <summary>
        /// Title and UserLabel are set once in the constructor, so they need no change
        /// notification.
        /// </summary>
        public string Title { get; }

        public string Cause
        {
            get { return _cause; }
            set { Set(ref _cause, value); }
        }

        public string UserLabel { get; }

        public string User
        {
            get { return _user; }
            set { Set(ref _user, value); }
        }

        public ICommand CancelCommand { get; set; }
        public ICommand OkCommand { get; set; }
        public bool? DialogResult { get; private set; }

        private void ExecuteCancelCommand()
        {
            DialogResult = false;

            // Closing goes through CloseCommand only when it can execute; otherwise the dialog
            // stays open with the result already set.
            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        private void ExecuteOkCommand(object parameter)
        {
            // pack args from CommandParameter of binding
            if (parameter is object[] args)
            {
                // first arg is TextBox
                var logonUserTextBox = args[0] as TextBox;

                // copy value from textbox into model
                User = logonUserTextBox.Text;
            }

            // and close
            DialogResult = true;
            // DialogResult is true even when the parameter was not an array and User was left
            // unchanged.
            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        private bool CanExecuteOkCommand(object parameter)
        {
            // OK is enabled only for a one-element array whose item is a TextBox with non-empty
            // text; e.g. an empty box or two arguments disable it.
            var inputParams = parameter as object[];
            if (inputParams == null
                || inputParams.Length != 1)
            {
                return false;
            }

            // first is TextBox
            var logonUserTextBox = inputParams[0] as TextBox;
            if (logonUserTextBox == null
                || string.IsNullOrEmpty(logonUserTextBox.Text))
            {
                return false;
            }

            return true;
        }
    }
}
