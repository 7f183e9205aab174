/*
 * A dialog for editing a value-based condition, titled "Filter By Measure", that hosts a
 * CnValueBasedConditionControl for the actual editing. After construction, Init stores the
 * condition, query view and display mode, forwards them to the embedded control and enables OK
 * only if ValidateCondition passes. If a command processor is attached, the OK and Cancel clicks
 * run its DialogResult command. Otherwise they close the form directly through OKHandler or
 * CancelHandler. ProcessingFinishedHandler re-validates after command processing, and closing the
 * form detaches the processor events and the embedded control's handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.common.messagehandling;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
    public class CnConditionEditorControl : CnBaseDialog, ICnCommandEnabledDialog
    {
        /// <summary>
        /// Set by Init or the Condition setter; ValidateCondition and Control_Enter read it, and
        /// Init dereferences it without a null check.
        /// </summary>
        private CrValueBasedCondition mCondition;  //model
        private CrQueryView mQueryView;
        /// <summary>
        /// Only stored here and passed on to the embedded control in Init.
        /// </summary>
        private bool mDisplayMode = false;
        private CnButton mOkButton;
        private CnButton mCancelButton;
        private CnPanel mPanelButtons;
        private CnPanel mPanelContent;
        private CnValueBasedConditionControl mValueBasedConditionControl;

        public CrValueBasedCondition Condition
        {
            get { return mCondition; }
            set { mCondition = value; }
        }

        /// <summary>
        /// InitializeComponent runs first, so the child controls exist before the command
        /// infrastructure is set up.
        /// </summary>
        public CnConditionEditorControl()
        {
            InitializeComponent();
            InitializeCommandInfrastructure();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// Call this before showing the dialog. iCondition must not be null, because its
        /// RuleOperator is read straight away.
        /// </summary>
        public void Init(CrValueBasedCondition iCondition, CrQueryView iQueryView, bool iDisplayMode)
        {
            mDisplayMode = iDisplayMode;

            mCondition = iCondition;
            mQueryView = iQueryView;

            Text = CoLanguageOptions.GetLocalizedText("tit.ConditionEditorMeasure", "Filter By Measure");

            // An XOR operator raises an error message but does not stop initialization. The dialog
            // still opens, and ValidateCondition decides whether OK is usable.
            if (mCondition.RuleOperator.RuleOperatorValue == CreConditionRuleOperator.XOR)
            {
                int msgId = 107015;

                CoMessengerConfig config = new CoMessengerConfig(CoeMessageType.Error, msgId);
                CnSession.Instance.Messenger.Add(config, null);
            }

            mValueBasedConditionControl.Init(iCondition, iQueryView, iDisplayMode);

            // With an XOR condition of two or more rules, OK starts disabled.
            mOkButton.Enabled = ValidateCondition();
        }

        private void InitializeComponent()
        {
            this.mOkButton = new CnButton();
            this.mCancelButton = new CnButton();
            this.mValueBasedConditionControl = new CnValueBasedConditionControl();
            this.mPanelButtons = new CnPanel();
            this.mPanelContent = new CnPanel();
            this.mPanelButtons.SuspendLayout();
            this.mPanelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(142, 5);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(71, 23);
            this.mOkButton.TabIndex = 1;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(219, 5);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(71, 23);
            this.mCancelButton.TabIndex = 2;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // mValueBasedConditionControl
            // 
            this.mValueBasedConditionControl.ControlCommandProcessor = null;
            this.mValueBasedConditionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mValueBasedConditionControl.Location = new System.Drawing.Point(0, 0);
            this.mValueBasedConditionControl.Name = "mValueBasedConditionControl";
            this.mValueBasedConditionControl.Size = new System.Drawing.Size(294, 549);
            this.mValueBasedConditionControl.TabIndex = 0;
            // 
            // mPanelButtons
            // 
            this.mPanelButtons.Controls.Add(this.mOkButton);
            this.mPanelButtons.Controls.Add(this.mCancelButton);
            this.mPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelButtons.Location = new System.Drawing.Point(0, 549);
            this.mPanelButtons.Name = "mPanelButtons";
            this.mPanelButtons.Size = new System.Drawing.Size(294, 33);
            this.mPanelButtons.TabIndex = 3;
            // 
            // mPanelContent
            // 
            this.mPanelContent.Controls.Add(this.mValueBasedConditionControl);
            this.mPanelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelContent.Location = new System.Drawing.Point(0, 0);
            this.mPanelContent.Name = "mPanelContent";
            this.mPanelContent.Size = new System.Drawing.Size(294, 549);
            this.mPanelContent.TabIndex = 4;
            // 
            // CnConditionEditorControl
            // 
            this.ClientSize = new System.Drawing.Size(294, 582);
            this.Controls.Add(this.mPanelContent);
            this.Controls.Add(this.mPanelButtons);
            this.IconKey = "Selector.filter";
            this.MinimumSize = new System.Drawing.Size(300, 472);
            this.MinimizeBox = false;
            this.Name = "CnConditionEditorControl";
            this.Text = "Value Based Filter";
            this.mPanelButtons.ResumeLayout(false);
            this.mPanelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Used only when no command processor is attached. It closes the form and then sets the
        /// result to OK.
        /// </summary>
        public void OKHandler()
        {
            Close();
            
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        public void CancelHandler()
        {
            Close();
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        // ICnCommandEnabled
        public string CommandProcessorName
        {
            get { return "ValueBasedConditions"; }
        }

        /// <summary>
        /// Keeps the OK button in step with edits made through commands by re-running the same
        /// check Init uses.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            mOkButton.Enabled = ValidateCondition();
        }

        /// <summary>
        /// No action is taken for this notification, and the same holds for the two handlers below.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        /// <summary>
        /// CallbackStart is balanced by the CallBackCount decrement in finally, which runs even if
        /// the command throws.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                // With a processor, closing is left to its DialogResult command. If that command
                // is not found, nothing happens and the dialog stays open.
                if (ControlCommandProcessor != null)
                {
                    CoCommandDialogResultParameters parameters = new CoCommandDialogResultParameters(System.Windows.Forms.DialogResult.Cancel);
                    CoCommandBase cmd = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    if (cmd != null)
                    {
                        ControlCommandProcessor.DoExecuteCommand(cmd, parameters);
                    }
                }
                else
                {
                    CancelHandler();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handed to ProcessUnhandledException instead of escaping the click
                // event.
                ProcessUnhandledException(ex);
            }
            finally
            {
                CnSession.Instance.CallBackCount--;
            }
        }

        /// <summary>
        /// Follows the same pattern as the Cancel click, but passes DialogResult.OK and falls back
        /// to OKHandler.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                if (ControlCommandProcessor != null)
                {
                    CoCommandDialogResultParameters parameters = new CoCommandDialogResultParameters(System.Windows.Forms.DialogResult.OK);
                    CoCommandBase cmd = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    if (cmd != null)
                    {
                        ControlCommandProcessor.DoExecuteCommand(cmd, parameters);
                    }
                }
                else
                {
                    OKHandler();
                }
            }
            catch (Exception ex)
            {
                ProcessUnhandledException(ex);
            }
            finally
            {
                CnSession.Instance.CallBackCount--;
            }
        }

        private void Control_Enter(object sender, EventArgs e)
        {
            // The work runs through the session's user-action wrapper, using the WhenCallback0
            // wait-cursor option.
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                // Context is computed from a one-item selection holding a view that wraps the
                // condition. It is skipped when there is no processor or no condition.
                if (ControlCommandProcessor != null && mCondition != null)
                {
                    CnConditionEditorView conditionView = new CnConditionEditorView();
                    conditionView.ModelObject = mCondition;
                                        
                    List<ICoSelectable> selectionList = new List<ICoSelectable>();
                    selectionList.Add(conditionView); //Add ConditionView-> For calculating context
                    ControlCommandProcessor.CalculateContext(selectionList);
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        // Dispose

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Handlers are detached before the base close logic runs, so the processor no longer
            // calls back into a closed form.
            RemoveEventHandlers();
            base.OnFormClosed(e);
        }

        public void RemoveEventHandlers()
        {
            if (ControlCommandProcessor != null)
            {
                // Removing a newly built delegate works because delegates compare equal when they
                // share a target and method.
                ControlCommandProcessor.ProcessingFinished -= new CoCommandProcessor.ProcessingFinishedEventHandler(this.ProcessingFinishedHandler);
                ControlCommandProcessor.ProcessingFinished -= new CoCommandProcessor.ProcessingFinishedEventHandler(this.CommandProcessor_ProcessingFinished);
                ControlCommandProcessor.CommandDeserialized -= new CoCommandProcessor.CommandDeserializedEventHandler(this.CommandProcessor_CommandDeserialized);
                ControlCommandProcessor.ContextDeserialized -= new CoCommandProcessor.ContextDeserializedEventHandler(this.CommandProcessor_ContextDeserialized);
            }
            
            // The null-conditional call allows for the embedded control being absent.
            mValueBasedConditionControl?.RemoveEventHandlers();
        }

        /// <summary>
        /// For example, an XOR condition with 2 rules returns false at once, while an XOR condition
        /// with 1 rule falls through to the embedded control. A null condition also falls through.
        /// </summary>
        public bool ValidateCondition()
        {
            if (mCondition != null && mCondition.RuleOperator.RuleOperatorValue == CreConditionRuleOperator.XOR && mCondition.Rules.Count > 1 && mCondition.Rules.Count > 1)
            {
                return false;
            }
         
            return mValueBasedConditionControl.ValidateCondition();
        }
    }
}
