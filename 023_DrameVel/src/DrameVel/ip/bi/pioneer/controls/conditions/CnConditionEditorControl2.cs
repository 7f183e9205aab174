/*
 * Dialog for editing a member-based condition, hosting a condition control above OK and Cancel
 * buttons. Init stores the provider and receiver, takes the provider's condition, titles the
 * dialog from its characteristic and posts a message for a parent-member rule. It also shrinks the
 * dialog by 320 pixels when the query view supports simple conditions, then initializes the inner
 * control. OK and Cancel run the processor's DialogResult command if a processor is present and
 * otherwise close the dialog themselves, each wrapped in a session callback start and decrement.
 * OK first writes the simple rule into the condition in simple mode. After each processing pass,
 * OK is enabled only if the condition validates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.selector.context;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
	public class CnConditionEditorControl2 : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
	{
		private CrMemberBasedCondition mCondition;
		private CnButton mOkButton;
		private CnButton mCancelButton;
		private CnPanel mPanelButtons;
		private CnPanel mPanelContent;
		private CnMemberBasedConditionControl mMemberBasedConditionControl;
		public ICrSelectorConditionContextProvider Provider { get; set; }

		public ICrSelectorConditionReceiver Receiver { get; set; }

		public CnConditionEditorControl2()
		{
			InitializeComponent();
			InitializeCommandInfrastructure();
			// Font-based scaling from 6x13 base units lets the layout follow the system font.
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
		}

		public void Init(ICrSelectorConditionContextProvider iProvider, ICrSelectorConditionReceiver iReceiver)
		{
			Provider = iProvider;
			Receiver = iReceiver;
			// Provider or its condition may be null. In that case mCondition keeps its previous
			// value, which is null on a first Init, and the dialog keeps its full size.
			if (Provider?.Condition != null)
			{
				mCondition = iProvider.Condition;
				if (Provider.Condition.QvCharacteristic != null)
				{
					Text = dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("tit.ConditionEditor", "{0}: Filter By Measure", Provider.Condition.QvCharacteristic.getText());
				}

				// A parent-member rule also makes ValidateCondition return false, so OK stays
				// disabled while this message is shown.
				if (mCondition.RuleOperator.RuleOperatorValue == CreConditionRuleOperator.PARENT_MEMBER)
				{
					int messageKeyForMesBiESelectorParentRuleNotSupported = 107015;
					CoMessengerConfig infoMessage = new CoMessengerConfig(CoeMessageType.Success, messageKeyForMesBiESelectorParentRuleNotSupported);
					CnSession.Instance.Messenger.Add(infoMessage);
				}
			}

			// Both the minimum and current height drop by 320; for example, the designer minimum
			// of 300x472 becomes 300x152.
			if (mCondition != null && mCondition.QueryView.QueryView.supportsSimpleConditions())
			{
				MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height - 320);
				Height -= 320;
			}

			// The inner control is initialized even when Provider is null, and OK starts enabled
			// only if validation passes.
			mMemberBasedConditionControl.Init(Provider, Receiver);
			mOkButton.Enabled = ValidateCondition();
		}

		/// <summary>
		/// Lays out the dialog: the condition control fills the content panel, and a 33-pixel
		/// button panel docked at the bottom holds OK and Cancel anchored bottom-right, each with a
		/// dialog result and a click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.mOkButton = new CnButton();
			this.mCancelButton = new CnButton();
			this.mMemberBasedConditionControl = new CnMemberBasedConditionControl();
			this.mPanelButtons = new CnPanel();
			this.mPanelContent = new CnPanel();
			this.mPanelButtons.SuspendLayout();
			this.mPanelContent.SuspendLayout();
			base.SuspendLayout();
			// mOkButton
			this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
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
			// mCancelButton
			this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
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
			// mMemberBasedConditionControl
			this.mMemberBasedConditionControl.ControlCommandProcessor = null;
			this.mMemberBasedConditionControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mMemberBasedConditionControl.Location = new System.Drawing.Point(0, 0);
			this.mMemberBasedConditionControl.Name = "mMemberBasedConditionControl";
			this.mMemberBasedConditionControl.Size = new System.Drawing.Size(294, 548);
			this.mMemberBasedConditionControl.TabIndex = 0;
			// mPanelButtons
			this.mPanelButtons.Controls.Add(this.mOkButton);
			this.mPanelButtons.Controls.Add(this.mCancelButton);
			this.mPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.mPanelButtons.Location = new System.Drawing.Point(0, 548);
			this.mPanelButtons.Name = "mPanelButtons";
			this.mPanelButtons.Size = new System.Drawing.Size(294, 33);
			this.mPanelButtons.TabIndex = 3;
			// mPanelContent
			this.mPanelContent.Controls.Add(this.mMemberBasedConditionControl);
			this.mPanelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mPanelContent.Location = new System.Drawing.Point(0, 0);
			this.mPanelContent.Name = "mPanelContent";
			this.mPanelContent.Size = new System.Drawing.Size(294, 548);
			this.mPanelContent.TabIndex = 4;
			// CnConditionEditorControl2
			base.ClientSize = new System.Drawing.Size(294, 581);
			base.Controls.Add(this.mPanelContent);
			base.Controls.Add(this.mPanelButtons);
			IconKey = "Selector.filter";
			base.MinimumSize = new System.Drawing.Size(300, 472);
			base.MinimizeBox = false;
			base.Name = "CnConditionEditorControl2";
			base.Text = "Filter \"Characteristic\"";
			this.mPanelButtons.ResumeLayout(false);
			this.mPanelContent.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			try
			{
				CnSession.Instance.CallbackStart();

				// With a processor, closing is left to the DialogResult command; if no command is
				// registered under that name, nothing closes the dialog here.
				if (ControlCommandProcessor != null)
				{
					CoCommandDialogResultParameters parameters = new CoCommandDialogResultParameters(DialogResult.Cancel);
					CoCommandBase command = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");
                    
					if (command != null)
					{
						ControlCommandProcessor.DoExecuteCommand(command, parameters);
					}
				}
				else
				{
					CancelHandler();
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

		private void OkButton_Click(object sender, EventArgs e)
		{
			try
			{
				CnSession.Instance.CallbackStart();

				// The simple rule must be written into the condition before the DialogResult
				// command runs. The call runs after CallbackStart, so the finally decrement
				// always has a matching start.
				if (IsSimpleConditionMode())
				{
					HandleSimpleConditions();
				}

				if (ControlCommandProcessor != null)
				{
					CoCommandDialogResultParameters parameters = new CoCommandDialogResultParameters(DialogResult.OK);
					CoCommandBase command = ControlCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.common.command.DialogResult");

					if (command != null)
					{
						ControlCommandProcessor.DoExecuteCommand(command, parameters);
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

		/// <summary>
		/// Hands the processor a one-item list holding a view over the condition, so the context is
		/// calculated from it; does nothing before a condition is set or without a processor.
		/// </summary>
		private void Control_Enter(object sender, EventArgs e)
		{
			CnSession.Instance.DoControlUserAction(this, delegate
			{
				if (ControlCommandProcessor != null && mCondition != null)
				{
					CnConditionEditorView view = new CnConditionEditorView();
					view.ModelObject = mCondition;
					var views = new System.Collections.Generic.List<common.views.ICoSelectable>();
					views.Add(view);
					ControlCommandProcessor.CalculateContext(views);
				}
			});
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Handlers are removed first, so the processor's events stop reaching the closed
			// dialog.
			RemoveEventHandlers();
			base.OnFormClosed(e);
		}

		public void OKHandler()
		{
			Close();
			DialogResult = DialogResult.OK;
		}

		public void CancelHandler()
		{
			Close();
			DialogResult = DialogResult.Cancel;
		}

		public string CommandProcessorName
		{
			get { return "MemberBasedConditions"; }
		}

		/// <summary>
		/// Runs after each processing pass, so the OK button tracks the condition as commands
		/// change it.
		/// </summary>
		public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
		{
			mOkButton.Enabled = ValidateCondition();
		}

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
		/// A parent-member rule always fails; otherwise, including when no condition is set yet,
		/// the inner control's rule check decides.
		/// </summary>
		public bool ValidateCondition()
		{
			if (mCondition != null && mCondition.RuleOperator.RuleOperatorValue == CreConditionRuleOperator.PARENT_MEMBER)
			{
				return false;
			}
			else
			{
				return mMemberBasedConditionControl.ValidateRules();
			}
		}

		public void RemoveEventHandlers()
		{
			// Processor subscriptions are removed only when a processor is set, but the inner
			// control is cleaned up in either case.
			if (ControlCommandProcessor != null)
			{
				ControlCommandProcessor.ProcessingFinished -= ProcessingFinishedHandler;
				ControlCommandProcessor.ProcessingFinished -= CommandProcessor_ProcessingFinished;
				ControlCommandProcessor.CommandDeserialized -= CommandProcessor_CommandDeserialized;
				ControlCommandProcessor.ContextDeserialized -= CommandProcessor_ContextDeserialized;
			}

			mMemberBasedConditionControl?.RemoveEventHandlers();
		}

		/// <summary>
		/// Requires a condition set by Init, since mCondition is used without a null check.
		/// </summary>
		private bool IsSimpleConditionMode()
		{
			return mCondition.QueryView.QueryView.supportsSimpleConditions();
		}

		/// <summary>
		/// With no rules, a rule built from the draft's operator and first operand is added through
		/// the add-rule command inside a user action. With exactly one rule, that rule is
		/// overwritten in place without a command. Two or more rules are left unchanged.
		/// </summary>
		private void HandleSimpleConditions()
		{
			if (mCondition.Rules.Count == 0)
			{
				CnSession.Instance.DoControlUserAction(this, delegate
				{
					// Without a processor or a registered command under that name, the delegate
					// adds nothing.
					CnCommandConditionAddRule cmdconditionAddRule = ControlCommandProcessor?.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.conditionAddRule") as CnCommandConditionAddRule;

					if (cmdconditionAddRule != null)
					{
						CrConditionRule draftRule = mMemberBasedConditionControl.CreateDraftConditionRule();

						cmdconditionAddRule.Operator = draftRule.Operator;
						cmdconditionAddRule.Operand1 = draftRule.Operand1;

						ControlCommandProcessor.DoExecuteCommand(cmdconditionAddRule);
					}
				});
			}
			else if (mCondition.Rules.Count == 1)
			{
				CrConditionRule existingRule = mCondition.Rules[0];
				CrConditionRule draftRule = mMemberBasedConditionControl.CreateDraftConditionRule();
				existingRule.Operand1 = draftRule.Operand1;
				existingRule.Operator = draftRule.Operator;
				// The as-cast gives null for a base value that is not a characteristic member, so
				// the next line needs one to be present.
				var wrappedValue = mCondition._KyfStructureMember.CrBICSBaseValue as core.models.CrCharacteristicMember;
				existingRule.KyfStructureSelection.QvStructureMember = (core.models.CrQvCharacteristicMember)mCondition.QueryView.GetBicsWrapper(wrappedValue.CharacteristicMember);
			}
		}
	}
}
