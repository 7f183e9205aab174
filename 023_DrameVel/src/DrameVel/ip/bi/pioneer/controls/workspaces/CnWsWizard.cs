/*
 * A modal wizard dialog that hosts an ordered list of step controls in one panel, shows one at a
 * time, and moves between them with Back, Next, OK and Cancel. Back, Next and step status events
 * are not acted on directly. They become commands run through the dialog's command processor, and
 * ProcessingFinishedHandler sends each one on to a handler that switches the visible step or sets
 * which buttons are enabled. Moving forward passes the previous step's OutputParam into the next
 * step, and a step can refuse to be activated. CnWizardState stores each step's saved state under
 * its StateId. Passing one to the constructor replays those states and opens at the last step that
 * accepted its state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.workspaces.command;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.messagehandling;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

namespace dramevel.ip.bi.pioneer.controls.workspaces
{
    /// <summary>
    /// Wizard for the Workspace management.
    /// This wizard is used to create a new workspace by importing or by using a template.
    /// In addition, this wizard is used to define advanced workspace export settings.
    /// </summary>
    public class CnWsWizard : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {
        /// <summary>
        /// Ordered steps; list order sets Back/Next order. Each element is cast to Control to be
        /// hosted and shown or hidden, so every step must also be a Control. Lookups match by Id
        /// and take the first match.
        /// </summary>
        private List<ICnWsWizardStep> mSteps;
        /// <summary>
        /// The step currently visible. It is null only until the constructor's first ActivateStep
        /// call; ActiveStepID and Result read from it.
        /// </summary>
        private ICnWsWizardStep mActiveStep;
        /// <summary>
        /// Carries the three button flags from a step's status event to the command processor as
        /// the command Parameter. ProcessingFinishedHandler unpacks them again.
        /// </summary>
        [Serializable()]
        private class CnWsWizardStatus
        {
            private bool mBackEnabled;
            private bool mNextEnabled;
            private bool mOkEnabled;

            public CnWsWizardStatus(bool iBackEnabled, bool iNextEnabled, bool iOkEnabled)
            {
                mBackEnabled = iBackEnabled;
                mNextEnabled = iNextEnabled;
                mOkEnabled = iOkEnabled;
            }

            public bool BackEnabled
            {
                get { return mBackEnabled; }
                set { mBackEnabled = value; }
            }
            public bool NextEnabled
            {
                get { return mNextEnabled; }
                set { mNextEnabled = value; }
            }
            public bool OkEnabled
            {
                get { return mOkEnabled; }
                set { mOkEnabled = value; }
            }


            public override string ToString()
            {
                return string.Format("BackEnabled: {0}, NextEnabled: {1} OkEnabled: {2}", 
                    BackEnabled, NextEnabled, OkEnabled);
            }

           
        }

        //**************************************************************************

        /// <summary>
        /// Constructs a CnWsWizard object.
        /// </summary>
        /// <param name="iSteps">Wizard steps</param>
        /// <param name="iWizardState">restore WizardState</param>
        public CnWsWizard(List<ICnWsWizardStep> iSteps, CnWizardState iWizardState) : this(iSteps, iWizardState, null)
        {
        }
        
        /// <summary>
        /// Constructs a CnWsWizard object.
        /// </summary>
        /// <param name="iSteps">Wizard steps</param>
        /// <param name="iStartStepId">last step id to start with</param>
        public CnWsWizard(List<ICnWsWizardStep> iSteps, string iStartStepId) : this(iSteps, null, iStartStepId)
        {
        }

        /// <summary>
        /// Constructs a CnWsWizard object.
        /// </summary>
        /// <param name="iSteps">Wizard steps</param>
        /// <param name="iStartStepId">Start Step Id, only used when no IWizardState is given</param>
        /// <param name="iWizardState">Saved last state of Wizard, optional, used for import/export</param>
        private CnWsWizard(List<ICnWsWizardStep> iSteps, CnWizardState iWizardState, string iStartStepId)
        {
            //Required for Windows Form Designer support
            InitializeComponent();

            // In designer mode none of the runtime setup runs, so mSteps stays null and no step is
            // hosted.
            if (!DesignMode)
            {
                mSteps = iSteps;

                // A saved state's CurrentStepId takes priority over iStartStepId. Either may be
                // null or unknown; the Find below then returns null and the first step is used.
                string lStartStepId = "";
                if (iWizardState != null)
                {
                    //imported WizardState, start at last successfully executed step
                    lStartStepId = iWizardState.CurrentStepId;
                }
                else
                {
                    lStartStepId = iStartStepId;
                }



                //add all steps to the container of this dialog
                foreach (ICnWsWizardStep lStep in mSteps)
                {
                    ((Control)lStep).Visible = false;
                    // Every step is hidden and added to the same panel. The dialog subscribes to
                    // the step's status, Enter and Esc events, so any step can drive the buttons.
                    mChildContainerPanel.Controls.Add((Control)lStep);
                    lStep.WsWizardStatusChanged +=
                        new WsWizardStatusChangedHandler(OnStatusChanged);
                    lStep.WsWizardEnterPressed +=
                        new WsWizardEnterPressedHandler(OnEnterPressed);
                    lStep.WsWizardEscPressed +=
                        new WsWizardEscPressedHandler(OnEscPressed);
                }   
                
                
                // set command processor
                InitializeCommandInfrastructure();

                // Replay runs in list order, and each step that accepts its saved state overwrites
                // both CurrentStepId and the start id. So the last accepting step wins. Example:
                // steps A, B, C with saved states for A and C; A accepts and C refuses, so the
                // wizard opens at A. If no step accepts, CurrentStepId stays empty but
                // lStartStepId keeps the value read from the state earlier.
                if (iWizardState != null)
                {
                    //imported WizardState, start at last successfully executed step
                    iWizardState.CurrentStepId = "";   //clear here, the step will set the CurrentStep using State
                    foreach (ICnWsWizardStep lStep in iSteps)
                    {
                        // Steps without an entry under their StateId keep their current contents
                        // and cannot become the start step through replay.
                        if (iWizardState.WizardStepStates.ContainsKey(lStep.StateId))
                        {
                            ICnWizardStepState lStepState = iWizardState.WizardStepStates[lStep.StateId];
                            if (lStep.SetWizardStep(lStepState))
                            {
                                iWizardState.CurrentStepId = lStep.Id;
                                lStartStepId = lStep.Id;
                            }
                        }
                    }
                }

                //start with first step or last completed step from state
                ICnWsWizardStep lActiveStep = iSteps.Find(
                    delegate(ICnWsWizardStep iStep)
                    {
                        // Id comparison is plain string equality. A null start id matches only a
                        // step whose Id is null.
                        return iStep.Id == lStartStepId;
                    }
                );
                
                // show first wizard step
                Text = CoLanguageOptions.GetLocalizedText("tit.WorkspaceWizard", "Workspace Wizard");

                // Opening on a later step skips the Back line below, so Back keeps the disabled
                // state set in the designer until a step's status event enables it. Neither branch
                // passes input parameters, because iSetParameter is false.
                if (lActiveStep != null && lActiveStep.Id != mSteps[0].Id)
                {
                    ActivateStep(lActiveStep, false);
                }
                else
                {
                    ActivateStep(mSteps[0], false);
                    mBackButton.Enabled = false;
                }
        
                // show navigation konfigurations
                mBackButton.Text = "< " + mBackButton.Text;
                // The arrows are added once to the designer or localized text, giving for example
                // "< Back" and "Next >".
                mNextButton.Text = mNextButton.Text + " >";

                // install event handlers
                mBackButton.Click += new EventHandler(mBackButton_Click);
                mNextButton.Click += new EventHandler(mNextButton_Click);
                mOkButton.Click += new EventHandler(mOkButton_Click);
                mCancelButton.Click += new EventHandler(mCancelButton_Click);
                // Keeps every hosted step sized to the panel; see mChildContainerPanel_Resize.
                mChildContainerPanel.Resize += new EventHandler(mChildContainerPanel_Resize);

                //Initial Sizing small
                AutoResize();
            }
        }

        #region interface ICnCommandEnabledControl
        /// <summary>
        /// Processing finished for the specified command. 
        /// </summary>
        /// <param name="sender">Command processor object</param>
        /// <param name="eventArgs">Event arguments</param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Only wizard commands are dispatched; any other command finishing on this processor
            // is ignored.
            CnWsWizardCommand lCommand = eventArgs.Command as CnWsWizardCommand;
            if (lCommand == null)
            {
                return;
            }

            /* handle the different actions */
            switch (lCommand.Action)
            {
                case CnWsWizardCommand.ActionEnum.Back:
                    BackHandler();
                    break;
                case CnWsWizardCommand.ActionEnum.Next:
                    NextHandler();
                    break;
                case CnWsWizardCommand.ActionEnum.StatusChanged:
                    // The cast relies on StatusChanged commands always carrying a
                    // CnWsWizardStatus, which OnStatusChanged supplies.
                    CnWsWizardStatus lStatus = (CnWsWizardStatus)lCommand.Parameter;
                    StatusChangedHandler(lStatus.BackEnabled, lStatus.NextEnabled, lStatus.OkEnabled);
                    break;
            }
        }


        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor,
            CoCommandDeserializedEventArgs iEventArgs)
        {
            // intentionally left blank
        }

        public virtual void ContextDeserializedHandler(CoCommandProcessor commandProcessor,
            CoContextDeserializedEventArgs iEventArgs)
        {
            // intentionally left blank
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Registers the wizard command that the click and status handlers later fetch from
            // this processor by its name.
            commandProcessor.AddCommand(new CnWsWizardCommand(commandProcessor));
        }

        /// <summary>
        /// Process an unhandled exception. This controls and displays  generic error
        /// which corresponds to any unhandled exception.
        ///
        /// The control also _always_ closes , i.e. the exception is an convention for an hard error of the control.
        /// </summary> 
        protected override void ProcessUnhandledException(Exception exception)
        {
            // The error is queued in the session messenger and shown at once. Then the dialog
            // closes with Abort, so callers of ShowModalDialog see DialogResult.Abort after any
            // unhandled failure.
            CnSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception), null);
            CnSession.Instance.MessageUi.Show();

            DialogResult = DialogResult.Abort;
            Close();
        }


        public string CommandProcessorName
        {
            get { return "CnWsWizardCommandProcessor"; }
        }

        #endregion // interface ICnCommandEnabledControl

        #region properties

        /// <summary>
        /// The setter only swaps the list. It does not host the new controls in the panel or
        /// subscribe to their events the way the constructor does.
        /// </summary>
        public List<ICnWsWizardStep> Steps
        {
            get { return mSteps; }
            set { mSteps = value; }
        }

        public string ActiveStepID
        {
            get 
            {
                if (mActiveStep != null)
                {
                    return mActiveStep.Id;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Taken from whichever step is active when it is read. After OK this is normally the step
        /// that was active when OK was pressed.
        /// </summary>
        public object Result
        {
            get
            {
                if (mActiveStep != null)
                {
                    return mActiveStep.Result;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion //properties

        #region public methods

        public DialogResult ShowModalDialog()
        {
            //Use the office application window as owner of the modal wizard dialog
            IntPtr lHWND = new IntPtr(CnSession.Instance.OfficeApplication.Hwnd);
            // Wrapping the host application's window handle in a NativeWindow lets it serve as the
            // IWin32Window owner of the modal dialog.
            NativeWindow lOfficeWindow = new NativeWindow();
            lOfficeWindow.AssignHandle(lHWND);

            // The command infrastructure is set up before and torn down after the modal loop, so
            // commands only run while the dialog is shown.
            InitializeCommandInfrastructure();
            DialogResult lResult;
            // The DPI context block is scoped to ShowDialog alone and is disposed once the dialog
            // returns.
            using (new DefaultWinFormsDpiContextBlock())
            {
                lResult = ShowDialog(lOfficeWindow);
            }
            UnInitializeCommandInfrastructure();

            // ReleaseHandle detaches the wrapper without destroying the host window.
            lOfficeWindow.ReleaseHandle();
            
            return lResult;
        }

        /// <summary>
        /// Activates the first step with the given Id. Returns false when no step matches or the
        /// step refuses. No OutputParam is passed and the button states are left unchanged.
        /// </summary>
        public bool ActivateStep(string iId)
        {
            bool lActivated = false;

            foreach (ICnWsWizardStep lStep in mSteps)
            {
                if (lStep.Id == iId)
                {
                    lActivated = ActivateStep(lStep, false);
                    break;
                }
            }
            return lActivated;
        }

        //**************************************************************************

        public CnWizardState GetWizardState()
        {
            // Builds a snapshot with one entry per step, keyed by StateId. Two steps sharing a
            // StateId make Dictionary.Add throw ArgumentException. CurrentStepId is left unset in
            // the result.
            CnWizardState lState = new CnWizardState();
            Dictionary<string, ICnWizardStepState> lDict =
                new Dictionary<string, ICnWizardStepState>();
            foreach (ICnWsWizardStep lStep in mSteps)
            {
                lDict.Add(lStep.StateId, lStep.GetWizardStep());
            }
            lState.WizardStepStates = lDict;

            return lState;
        }

        #endregion public methods

        #region private methods
        //**************************************************************************

        /// <summary>
        /// Activiate a specific wizard step.
        /// </summary>
        /// <param name="iStep">step to activate</param>
        /// <param name="iSetParameter">
        /// Specify whether the parameter should set when this method is calledi, that is:
        /// True, when next button is pressed; False when the first step is shown or back button is pressed
        /// </param>
        /// <returns>true when the specified step has been activated</returns>
        private bool ActivateStep(ICnWsWizardStep iStep, bool iSetParameter)
        {
            // Starts as true so that activation with no parameter hand-off, or of the same step
            // again, always succeeds.
            bool lActivated = true;

            // Parameter hand-off happens only on forward moves to a different step. If
            // SetInputParamAndUpdate returns false, the current step stays visible and mActiveStep
            // is unchanged.
            if (iSetParameter && mActiveStep != null && mActiveStep.Id != iStep.Id)
            {
                lActivated = iStep.SetInputParamAndUpdate(mActiveStep.OutputParam);
            }

            if (lActivated)
            {
                //deactive current step
                if (mActiveStep != null)
                {
                    ((Control)mActiveStep).Visible = false;
                }

                
                //activate new step
                Control lStep = (Control)iStep;
                // The dialog title follows the step's HeaderText. A null HeaderText falls back to
                // the localized default wizard title.
                if (iStep.HeaderText != null)
                {
                    Text = iStep.HeaderText;
                }
                else
                {
                    Text = CoLanguageOptions.GetLocalizedText("tit.WorkspaceWizard", "Workspace Wizard");
                }
                lStep.Visible = true;
                // Set last, so the hide call above still refers to the step being left.
                mActiveStep = iStep;
            }

            return lActivated;
        }

        /// <summary>
        /// Called when the status of the current wizard step has changed.
        /// </summary>
        /// <param name="iBackEnabled">Back button enabled</param>
        /// <param name="iNextEnabled">Next button enabled</param>
        /// <param name="iOkEnabled">OK button enabled</param>
        private void OnStatusChanged(Boolean iBackEnabled, Boolean iNextEnabled, Boolean iOkEnabled)
        {
            // Packs the flags into a new status object on a command clone and runs it through the
            // processor. StatusChangedHandler applies them when processing finishes. The click
            // handlers use GetCommand, while this path uses GetCommandClone.
            CnSession.Instance.DoControlUserAction(this, 
                delegate()
                {
                    //Trigger the command to change the status of the controls
                    CnWsWizardStatus lStatus = new CnWsWizardStatus(iBackEnabled, iNextEnabled, iOkEnabled);
                    CnWsWizardCommand lSendCommand = 
                        (CnWsWizardCommand)ControlCommandProcessor.GetCommandClone(
                            "dramevel.ip.bi.pioneer.controls.workspaces.CnWsWizardCommand");
                    lSendCommand.Action = CnWsWizardCommand.ActionEnum.StatusChanged;
                    lSendCommand.Parameter = lStatus;
                    ControlCommandProcessor.DoExecuteCommand(lSendCommand);
                }, 
                CoUseWaitCursorEnum.Yes
            );
        }

        //**************************************************************************

        /// <summary>
        /// Called when enter was pressed.
        /// </summary>
        private void OnEnterPressed()
        {
            // Enter chooses the first enabled action in the order OK, then Next. Otherwise it goes
            // back.
            if (mOkButton.Enabled)
            {
                mOkButton_Click(null, null);
            }
            else if (mNextButton.Enabled)
            {
                mNextButton_Click(null, null);
            }
            else
            {
                mBackButton_Click(null, null);
            }
            
        }

        //**************************************************************************

        /// <summary>
        /// Called when esc was pressed.
        /// </summary>
        private void OnEscPressed()
        {
            // Esc behaves exactly like the Cancel button.
            mCancelButton_Click(null, null);
        }

        //**************************************************************************

        /// <summary>
        /// Called when OK button was pressed.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event arguments</param>
        private void mOkButton_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this,
            delegate()
            {
                // The active step can veto OK; when BeforeOk returns false nothing happens and the
                // dialog stays open.
                if (mActiveStep.BeforeOk())
                {
                    try
                    {
                        // CallbackStart is paired with the decrement in finally. The return inside
                        // try still runs finally, so the count is lowered on both success and
                        // failure.
                        CnSession.Instance.CallbackStart();

                        //return dialog result
                        CoCommandDialogResultParameters lParams =
                            new CoCommandDialogResultParameters(DialogResult.OK);
                        CoCommandBase lCommand = ControlCommandProcessor.GetCommand(
                            "dramevel.ip.bi.pioneer.common.command.DialogResult");
                        // OK closes through the shared DialogResult command with DialogResult.OK
                        // as its parameter, not by setting DialogResult directly.
                        ControlCommandProcessor.DoExecuteCommand(lCommand, lParams);
                        return;
                    }
                    catch (Exception lException)
                    {
                        ProcessUnhandledException(lException);
                    }
                    finally
                    {
                        CnSession.Instance.CallBackCount--;
                    }
                }
            }, 
            CoUseWaitCursorEnum.Yes);
        }

        //**************************************************************************

        /// <summary>
        /// Called when Cancel button was pressed.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event arguments</param>
        private void mCancelButton_Click(object sender, EventArgs e)
        {
            // Cancel has no step veto and does not run inside DoControlUserAction. It otherwise
            // follows the same callback start and decrement pattern as OK, with
            // DialogResult.Cancel.
            try
            {
                    CnSession.Instance.CallbackStart();

                //return dialog result
                CoCommandDialogResultParameters lParams = 
                    new CoCommandDialogResultParameters(DialogResult.Cancel);
                CoCommandBase lCommand = ControlCommandProcessor.GetCommand(
                    "dramevel.ip.bi.pioneer.common.command.DialogResult");
                ControlCommandProcessor.DoExecuteCommand(lCommand, lParams);
                return;
            }
            catch (Exception lException)
            {
                // A failure while closing is reported, and the dialog is then aborted.
                ProcessUnhandledException(lException);
            }
            finally
            {
                CnSession.Instance.CallBackCount--;
            }
        }

        //**************************************************************************

        /// <summary>
        /// Called when next button was pressed.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event arguments</param>
        private void mNextButton_Click(object sender, EventArgs e)
        {
            /* trigger/send the command */
            CnSession.Instance.DoControlUserAction(this,
                delegate()
                {
                    // The Next command is fetched from the processor and run. NextHandler does the
                    // actual move when processing finishes.
                    CnWsWizardCommand lCnWsWizardCommand =
                        (CnWsWizardCommand)ControlCommandProcessor.GetCommand(
                        "dramevel.ip.bi.pioneer.controls.workspaces.CnWsWizardCommand");
                    lCnWsWizardCommand.Action = CnWsWizardCommand.ActionEnum.Next;
                    ControlCommandProcessor.DoExecuteCommand(lCnWsWizardCommand);
                },
                CoUseWaitCursorEnum.Yes);
            // This flag is reset after every Next click, whether or not the step changed.
            CnSession.Instance.Messenger.IgnoreSystemMessageR9023 = false;
        }

        //**************************************************************************

        /// <summary>
        /// Called when back button was pressed.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event arguments</param>
        private void mBackButton_Click(object sender, EventArgs e)
        {
            /* trigger/send the command */
            CnSession.Instance.DoControlUserAction(this,
                delegate()
                {
                    CnWsWizardCommand lCnWsWizardCommand =
                        (CnWsWizardCommand)ControlCommandProcessor.GetCommand(
                        "dramevel.ip.bi.pioneer.controls.workspaces.CnWsWizardCommand");
                    // Back sends no parameter; Parameter is cleared in case the fetched command
                    // still holds one from an earlier use.
                    lCnWsWizardCommand.Action = CnWsWizardCommand.ActionEnum.Back;
                    lCnWsWizardCommand.Parameter = null;
                    ControlCommandProcessor.DoExecuteCommand(lCnWsWizardCommand);
                },
                CoUseWaitCursorEnum.Yes);
        }

        //**************************************************************************
        
        /// <summary>
        /// Called when the size of the active step panel has changed.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event arguments</param>
        private void mChildContainerPanel_Resize(object sender, EventArgs e)
        {
            //Type of control is expected to be the same for all steps
            if (mChildContainerPanel.Controls.Count > 0)
            {
                // Hidden steps are resized too, so a step already fits the panel when it is made
                // visible.
                foreach (Control lControl in mChildContainerPanel.Controls)
                {
                    lControl.Size = mChildContainerPanel.Size;
                }
            }
        }

        #endregion private methods

        #region event handler
 
        /// <summary>
        /// An user action is processed, finish it.
        /// </summary>
        /// <param name="waitCursor">
        /// Specifies whether the wait cursor should 
        /// be toggled on or off during this function.
        /// </param>
        protected override void ProcessUserActionFinally(CoUseWaitCursorEnum waitCursor)
        {
            // Messages are shown only while CallBackCount is at most 2. CallbackEnd runs in every
            // case and receives the wait-cursor choice.
            if (CnSession.Instance.CallBackCount <= 2)
                // show messages if this is the last operation
            {
                CnSession.Instance.MessageUi.Show();
            }
            CnSession.Instance.CallbackEnd(waitCursor);
        }
       
        public void OKHandler()
        {
            // For a modal form, setting DialogResult ends ShowDialog. The cursor is reset because
            // the action ran under a wait cursor.
            DialogResult = DialogResult.OK;
            Cursor.Current = Cursors.Default;
        }

        //**************************************************************************

        public void CancelHandler()
        {
            DialogResult = DialogResult.Cancel;
            Cursor.Current = Cursors.Default;
        }

        //**************************************************************************

        private void StatusChangedHandler(bool iBackEnabled, bool iNextEnabled, bool iOkEnabled)
        {
            // The flags come straight from the step's status event and overwrite any enablement
            // set by NextHandler, BackHandler or the constructor.
            mBackButton.Enabled = iBackEnabled;
            mNextButton.Enabled = iNextEnabled;
            mOkButton.Enabled = iOkEnabled;
        }

        //**************************************************************************

        private void NextHandler()
        {
            // Finds the active step's index by Id. It advances only if that step is not the last
            // and BeforeNext agrees, passing OutputParam forward. Example: with 3 steps and index
            // 1 active, step 2 is activated, Back is enabled, and since 1 == 3 - 2, Next is
            // disabled because step 2 is last. On the last step nothing happens.
            for (int i = 0; i < mSteps.Count; i++)
            {
                if (mSteps[i].Id == mActiveStep.Id)
                {
                    if ((i < (mSteps.Count - 1)) && mActiveStep.BeforeNext())
                    {
                        if (ActivateStep(mSteps[i + 1], true))
                        {
                            mBackButton.Enabled = true;
                            if (i == (mSteps.Count - 2))
                            {
                                mNextButton.Enabled = false;
                            }
                        }
                    }
                    break;
                }
            }
        }

        //**************************************************************************

        private void BackHandler()
        {
            // Finds the active step's index and moves to the previous step without any parameter
            // hand-off if BeforeBack agrees. AfterBack is then called on the step just activated,
            // because mActiveStep already points to it. Example: leaving index 1 activates index
            // 0, and i == 1 disables Back.
            for (int i = 0; i < mSteps.Count; i++)
            {
                if (mSteps[i].Id == mActiveStep.Id)
                {
                    if ((i > 0) && mActiveStep.BeforeBack())
                    {
                        bool lActivated = ActivateStep(mSteps[i - 1], false);
                        if (lActivated)
                        {
                            mActiveStep.AfterBack();
                            if (i == 1)
                            {
                                mBackButton.Enabled = false;
                            }
                        }
                    }
                    break;
                }
            }
        }

        //**************************************************************************

        private void UnregisterEvents()
        {
            // remove our eventhandlers
            mBackButton.Click -= new EventHandler(mBackButton_Click);
            mNextButton.Click -= new EventHandler(mNextButton_Click);
            mOkButton.Click -= new EventHandler(mOkButton_Click);
            mCancelButton.Click -= new EventHandler(mCancelButton_Click);
            // Each removal builds a new delegate. It still detaches the handler, because delegates
            // compare equal by target and method, matching those added in the constructor.
            foreach (ICnWsWizardStep lStep in mSteps)
            {
                lStep.WsWizardStatusChanged -=
                    new WsWizardStatusChangedHandler(OnStatusChanged);
                lStep.WsWizardEnterPressed -=
                    new WsWizardEnterPressedHandler(OnEnterPressed);
                lStep.WsWizardEscPressed -=
                    new WsWizardEscPressedHandler(OnEscPressed);
            }
        }

        #endregion event handler

        #region dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // clean up communal objects and resources
            if(disposing && components != null)
            {
                // Only on an explicit dispose with designer components present: each control
                // hosted in the step panel is disposed before the designer components.
                if (mChildContainerPanel != null)
                {
                    foreach (Control lControl in mChildContainerPanel.Controls)
                    {
                        IDisposable lDisposable = (IDisposable)lControl;
                        if (lDisposable != null)
                        {
                            lDisposable.Dispose();
                        }
                    }
                }
                components.Dispose();
            }

            // The base dispose runs on every path, including finalizer calls where disposing is
            // false.
            base.Dispose( disposing );
        }
    
        #endregion //dispose

        #region designer
        private System.ComponentModel.IContainer components;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mBackButton;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mNextButton;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mCancelButton;
        protected dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mOkButton;
        private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel mButtonsPanel;
        /// <summary>
        /// Hosts every step control; only the active step is visible at any time.
        /// </summary>
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel mChildContainerPanel;

        /// <summary>
        /// Designer layout is a one-column table. The step panel row takes all spare height at 100
        /// percent, and the button row sizes to its content. The buttons are right-anchored at x
        /// 112, 203, 294 and 385 for Back, Next, OK and Cancel, with tab order following the same
        /// sequence. Back and OK start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.mBackButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mNextButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mCancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mOkButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mChildContainerPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mButtonsPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mTableLayoutPanel.SuspendLayout();
            this.mButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mBackButton
            // 
            this.mBackButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mBackButton.BorderColor = System.Drawing.Color.Empty;
            this.mBackButton.Enabled = false;
            this.mBackButton.ImageListKey = "";
            this.mBackButton.Location = new System.Drawing.Point(112, 4);
            this.mBackButton.Name = "mBackButton";
            this.mBackButton.Size = new System.Drawing.Size(90, 25);
            this.mBackButton.TabIndex = 12;
            this.mBackButton.Text = "Back";
            this.mBackButton.TextKey = "btn.wizardBack";
            this.mBackButton.UseVisualStyleBackColor = true;
            // 
            // mNextButton
            // 
            this.mNextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mNextButton.BorderColor = System.Drawing.Color.Empty;
            this.mNextButton.ImageListKey = "";
            this.mNextButton.Location = new System.Drawing.Point(203, 4);
            this.mNextButton.Name = "mNextButton";
            this.mNextButton.Size = new System.Drawing.Size(90, 25);
            this.mNextButton.TabIndex = 13;
            this.mNextButton.Text = "Next";
            this.mNextButton.TextKey = "btn.wizardNext";
            this.mNextButton.UseVisualStyleBackColor = true;
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(385, 4);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(90, 25);
            this.mCancelButton.TabIndex = 15;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.Enabled = false;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(294, 4);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(90, 25);
            this.mOkButton.TabIndex = 14;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            // 
            // mTableLayoutPanel
            // 
            this.mTableLayoutPanel.AutoSize = true;
            this.mTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mTableLayoutPanel.ColumnCount = 1;
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mTableLayoutPanel.Controls.Add(this.mChildContainerPanel, 0, 0);
            this.mTableLayoutPanel.Controls.Add(this.mButtonsPanel, 0, 1);
            this.mTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            this.mTableLayoutPanel.RowCount = 2;
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mTableLayoutPanel.Size = new System.Drawing.Size(484, 364);
            this.mTableLayoutPanel.TabIndex = 16;
            // 
            // mChildContainerPanel
            // 
            this.mChildContainerPanel.AutoSize = true;
            this.mChildContainerPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mChildContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mChildContainerPanel.Location = new System.Drawing.Point(3, 3);
            this.mChildContainerPanel.Name = "mChildContainerPanel";
            this.mChildContainerPanel.Size = new System.Drawing.Size(478, 322);
            this.mChildContainerPanel.TabIndex = 1;
            // 
            // mButtonsPanel
            // 
            this.mButtonsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mButtonsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.mButtonsPanel.Controls.Add(this.mCancelButton);
            this.mButtonsPanel.Controls.Add(this.mBackButton);
            this.mButtonsPanel.Controls.Add(this.mOkButton);
            this.mButtonsPanel.Controls.Add(this.mNextButton);
            this.mButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mButtonsPanel.Location = new System.Drawing.Point(3, 331);
            this.mButtonsPanel.Name = "mButtonsPanel";
            this.mButtonsPanel.Size = new System.Drawing.Size(478, 30);
            this.mButtonsPanel.TabIndex = 0;
            // 
            // CnWsWizard
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(484, 364);
            this.Controls.Add(this.mTableLayoutPanel);
            this.MinimizeBox = false;
            this.Name = "CnWsWizard";
            this.Text = "CnWsWizard";
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mTableLayoutPanel.PerformLayout();
            this.mButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion //designer
    }
    /// <summary>
    /// Holds the per-step states, keyed by each step's StateId, plus the id of the step to start
    /// at. GetWizardState produces one, and the wizard constructor consumes it and rewrites
    /// CurrentStepId during replay.
    /// </summary>
    public class CnWizardState
    {
        #region private fields
        /// <summary>
        /// Starts as an empty dictionary, so TryAddStepState works on a new instance. The setter
        /// can replace it, as GetWizardState does.
        /// </summary>
        private Dictionary<string, ICnWizardStepState> mWizardStepStates = new Dictionary<string, ICnWizardStepState>();
        /// <summary>
        /// Null until set. The wizard constructor clears it to empty and then sets it to each step
        /// that accepts its saved state.
        /// </summary>
        private string mCurrentStepId;
        
        #endregion //fields
        #region constructors
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public CnWizardState()
        {
        }
        #endregion //constructors
        #region properties
        /// <summary>
        /// Gets or sets the dictionary witch contains the states of the wizard steps.
        /// </summary>
        public Dictionary<string, ICnWizardStepState> WizardStepStates
        {
            get { return mWizardStepStates; }
            set { mWizardStepStates = value; }
        }

        /// <summary>
        /// Gets or sets CurrentStepId
        /// </summary>
        public string CurrentStepId
        {
            get { return mCurrentStepId; }
            set { mCurrentStepId = value; }
        }
        

        #endregion //properties
        #region methods

        
        /// <summary>
        /// Method used to add a step state to the step state dictionary
        /// witch is represented by the property WizardStepStates. The state
        /// is only added when no state exists for the given key.
        /// </summary>
        /// <param name="iStateId">State id of the wizard step.</param>
        /// <param name="iState">State of the wizard step.</param>
        /// <returns>true when the step state has been added</returns>
        public bool TryAddStepState(string iStateId, ICnWizardStepState iState)
        {
            // The first state stored for a key wins. Example: adding "a" twice returns true then
            // false, and the first state stays. A null key makes ContainsKey throw
            // ArgumentNullException.
            bool isStepStateAdded = false;

            if (!mWizardStepStates.ContainsKey(iStateId))
            {
                mWizardStepStates.Add(iStateId, iState);
                isStepStateAdded = true;
            }

            return isStepStateAdded;
        }
        
        
        #endregion //methods        
    }



}
