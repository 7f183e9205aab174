/*
 * Backs a WPF dialog that creates or edits a cloud system record. A null record means a new
 * connection, and the first property set creates a CoBwWsSystemInfo. The URL setters keep the
 * typed text in private fields but store only absolute-URI forms on the record, and they raise
 * change notifications for the hint properties derived from it. OK is enabled once a logon URL is
 * stored and the command parameter's logical tree shows no validation errors. On OK it fills an
 * empty description from the hint, calls CreateSystemId, sets DialogResult and raises
 * RequestClose, after which the caller reads GetSystemInfo.
 */
using System;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.Connections.S4HanaCloud
{
    public class BwWsSystemInfoViewModel : ViewModelBase, ICloseable, ISupportDialogResult
    {
        private string _logonUrl;
        private string _apiUrl;

        /// <summary>
        /// Null until a record is passed to the constructor or a setter runs; DialogTitle uses this
        /// to choose between the new and edit texts.
        /// </summary>
        private IBwWsSystemInfo _systemInfo;

        public event EventHandler<EventArgs> RequestClose;

        public string DialogTitle => _systemInfo is null
            ? CoLanguageOptions.GetLocalizedText("tit.NewS4HcConnection", "New S/4HANA Cloud Connection")
            : CoLanguageOptions.GetLocalizedText("tit.EditS4HcConnection", "Edit S/4HANA Cloud Connection");

        public string OkButtonText => CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");

        public string CancelButtonText => CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

        public string SystemDescription
        {
            get
            {
                return _systemInfo?.SystemDescription;
            }

            set
            {
                if (_systemInfo is null)
                {
                    _systemInfo = new CoBwWsSystemInfo();
                }

                _systemInfo.SystemDescription = value;
                RaisePropertyChanged("SystemDescription");
                // DescriptionHint is null whenever a description is present, so it changes with
                // this value.
                RaisePropertyChanged("DescriptionHint");
            }
        }

        public string LabelDescription => CoLanguageOptions.GetLocalizedText("lbl.HanaConn.Description", "Description");

        public string LabelLogonUrl => CoLanguageOptions.GetLocalizedText("lbl.s4.logon.url", "Logon URL");

        public string LabelApiUrl => CoLanguageOptions.GetLocalizedText("lbl.s4.api.url", "API URL");

        public string LogonUrl
        {
            get
            {
                return this._logonUrl;
            }

            set
            {
                try
                {
                    if (_systemInfo is null)
                    {
                        _systemInfo = new CoBwWsSystemInfo();
                    }

                    // The raw text is kept for the text box even when it does not parse, while the
                    // record's LogonUrl becomes null.
                    _logonUrl = value;
                    // Whitespace-only or relative input, such as a bare host name, clears the
                    // stored logon URL; a previously set SystemId is left as it was.
                    if (string.IsNullOrWhiteSpace(_logonUrl) ||
                        !Uri.TryCreate(
                            _logonUrl.Trim(),
                            UriKind.Absolute,
                            out var logonUrlUri))
                    {
                        ((ICloudSystemInfo)_systemInfo).LogonUrl = null;
                    }
                    else
                    {
                        ((ICloudSystemInfo)_systemInfo).LogonUrl = logonUrlUri.AbsoluteUri;
                        _systemInfo.SystemId = logonUrlUri.Host;
                    }
                }
                finally
                {
                    // The finally block raises these notifications even if the cast or parse
                    // throws, so bindings for the URLs and both hints re-read after every edit,
                    // failed ones included.
                    RaisePropertyChanged("LogonUrl");
                    RaisePropertyChanged("ApiUrl");
                    RaisePropertyChanged("ApiUrlHint");
                    RaisePropertyChanged("DescriptionHint");
                }
            }
        }

        public string ApiUrl
        {
            get
            {
                return this._apiUrl;
            }

            set
            {
                try
                {
                    if (_systemInfo is null)
                    {
                        _systemInfo = new CoBwWsSystemInfo();
                    }

                    _apiUrl = value;
                    // Unlike the logon URL, this text is parsed without trimming.
                    if (string.IsNullOrWhiteSpace(_apiUrl) ||
                        !Uri.TryCreate(_apiUrl, UriKind.Absolute, out var apiUrlUri))
                    {
                        _systemInfo.ApiUrl = null;
                    }
                    else
                    {
                        _systemInfo.ApiUrl = apiUrlUri.AbsoluteUri;
                    }
                }
                finally
                {
                    RaisePropertyChanged("ApiUrl");
                    RaisePropertyChanged("ApiUrlHint");
                }
            }
        }

        /// <summary>
        /// Shows the stored API URL only while the stored logon URL parses as absolute; otherwise
        /// the hint is null.
        /// </summary>
        public string ApiUrlHint
        {
            get
            {
                if (!Uri.TryCreate(
                        (_systemInfo as ICloudSystemInfo)?.LogonUrl,
                        UriKind.Absolute,
                        out var logonUrlUri))
                {
                    return null;
                }

                return _systemInfo?.ApiUrl;
            }
        }

        public string DescriptionHint
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(_systemInfo?.SystemDescription))
                {
                    return null;
                }

                // Example: with no description and a stored logon URL on host h1, the hint is
                // "S/4HC - h1", which ExecutedOkCommand copies into an empty description.
                if (!Uri.TryCreate(
                        (_systemInfo as ICloudSystemInfo)?.LogonUrl,
                        UriKind.Absolute,
                        out var logonUrlUri))
                {
                    return null;
                }

                return $"S/4HC - {logonUrlUri.Host}";
            }
        }

        public bool? DialogResult { get; private set; }

        public ICommand OkCommand
        {
            get
            {
                // A new command object is built on each read of this property.
                return new RelayCommand<object>(
                    this.ExecutedOkCommand,
                    this.CanExecuteOkCommand);
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return new RelayCommand(
                    this.ExecutedCancelCommand,
                    this.CanExecuteCancelCommand);
            }
        }


        public BwWsSystemInfoViewModel()
            : this(null)
        {
        }

        /// <summary>
        /// Only the logon URL is copied to its text field; _apiUrl stays null whatever ApiUrl the
        /// record holds.
        /// </summary>
        public BwWsSystemInfoViewModel(IBwWsSystemInfo systemInfo)
        {
            _systemInfo = systemInfo;
            if (!string.IsNullOrWhiteSpace((_systemInfo as ICloudSystemInfo)?.LogonUrl))
            {
                _logonUrl = ((ICloudSystemInfo)_systemInfo).LogonUrl;
            }
        }

        public IBwWsSystemInfo GetSystemInfo()
        {
            return _systemInfo;
        }

        /// <summary>
        /// Returns false until the record holds a non-blank logon URL, and also when the parameter
        /// is not a dependency object.
        /// </summary>
        private bool CanExecuteOkCommand(object commandParam)
        {
            if (string.IsNullOrWhiteSpace((_systemInfo as ICloudSystemInfo)?.LogonUrl))
            {
                return false;
            }

            if (!(commandParam is DependencyObject dependencyObject))
            {
                return false;
            }

            return !HasValidationErrors(dependencyObject);
        }

        private void ExecutedOkCommand(object commandParam)
        {
            // CanExecuteOkCommand only returns true when _systemInfo is set, so it is non-null
            // here when that check ran first.
            if (string.IsNullOrWhiteSpace(_systemInfo.SystemDescription))
            {
                _systemInfo.SystemDescription = DescriptionHint;
            }

            _systemInfo.CreateSystemId();
            DialogResult = true;
            RequestClose?.Invoke(this, EventArgs.Empty);
        }

        private bool CanExecuteCancelCommand()
        {
            // Cancel stays disabled until something subscribes to RequestClose.
            return RequestClose != null;
        }

        private void ExecutedCancelCommand()
        {
            DialogResult = false;
            RequestClose?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Walks the logical tree depth-first and stops at the first element whose
        /// Validation.HasError is true; a null node counts as error-free.
        /// </summary>
        private static bool HasValidationErrors(DependencyObject dependencyObject)
        {
            if (dependencyObject is null)
            {
                return false;
            }

            return Validation.GetHasError(dependencyObject) ||
                LogicalTreeHelper.GetChildren(dependencyObject)
                .OfType<DependencyObject>()
                .Any(HasValidationErrors);
        }
    }
}
