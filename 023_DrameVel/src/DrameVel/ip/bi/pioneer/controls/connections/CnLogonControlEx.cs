using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BiControls.Properties;
using DrameVel.Cof.ConnectionService.Security;
using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Utilities;
using dramevel.ip.bi.pioneer.core.Exceptions;
using dramevel.ip.bi.pioneer.core.main;
using DpiContextBlock = DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock;
using DrameVel.Cof.Interfaces.Connection.Authentication;
using dramevel.ip.bi.pioneer.core.models;
using CoeMessageType = dramevel.ip.bi.pioneer.common.commands.CoeMessageType;

namespace dramevel.ip.bi.pioneer.controls.connections
{
    public partial class CnLogonControlEx : CnBaseDialog, ILogonControlExAbstraction
    {
        #region Private Declarations

        private delegate void DisplayExceptionDelegate(Exception ex);
        private delegate void DisplayWarningDelegate(string warning);

        private const int DefaultPaddingValue = 3;
        // for BW this is false as the logon method is synchronous and needs additional client-specific
        // logic in the BW plugins where we can't run in the background
        // but might be changed later if the BW specific logic can be changed as well to run in the background
        private const bool AsynchronousBwConnect = false;
        private const bool AsynchronousBoeConnect = true;

        /// <summary>
        /// Milliseconds of typing pause before the BOE URL is checked.
        /// </summary>
        private const int CheckBoeUrlTimerInterval = 1000;

        private readonly CnLogonUserHistory _logonHistory;
        private bool _optionsExtended;
        private bool _logonPending;
        private UIAsyncWorker _uiBackgroundWorker;
        private BackgroundWorker _backgroundWorker;
        private readonly Timer _checkBoeUrlTimer;
        private readonly ErrorProvider _errorProvider;
        private readonly Icon _iconConnectionError;
        private readonly Icon _iconInsecureConnection;
        private readonly Icon _iconWait;
        private readonly bool _showBwSsoLogonDialog;
        private readonly bool _showInaSsoLogonDialog;
        private readonly string _message;
        private readonly bool _showSkipButtonForBoeLogin = true;
        private bool _webServiceUrlSuccessfullyChecked;
        private string _webServiceUrlLastValue;
        private readonly string _launcherUser;
        private readonly bool _showOnlyLanguage;
        private ICrUrlValidatedResult _urlValidateResult;
        #endregion

        #region Public Properties

        /// <summary>
        /// The info for the system which should be logged on
        /// </summary>
        public ISystemInfo CurrentSystem { get; private set; }
        public bool LogonSuccessful { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Instantiates a new logon control instance
        /// </summary>
        /// <param name="systemInfo">The system which has already been set in the pane/window's title</param>
        /// <param name="showSkipButtonForBoeLogin">True, if SAP BusinessObjects BI logon has a skip button</param>
        /// <param name="showUserPasswordFieldsOnly">True, if logon dialog should only show user and password fields</param>
        /// <param name="showBwOrInaSsoLogonDialog">Shows only the language dialog. The SSO information is coming
        /// from the last launcher configuration or user logon</param>
        /// <param name="additionalMessage">Additional Message which could be displayed in the logon dialog</param>
        /// <param name="showOnlyLanguage">True, if only the language field should be shown</param>
        /// <param name="launcherUser">The user given by the launcher configuration</param>
        public CnLogonControlEx(ISystemInfo systemInfo,
                                bool showSkipButtonForBoeLogin,
                                bool showUserPasswordFieldsOnly,
                                bool showBwOrInaSsoLogonDialog,
                                string additionalMessage,
                                bool showOnlyLanguage = false,
                                string launcherUser = null)
        {
            InitializeComponent();
            _launcherUser = launcherUser;
            _showOnlyLanguage = showOnlyLanguage;

            // The following conditional field assignment is required due to Visual Studio Designer support,
            // otherwise Designer might not work in Visual Studio and 3rd party vendors (e.g. Infragistics) 
            if (DesignMode)
                return;

            // Set up the BusinessObjects background worker
            CreateAndInitBoeLogonBackgroundWorker();

            // Add the result control to the bottom of the control
            _bottomFlowLayoutPanel.Controls.Add(_uiBackgroundWorker);

            _webServiceUrlComboBox.FlatStyle = FlatStyle.System;
            _systemComboBox.FlatStyle = FlatStyle.System;
            _authenticationComboBox.FlatStyle = FlatStyle.System;

            _logonHistory = new CnLogonUserHistory();

            // store the current system info
            CurrentSystem = systemInfo;
            _showSkipButtonForBoeLogin = showSkipButtonForBoeLogin;


            // if !null, we show only the sso language dialog
            if (systemInfo is IBwRfcSystemInfo bwRfcSystemInfo)
            {
                bool noSso = bwRfcSystemInfo.SncNoSso;
                if (bwRfcSystemInfo.IsLocal)
                    _showBwSsoLogonDialog = bwRfcSystemInfo.IsSecure && !noSso && showBwOrInaSsoLogonDialog;
                else
                    _showBwSsoLogonDialog = bwRfcSystemInfo.SsoEnabled && showBwOrInaSsoLogonDialog;
            }
            else if (systemInfo is IHttpSystemInfo inaHttpSystem)
            {
                // INA SSO applies to a local system whenever an authentication type is set; a
                // remote one follows its SsoEnabled flag.
                if (inaHttpSystem.IsLocal)
                    _showInaSsoLogonDialog = inaHttpSystem.AuthenticationType != SupportedInaAuthTypes.Basic &&
                                             showBwOrInaSsoLogonDialog;
                else
                    _showInaSsoLogonDialog = inaHttpSystem.SsoEnabled && showBwOrInaSsoLogonDialog;
            }

            _message = additionalMessage;

            _iconInsecureConnection = Resources.warning;
            _iconConnectionError = Resources.warning;
            _iconWait = Resources.wait;

            // Set up the BusinessObjects background worker
            CreateAndInitBoeCheckBackgroundWorker();

            // set up a timer for checking for valid URL
            // this way we delay the check and waiting for a response until the
            // user pauses entering the url
            _checkBoeUrlTimer = new Timer { };
            _checkBoeUrlTimer.Tick += CheckBoeUrlTimer_Tick;
            _checkBoeUrlTimer.Interval = CheckBoeUrlTimerInterval;
            _checkBoeUrlTimer.Stop();

            // initialize the errorprovider with its options
            _errorProvider = new ErrorProvider(this)
            {
                ContainerControl = this
            };

            _errorProvider.SetIconAlignment(_webServiceUrlComboBox, ErrorIconAlignment.MiddleLeft);
            _errorProvider.SetIconPadding(_webServiceUrlComboBox, DefaultPaddingValue);

            string optionsWithArrows = CoLanguageOptions.GetLocalizedText("btn.LogonOptions", "Options", Array.Empty<object>());
            if (!optionsWithArrows.Contains(">>"))
                optionsWithArrows += " >>";
            _optionsButton.Text = optionsWithArrows;

            if (CurrentSystem is CoBoeSystemInfo cboBoeSystem)
            {
                Text = CoLanguageOptions.GetLocalizedText("tit.LogonExBoe", "Logon to SAP BusinessObjects Enterprise", Array.Empty<object>());
                // The URL list is only filled when BOE systems are known; without any, the
                // placeholder below is shown.
                List<CoBoeSystemInfo> cs = CnSession.Instance.BoeHandler.GetBoeSystems();
                _webServiceUrlComboBox.Items.Clear();
                bool serviceUrlFound = false;
                if (cs != null && cs.Count > 0)
                {
                    CoBoeSystemInfo boeSystemServiceUrl = CnSession.Instance.BoeHandler.GetActiveBoeSystem();
                    string currentUrl = CrBoeService.GetServiceUrlFromBoeSystemInfo(boeSystemServiceUrl);
                    foreach (CoBoeSystemInfo systemInfo2 in cs)
                    {
                        string serviceUrl = CrBoeService.GetServiceUrlFromBoeSystemInfo(systemInfo2);
                        if (serviceUrl != null)
                        {
                            _webServiceUrlComboBox.Items.Add(serviceUrl);
                            if (serviceUrl == currentUrl)
                                serviceUrlFound = true;
                        }
                    }

                    // A system launched from a file takes its own URL ahead of the active or first
                    // known system.
                    if (systemInfo.IsLaunchedFromFile)
                    {
                        string urlFromFile = CrBoeService.GetServiceUrlFromBoeSystemInfo(systemInfo as CoBoeSystemInfo);
                        _webServiceUrlComboBox.Text = urlFromFile;
                    }
                    else if (boeSystemServiceUrl != null && serviceUrlFound)
                    {
                        _webServiceUrlComboBox.Text = currentUrl;
                        CurrentSystem = boeSystemServiceUrl;
                    }
                    else if (cs.Count > 0)
                    {
                        var firstBoeSystem = cs[0];
                        string firstUrl = CrBoeService.GetServiceUrlFromBoeSystemInfo(firstBoeSystem);
                        _webServiceUrlComboBox.Text = firstUrl;
                        CurrentSystem = firstBoeSystem;
                    }

                    FillSystemComboBox(cboBoeSystem);
                }

                // An empty URL field gets a pattern showing where host name and port belong.
                if (string.IsNullOrEmpty(_webServiceUrlComboBox.Text))
                    _webServiceUrlComboBox.Text = @"http://<boe server hostname>:<port>/dswsbobje/services/Session";

                if (showUserPasswordFieldsOnly)
                {
                    SetVisibilityAndSizeOfControls(_showSkipButtonForBoeLogin
                        ? LogonHelpers.FieldVisibility.UserNameAndPasswordOnly : LogonHelpers.FieldVisibility.UserNameAndPasswordOnlyWithoutSkipButton,
                        true, AsynchronousBoeConnect);
                }
                else
                {
                    SetVisibilityAndSizeOfControls(_showSkipButtonForBoeLogin ? LogonHelpers.FieldVisibility.BoeLogin : LogonHelpers.FieldVisibility.BoeLoginWithoutSkipButton,
                        true, AsynchronousBoeConnect);
                }
                // The URL is marked as being checked and the timer starts the first check one
                // second later.
                _errorProvider.Icon = _iconWait;
                _errorProvider.SetError(_webServiceUrlComboBox, CoLanguageOptions.GetLocalizedText("lbl.LogonValidating", "Checking availability of BOE system", Array.Empty<object>()));

                // Set the Ok-Button state depending on the current logon data (OK, password)
                _okButton.Enabled = IsConnectionDataComplete();
                _checkBoeUrlTimer.Start();
            }
            else
            {
                Text = CoLanguageOptions.GetLocalizedText("tit.LogonEx", "Logon to System", Array.Empty<object>());
                // SSO applied
                if (CurrentSystem is IDeprecatedHanaOdbcSystemInfo || CurrentSystem is IHttpSystemInfo)
                {
                    if (_showInaSsoLogonDialog)
                    {
                        SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility.LocalLoginSsoUpdateLanguage, false, AsynchronousBwConnect);
                    }
                    else
                    {
                        SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility.Hana, false, AsynchronousBwConnect);
                    }
                }
                else if (_showOnlyLanguage)
                {
                    SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility.LocalLoginSsoUpdateLanguage, false, AsynchronousBwConnect);
                }
                else if (_showBwSsoLogonDialog)
                {
                    SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility.LocalLoginSsoUpdateLanguageAndClient, false, AsynchronousBwConnect);
                }
                else
                {
                    SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility.LocalLogin, false, AsynchronousBwConnect);
                }
            }
        }

        #region Exception Handling


        /// <summary>
        /// Is called when an exception occurs while loading the control
        /// </summary>
        protected override void ProcessUnhandledException(Exception exception)
        {
            // A thread abort is ignored so a dialog that is being torn down does not show an error
            // or close itself.
            if (exception is System.Threading.ThreadAbortException)
                return;

            DisplayExceptionThreadSave(exception);

            // Any other load error is shown and the dialog closes with Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Exception handler for the exception of the background worker to display the exception
        /// </summary>
        private static void DisplayException(Exception ex)
        {
            // Null checks on the session make this safe to call when no session or messenger
            // exists.
            CnSession.Instance?.Messenger?.Add(new CoMessengerConfig(CoeMessageType.Warning, ex));
            CnSession.Instance?.MessageUi?.Show();
        }

        /// <summary>
        /// Marshals to the UI thread when called from a background worker.
        /// </summary>
        private void DisplayExceptionThreadSave(Exception ex)
        {
            if (InvokeRequired)
            {
                Invoke(new DisplayExceptionDelegate(DisplayException), ex);
            }
            else
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Exception handler for the exception of the background worker to display the warning
        /// </summary>
        private static void DisplayWarning(string warning)
        {
            CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, warning));
            CrSession.Instance.MessageUi.Show();
        }

        private void DisplayWarningThreadSave(string warning)
        {
            if (InvokeRequired)
            {
                Invoke(new DisplayWarningDelegate(DisplayWarning), warning);
            }
        }

        #endregion

        /// <summary>
        /// Setup the background worker and connect the event handler with the current object
        /// </summary>
        private void CreateAndInitBoeLogonBackgroundWorker()
        {
            // Removing the old worker control first avoids two workers in the button panel when
            // Cancel recreates it.
            if (_uiBackgroundWorker != null)
                _bottomFlowLayoutPanel.Controls.Remove(_uiBackgroundWorker);

            _uiBackgroundWorker = new UIAsyncWorker
            {
                BlockControl = null,
                CancelButton = _cancelButton,
                LoadingImage = Resources.BackgroundLoadingImage,
                Location = new Point(0, 5),
                Margin = new Padding(0, 5, 0, 0),
                Name = "UiBackgroundWorker",
                Size = new Size(20, 20),
                StopImage = Resources.BackgroundStopImage,
                TabIndex = 0,
                TabStop = false,
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = true
            };
            _uiBackgroundWorker.RunWorkerCompleted += UiBackgroundWorkerRunWorkerCompleted;
            _uiBackgroundWorker.DoWork += UiBackgroundWorkerDoWork;
            _bottomFlowLayoutPanel.Controls.Add(_uiBackgroundWorker);
        }

        /// <summary>
        /// Setup the background worker and connect the event handler with the current object
        /// </summary>
        private void CreateAndInitBoeCheckBackgroundWorker()
        {
            _backgroundWorker = new BackgroundWorker
            {
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = true
            };

            // Register an event handler to handle what the background worker should do
            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
        }
        #endregion

        #region GUI Event Handling

        private void CnLogonControl_Load(object _, EventArgs __)
        {
            try
            {
                if (DesignMode)
                    return;

                CnSession.Instance.DoControlUserAction(this, OnLogonDialogLoad);
            }
            finally
            {
                // The log line is written even when loading fails or runs in design mode.
                CoLogger.ForcedWrite($"User Logon (Password Prompt) Dialog  is ready for '{CurrentSystem?.DisplayName}' {(CurrentSystem != null ? "(" + CurrentSystem.GetType().Name + ")" : string.Empty)}!");
            }
        }

        private void OnLogonDialogLoad()
        {
            if (CurrentSystem == null)
                return;

            // Two characters for BW and BOE; HANA and HTTP systems raise the limit to six below.
            _languageTextBox.MaxLength = 2;

            if (!(CurrentSystem is CoBoeSystemInfo))
            {
                if (CurrentSystem is IHttpSystemInfo)
                {
                    if (CurrentSystem.SystemDescription != null)
                        Text = Text + " " + CurrentSystem.SystemDescription;
                    else if (CurrentSystem.SystemName != null)
                        Text = Text + " " + CurrentSystem.SystemName;
                    else
                        Text = Text + " " + CurrentSystem.SystemId;
                }
                else
                {
                    Text = Text + (CurrentSystem.SystemName != null ? " " + CurrentSystem.SystemName : " " + CurrentSystem.SystemId);
                }
            }

            switch (CurrentSystem)
            {
                case IBwRfcSystemInfo bwSystemInfo:
                    // enable all logon controls and fill them if we have some information
                    _userTextBox.Enabled = true;
                    _passwordTextBox.Enabled = true;

                    var configuration = new UtilitiesConfiguration();
                    string client = bwSystemInfo.Client;

                    // The client falls back to the logon history when the system has none.
                    if (string.IsNullOrEmpty(client))
                        client = _logonHistory.GetSapBwClient(bwSystemInfo.SystemId);

                    if (client != null)
                    {
                        _clientTextBox.Text = client;
                        // A known client without the SSO logon dialog changes the SNC connect
                        // failure count of the system.
                        if (!configuration.ShowSsoLogonDialog.Value)
                        {
                            // remove one retry since we have the correct SNC client now
                            ((IBwRfcSystemInfo)CurrentSystem).IncreaseNoOfSncConnectFailures();
                        }
                    }

                    string language = bwSystemInfo.Language;

                    if (string.IsNullOrEmpty(language))
                        language = _logonHistory.GetLanguage(bwSystemInfo.SystemId);
                    if (!string.IsNullOrEmpty(language))
                        _languageTextBox.Text = language;
                    break;
                case CoBoeSystemInfo boeSystemInfo1:
                    _singleSignOnCheckBox.Checked = boeSystemInfo1.UseSso;
                    break;
                case IDeprecatedHanaOdbcSystemInfo _:
                case IHttpSystemInfo _:
                    _languageTextBox.MaxLength = 6;
                    // HANA and HTTP take the language from history first and only then from the
                    // system, the opposite of BW.
                    string lang = _logonHistory.GetLanguage(CurrentSystem.SystemId);
                    if (string.IsNullOrEmpty(lang))
                    {
                        lang = CurrentSystem is IHttpSystemInfo httpSystemInfo ?
                               httpSystemInfo.Language : ((IDeprecatedHanaOdbcSystemInfo)CurrentSystem).Language;
                    }
                    if (!string.IsNullOrEmpty(lang)) _languageTextBox.Text = lang;
                    break;
            }

            RefreshSingleSignOnRelatedFields();

            // Use the last submitted user if the user was not filled by any other data, e.g. connection history, launcher pioneer configuration
            if (CurrentSystem.IsLaunchedFromFile && !string.IsNullOrEmpty(_launcherUser))
            {
                _userTextBox.Text = _launcherUser;
            }
            else
            {
                _userTextBox.Text = _logonHistory.GetUser(CurrentSystem.SystemId);
            }

            // Shortcut for debugging engineers: pre-fill the password and focus the first empty field
            if (_clientTextBox.Visible && _clientTextBox.Text == string.Empty)
            {
                _clientTextBox.Select();
                // This helper always returns an empty string, so the password field is cleared.
                _passwordTextBox.Text = GetPasswordOnlyForDebugging();
            }
            else if (_userTextBox.Text == string.Empty)
            {
                _passwordTextBox.Text = GetPasswordOnlyForDebugging();
                _userTextBox.Select();
            }
            else
            {
                _passwordTextBox.Text = GetPasswordOnlyForDebugging();
                _passwordTextBox.Select();
            }
        }

        /// <summary>
        /// Shows or hides the logon dialog's fields and resizes the dialog accordingly
        /// </summary>
        /// <param name="fieldVisibility">the desired visibility of the logon dialog's fields</param>
        /// <param name="reserveExtraSpaceForErrorIndicator">if true, space will be reserved after all fields,
        ///                                                  where the error indicator of the connection test
        ///                                                   will be displayed; if false, no space will be redserved</param>
        /// <param name="asynchronousConnect"> flag, whether to show background worker or not </param>
        private void SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility fieldVisibility,
                                                    bool reserveExtraSpaceForErrorIndicator,
                                                     bool asynchronousConnect)
        {
            TableLayoutRowStyleCollection innerLayoutRowStyles = _innerTableLayoutPanel.RowStyles;

            // Each hidden row is set to absolute height zero so no empty space remains; visible
            // rows size to their content.
            if (fieldVisibility.ClientFieldVisible)
            {
                _clientLabel.Visible = true;
                _clientTextBox.Visible = true;
                innerLayoutRowStyles[0].SizeType = SizeType.AutoSize;
            }
            else
            {
                innerLayoutRowStyles[0].SizeType = SizeType.Absolute;
                innerLayoutRowStyles[0].Height = 0;
                _clientLabel.Visible = false;
                _clientTextBox.Visible = false;
            }

            // SSO Landscape (BW and INA) Logon: when using Single Sign On we hide the user and password as we currently don't support User Mapping
            if (fieldVisibility.UserFieldVisible && !_showBwSsoLogonDialog && !_showInaSsoLogonDialog)
            {
                _userLabel.Visible = true;
                _userTextBox.Visible = true;
                innerLayoutRowStyles[1].SizeType = SizeType.AutoSize;
            }
            else
            {
                innerLayoutRowStyles[1].SizeType = SizeType.Absolute;
                innerLayoutRowStyles[1].Height = 0;
                _userTextBox.Visible = false;
                _userLabel.Visible = false;
            }

            // SSO Landscape (BW and INA) Logon: when using Single Sign On we hide the user and password as we currently don't support User Mapping
            if (fieldVisibility.PasswordFieldVisible && !_showBwSsoLogonDialog && !_showInaSsoLogonDialog)
            {
                _passwordLabel.Visible = true;
                _passwordTextBox.Visible = true;
                innerLayoutRowStyles[2].SizeType = SizeType.AutoSize;
            }
            else
            {
                innerLayoutRowStyles[2].SizeType = SizeType.Absolute;
                innerLayoutRowStyles[2].Height = 0;
                _passwordLabel.Visible = false;
                _passwordTextBox.Visible = false;
            }

            if (fieldVisibility.LanguageFieldVisible)
            {
                _languageLabel.Visible = true;
                _languageTextBox.Visible = true;
                innerLayoutRowStyles[3].SizeType = SizeType.AutoSize;
            }
            else
            {
                innerLayoutRowStyles[3].SizeType = SizeType.Absolute;
                innerLayoutRowStyles[3].Height = 0;
                _languageLabel.Visible = false;
                _languageTextBox.Visible = false;
            }

            if (fieldVisibility.WebServiceUrlFieldVisible)
            {
                _webServiceUrlLabel.Visible = true;
                _webServiceUrlComboBox.Visible = true;
                innerLayoutRowStyles[4].SizeType = SizeType.AutoSize;
            }
            else
            {
                innerLayoutRowStyles[4].SizeType = SizeType.Absolute;
                innerLayoutRowStyles[4].Height = 0;
                _webServiceUrlLabel.Visible = false;
                _webServiceUrlComboBox.Visible = false;
            }

            if (fieldVisibility.SystemFieldVisible)
            {
                _systemLabel.Visible = true;
                _systemComboBox.Visible = true;
                innerLayoutRowStyles[5].SizeType = SizeType.AutoSize;
            }
            else
            {
                innerLayoutRowStyles[5].SizeType = SizeType.Absolute;
                innerLayoutRowStyles[5].Height = 0;
                _systemLabel.Visible = false;
                _systemComboBox.Visible = false;
            }

            if (fieldVisibility.AuthenticationFieldVisible)
            {
                _authenticationLabel.Visible = true;
                _authenticationComboBox.Visible = true;
                innerLayoutRowStyles[6].SizeType = SizeType.AutoSize;
            }
            else
            {
                innerLayoutRowStyles[6].SizeType = SizeType.Absolute;
                innerLayoutRowStyles[6].Height = 0;
                _authenticationLabel.Visible = false;
                _authenticationComboBox.Visible = false;
            }

            _innerTableLayoutPanel.PerformLayout();

            TableLayoutRowStyleCollection mainLayoutRowStyles = _mainTableLayoutPanel.RowStyles;

            // single sign-on check box
            if (fieldVisibility.SingleSignOnFieldVisible)
            {
                _singleSignOnCheckBox.Visible = true;
                mainLayoutRowStyles[2].SizeType = SizeType.AutoSize;

                // this will adjust the input and Sso controls currently displayed
                // which is appropriate, since any field visibilities which have
                // been determined till now are our current choice
                // any additions will come as an result of pressing the "options" - button
                RefreshSingleSignOnRelatedFields();
            }
            else
            {
                mainLayoutRowStyles[2].SizeType = SizeType.Absolute;
                mainLayoutRowStyles[2].Height = 0;
                _singleSignOnCheckBox.Visible = false;
            }

            // display error message box
            if (fieldVisibility.InfoTextFieldVisible)
            {
                _infoTextLabel.Visible = true;
                _infoTextLabel.Text = _message;
                mainLayoutRowStyles[3].SizeType = SizeType.AutoSize;
            }
            else
            {
                mainLayoutRowStyles[3].SizeType = SizeType.Absolute;
                mainLayoutRowStyles[3].Height = 0;
                _infoTextLabel.Text = string.Empty;
                _infoTextLabel.Visible = false;
            }

            // adjust the third column according to the error indicator reserve space flag
            _innerTableLayoutPanel.ColumnStyles[1].Width = reserveExtraSpaceForErrorIndicator ? _iconConnectionError.Width : 0;

            // Show 'Skip' button
            _skipButton.Visible = fieldVisibility.SkipButtonVisible;

            // determine if Options button should be visible or not
            _optionsButton.Visible = fieldVisibility.OptionsButtonVisible;

            // background image for different system type
            _topPanel.BackgroundImage = CurrentSystem is CoBoeSystemInfo ?
                                        Resources.sapbobj_logo : Resources.AO_logo;
            _uiBackgroundWorker.Visible = asynchronousConnect;

            // All buttons are widened to the widest one so they line up in the flow panel.
            int maximalWidthButton = 0;
            foreach (Control control in _bottomFlowLayoutPanel.Controls)
            {
                if (control is Button && control.Size.Width > maximalWidthButton)
                {
                    maximalWidthButton = control.Size.Width;
                }
            }

            foreach (Control control in _bottomFlowLayoutPanel.Controls)
            {
                if (control is Button)
                {
                    control.Width = maximalWidthButton;
                }
            }

            SizeMainPopupWindow();
        }

        /// <summary>
        /// checks which of the _*Label and _*TextBox needs to be visible and resizes the main dialog window accordingly
        /// to leave no space left
        /// </summary>
        private void SizeMainPopupWindow()
        {
            // inner table layout will be snug against the right edge of the table layout
            _bottomFlowLayoutPanel.PerformLayout();
            _innerTableLayoutPanel.PerformLayout();
            int preferredWidth = _innerTableLayoutPanel.PreferredSize.Width;
            int preferredHeight = _innerTableLayoutPanel.PreferredSize.Height;
            int width = _bottomFlowLayoutPanel.PreferredSize.Width;
            int height = _bottomFlowLayoutPanel.PreferredSize.Height;
            // The dialog is as wide as the wider of fields and buttons, and as tall as the bottom
            // of the button panel.
            _mainTableLayoutPanel.Width = (width > preferredWidth) ? width : preferredWidth;
            _innerTableLayoutPanel.Width = preferredWidth;
            _innerTableLayoutPanel.Height = preferredHeight;
            _bottomFlowLayoutPanel.Width = width;
            _bottomFlowLayoutPanel.Height = height;
            _mainTableLayoutPanel.Height = _bottomFlowLayoutPanel.Location.Y + _bottomFlowLayoutPanel.Height;
            _mainTableLayoutPanel.PerformLayout();
            ClientSize = new Size(_mainTableLayoutPanel.Width, _mainTableLayoutPanel.Height);
            PerformLayout();
        }

        protected void RefreshSingleSignOnRelatedFields()
        {
            // it might have already been determined by system profile configuration that we don't
            // want to use single sign-on, in this case SsoEnabled is true and we don't want to hide the input fields
            if (CurrentSystem is CoBoeSystemInfo boeSystemInfo)
            {
                // after all, we'll display them, since a combination of Secure Login BiCam
                // might not (yet) be supported, but a password prompt might allow login
                _userTextBox.Enabled = true;
                _passwordTextBox.Enabled = true;

                // enabled and visible only applies to the check box itself;
                // whether a check box is enabled or visible will only be switched by user interaction with the options button

                _singleSignOnCheckBox.Visible = false;
                _singleSignOnCheckBox.Enabled = false;

                // When using @OpenID, we cant allow the user to enter the password since itÄs handled by 3rd party SSO
                if (boeSystemInfo.LastUsedAuthentication == "OpenID")
                {
                    _userTextBox.Enabled = false;
                    _passwordTextBox.Enabled = false;

                    _userTextBox.Clear();
                    _passwordTextBox.Clear();
                }
                else if (boeSystemInfo.LastUsedAuthentication == CrAuthItem.WINAD_AUTHENTICATION_NAME)
                {
                    // The check box is visible only while the options area is extended.
                    _singleSignOnCheckBox.Visible = _optionsExtended;
                    _singleSignOnCheckBox.Enabled = true;
                }
                else
                    return;
                // With Windows AD and the box ticked, the credentials come from Windows, so the
                // input fields are disabled.
                if (!_singleSignOnCheckBox.Checked)
                    return;
                _userTextBox.Enabled = false;
                _passwordTextBox.Enabled = false;
            }
            else
            {
                _singleSignOnCheckBox.Enabled = false;
                _singleSignOnCheckBox.Visible = false;
            }
        }

        private bool BoeSupportsSso
        {
            get
            {
                // True only when the last used authentication is Windows AD and the SSO check box
                // is ticked.
                return CurrentSystem is CoBoeSystemInfo boeSystemInfo
                    && boeSystemInfo.LastUsedAuthentication != null
                    && boeSystemInfo.LastUsedAuthentication == CrAuthItem.WINAD_AUTHENTICATION_NAME
                    && _singleSignOnCheckBox.Checked;
            }
        }

        /// <summary>
        /// Gets a value indicating whether all required input fields are filled. Not to be used by other plugins.
        /// </summary>
        /// <returns>True, if all requested input fields are filled.</returns>
        private bool IsConnectionDataComplete()
        {
            if (!(CurrentSystem is CoBoeSystemInfo boeSystemInfo))
                return true;

            // For BOE, OK needs a user name or Windows AD SSO, a selected authentication, a
            // successfully checked URL and no logon in progress.
            bool result = _userTextBox.Text != string.Empty || BoeSupportsSso;
            if (boeSystemInfo.LastUsedAuthentication == string.Empty) result = false;
            if (_authenticationComboBox.Text == string.Empty) result = false;
            if (!_webServiceUrlSuccessfullyChecked) result = false;
            if (_logonPending) result = false;

            // OpenID needs no user name, so a checked URL alone enables OK, overriding the checks
            // above including a pending logon.
            if ((boeSystemInfo.LastUsedAuthentication == "OpenID") && _webServiceUrlSuccessfullyChecked)
                result = true;

            return result;
        }

        /// <summary>
        /// This should only be used for debugging! So we can pass in a password, for debugging.
        /// </summary>
        private static string GetPasswordOnlyForDebugging()
        {
            string passwd = string.Empty;
            return passwd;
        }

        /// <summary>
        /// toggle between "smaller" base logon control and the "bigger" extended (aka: with web service url field, cms, system)
        /// logon control, changing the controls' button text accordingly
        /// </summary>
        private void OptionsButton_Click(object _, EventArgs __)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
                {
                    string optionsWithArrows;
                    if (_optionsExtended)
                    {
                        // return to non-extended state
                        _optionsExtended = false;

                        // The currently visible field tells which layout family to return to: URL
                        // for BOE, client for BW, otherwise HANA.
                        if (_webServiceUrlComboBox.Visible)
                        {
                            SetVisibilityAndSizeOfControls(_showSkipButtonForBoeLogin
                                ? LogonHelpers.FieldVisibility.BoeLogin : LogonHelpers.FieldVisibility.BoeLoginWithoutSkipButton,
                                true,
                                AsynchronousBoeConnect);
                        }
                        else if (_clientTextBox.Visible)
                        {
                            SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility.LocalLogin, false, AsynchronousBwConnect);
                        }
                        else
                        {
                            SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility.Hana, false, AsynchronousBwConnect);
                        }

                        optionsWithArrows = CoLanguageOptions.GetLocalizedText("btn.LogonOptions", "Options", Array.Empty<object>());
                        if (!optionsWithArrows.Contains(">>"))
                            optionsWithArrows += " >>";
                        _optionsButton.Text = optionsWithArrows;
                    }
                    else
                    {
                        _optionsExtended = true;

                        if (_webServiceUrlComboBox.Visible)
                        {
                            SetVisibilityAndSizeOfControls(_showSkipButtonForBoeLogin
                                ? LogonHelpers.FieldVisibility.BoeLoginWithOptions : LogonHelpers.FieldVisibility.BoeLoginWithOptionsWithoutSkipButton,
                                true,
                                AsynchronousBoeConnect);
                        }
                        else if (_clientTextBox.Visible)
                        {
                            SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility.LocalLoginWithOptions, false, AsynchronousBwConnect);
                        }
                        else
                        {
                            SetVisibilityAndSizeOfControls(LogonHelpers.FieldVisibility.HanaWithOptions, false, AsynchronousBwConnect);
                        }

                        optionsWithArrows = CoLanguageOptions.GetLocalizedText("btn.LogonOptions", "Options", Array.Empty<object>());
                        if (!optionsWithArrows.Contains("<<"))
                            optionsWithArrows += " <<  ";
                        _optionsButton.Text = optionsWithArrows;
                    }
                });
        }


        /// <summary>
        /// OK Button - Pressed
        ///
        /// For SAP BW. Tries to logon with a connection.
        /// If the logon has been successful the hourglass cursor is set, but the dialog stays open.
        /// The dialog closes when the workbook has been opened and the system is ready to be used.
        /// </summary>
        private void OkButton_Click(object _, EventArgs __)
        {
            // show error setting an insecure connection, the only possible option seem to be "ignore"
            if (_urlValidateResult?.ConnectionSecurityStatus == ConnectionSecurityStatus.Insecure
                && _urlValidateResult.ConnectionValidationStatus != ConnectionValidationStatus.Validating)
            {
                // An insecure URL still in validation is not handled here; only a finished check
                // decides whether the logon may go on.
                bool canContinue = ConnectionSecurityHandler.CanConnectSecurely(CurrentSystem, _urlValidateResult.ConnectionSecurityStatus);
                bool isUrlValid = _urlValidateResult.ConnectionValidationStatus == ConnectionValidationStatus.Valid;
                HandleInsecureConnectionSteps(canContinue, isUrlValid);
                // If a secure connection is not possible the dialog stays open with result None
                // and no logon is attempted.
                if (!canContinue)
                {
                    // don't stop since logon dialog should not stop because of connection URL secure check
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            // The pending flag is set before the logon so IsConnectionDataComplete keeps OK
            // disabled and BOE success handling writes history; it is reset after HandleOKButton
            // returns.
            _logonPending = true;
            _okButton.Enabled = false;

            // don't stop since logon dialog should not stop because of logon (pressing ok button) - user can also cancel the logon running with aborting background worker
            DialogResult = DialogResult.None;

            // Cancelling here is that we currently don't support logonHistory
            // as the user could cancel while connecting, which we don't support
            _cancelButton.Enabled = false;

            HandleOKButton(null);

            _logonPending = false;
            _cancelButton.Enabled = true;
            _okButton.Enabled = IsConnectionDataComplete();
        }

        /// <summary>
        /// Runs the logon for the current system.
        /// </summary>
        /// <param name="e">The background worker's arguments, or null when not called from a background worker.</param>
        private void HandleOKButton(DoWorkEventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
                {
                    try
                    {
                        bool logonSuccessful;

                        Cursor.Current = Cursors.WaitCursor;

                        switch (CurrentSystem)
                        {
                            // BW System is set to secure connect
                            case IBwRfcSystemInfo secureBw:
                                {
                                    // exchange client (mandt)
                                    secureBw.Client = _clientTextBox.Text;

                                    // set language
                                    secureBw.Language = _languageTextBox.Text;

                                    CoLogger.Write($"Try to connect to '{secureBw.Alias}' with client {secureBw.Client} and language {secureBw.Language}.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);

                                    if (_showBwSsoLogonDialog)
                                    {
                                        // BW SSO handling
                                        secureBw.EnableSnc(null);
                                        logonSuccessful = _showOnlyLanguage
                                            || CrSession.Instance.ConnectionManager.TrySsoLogon(secureBw, true);
                                    }
                                    else // standard BW connect
                                    {
                                        logonSuccessful = _showOnlyLanguage
                                            || CrSession.Instance.ConnectionManager.Logon(secureBw, _userTextBox.Text, _passwordTextBox.Text);
                                    }

                                    if (logonSuccessful)
                                    {
                                        //store user history if we have an logon
                                        _logonHistory.StoreSapBwUser(secureBw.SystemId, _userTextBox.Text, _clientTextBox.Text, _languageTextBox.Text);
                                        _logonHistory.Save();
                                        LogonSuccessful = true;
                                    }
                                    else
                                    {
                                        LogonSuccessful = false;
                                    }

                                    break;
                                }
                            // INA Login with items which might need also 100% consistency check
                            case IDeprecatedHanaOdbcSystemInfo hanaOdbcSystemInfo:
                                {
                                    // Optimize the logon process
                                    CoLogger.Write(hanaOdbcSystemInfo.Alias, CoLogger.Severity.Verbose, null);
                                    hanaOdbcSystemInfo.Language = _languageTextBox.Text;

                                    logonSuccessful =
                                        CrSession.Instance.ConnectionManager.Logon(hanaOdbcSystemInfo, _userTextBox.Text, _passwordTextBox.Text);

                                    if (logonSuccessful)
                                    {
                                        //Save the last successful logon information.
                                        _logonHistory.StoreHanaUser(hanaOdbcSystemInfo.SystemId, _userTextBox.Text,
                                                                    _languageTextBox.Text);
                                        _logonHistory.Save();
                                        LogonSuccessful = true;
                                    }
                                    // Just show error messages when not called in a background worker. otherwise the message should be collected and displayed after the background worker has finished
                                    else if (e == null)
                                    {
                                        CrSession.Instance.MessageUi.Show();
                                        LogonSuccessful = false;
                                    }
                                    else
                                    {
                                        LogonSuccessful = false;
                                    }

                                    break;
                                }
                            // INA Login
                            case IHttpSystemInfo httpSystemInfo:
                                {
                                    CoLogger.Write(httpSystemInfo.Alias, CoLogger.Severity.Verbose, null);
                                    // get the information from the dialog
                                    httpSystemInfo.Language = _languageTextBox.Text;

                                    IHttpSystemInfo httpSystem = httpSystemInfo;

                                    // Optimize the logon process
                                    // set the language again, as the object may be new created.
                                    httpSystem.Language = _languageTextBox.Text;
                                    CoLogger.Write(httpSystemInfo.Alias, CoLogger.Severity.Verbose);
                                    logonSuccessful = _showInaSsoLogonDialog
                                        ? CrSession.Instance.ConnectionManager.TrySsoLogon(httpSystem)
                                        : CrSession.Instance.ConnectionManager.Logon(httpSystemInfo,
                                                                                     _userTextBox.Text, _passwordTextBox.Text);

                                    if (logonSuccessful)
                                    {
                                        //Save the last successful logon information.
                                        _logonHistory.StoreHanaUser(httpSystemInfo.SystemId, _userTextBox.Text,
                                                                    _languageTextBox.Text);
                                        _logonHistory.Save();
                                        LogonSuccessful = true;
                                    }
                                    // Just show error messages when not called in a background worker. otherwise the message should be collected and displayed after the background worker has finished
                                    else if (e == null)
                                    {
                                        CrSession.Instance.MessageUi.Show();
                                        LogonSuccessful = false;
                                    }
                                    else
                                    {
                                        LogonSuccessful = false;
                                    }

                                    break;
                                }
                            // BOE login
                            case CoBoeSystemInfo boeSystemInfo:
                                CoLogger.Write("Handle OK button for BOE system", CoLogger.Severity.Information, null);
                                // remove trailing '/' for later comparison, since in the login dialog it is possible to enter a url with or without a trailing '/'
                                boeSystemInfo.SessionServiceUrl = boeSystemInfo.SessionServiceUrl.TrimEnd(new char[] { '/' });
                                boeSystemInfo.AddCmsSystem(_systemComboBox.Text);
                                boeSystemInfo.SupportsSso = BoeSupportsSso;

                                // Optimize the logon process
                                CoLogger.Write(CurrentSystem.Alias, CoLogger.Severity.Verbose, null);
                                logonSuccessful = CrSession.Instance.ConnectionManager.Logon(CurrentSystem, _userTextBox.Text, _passwordTextBox.Text);

                                if (logonSuccessful)
                                {
                                    CoLogger.Write("ConnectionManager.LogonDialogCallback return successfully for BOE system", CoLogger.Severity.Information);
                                    CoLogger.Write($"Logon pending: {_logonPending}", CoLogger.Severity.Information);
                                    CoLogger.Write($"BoeSupportsSso: {BoeSupportsSso}", CoLogger.Severity.Information);

                                    // The BOE user, handler entry and history are only written
                                    // while a logon is pending; a success that arrives after
                                    // Cancel has reset the flag is ignored here.
                                    if (_logonPending)
                                    {
                                        CnSession.Instance.BoeHandler.BoeUser.Value = _userTextBox.Text;

                                        if (BoeSupportsSso)
                                        {
                                            CrSession.Instance.BoeHandler.SetBoeUserToWindowsUser();
                                        }

                                        CnSession.Instance.BoeHandler.AddOrUpdateBoeSystem((CoBoeSystemInfo)CurrentSystem);
                                        _logonHistory.StoreUser(CurrentSystem.SystemId, _userTextBox.Text);
                                        _logonHistory.Save();
                                        LogonSuccessful = true;
                                    }
                                }
                                else
                                {
                                    CoLogger.Write("ConnectionManager.LogonDialogCallback return false for BOE system", CoLogger.Severity.Information);
                                    if (_logonPending && e == null)
                                    {
                                        CrSession.Instance.MessageUi.Show();
                                    }
                                    LogonSuccessful = false;
                                }
                                break;
                            default:
                                // The default logon procedure
                                CoLogger.Write(CurrentSystem.Alias, CoLogger.Severity.Verbose, null);
                                logonSuccessful = CrSession.Instance.ConnectionManager.Logon(CurrentSystem, _userTextBox.Text, _passwordTextBox.Text);
                                if (logonSuccessful)
                                {
                                    //Save the last successful logon information.
                                    _logonHistory.StoreUser(CurrentSystem.SystemId, _userTextBox.Text);
                                    _logonHistory.Save();
                                    LogonSuccessful = true;
                                }
                                // Just show error messages when not called in a background worker. otherwise the message should be collected and displayed after the background worker has finished
                                else if (e == null)
                                {
                                    CrSession.Instance.MessageUi.Show();
                                    LogonSuccessful = false;
                                }
                                else
                                {
                                    LogonSuccessful = false;
                                }

                                break;
                        }

                        if (logonSuccessful)
                            DialogResult = _logonPending ? DialogResult.OK : DialogResult.None;
                        else if (e == null)
                            _passwordTextBox.Text = string.Empty;
                    }
                    catch (LogonSwitchToInsecureException)
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                    catch (LogonCancelledException)
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                    catch (CoLogonException logonEx)
                    {
                        using (new DpiContextBlock())
                        {
                            using (CnBaseErrorDialog errorDialog = new CnLogonErrorDialog())
                            {
                                if (!string.IsNullOrEmpty(logonEx.BackendMessage))
                                {
                                    errorDialog.Message = logonEx.BackendMessage;
                                }
                                errorDialog.ShowDialog();
                            }
                        }

                        Cursor.Current = Cursors.Default;
                    }
                    catch (CoConnectionException coEx)
                    {
                        using (new DpiContextBlock())
                        {
                            using (CnBaseErrorDialog errorDlg = new CnConnectionErrorDialog())
                            {
                                if (!string.IsNullOrEmpty(coEx.BackendMessage))
                                {
                                    errorDlg.Message = coEx.BackendMessage;
                                }
                                errorDlg.ShowDialog();
                            }
                        }

                        Cursor.Current = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        // Marking the background run as cancelled makes
                        // UiBackgroundWorkerRunWorkerCompleted remove the connection instead of
                        // reporting OK.
                        if (e != null)
                        {
                            e.Cancel = true;
                        }

                        // For BOE the error is only reported while a logon is pending, so a
                        // failure after the user cancelled stays silent.
                        if (CurrentSystem is CoBoeSystemInfo)
                        {
                            if (_logonPending)
                            {
                                CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
                            }
                        }
                        else
                        {
                            CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex));
                        }
                    }
                    finally
                    {
                        // Any outcome other than OK ends the pending state, so
                        // IsConnectionDataComplete can enable the OK button again.
                        if (DialogResult != DialogResult.OK)
                        {
                            // Only a non-secure BW system gets its user and password fields
                            // re-enabled and its password cleared; secure BW keeps the SSO state.
                            if (CurrentSystem is IBwRfcSystemInfo bwSystemInfo && !bwSystemInfo.IsSecure)
                            {
                                // reset the input fields to have the old user data
                                _userTextBox.Enabled = true;
                                _passwordTextBox.Enabled = true;
                                _passwordTextBox.Text = string.Empty;
                            }

                            _logonPending = false;
                        }
                    }
                });
        }

        private void UiBackgroundWorkerDoWork(object _, DoWorkEventArgs e)
        {
            // The pending flag is set on the worker thread before logging on so that
            // HandleOKButton treats this run as a real logon.
            _logonPending = true;
            HandleOKButton(e);
        }

        private void UiBackgroundWorkerRunWorkerCompleted(object _, RunWorkerCompletedEventArgs e)
        {
            _logonPending = false;

            // A cancelled run drops the half-opened connection and keeps the dialog open for
            // another try.
            if (e.Cancelled)
            {
                CrSession.Instance.ConnectionManager.RemoveConnection(CurrentSystem);
                DialogResult = DialogResult.None;
                _okButton.Enabled = IsConnectionDataComplete();
                return;
            }

            // A worker error removes the connection and closes with Abort; a run without error is
            // treated as OK.
            if (e.Error != null)
            {
                CrSession.Instance.ConnectionManager.RemoveConnection(CurrentSystem);
                DialogResult = DialogResult.Abort;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }

            _okButton.Enabled = IsConnectionDataComplete();
        }

        private void SkipButton_Click(object _, EventArgs __)
        {
            // Close runs first and the result is set to Ignore afterwards, overriding the Cancel
            // result the button carries from the designer.
            Close();
            DialogResult = DialogResult.Ignore;
        }

        private void CancelButton_Click(object _, EventArgs __)
        {
            // While a logon is pending, Cancel replaces both background workers with fresh ones,
            // abandoning the running ones, and keeps the dialog open.
            if (_logonPending)
            {
                CreateAndInitBoeCheckBackgroundWorker();
                CreateAndInitBoeLogonBackgroundWorker();
                _logonPending = false;
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            _okButton.Enabled = IsConnectionDataComplete();
            // For a BW SSO logon, SNC is switched off again so the next SSO logon starts from a
            // clean state.
            if (CurrentSystem is IBwRfcSystemInfo bwSystemInfo && _showBwSsoLogonDialog)
            {
                // for next sso logon disable snc
                bwSystemInfo.DisableSnc();
            }
        }

        DialogResult ILogonControlExAbstraction.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        DialogResult ILogonControlExAbstraction.ShowDialog()
        {
            return ShowDialog();
        }

        /// <summary>
        /// queries the server list in the currently active <see cref="CnSession"/> object and compares the entered
        /// values for host, port and session url with the currently available list
        /// </summary>
        /// <param name="serviceUrl">The entered service URL</param>
        /// <returns>if found returns the boe system info which characterizes the currently entered system and null if anything unexpected happens</returns>
        private static CoBoeSystemInfo GetBoeSystemInfoFromServiceUrl(
            string serviceUrl)
        {
            // Only an absolute URI can be matched against the known systems; anything else gives
            // null.
            if (!Uri.TryCreate(serviceUrl, UriKind.Absolute, out Uri enteredUri))
            {
                CoLogger.Write($"No valid URL entered for service, Url = '{serviceUrl}'");
                return null;
            }

            string strPort = enteredUri.Port.ToString();
            string strSessionServiceUrl = enteredUri.AbsolutePath.Trim('/');
            return CnSession.Instance.BoeHandler.GetBoeSystems().FirstOrDefault(
                s => string.Equals(s.Scheme, enteredUri.Scheme, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(s.Hostname, enteredUri.Host, StringComparison.OrdinalIgnoreCase) &&
                    ((string.IsNullOrWhiteSpace(s.Port) && enteredUri.IsDefaultPort) ||
                    string.Equals(s.Port, strPort)) &&
                    !string.IsNullOrWhiteSpace(s.SessionServiceUrl) &&
                    string.Equals(s.SessionServiceUrl.Trim('/'), strSessionServiceUrl, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Saves the current selected authentication for the next logon.
        /// </summary>
        private void AuthenticationComboBox_SelectedValueChanged(object _, EventArgs __)
        {
            // Save in memory only. Should only be necessary when dialog is being closed, but also on change of textbox. This should prevent save/lock over file system on every change.
            var currentSystem = (CoBoeSystemInfo)CurrentSystem;
            // Assumes a BOE system and a CrAuthItem selection; the box is filled only for BOE
            // systems.
            string currentAuth = ((CrAuthItem)_authenticationComboBox.SelectedItem).Name;
            // Only the in-memory system info is updated here, not saved to a file.
            currentSystem.LastUsedAuthentication = currentAuth;

            // changing to/from Secure Login BiCam - showing/hiding the input controls amongst other reasons for calling this method
            RefreshSingleSignOnRelatedFields();
            SizeMainPopupWindow();
            _okButton.Enabled = IsConnectionDataComplete();
        }

        /// <summary>
        /// Triggers the check for a valid web service url ... if the current url has changed and is valid
        /// </summary>
        private void TriggerWebServiceUrlCheck()
        {
            // The check is skipped for an empty URL or one equal, ignoring case, to the last
            // checked value, so typing the same text again does not restart it.
            string currentCheck = _webServiceUrlComboBox.Text?.Trim();
            if (string.IsNullOrWhiteSpace(currentCheck) ||
                string.Equals(currentCheck, _webServiceUrlLastValue, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Text that is not even a relative URI is ignored without updating the last value, so
            // it is re-examined when the text changes.
            if (!Uri.TryCreate(currentCheck, UriKind.RelativeOrAbsolute, out Uri enteredUri))
            {
                return;
            }

            _webServiceUrlLastValue = currentCheck;

            if (!(CurrentSystem is CoBoeSystemInfo boeSystemInfo))
                return;

            // here we have a valid URL, at least according to the rules of Uri.TryCreate
            CoBoeSystemInfo currentInfo = GetBoeSystemInfoFromServiceUrl(currentCheck);
            if (currentInfo == null)
            {
                // A relative URI passes the first test but cannot give scheme, host and port, so
                // it is reported as failed and OK stays disabled.
                if (!Uri.TryCreate(currentCheck, UriKind.Absolute, out Uri enteredAbsoluteUri))
                {
                    CoLogger.Write($"No valid URL entered for service, Url = {currentCheck}", CoLogger.Severity.Verbose);
                    _errorProvider.Icon = _iconConnectionError;
                    _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    _errorProvider.SetError(_webServiceUrlComboBox, CoLanguageOptions.GetLocalizedText("lbl.LogonValidationFailed", "Checking availability of BOE system failed", Array.Empty<object>()));
                    _authenticationComboBox.Items.Clear();
                    _okButton.Enabled = false;
                    return;
                }

                currentInfo = (CoBoeSystemInfo)((ICloneable)CurrentSystem).Clone();
                currentInfo.Scheme = enteredAbsoluteUri.Scheme;
                currentInfo.Hostname = enteredAbsoluteUri.Host;
                currentInfo.Port = enteredAbsoluteUri.Port.ToString();
                currentInfo.SessionServiceUrl = enteredAbsoluteUri.AbsolutePath;
                currentInfo.SystemId = string.Empty;
                if (!string.IsNullOrWhiteSpace(currentInfo.Hostname))
                {
                    currentInfo.SystemId += currentInfo.Hostname;
                }
                currentInfo.SystemName = currentInfo.SystemId;
                currentInfo.RuntimeId = currentInfo.SystemId;
            }

            // The old system is deactivated before the new one becomes active and current, so only
            // one BOE system is active at a time.
            boeSystemInfo.Active = false;
            currentInfo.Active = true;
            FillSystemComboBox(currentInfo);

            CurrentSystem = currentInfo;
            CnSession.Instance.BoeHandler.SetActiveBoeSystem(currentInfo, false);
            // logon history user items dependent from (new) system url
            if (!string.IsNullOrEmpty(_logonHistory.GetUser(CurrentSystem.SystemId)))
            {
                    _userTextBox.Text = _logonHistory.GetUser(CurrentSystem.SystemId);
            }

            _webServiceUrlSuccessfullyChecked = false;

            // Stopping and restarting the timer restarts the one-second delay, so the background
            // check only runs after the user stops typing.
            _checkBoeUrlTimer.Stop();
            _errorProvider.Icon = _iconWait;
            _errorProvider.SetError(_webServiceUrlComboBox, CoLanguageOptions.GetLocalizedText("lbl.LogonValidating", "Checking availability of BOE system", Array.Empty<object>()));
            _okButton.Enabled = false;
            _checkBoeUrlTimer.Start();
        }

        /// <summary>
        /// checks for a url only if the trimmed version is not empty and the css web service url is not the same
        /// </summary>
        private void WebServiceUrlComboBox_TextChanged(object _, EventArgs __)
        {
            TriggerWebServiceUrlCheck();
        }

        /// <summary>
        /// Refreshes the Ok Button state.
        /// </summary>
        private void UserTextBox_TextChanged(object _, EventArgs __)
        {
            // Set the Ok-Button state depending on the current logon data (OK, password)
            _okButton.Enabled = IsConnectionDataComplete();
        }

        /// <summary>
        /// Refreshes the Ok Button status.
        /// </summary>
        private void SingleSignOnCheckBox_CheckedChanged(object _, EventArgs __)
        {
            if (CurrentSystem is CoBoeSystemInfo boebSystemInfo)
            {
                boebSystemInfo.UseSso = _singleSignOnCheckBox.Checked;
            }

            RefreshSingleSignOnRelatedFields();

            // Set the Ok-Button state depending on the current logon data (OK, password)
            _okButton.Enabled = IsConnectionDataComplete();
        }

        /// <summary>
        /// Fills the combo box as well as the _systemInfo with the cms names available.
        /// </summary>
        /// <param name="systemInfo">System info referring the current boe webservice information.</param>
        private void FillSystemComboBox(CoBoeSystemInfo systemInfo)
        {
            // The text is cleared too so an old CMS name does not remain when the new system has
            // none.
            _systemComboBox.Text = string.Empty;
            _systemComboBox.Items.Clear();
            List<string> cmsNames = systemInfo.CMSNames;
            if ((cmsNames != null) && (cmsNames.Count > 0))
            {
                foreach (string name in cmsNames)
                {
                    _systemComboBox.Items.Add(name);
                }

                // The first CMS name is preselected when any exist.
                _systemComboBox.Text = cmsNames[0];
            }
        }

        private void FillAuthenticationComboBoxWithRestApi(IEnumerable<CrAuthItem> supportedAuthentications)
        {
            var systeminfo = (CoBoeSystemInfo)CurrentSystem;

            _authenticationComboBox.Items.Clear();

            // Without a session service URL the box stays empty, so IsConnectionDataComplete keeps
            // OK disabled.
            if (!string.IsNullOrWhiteSpace(systeminfo.SessionServiceUrl))
            {
                var customItems = new List<CrAuthItem>();
                customItems.Add(new CrAuthItem("secEnterprise", "secEnterprise"));
                customItems.Add(new CrAuthItem("OpenID", "OpenID"));

                foreach (CrAuthItem customItem in customItems)
                {
                    int index = _authenticationComboBox.Items.Add(customItem);

                    // use an informed selection.
                    if ((systeminfo.LastUsedAuthentication != null) && (systeminfo.LastUsedAuthentication == customItem.Name))
                    {
                        _authenticationComboBox.SelectedIndex = index;
                    }
                }

                // If the lastUsedAuthentication is empty, but something has come back from the system info, choose the first.
                if (_authenticationComboBox.SelectedIndex == -1 && _authenticationComboBox.Items.Count > 0)
                {
                    _authenticationComboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Fill the AuthenticationComboBox with information from the webservice.
        /// </summary>
        /// <param name="iLstSupportedAuthentications">A list of CrAuthItem objects containing the name and value.</param>
        private void FillAuthenticationComboBox(IEnumerable<CrAuthItem> iLstSupportedAuthentications)
        {
            var systeminfo = (CoBoeSystemInfo)CurrentSystem;
            _authenticationComboBox.Items.Clear();
            foreach (CrAuthItem item in iLstSupportedAuthentications)
            {
                int index = _authenticationComboBox.Items.Add(item);

                // use an informed selection.
                if ((systeminfo.LastUsedAuthentication != null) && (systeminfo.LastUsedAuthentication == item.Name))
                {
                    _authenticationComboBox.SelectedIndex = index;
                }
            }

            // If the lastUsedAuthentication is empty, but something has come back from the system info, choose the first.
            if (_authenticationComboBox.SelectedIndex == -1 && _authenticationComboBox.Items.Count > 0)
            {
                _authenticationComboBox.SelectedIndex = 0;
            }
        }
        #endregion

        #region Background Worker
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var systemInfo = (CoBoeSystemInfo)e.Argument;
            string warning;
            try
            {
                // This runs on a worker thread, so the result is written to the field and also
                // returned in e.Result for the completed handler.
                CrBoeService.Instance.CheckBoeSystem(systemInfo, ref _urlValidateResult, out warning);

                if (!string.IsNullOrEmpty(warning))
                {
                    // A warning is only shown when called off the UI thread;
                    // DisplayWarningThreadSave does nothing otherwise.
                    DisplayWarningThreadSave(warning);
                }
            }
            catch (Exception ex)
            {
                DisplayExceptionThreadSave(ex);
            }

            e.Result = _urlValidateResult;
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled check, or one ending after the dialog is closing, only clears the URL
            // error mark and changes nothing else.
            if (e.Cancelled || IsDisposed || Disposing)
            {
                _errorProvider.SetError(_webServiceUrlComboBox, string.Empty);
                return;
            }

            if (e.Error != null)
            {
                CoLogger.Write($"Error in DoWork of backgroundWorker, ErrorMessage: {e.Error.Message}, Error: {e.Error}", CoLogger.Severity.Warning);
                _errorProvider.Icon = _iconConnectionError;
                _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                _errorProvider.SetError(_webServiceUrlComboBox, CoLanguageOptions.GetLocalizedText("lbl.LogonValidationFailed", "Checking availability of BOE system was failed", Array.Empty<object>()));
                _okButton.Enabled = false;
                return;
            }

            ICrUrlValidatedResult urlValidateResult = e.Result as ICrUrlValidatedResult;
            // A missing result, for example after an exception in the check, leaves the current
            // state of the dialog unchanged.
            if (urlValidateResult == null)
                return;

            // on invalid show error, no continue possible
            switch (urlValidateResult.ConnectionValidationStatus)
            {
                case ConnectionValidationStatus.Valid:
                    {
                        _webServiceUrlSuccessfullyChecked = true;

                        // remove old error messages if they was displayed
                        _errorProvider.SetError(_webServiceUrlComboBox, null);
                        // The authentication box is enabled only while the URL box is enabled.
                        if (_webServiceUrlComboBox.Enabled)
                        {
                            _authenticationComboBox.Enabled = true;
                        }

                        // The SSO check box is ticked only for a BOE system last used with Windows
                        // AD and with SSO chosen before.
                        _singleSignOnCheckBox.Checked = CurrentSystem is CoBoeSystemInfo boeSystemInfo1
                            && boeSystemInfo1.LastUsedAuthentication == CrAuthItem.WINAD_AUTHENTICATION_NAME
                            && boeSystemInfo1.UseSso;

                        // A configuration switch decides whether a fixed list of two entries is
                        // offered or the methods reported by the server.
                        if (DataSourceConfiguration.Instance.EnableBipAuthenticationWithRestApi.Value)
                        {
                            FillAuthenticationComboBoxWithRestApi(urlValidateResult.SupportedAuthentications);
                        }
                        else
                        {
                            FillAuthenticationComboBox(urlValidateResult.SupportedAuthentications);
                        }

                        SizeMainPopupWindow();
                        _okButton.Enabled = IsConnectionDataComplete();
                    }
                    break;
                case ConnectionValidationStatus.Invalid:
                    {
                        PerformConnectionInvalidOrInsecure(CoLanguageOptions.GetLocalizedText("lbl.LogonValidationFailed", "Checking availability of BOE system failed", Array.Empty<object>()),
                                                           _iconInsecureConnection);
                    }
                    break;
                case ConnectionValidationStatus.Validating:
                    {
                        _errorProvider.Icon = _iconWait;
                        _errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
                        _errorProvider.BlinkRate = 500;
                        _errorProvider.SetError(_webServiceUrlComboBox, CoLanguageOptions.GetLocalizedText("lbl.LogonValidating", "Checking availability of BOE system", Array.Empty<object>()));
                        _authenticationComboBox.Items.Clear();
                        _authenticationComboBox.Enabled = false;
                        _okButton.Enabled = false;
                    }
                    break;
            }

            // show error setting an insecure connection, the user is able to decide
            // if allowInsecureConnections is set to false, there is no possibility to continue
            if (urlValidateResult.ConnectionSecurityStatus != ConnectionSecurityStatus.None &&
                urlValidateResult.ConnectionValidationStatus != ConnectionValidationStatus.Validating)
            {
                HandleInsecureConnectionSteps(true, urlValidateResult.ConnectionValidationStatus == ConnectionValidationStatus.Valid);
            }
        }

        /// <summary>
        /// displays a message if an insecure URL has been used
        /// </summary>
        /// <param name="canContinue">True, if the logon may continue</param>
        /// <param name="isUrlValid">True, if the URL has been validated successfully</param>
        private void HandleInsecureConnectionSteps(bool canContinue, bool isUrlValid)
        {
            string errorText = CoLanguageOptions.GetLocalizedText("lbl.LogonNotSecure", "Http connection is not secure");
            PerformConnectionInvalidOrInsecure(errorText, _iconInsecureConnection, canContinue && isUrlValid);
        }

        private void PerformConnectionInvalidOrInsecure(string errorText, Icon icon, bool allowContinue = false)
        {
            _errorProvider.Icon = icon;
            _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            _errorProvider.SetError(_webServiceUrlComboBox, errorText);
            // When continuing is not allowed the authentication choices are removed so the OK
            // condition cannot be met.
            if (!allowContinue)
                _authenticationComboBox.Items.Clear();
            _authenticationComboBox.Enabled = allowContinue;
            _okButton.Enabled = allowContinue;
        }

        private void CheckBoeUrlTimer_Tick(object sender, EventArgs e)
        {
            // The tick can come before the constructor has created the worker or timer.
            if (_checkBoeUrlTimer == null || _backgroundWorker == null) return;
            // Stop the timer and only work if it's elapsed
            _checkBoeUrlTimer.Stop();

            // cancel worker first
            _backgroundWorker.CancelAsync();
            if (_backgroundWorker.IsBusy)
            {
                // the previous check is still running, try again later
                _checkBoeUrlTimer.Start();
                return;
            }
            // The current system is handed over as the argument because BackgroundWorker_DoWork
            // casts it to CoBoeSystemInfo.
            _backgroundWorker.RunWorkerAsync(CurrentSystem);
        }

        #endregion

        private void ClientTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace are accepted in the client field; the designer limits it
            // to three characters.
            base.OnKeyPress(e);

            // Filter only numeric and backspace
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// checks the clipboard for valid format for credentials and sets client, user and password accordingly
        /// </summary>
        /// <param name="sender">The text box receiving the paste</param>
        /// <param name="pasteEventArgs">The pasted value</param>
        private void OnPaste(object sender, CnTextBox.PasteEventArgs pasteEventArgs)
        {
            // Pasting whole credentials only works with developer tools switched on; otherwise the
            // normal paste applies.
            bool showDevTools = new DevOnlyConfiguration().ShowDevTools.Value;
            if (!showDevTools)
                return;

			string pasteString = pasteEventArgs.PastedValue;

            if (!string.IsNullOrEmpty(pasteString))
            {
                LogonHelpers.PastedCredentials pastedCredentials = LogonHelpers.PastedCredentials.Create(pasteString);

                // Only a paste that parses as credentials fills client, user and password and
                // suppresses the normal paste.
                if (pastedCredentials != null)
                {
                    _clientTextBox.Text = pastedCredentials.Client;
                    _userTextBox.Text = pastedCredentials.User;
                    _passwordTextBox.Text = pastedCredentials.Password;
                    pasteEventArgs.Handled = true;
                }
            }
        }

        private void ClientTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V on the client field goes through the same credential paste handling as the
            // user and password fields.
            if(e.Control && e.KeyCode == Keys.V)
            {
                CnTextBox.PasteEventArgs pasteEventArgs = new CnTextBox.PasteEventArgs()
                {
                    PastedValue = Clipboard.GetText()
                };
                OnPaste(sender, pasteEventArgs);
                e.Handled = pasteEventArgs.Handled;
            }
        }
    }
}
