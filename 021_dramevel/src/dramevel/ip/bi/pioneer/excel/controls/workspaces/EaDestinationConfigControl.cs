/*
 * Implements a wizard step in which the user picks where a result goes: nowhere, a new worksheet,
 * or a range on an existing worksheet. The wizard hands in a CnWorkspaceWizardResult through
 * SetInputParamAndUpdate. The step then recalculates the command context for its provider config,
 * adjusts the destination for sheet and workbook protection, checks the matching radio button and
 * reports the Back/Next/Ok status. Radio selection changes come back to ProcessingFinishedHandler
 * as CrCommandMultiPropertyChange and range edits as CommandTextChanged, and both are written into
 * that same result object. ControlCommandProcessor must be set and SetInputParamAndUpdate called
 * before those handlers or BeforeOk run, because they use mWizardResult without a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.workspaces;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.views;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.controls.commands;


namespace dramevel.ip.bi.pioneer.excel.controls.workspaces
{
    public class EaDestinationConfigControl : UserControl, ICnWsWizardStep, ICnCommandEnabledControl
    {
        public const string CONTROL_ID = "DestinationConfigControl";

        public EaDestinationConfigControl(string iId, string iHeaderText)
        {
            InitializeComponent();

            // The handlers are attached before the default text is assigned below, so that
            // assignment already fires TextChanged; IsUiStateValid then returns false because
            // mWizardResult is still null.
            mTxtRange.TextChanged += new EventHandler(TxtRange_TextChanged);
            mTxtRange.Validated += new EventHandler(TxtRange_Validated);

            // In design mode all session-dependent setup is skipped, so mId, mHeaderText and the
            // radio button properties stay null.
            if (!DesignMode)
            {
                // default range
                string sheetName = "";
                EaModelWbApplication activeWbApplication = EaSession.Instance.ActiveWbApplication;
                if (activeWbApplication != null && activeWbApplication.Workbook != null && activeWbApplication.Workbook.ActiveSheet != null)
                    sheetName = activeWbApplication.Workbook.ActiveSheet.Name;
                // With an active sheet named Sheet1 the default is "Sheet1!A1"; with no workbook
                // or no active sheet it becomes "!A1".
                mTxtRange.Text = String.Format("{0}!A1", sheetName);

                mId = iId;
                mHeaderText = iHeaderText;

                // Each radio button gets a property whose GenericValue is its CnDestination, and
                // the group gets a CoPropertyMulti. ProcessingFinishedHandler later casts that
                // multi property's Value back to CnDestination.
                mPropertyNoSheet = new CoPropertyGeneric<CnDestination>();
                mPropertyNoSheet.Name = DESTINATION_NO_SHEET;
                mPropertyNoSheet.GenericValue = CnDestination.None;

                mPropertyCurrentSheet = new CoPropertyGeneric<CnDestination>();
                mPropertyCurrentSheet.Name = DESTINATION_CURRENT_SHEET;
                mPropertyCurrentSheet.GenericValue = CnDestination.Current;

                mPropertyNewSheet = new CoPropertyGeneric<CnDestination>();
                mPropertyNewSheet.Name = DESTINATION_NEW_SHEET;
                mPropertyNewSheet.GenericValue = CnDestination.New;

                mPropertyMulti = new CoPropertyMulti();

                mRdbtnGroup.Property = mPropertyMulti;

                mRbtnNoSheet.Property = mPropertyNoSheet;
                mRbtnNewSheet.Property = mPropertyNewSheet;
                mRbtnCurrentSheet.Property = mPropertyCurrentSheet;
            }
        }
        
        #region ICnWsWizardStep Members

        public event WsWizardStatusChangedHandler WsWizardStatusChanged;

        public event WsWizardEnterPressedHandler WsWizardEnterPressed;

        public event WsWizardEscPressedHandler WsWizardEscPressed;

        /// <summary>
        /// The arguments are, in order, whether Back, Next and Ok are enabled; with no subscribers
        /// nothing happens.
        /// </summary>
        protected virtual void OnWsWizardStatusChanged(Boolean iBackEnabled, Boolean iNextEnabled, Boolean iOkEnabled)
        {
            if (WsWizardStatusChanged != null)
            {
                WsWizardStatusChanged(iBackEnabled, iNextEnabled, iOkEnabled);
            }
        }

        protected virtual void OnWsWizardEnterPressed()
        {
            if (WsWizardEnterPressed != null)
            {
                WsWizardEnterPressed();
            }
        }

        protected virtual void OnWsWizardEscPressed()
        {
            if (WsWizardEscPressed != null)
            {
                WsWizardEscPressed();
            }
        }

        /// <summary>
        /// The setter ignores the assigned value, so Id stays the one passed to the constructor.
        /// </summary>
        public string Id
        {
            get
            {
                return mId;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Returns the same id as Id, and the state object built in GetWizardStep carries it as
        /// well.
        /// </summary>
        public string StateId
        {
            get
            {
                return mId;
            }
        }
        
        public string HeaderText
        {
            get
            {
                return mHeaderText;
            }
            set
            {
                mHeaderText = value;
            }
        }

        /// <summary>
        /// OutputParam and Result both return the object received in SetInputParamAndUpdate, so the
        /// caller sees every change this step makes to it.
        /// </summary>
        public object OutputParam
        {
            get
            {
                return mWizardResult;
            }
        }

        public object Result
        {
            get
            {
                return mWizardResult;
            }
        }

        #endregion

        /// <summary>
        /// If the input is not a CnWorkspaceWizardResult, this returns false and leaves
        /// mWizardResult null. The protection check must run before RedisplayRadioButtons so that
        /// the checked button reflects the adjusted destination.
        /// </summary>
        public bool SetInputParamAndUpdate(object iInputParam)
        {
            bool lRetVal = false;
            mWizardResult = iInputParam as CnWorkspaceWizardResult;
            if (mWizardResult != null)
            {
                lRetVal = true;
                CalculateContext(mWizardResult.ProviderConfig);

                CheckForProtectionMode();

                RedisplayRadioButtons();
            }

            return lRetVal;
        }

        /// <summary>
        /// For example, if Current is chosen on a protected sheet, the destination becomes New; if
        /// the workbook also disallows changes, it then becomes None. With no active sheet, nothing
        /// is changed or disabled.
        /// </summary>
        private void CheckForProtectionMode()
        {
            EaModelWbApplication activeWbApplication = EaSession.Instance.ActiveWbApplication;
            if (activeWbApplication != null && activeWbApplication.Workbook != null && activeWbApplication.Workbook.ActiveSheet != null)
            {
                CnDestination destination = mWizardResult.Destination;

                // A protected sheet disables the existing-worksheet option. Only a Current
                // destination is moved, to New, and any other choice is kept.
                Boolean lIsSheetProtected = activeWbApplication.Workbook.ActiveSheet.ProtectContents;
                mRbtnCurrentSheet.Enabled = !lIsSheetProtected;

                // disable current worksheet button if worksheet is protected 
                // and no other is selected
                if (lIsSheetProtected)
                {
                    if (destination != CnDestination.Current)
                        destination = mWizardResult.Destination;
                    else destination = CnDestination.New;
                }

                // A workbook that forbids changes disables the new-worksheet option and forces
                // None, overriding whatever the sheet check chose.
                Boolean isProtected = !activeWbApplication.IsChangingAllowed();
                mRbtnNewSheet.Enabled = !isProtected;

                if (isProtected)
                {
                    destination = CnDestination.None;
                }

                mWizardResult.Destination = destination;
            }
        }

        #region ICnWizardStep Members

        public bool BeforeBack()
        {
            return true;
        }

        public void AfterBack()
        {

        }

        public bool BeforeNext()
        {
            return true;
        }

        /// <summary>
        /// The range text is copied only for Current, so other destinations keep their previous
        /// RangeString. The result depends on ProviderConfig.IsValid alone, not on IsRangeValid.
        /// </summary>
        public bool BeforeOk()
        {
            if (mWizardResult.Destination == CnDestination.Current)
                mWizardResult.RangeString = mTxtRange.Text;
            return (mWizardResult.ProviderConfig.IsValid());
        }

        /// <summary>
        /// Produces a state that holds only the id. SetWizardStep below returns false for any state
        /// and restores nothing.
        /// </summary>
        public ICnWizardStepState GetWizardStep()
        {
            ICnWizardStepState wizardStepState = new DestinationConfigControlState(Id);

            return wizardStepState;
        }

        public bool SetWizardStep(ICnWizardStepState iState)
        {
            return false;
        }

        /// <summary>
        /// The reference comparison skips recalculation when the same model object is passed again.
        /// The model is wrapped in a CrView as the single selectable item, which becomes the
        /// context.
        /// </summary>
        private void CalculateContext(ICoModel iModel)
        {
            if (iModel != mCurrentContextModel)
            {
                mCurrentContextModel = iModel;
                CrView view = new CrView();
                view.ModelObject = iModel;
                List<ICoSelectable> selectables = new List<ICoSelectable>();
                selectables.Add(view);
                ControlCommandProcessor.CalculateContext(selectables);
            }
        }

        #endregion

        /// <summary>
        /// A destination outside these three values leaves the radio buttons as they are. Back is
        /// always enabled and Next always disabled, while Ok follows IsUiStateValid.
        /// </summary>
        private void RedisplayRadioButtons()
        {
            if (mWizardResult.Destination == CnDestination.Current)
            {
                mRbtnCurrentSheet.Checked = true;
            }
            else if (mWizardResult.Destination == CnDestination.New)
            {
                mRbtnNewSheet.Checked = true;
            }
            else if (mWizardResult.Destination == CnDestination.None)
            {
                mRbtnNoSheet.Checked = true;
            }

            bool bIsUiStateValid = IsUiStateValid();
            OnWsWizardStatusChanged(true, false, bIsUiStateValid);
        }

        /// <summary>
        /// Besides returning validity, this enables or disables the range box, sets its font and
        /// stores the outcome in IsRangeValid.
        /// </summary>
        private bool IsUiStateValid()
        {
            if (mWizardResult == null)
            {
                return false;
            }

            bool isValid = false;
            if (mWizardResult.Destination == CnDestination.Current)
            {
                // check formula syntax
                isValid = EaSession.Instance.ActiveWbApplication.GetMultiRangeFromAddressOrName(mTxtRange.Text) != null;

                mTxtRange.Enabled = true;
                mTxtRange.Font = new System.Drawing.Font(mTxtRange.Font, isValid ? System.Drawing.FontStyle.Regular : System.Drawing.FontStyle.Italic);
            }
            else
            {
                // Destinations other than Current need no range, so they are valid and the box is
                // disabled.
                isValid = true;
                mTxtRange.Enabled = false;
            }

            mWizardResult.IsRangeValid = isValid;

            return isValid;
        }

        /// <summary>
        /// The committed text is sent as a CommandTextChanged through the command processor. It is
        /// only written into the result when ProcessingFinishedHandler receives the executed
        /// command. Without a processor or a registered command, the edit is not recorded here.
        /// </summary>
        private void TxtRange_Validated(object sender, EventArgs e)
        {
            if (ControlCommandProcessor != null)
            {
                CommandTextChanged command = ControlCommandProcessor.GetCommandClone(CommandTextChanged.COMMAND_NAME) as CommandTextChanged;
                if (command != null)
                {
                    CnTextBox txtBox = sender as CnTextBox;
                    if (txtBox != null)
                    {
                        command.SenderControlName = txtBox.Name;
                        command.ContentStringCurrent = txtBox.Text;
                        ControlCommandProcessor.DoExecuteCommand(command);
                    }
                }
            }
        }

        private void TxtRange_TextChanged(object sender, EventArgs e)
        {
            DestinationUiStatusChanged();
        }

        /// <summary>
        /// The false flag is passed as the Next argument, and Ok receives the validity.
        /// </summary>
        private void DestinationUiStatusChanged()
        {
            bool bIsUiStateValid = IsUiStateValid();
            bool bOkButtonEnabled = false;
            OnWsWizardStatusChanged(true, bOkButtonEnabled, bIsUiStateValid);
        }

        #region ICnCommandEnabledControl Members

        /// <summary>
        /// Runs after the processor finishes any command, and ignores commands of other types.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (ControlCommandProcessor == null)
            {
                return;
            }

            if (eventArgs.Command is CrCommandMultiPropertyChange)
            {
                CrCommandMultiPropertyChange command = eventArgs.Command as CrCommandMultiPropertyChange;
                foreach (CoPropertyBase sourceProperty in command.SourceProperties)
                {
                    // The exact-type check excludes subclasses of CoPropertyMulti.
                    if (sourceProperty.GetType() == typeof(CoPropertyMulti))
                    {
                        CoPropertyMulti commandProperty = sourceProperty as CoPropertyMulti;
                        if (commandProperty != null)
                        {
                            CnDestination transactionDestination = (CnDestination)commandProperty.Value;
                            mWizardResult.Destination = transactionDestination;
                            RedisplayRadioButtons();
                        }
                    }
                }
            }
            else if (eventArgs.Command is CommandTextChanged)
            {
                CommandTextChanged changeCommand = eventArgs.Command as CommandTextChanged;

                // Text commands from other controls are ignored.
                if (changeCommand.SenderControlName == mTxtRange.Name)
                {
                    mWizardResult.RangeString = changeCommand.ContentStringCurrent;
                    // The handlers are detached while the text is set, so this programmatic update
                    // neither reruns validation nor issues another CommandTextChanged.
                    mTxtRange.TextChanged -= new EventHandler(TxtRange_TextChanged);
                    mTxtRange.Validated -= new EventHandler(TxtRange_Validated);
                    mTxtRange.Text = changeCommand.ContentStringCurrent;
                    mTxtRange.TextChanged += new EventHandler(TxtRange_TextChanged);
                    mTxtRange.Validated += new EventHandler(TxtRange_Validated);
                }
            }
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // nothing to do for this class
        }

        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
            // nothing to do for this class
        }

        /// <summary>
        /// TxtRange_Validated looks up CommandTextChanged by COMMAND_NAME, so registering it here
        /// is what lets that lookup return a command.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // add commands..
            commandProcessor.AddCommand(new CrCommandMultiPropertyChange(commandProcessor));

            commandProcessor.AddCommand(new CommandTextChanged(commandProcessor));
        }

        public CoCommandProcessor ControlCommandProcessor
        {
            get { return mControlCommandProcessor; }
            set { mControlCommandProcessor = value; }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the layout: the group box fills the control and holds the location label, the
        /// range box and the three radio buttons. The buttons are stacked as No Sheet, New and
        /// Current from top to bottom. Their Property values are null here and are replaced in the
        /// constructor, which calls this first.
        /// </summary>
        private void InitializeComponent()
        {
            this.mGrpDestination = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
            this.mLblLocation = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mTxtRange = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            this.mRdbtnGroup = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandRadioButtonGroup();
            this.mRbtnCurrentSheet = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandRadioButton();
            this.mRbtnNewSheet = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandRadioButton();
            this.mRbtnNoSheet = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandRadioButton();
            this.mGrpDestination.SuspendLayout();
            this.mRdbtnGroup.SuspendLayout();
            this.SuspendLayout();

            // mGrpDestination
            this.mGrpDestination.Controls.Add(this.mLblLocation);
            this.mGrpDestination.Controls.Add(this.mTxtRange);
            this.mGrpDestination.Controls.Add(this.mRdbtnGroup);
            this.mGrpDestination.Dock = DockStyle.Fill;
            this.mGrpDestination.Location = new System.Drawing.Point(0, 0);
            this.mGrpDestination.Name = "mGrpDestination";
            this.mGrpDestination.Size = new System.Drawing.Size(453, 299);
            this.mGrpDestination.TabIndex = 0;
            this.mGrpDestination.TabStop = false;
            this.mGrpDestination.Text = "Insert Local Provider Query to";
            this.mGrpDestination.TextKey = "lbl.wsp.dest.grpbox";

            // mLblLocation
            this.mLblLocation.AutoSize = true;
            this.mLblLocation.ImageListKey = "";
            this.mLblLocation.Location = new System.Drawing.Point(43, 114);
            this.mLblLocation.Name = "mLblLocation";
            this.mLblLocation.Size = new System.Drawing.Size(48, 13);
            this.mLblLocation.TabIndex = 2;
            this.mLblLocation.Text = "Location";
            this.mLblLocation.TextKey = "lbl.wsp.dest.lbllocation";

            // mTxtRange
            this.mTxtRange.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.mTxtRange.BorderColor = new System.Drawing.Color();
            this.mTxtRange.Location = new System.Drawing.Point(95, 112);
            this.mTxtRange.Name = "mTxtRange";
            this.mTxtRange.Size = new System.Drawing.Size(311, 20);
            this.mTxtRange.TabIndex = 1;
            this.mTxtRange.TextKey = "";

            // mRdbtnGroup
            this.mRdbtnGroup.ControlCommandProcessor = null;
            this.mRdbtnGroup.Controls.Add(this.mRbtnCurrentSheet);
            this.mRdbtnGroup.Controls.Add(this.mRbtnNewSheet);
            this.mRdbtnGroup.Controls.Add(this.mRbtnNoSheet);
            this.mRdbtnGroup.Location = new System.Drawing.Point(13, 23);
            this.mRdbtnGroup.Name = "mRdbtnGroup";
            this.mRdbtnGroup.PreventCommandExecution = false;
            this.mRdbtnGroup.Property = null;
            this.mRdbtnGroup.Size = new System.Drawing.Size(244, 80);
            this.mRdbtnGroup.TabIndex = 0;
            this.mRdbtnGroup.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes;

            // mRbtnCurrentSheet
            this.mRbtnCurrentSheet.AutoSize = true;
            this.mRbtnCurrentSheet.Location = new System.Drawing.Point(14, 61);
            this.mRbtnCurrentSheet.Name = "mRbtnCurrentSheet";
            this.mRbtnCurrentSheet.Property = null;
            this.mRbtnCurrentSheet.Size = new System.Drawing.Size(113, 17);
            this.mRbtnCurrentSheet.TabIndex = 2;
            this.mRbtnCurrentSheet.TabStop = true;
            this.mRbtnCurrentSheet.Text = "Existing worksheet";
            this.mRbtnCurrentSheet.TextKey = "lbl.wsp.dest.rbtncurrentsheet";
            this.mRbtnCurrentSheet.UseVisualStyleBackColor = true;

            // mRbtnNewSheet
            this.mRbtnNewSheet.AutoSize = true;
            this.mRbtnNewSheet.Location = new System.Drawing.Point(14, 38);
            this.mRbtnNewSheet.Name = "mRbtnNewSheet";
            this.mRbtnNewSheet.Property = null;
            this.mRbtnNewSheet.Size = new System.Drawing.Size(99, 17);
            this.mRbtnNewSheet.TabIndex = 1;
            this.mRbtnNewSheet.TabStop = true;
            this.mRbtnNewSheet.Text = "New worksheet";
            this.mRbtnNewSheet.TextKey = "lbl.wsp.dest.rbtnnewsheet";
            this.mRbtnNewSheet.UseVisualStyleBackColor = true;
            
            // mRbtnNoSheet
            this.mRbtnNoSheet.AutoSize = true;
            this.mRbtnNoSheet.Location = new System.Drawing.Point(14, 15);
            this.mRbtnNoSheet.Name = "mRbtnNoSheet";
            this.mRbtnNoSheet.Property = null;
            this.mRbtnNoSheet.Size = new System.Drawing.Size(81, 17);
            this.mRbtnNoSheet.TabIndex = 0;
            this.mRbtnNoSheet.TabStop = true;
            this.mRbtnNoSheet.Text = "Dont't insert";
            this.mRbtnNoSheet.TextKey = "lbl.wsp.dest.rbtnnosheet";
            this.mRbtnNoSheet.UseVisualStyleBackColor = true;

            // EaDestinationConfigControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGrpDestination);
            this.Name = "EaDestinationConfigControl";
            this.Size = new System.Drawing.Size(453, 299);
            this.mGrpDestination.ResumeLayout(false);
            this.mGrpDestination.PerformLayout();
            this.mRdbtnGroup.ResumeLayout(false);
            this.mRdbtnGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Carries the sender control name and the text as its payload. Executing it does nothing
        /// beyond returning true, and ProcessingFinishedHandler reads the payload afterwards.
        /// </summary>
        [Serializable]
        private class CommandTextChanged : CoCommandBase
        {
            public const string COMMAND_NAME = "dramevel.ip.bi.pioneer.excel.controls.workspaces.EaDestinationConfigControl.CommandTextChanged";

            protected override void Init()
            {
                // Icon id -1 and empty text are passed to the base Init.
                Init(COMMAND_NAME, -1, "");
            }

            protected override void Init(string iName, int iIconId, string iText)
            {
                base.Init(iName, iIconId, iText);
                // no context...
                IsContextDependent = false;
            }

            public CommandTextChanged(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }

            public CommandTextChanged(CoCommandBase iCommand)
                : base(iCommand)
            {
            }

            public String ContentStringCurrent
            {
                get { return mContentStringCurrent; }
                set { mContentStringCurrent = value; }
            }

            public String SenderControlName
            {
                get { return mSenderControlName; }
                set { mSenderControlName = value; }
            }

            protected override Boolean ExecuteCommand()
            {
                return true;
            }

            public override void UpdateVisibleState(CoCommandContext iCommandContext)
            {
                Enabled = true;
            }

            private String mContentStringCurrent;

            private String mSenderControlName;
        }
        
        /// <summary>
        /// The state object that GetWizardStep returns; it holds only the step id.
        /// </summary>
        private class DestinationConfigControlState : ICnWizardStepState
        {
            public DestinationConfigControlState(string iId)
            {
                mId = iId;
            }

            public string Id
            {
                get
                {
                    return mId;
                }
            }

            private string mId = null;
        }

        private string mId = null;

        private string mHeaderText = null;
        
        private CoCommandProcessor mControlCommandProcessor = null;
        /// <summary>
        /// Starts null, so the first non-null model triggers a context calculation, while a null
        /// model does not.
        /// </summary>
        private ICoModel mCurrentContextModel = null;
        
        /// <summary>
        /// Shared by every method here: set in SetInputParamAndUpdate and changed by the protection
        /// check, the handlers and BeforeOk.
        /// </summary>
        private CnWorkspaceWizardResult mWizardResult = null;

        /// <summary>
        /// Names given to the three radio button properties.
        /// </summary>
        private const string DESTINATION_NEW_SHEET = "NewSheet";
        private const string DESTINATION_CURRENT_SHEET = "CurrentSheet";
        private const string DESTINATION_NO_SHEET = "NoSheet";

        private CoPropertyGeneric<CnDestination> mPropertyNoSheet;
        private CoPropertyGeneric<CnDestination> mPropertyCurrentSheet;
        private CoPropertyGeneric<CnDestination> mPropertyNewSheet;
        private CoPropertyMulti mPropertyMulti;

        private System.ComponentModel.IContainer components = null;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox mGrpDestination;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandRadioButtonGroup mRdbtnGroup;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandRadioButton mRbtnCurrentSheet;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandRadioButton mRbtnNewSheet;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandRadioButton mRbtnNoSheet;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mLblLocation;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox mTxtRange;
    }
}
