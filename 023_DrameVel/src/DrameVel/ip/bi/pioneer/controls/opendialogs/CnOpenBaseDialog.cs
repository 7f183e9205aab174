using System;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.Connections;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    /// <summary>
    /// Base of the open and save dialogs. The dialog starts on its connections page (when shown)
    /// and goes on with Next to the page of the chosen system, which the derived dialog fills;
    /// Back returns to the connections. Next and Back run as <see cref="CnOpenDialogsCommand"/>
    /// commands of the dialog's command processor.
    /// </summary>
    public abstract class CnOpenBaseDialog : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {
        private const string OpenDialogsCommandName = "dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand";

        protected CnOpenConnectionsControl _connectionsControl;
        protected CnButton _okButton;
        protected CnButton _cancelButton;
        protected CnButton _nextButton;
        protected CnButton _backButton;

        private string _dialogTitle;
        private string _commandProcessorName = "CnOpenDsDialogCommandProcessor";

        protected CnOpenBaseDialog()
        {
            InitializeBaseComponent();
            if (DesignMode)
            {
                return;
            }
            _okButton.Click += (s, e) => CallOkHandler();
            _cancelButton.Click += (s, e) => CallCancelHandler();
            _nextButton.Click += (s, e) => ExecuteNextCommand();
            _backButton.Click += (s, e) => ExecuteOpenDialogsCommand(CnOpenDialogsCommand.ActionEnum.Back, null);
            _connectionsControl.NextPressed += (s, e) => ExecuteNextCommand();
            _connectionsControl.EnterPressed += ConnectionsControl_EnterPressed;
            _connectionsControl.EscPressed += ChildControl_EscPressed;
        }

        #region Properties

        /// <summary>The browsing model the dialog shows.</summary>
        public abstract IBrowsingModel CurrentBrowsingModel { get; set; }

        /// <summary>The system the dialog works on.</summary>
        public ISystemInfo SystemInfo { get; set; }

        /// <summary>The key the dialog is cached under in the session; commands carry it.</summary>
        public string ControlId { get; set; }

        /// <summary>The title of the dialog; null keeps the title of the form.</summary>
        public string DialogTitle
        {
            get { return _dialogTitle; }
            set
            {
                _dialogTitle = value;
                if (!string.IsNullOrEmpty(value))
                {
                    Text = value;
                }
            }
        }

        public string CommandProcessorName
        {
            get { return _commandProcessorName; }
            set { _commandProcessorName = value; }
        }

        #endregion

        /// <summary>
        /// Shows the dialog modally, owned by the office application's main window. The command
        /// infrastructure is set up around the dialog and torn down once it returns.
        /// </summary>
        public DialogResult ShowModalDialog()
        {
            NativeWindow officeWindow = new NativeWindow();
            officeWindow.AssignHandle(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd));

            InitializeCommandInfrastructure();
            DialogResult result;
            using (new DefaultWinFormsDpiContextBlock())
            {
                result = ShowDialog(officeWindow);
            }
            UnInitializeCommandInfrastructure();

            officeWindow.ReleaseHandle();
            return result;
        }

        #region ICnCommandEnabledDialog

        /// <summary>
        /// Closes the dialog with OK.
        /// </summary>
        public virtual void OKHandler()
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the dialog with Cancel.
        /// </summary>
        public virtual void CancelHandler()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Next, Back and the folder choice of the dialog's own commands are answered here.
        /// </summary>
        public virtual void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (!(eventArgs.Command is CnOpenDialogsCommand command) || !sender.Equals(ControlCommandProcessor))
            {
                return;
            }
            switch (command.Action)
            {
                case CnOpenDialogsCommand.ActionEnum.Next:
                    NextHandler(command.Parameter as ISystemInfo);
                    break;
                case CnOpenDialogsCommand.ActionEnum.Back:
                    BackHandler();
                    break;
                case CnOpenDialogsCommand.ActionEnum.FolderDropdown_SelectionChanged:
                    if (ControlId == null || ControlId == command.ControlId)
                    {
                        SelectionChangedHandler(command.Parameter as string);
                    }
                    break;
            }
        }

        public virtual void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public virtual void ContextDeserializedHandler(CoCommandProcessor sender, CoContextDeserializedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Registers the dialog's command with a new processor.
        /// </summary>
        public virtual void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            if (commandProcessor.GetCommand(OpenDialogsCommandName) == null)
            {
                commandProcessor.AddCommand(new CnOpenDialogsCommand(commandProcessor));
            }
        }

        #endregion

        #region Steps

        /// <summary>
        /// Goes on from the connections page to the page of the given system, when its connection
        /// supports what the dialog browses.
        /// </summary>
        internal virtual void NextHandler(ISystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                return;
            }
            CrConnection connection = CnSession.Instance.ConnectionManager.GetConnection(systemInfo.Alias);
            if (connection != null && !IsConnectionSupported(connection))
            {
                return;
            }
            _connectionsControl.Visible = false;
            SetVisible(true);
            _backButton.Enabled = true;
            _nextButton.Enabled = false;
            UpdateOkButton();
        }

        /// <summary>
        /// Returns to the connections page.
        /// </summary>
        internal virtual void BackHandler()
        {
            SetVisible(false);
            SetEnablement(false);
            _connectionsControl.Visible = true;
            _backButton.Enabled = false;
            _nextButton.Enabled = true;
        }

        /// <summary>
        /// Called when another kind of hierarchical object (folder view) is chosen.
        /// </summary>
        internal virtual void SelectionChangedHandler(string hierarchicalObjectType)
        {
        }

        /// <summary>
        /// Whether the dialog can work with the connection: the browsing model's platform must be
        /// served and <see cref="IsSupported"/> must agree.
        /// </summary>
        protected virtual bool IsConnectionSupported(CrConnection connection)
        {
            if (connection == null)
            {
                return false;
            }
            return IsSupported(connection);
        }

        /// <summary>
        /// The dialog-specific part of <see cref="IsConnectionSupported"/>.
        /// </summary>
        protected virtual bool IsSupported(CrConnection connection)
        {
            return true;
        }

        /// <summary>
        /// Shows or hides the system page.
        /// </summary>
        public void SetVisible(bool visible)
        {
            SetVisibleSpecific(visible);
        }

        protected virtual void SetVisibleSpecific(bool visible)
        {
        }

        /// <summary>
        /// Enables or disables the system page.
        /// </summary>
        public void SetEnablement(bool enabled)
        {
            SetEnablementSpecific(enabled);
        }

        protected virtual void SetEnablementSpecific(bool enabled)
        {
            _okButton.Enabled = enabled;
        }

        #endregion

        #region Child controls

        protected void ChildControl_SelectionChanged(object sender, EventArgs<CoOpenTreeNode> eventArgs)
        {
            ChildControl_SelectionChangedSpecific(eventArgs?.Data);
        }

        /// <summary>
        /// Sets the dialog up for the object selected on the system page.
        /// </summary>
        protected abstract void ChildControl_SelectionChangedSpecific(object selectedNode);

        protected void ChildControl_EnterPressed(object sender, KeyEventArgs e)
        {
            if (_okButton.Enabled && _okButton.Visible)
            {
                CallOkHandler();
            }
        }

        protected void ChildControl_EscPressed(object sender, KeyEventArgs e)
        {
            CallCancelHandler();
        }

        private void ConnectionsControl_EnterPressed(object sender, KeyEventArgs e)
        {
            if (_nextButton.Visible && _nextButton.Enabled)
            {
                ExecuteNextCommand();
            }
        }

        private void ExecuteNextCommand()
        {
            ISystemInfo systemInfo = CoConnectionInfo.Instance.SystemInfo;
            if (systemInfo == null)
            {
                return;
            }
            ExecuteOpenDialogsCommand(CnOpenDialogsCommand.ActionEnum.Next, systemInfo);
        }

        private void ExecuteOpenDialogsCommand(CnOpenDialogsCommand.ActionEnum action, object parameter)
        {
            if (ControlCommandProcessor == null)
            {
                return;
            }
            CnOpenDialogsCommand command = ControlCommandProcessor.GetCommand(OpenDialogsCommandName) as CnOpenDialogsCommand;
            if (command == null)
            {
                return;
            }
            command.Action = action;
            command.Parameter = parameter;
            command.ControlId = ControlId;
            ControlCommandProcessor.DoExecuteCommand(command);
        }

        #endregion

        private void InitializeBaseComponent()
        {
            _connectionsControl = new CnOpenConnectionsControl();
            _okButton = new CnButton();
            _cancelButton = new CnButton();
            _nextButton = new CnButton();
            _backButton = new CnButton();
            SuspendLayout();

            _connectionsControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _connectionsControl.Location = new Point(0, 0);
            _connectionsControl.Name = "_connectionsControl";
            _connectionsControl.Size = new Size(484, 328);
            _connectionsControl.TabIndex = 0;

            _backButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _backButton.Enabled = false;
            _backButton.Location = new Point(160, 334);
            _backButton.Name = "_backButton";
            _backButton.Size = new Size(75, 23);
            _backButton.TabIndex = 1;
            _backButton.Text = "< Back";
            _backButton.TextKey = "btn.Back";

            _nextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _nextButton.Location = new Point(241, 334);
            _nextButton.Name = "_nextButton";
            _nextButton.Size = new Size(75, 23);
            _nextButton.TabIndex = 2;
            _nextButton.Text = "Next >";
            _nextButton.TextKey = "btn.Next";

            _okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _okButton.Enabled = false;
            _okButton.Location = new Point(321, 334);
            _okButton.Name = "_okButton";
            _okButton.Size = new Size(75, 23);
            _okButton.TabIndex = 3;
            _okButton.Text = "OK";
            _okButton.TextKey = "btn.OK";

            _cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cancelButton.Location = new Point(402, 334);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new Size(75, 23);
            _cancelButton.TabIndex = 4;
            _cancelButton.Text = "Cancel";
            _cancelButton.TextKey = "btn.Cancel";

            Controls.Add(_connectionsControl);
            Controls.Add(_backButton);
            Controls.Add(_nextButton);
            Controls.Add(_okButton);
            Controls.Add(_cancelButton);
            ResumeLayout(false);
        }
    }
}
