/*
 * Base view model for a cloud connection dialog that edits the ICloudSystemInfo passed to its
 * constructor. The OK command stays disabled until the view passes it the description and URL text
 * boxes, both are filled, and both URL rules accept the URL. OK and Cancel set DialogResult and
 * then raise RequestClose. The hosting view must subscribe to RequestClose, because OK and Close
 * are disabled while it has no handler.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace BiControls.Connections.BocConnectionsDialog
{

    /// <summary>
    /// ViewModel for BocConnectionsDialog to validate inputs
    /// </summary>
    public abstract class CloudSystemInfoViewModel : ViewModelBase, ISupportDialogResult, ICloseable, ICloudSystemInfoViewModel
    {
        public abstract string DialogTitle { get; }
        public string OkButtonText => CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
        public string CancelButtonText => CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
        public string CheckBoxEnableLiveConsText => CoLanguageOptions.GetLocalizedText("chk.EnableLiveCons", "Enable Live Data Connections");

        public ICommand CloseCommand { get; }

        public bool? DialogResult { get; private set; }

        /// <summary>
        /// The cloud system info to edit or create
        /// </summary>
        public ICloudSystemInfo SystemInfo { get; }

        public virtual bool ShowLiveDataConnectionsCheckBox => false;

        /// <summary>
        /// The base version reports false and its setter throws, so a view should bind this setter
        /// only for subclasses that override it, as SacSystemInfoViewModel does.
        /// </summary>
        public virtual bool EnabledForLiveDataConnections
        {
            get => false;
            set => throw new NotImplementedException();
        }

        protected CloudSystemInfoViewModel(ICloudSystemInfo systemInfo)
        {
            SystemInfo = systemInfo;
            OkCommand = new RelayCommand<object>(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new RelayCommand(ExecuteCancelCommand);
            CloseCommand = new RelayCommand(ExecuteCloseCommand, CanExecuteCloseCommand);
        }

        /// <summary>
        /// Enabled only while a handler is attached to RequestClose. The OK check reuses this, so
        /// OK is also disabled when nothing would close the dialog.
        /// </summary>
        private bool CanExecuteCloseCommand() => RequestClose != null;

        private void ExecuteCloseCommand() => RequestClose?.Invoke(this, null);

        public ICommand CancelCommand { get; set; }

        public ICommand OkCommand { get; set; }

        private bool CanExecuteOkCommand(object parameter)
        {
            // Expects exactly two controls, description box first and URL box second. Any other
            // shape disables OK, and an element that is not a TextBox makes the casts below throw.
            if (!(parameter is object[] controls) || controls.Length != 2)
                return false;

            // get and validate urlbox
            var description = ((TextBox)controls[0]).Text;
            var urlString = ((TextBox)controls[1]).Text;

            // if all fields are not empty AND URL is valid ==> enable OK button 
            if (string.IsNullOrEmpty(description) || string.IsNullOrEmpty(urlString))
                return false;

            var invalidUrlRule = new BocUrlValidationRule();
            var invalidSchemeRule = new UriHttpsValidationRule();

            var validUrlResult = invalidUrlRule.Validate(urlString, CultureInfo.InvariantCulture);
            var validSchemeResult = invalidSchemeRule.Validate(urlString, CultureInfo.InvariantCulture);

            return validUrlResult.IsValid && validSchemeResult.IsValid && CanExecuteCloseCommand();
        }

        private void ExecuteOkCommand(object parameter)
        {
            DialogResult = true;
            // SystemName is overwritten with SystemId before the dialog closes, on every OK.
            SystemInfo.SystemName = SystemInfo.SystemId;
            ExecuteCloseCommand();
        }

        private void ExecuteCancelCommand()
        {
            DialogResult = false;
            ExecuteCloseCommand();
        }

        public event EventHandler<EventArgs> RequestClose;
    }
}
