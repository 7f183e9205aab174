/*
 * Each change to the rule list goes through the command processor: a button click or a rule's
 * delete button first sets the processor's context to the condition or the rule, then clones and
 * runs a command, and only the processor's ProcessingFinished callback rebuilds the list and
 * raises ItemChanged. The operator drop-down and two operand boxes form a draft rule, and every
 * edit to them re-checks whether the Add button may be enabled. Operands are parsed in the current
 * culture and treated as missing when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.pioneerlist;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
    /// <summary>
    /// Lists one <see cref="CnConditionRuleControl"/> per rule of a condition and holds the
    /// operator and operands of the next rule. Adding and deleting a rule run as commands of the
    /// editor's processor; a rule that was just added opens its editor. Init must follow setting
    /// ControlCommandProcessor.
    /// </summary>
    public class CnConditionRulesControl : UserControl, ICnCommandEnabledControl
    {
        /// <summary>
        /// Names under which the add and delete commands are registered in
        /// InitializeCommandsHandler and later cloned for each run.
        /// </summary>
        private const string AddRuleCommandName = "dramevel.ip.bi.pioneer.controls.command.conditionAddRule";
        private const string DeleteRuleCommandName = "dramevel.ip.bi.pioneer.controls.command.conditionDeleteRule";

        /// <summary>Raised when a rule was added, deleted or changed.</summary>
        public delegate void ItemChangedHandler();

        /// <summary>
        /// Raised after an add or delete command finished on this control's processor, and whenever
        /// a rule control reports its rule changed.
        /// </summary>
        public event ItemChangedHandler ItemChanged;

        /// <summary>
        /// The editor's processor; Redisplay only wires rule controls to it when it is already set,
        /// so it must be assigned before Init.
        /// </summary>
        private CoCommandProcessor mCommandProcessor;
        private CrCondition mCondition;
        /// <summary>
        /// When set, the draft panel is disabled and every rule control's delete button is off.
        /// </summary>
        private bool mDisplayMode;

        private FlowLayoutPanel mRulesLayout;
        private CnLabel mNoRulesLabel;
        private Panel mDraftPanel;
        private CnConditionOperatorDropDown mOperatorDropDown;
        private CnTextBox mOperand1TextBox;
        private CnTextBox mOperand2TextBox;
        private CnButton mAddButton;

        public CnConditionRulesControl()
        {
            // The constructor sets the operator to Equal; with no condition yet,
            // UpdateDraftControls leaves the Add button disabled.
            InitializeComponent();
            mOperatorDropDown.Operator = CrNumberOperatorConstants.Equal;
            UpdateDraftControls();
        }

        public CoCommandProcessor ControlCommandProcessor
        {
            get { return mCommandProcessor; }
            set { mCommandProcessor = value; }
        }

        /// <summary>
        /// Shows the rules of the condition; in display mode no rule can be added or deleted.
        /// </summary>
        public void Init(CrCondition iCondition, bool iDisplayMode)
        {
            mCondition = iCondition;
            mDisplayMode = iDisplayMode;
            // Without a condition there is nothing to add rules to, so the draft panel stays
            // disabled even in edit mode.
            mDraftPanel.Enabled = !mDisplayMode && mCondition != null;
            if (mCondition is CrMemberBasedCondition memberBasedCondition)
            {
                mOperatorDropDown.RestrictListOfOperators(memberBasedCondition);
            }
            // The single rule of a simple condition is edited in place from the draft boxes.
            if (mCondition?.Rules?.Count == 1)
            {
                // A rule with no operator falls back to Equal, and missing operands leave the
                // boxes empty.
                mOperatorDropDown.Operator = mCondition.Rules[0].Operator ?? CrNumberOperatorConstants.Equal;
                mOperand1TextBox.Text = mCondition.Rules[0].Operand1?.ToString() ?? string.Empty;
                mOperand2TextBox.Text = mCondition.Rules[0].Operand2?.ToString() ?? string.Empty;
            }
            // UpdateDraftControls runs after the boxes may have been pre-filled, so the Add button
            // and the visibility of the second box match them.
            Redisplay();
            UpdateDraftControls();
        }

        /// <summary>
        /// A condition needs at least one rule, and every rule an operator and its operands.
        /// </summary>
        public bool ValidateRules()
        {
            // Null rules and an empty list are both invalid. For example, a Between rule with only
            // its first operand set also fails.
            if (mCondition == null || mCondition.Rules == null || mCondition.Rules.Count == 0)
            {
                return false;
            }
            foreach (CrConditionRule rule in mCondition.Rules)
            {
                if (!IsComplete(rule.Operator, rule.Operand1, rule.Operand2))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether the operator and operands entered for the next rule make a complete rule.
        /// </summary>
        public bool AddRuleButtonEnabled()
        {
            // Empty or unparsable text gives a null operand. Equal with "5" is complete, but
            // Between with "5" and an empty second box is not.
            return mCondition != null && !mDisplayMode && IsComplete(mOperatorDropDown.Operator, ParseOperand(mOperand1TextBox.Text), ParseOperand(mOperand2TextBox.Text));
        }

        /// <summary>
        /// A rule of the condition built from the operator and operands entered for the next rule,
        /// not yet added to the condition.
        /// </summary>
        public CrConditionRule CreateDraftConditionRule()
        {
            CrConditionRule rule = new CrConditionRule();
            rule.Operator = mOperatorDropDown.Operator;
            rule.Operand1 = ParseOperand(mOperand1TextBox.Text);
            // The second box is ignored unless the operator is a range, even when it still holds
            // text.
            rule.Operand2 = IsRange(rule.Operator) ? ParseOperand(mOperand2TextBox.Text) : null;
            rule.Condition = mCondition;
            // Structure selections are only built when the condition belongs to a query view, and
            // each one is null when its structure member is not a characteristic member.
            if (mCondition?.QueryView != null)
            {
                rule.KyfStructureSelection = CreateStructureSelection(mCondition._KyfStructureMember);
                rule.CharStructureSelection = CreateStructureSelection(mCondition._CharStructureMember);
                rule.SecondCharStructureSelection = CreateStructureSelection(mCondition._SecondCharStructureMember);
            }
            return rule;
        }

        /// <summary>
        /// Detaches the rule controls from the processor.
        /// </summary>
        public void RemoveEventHandlers()
        {
            // Redisplay calls this before clearing the layout, so discarded rule controls stop
            // receiving the processor's finished events.
            foreach (Control control in mRulesLayout.Controls)
            {
                if (control is CnConditionRuleControl ruleControl && mCommandProcessor != null)
                {
                    mCommandProcessor.ProcessingFinished -= ruleControl.ProcessingFinishedHandler;
                }
            }
        }

        private CrStructureSelection CreateStructureSelection(CrPropertyBICSBase structureMember)
        {
            // Returns null for a missing member, a missing value, or a value that is not a
            // characteristic member.
            if (!(structureMember?.CrBICSBaseValue is CrCharacteristicMember member))
            {
                return null;
            }
            CrStructureSelection structureSelection = new CrStructureSelection();
            structureSelection.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
            structureSelection.StructureSelectionType = CreStructureSelectionType.Member;
            structureSelection.QvStructure = (CrQvCharacteristic)mCondition.QueryView.GetBicsWrapper(member.CharacteristicMember.getCharacteristic());
            structureSelection.QvStructureMember = (CrQvCharacteristicMember)mCondition.QueryView.GetBicsWrapper(member.CharacteristicMember);
            return structureSelection;
        }

        private static bool IsRange(CrNumberOperator numberOperator)
        {
            // Only Between and Outside take a second operand; a null operator counts as no range.
            return numberOperator != null && (numberOperator.Equals(CrNumberOperatorConstants.Between) || numberOperator.Equals(CrNumberOperatorConstants.Outside));
        }

        private static bool IsComplete(CrNumberOperator numberOperator, CrDoubleOperand operand1, CrDoubleOperand operand2)
        {
            // Example: Outside with operands 1 and null is incomplete, while Greater with operand
            // 1 and null is complete.
            return numberOperator != null && operand1 != null && (!IsRange(numberOperator) || operand2 != null);
        }

        private static CrDoubleOperand ParseOperand(string text)
        {
            double value;
            // NumberStyles.Float allows a sign, a decimal separator, an exponent and surrounding
            // white space, but no group separators. In en-US, "1e3" gives 1000 while "1,000" gives
            // null.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                return null;
            }
            return new CrDoubleOperand { DoubleValue = value };
        }

        private void UpdateDraftControls()
        {
            // Called from the constructor, from Init and on every operator or text change.
            mOperand2TextBox.Visible = IsRange(mOperatorDropDown.Operator);
            mAddButton.Enabled = AddRuleButtonEnabled();
        }

        private void Redisplay()
        {
            // Layout is suspended so that adding many rule controls causes a single layout pass.
            mRulesLayout.SuspendLayout();
            RemoveEventHandlers();
            mRulesLayout.Controls.Clear();

            if (mCondition != null && mCondition.Rules != null)
            {
                for (int i = 0; i < mCondition.Rules.Count; i++)
                {
                    CnConditionRuleControl ruleControl = new CnConditionRuleControl();
                    // The tab index identifies the item for the edit command.
                    ruleControl.TabIndex = i;
                    // A null second argument is passed to every rule control's Init.
                    ruleControl.Init(mCondition.Rules[i], null, mDisplayMode);
                    ruleControl.DeleteButton.Enabled = !mDisplayMode;
                    ruleControl.ItemChanged += RuleControl_ItemChanged;
                    ruleControl.ItemDeleted += RuleControl_ItemDeleted;
                    ruleControl.ItemEntered += RuleControl_ItemEntered;
                    if (mCommandProcessor != null)
                    {
                        ruleControl.InitializeCommandsHandler(mCommandProcessor);
                        mCommandProcessor.ProcessingFinished += ruleControl.ProcessingFinishedHandler;
                    }
                    mRulesLayout.Controls.Add(ruleControl);
                }
            }

            // The empty-list label is the same instance each time; it is re-added after Clear
            // whenever the condition has no rules.
            if (mRulesLayout.Controls.Count == 0)
            {
                mRulesLayout.Controls.Add(mNoRulesLabel);
            }
            mRulesLayout.ResumeLayout();
        }

        private void RaiseItemChanged()
        {
            ItemChanged?.Invoke();
        }

        private void RuleControl_ItemChanged(CnListItemControl iSender, object iTag)
        {
            RaiseItemChanged();
        }

        private void RuleControl_ItemEntered(CnListItemControl iSender, object iTag)
        {
            // Sets the processor's context to the rule being entered, so commands that rely on the
            // selection act on that rule.
            CalculateContext((iSender as CnConditionRuleControl)?.ConditionRule);
        }

        private void RuleControl_ItemDeleted(CnListItemControl iSender, object iTag)
        {
            CnSession.Instance.DoControlUserAction(this, delegate ()
            {
                CrConditionRule rule = (iSender as CnConditionRuleControl)?.ConditionRule;
                if (rule == null || mCommandProcessor == null)
                {
                    return;
                }
                // The context must name the rule before the delete command is cloned and run,
                // because the command works on the current selection.
                CalculateContext(rule);
                CoCommandBase command = mCommandProcessor.GetCommandClone(DeleteRuleCommandName);
                if (command != null)
                {
                    mCommandProcessor.DoExecuteCommand(command);
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate ()
            {
                // Checked again inside the action because the draft may have changed or the
                // processor may have been removed since the click.
                if (mCondition == null || mCommandProcessor == null || !AddRuleButtonEnabled())
                {
                    return;
                }
                // The whole condition, not a rule, becomes the context for adding.
                CalculateContext(mCondition);
                CnCommandConditionAddRule command = mCommandProcessor.GetCommandClone(AddRuleCommandName) as CnCommandConditionAddRule;
                if (command == null)
                {
                    return;
                }
                SetDraftRule(command);
                mCommandProcessor.DoExecuteCommand(command);
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// Hands the operator and operands entered for the next rule to the add command, which does
        /// not serialize them.
        /// </summary>
        private void SetDraftRule(CnCommandConditionAddRule command)
        {
            // Also called from CommandDeserializedHandler, so a replayed add command takes the
            // values that are in the boxes at that moment.
            command.Operator = mOperatorDropDown.Operator;
            command.Operand1 = ParseOperand(mOperand1TextBox.Text);
            command.Operand2 = IsRange(command.Operator) ? ParseOperand(mOperand2TextBox.Text) : null;
        }

        private void CalculateContext(ICoModel model)
        {
            if (model == null || mCommandProcessor == null)
            {
                return;
            }
            // The wrapping view lets the model decide which commands are allowed; it allows none
            // when the model answers anything other than Yes.
            mCommandProcessor.CalculateContext(new List<ICoSelectable> { new CnConditionEditorView { ModelObject = model } });
        }

        #region ICnCommandEnabledControl

        /// <summary>
        /// After a rule was added or deleted the list is built again; a new rule opens its editor.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Events from other processors are ignored, since several editors may share the
            // session.
            if (mCommandProcessor == null || !mCommandProcessor.Equals(sender))
            {
                return;
            }
            if (eventArgs.Command is CnCommandConditionAddRule)
            {
                Redisplay();
                // Clearing the boxes fires TextChanged, which disables Add until a new complete
                // rule is entered.
                mOperand1TextBox.Text = string.Empty;
                mOperand2TextBox.Text = string.Empty;
                RaiseItemChanged();
                // Redisplay gave each rule control its list index as TabIndex, so with three rules
                // after the add, index 2 addresses the new last control.
                int newIndex = mCondition.Rules.Count - 1;
                CnConditionRuleControl.CnConditionRulesEditControlAddCommand editCommand =
                    mCommandProcessor.GetCommandClone(CnConditionRuleControl.msCnConditionRulesEditControlAddCommand) as CnConditionRuleControl.CnConditionRulesEditControlAddCommand;
                if (editCommand != null && newIndex >= 0)
                {
                    editCommand.ControlId = newIndex;
                    mCommandProcessor.DoExecuteCommand(editCommand);
                }
            }
            else if (eventArgs.Command is CnCommandConditionDeleteRule)
            {
                Redisplay();
                RaiseItemChanged();
            }
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // Only add commands of this control's processor get the draft values; other commands
            // are left untouched.
            if (mCommandProcessor != null && mCommandProcessor.Equals(commandProcessor) && iEventArgs.Command is CnCommandConditionAddRule command)
            {
                SetDraftRule(command);
            }
        }

        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Registers the add, delete and edit commands once per processor.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Each command is checked before adding because this runs once per command-enabled
            // control and again from Redisplay, and a second registration must be avoided.
            if (commandProcessor.GetCommand(AddRuleCommandName) == null)
            {
                commandProcessor.AddCommand(new CnCommandConditionAddRule(commandProcessor));
            }
            if (commandProcessor.GetCommand(DeleteRuleCommandName) == null)
            {
                commandProcessor.AddCommand(new CnCommandConditionDeleteRule(commandProcessor));
            }
            if (commandProcessor.GetCommand(CnConditionRuleControl.msCnConditionRulesEditControlAddCommand) == null)
            {
                commandProcessor.AddCommand(new CnConditionRuleControl.CnConditionRulesEditControlAddCommand(commandProcessor));
            }
        }

        #endregion

        /// <summary>
        /// The fill-docked list is added before the top-docked draft panel, so the panel takes the
        /// top 30 pixels and the list fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            mRulesLayout = new FlowLayoutPanel();
            mNoRulesLabel = new CnLabel();
            mDraftPanel = new Panel();
            mOperatorDropDown = new CnConditionOperatorDropDown();
            mOperand1TextBox = new CnTextBox();
            mOperand2TextBox = new CnTextBox();
            mAddButton = new CnButton();
            SuspendLayout();

            mNoRulesLabel.AutoSize = true;
            mNoRulesLabel.Text = "No rules defined";
            mNoRulesLabel.TextKey = "lbl.cond.NoRules";

            mRulesLayout.AutoScroll = true;
            mRulesLayout.Dock = DockStyle.Fill;
            mRulesLayout.FlowDirection = FlowDirection.TopDown;
            mRulesLayout.WrapContents = false;
            mRulesLayout.Name = "mRulesLayout";

            mOperatorDropDown.Location = new Point(0, 4);
            mOperatorDropDown.Size = new Size(90, 21);
            mOperatorDropDown.OperatorChanged += delegate (CrNumberOperator eOperator) { UpdateDraftControls(); };

            mOperand1TextBox.Location = new Point(94, 4);
            mOperand1TextBox.Size = new Size(60, 20);
            mOperand1TextBox.TextChanged += (s, e) => UpdateDraftControls();

            mOperand2TextBox.Location = new Point(158, 4);
            mOperand2TextBox.Size = new Size(60, 20);
            mOperand2TextBox.TextChanged += (s, e) => UpdateDraftControls();

            mAddButton.Location = new Point(222, 3);
            mAddButton.Size = new Size(60, 23);
            mAddButton.Text = "Add";
            mAddButton.TextKey = "cmd.ConditionAddRule";
            mAddButton.Click += AddButton_Click;

            mDraftPanel.Controls.Add(mOperatorDropDown);
            mDraftPanel.Controls.Add(mOperand1TextBox);
            mDraftPanel.Controls.Add(mOperand2TextBox);
            mDraftPanel.Controls.Add(mAddButton);
            mDraftPanel.Dock = DockStyle.Top;
            mDraftPanel.Height = 30;
            mDraftPanel.Name = "mDraftPanel";

            Controls.Add(mRulesLayout);
            Controls.Add(mDraftPanel);
            Name = "CnConditionRulesControl";
            ResumeLayout(false);
        }
    }
}
