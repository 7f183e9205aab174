/*
 * Shows the rules of a rules-based exception as a top-down list of rule controls and rebuilds that
 * list from the model in Redisplay. The add button and a rule's delete event set the command
 * processor's context to the exception or the rule, then run a command by name. The model change
 * comes back through ProcessingFinishedHandler, which rebuilds the list and raises ItemChanged.
 * After an add, it also runs the edit command for the last rule. While a rule control is shown it
 * is subscribed to the processor's ProcessingFinished, and it is unsubscribed before the list is
 * cleared.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.pioneerlist;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    /// <summary>
    /// Lists one <see cref="CnExceptionRuleControl"/> per rule of an exception. Adding and deleting
    /// a rule run as commands of the editor's processor; a rule that was just added opens its
    /// editor. Init must follow setting ControlCommandProcessor.
    /// </summary>
    public class CnExceptionRulesControl : UserControl, ICnCommandEnabledControl
    {
        /// <summary>
        /// Keys for GetCommand and GetCommandClone; InitializeCommandsHandler uses them to register
        /// each command only when the processor lacks it.
        /// </summary>
        private const string AddRuleCommandName = "dramevel.ip.bi.pioneer.controls.command.exceptionAddRule";
        private const string DeleteRuleCommandName = "dramevel.ip.bi.pioneer.controls.command.exceptionDeleteRule";

        /// <summary>Raised when a rule was added, deleted or changed.</summary>
        public delegate void ItemChangedHandler();

        public event ItemChangedHandler ItemChanged;

        /// <summary>
        /// While null, add and delete do nothing, and rule controls are built without command
        /// wiring.
        /// </summary>
        private CoCommandProcessor mCommandProcessor;
        /// <summary>
        /// Null when Init got an exception that is not rules-based.
        /// </summary>
        private CrRulesBasedException mException;
        private bool mDisplayMode;

        private FlowLayoutPanel mRulesLayout;
        private CnLabel mNoRulesLabel;
        private CnButton mAddButton;

        public CnExceptionRulesControl()
        {
            InitializeComponent();
        }

        public CoCommandProcessor ControlCommandProcessor
        {
            get { return mCommandProcessor; }
            set { mCommandProcessor = value; }
        }

        /// <summary>
        /// Shows the rules of the exception; in display mode they cannot be added or deleted.
        /// </summary>
        public void Init(CrException iException, bool iDisplayMode)
        {
            // A non-rules-based exception casts to null here, which disables adding and leaves
            // only the no-rules label.
            mException = iException as CrRulesBasedException;
            mDisplayMode = iDisplayMode;
            // The rule controls' delete buttons follow the same display mode in Redisplay.
            mAddButton.Enabled = !mDisplayMode && mException != null;
            Redisplay();
        }

        /// <summary>
        /// Every rule needs an operator, a first operand and a level; the range operators also
        /// need the second operand. An exception without rules is not valid.
        /// </summary>
        public bool ValidateRules()
        {
            // Example: null or empty Rules gives false before any rule is checked.
            if (mException == null || mException.Rules == null || mException.Rules.Count == 0)
            {
                return false;
            }
            foreach (CrExceptionRule rule in mException.Rules)
            {
                if (rule.Operator == null || rule.Operand1 == null || rule.Level == null)
                {
                    return false;
                }
                // Example: Between with Operand2 null fails, while Equal with Operand2 null
                // passes.
                if ((rule.Operator.Equals(CrNumberOperatorConstants.Between) || rule.Operator.Equals(CrNumberOperatorConstants.Outside)) && rule.Operand2 == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Detaches the rule controls from the processor.
        /// </summary>
        public void RemoveEventHandlers()
        {
            foreach (Control control in mRulesLayout.Controls)
            {
                // Only rule controls were subscribed; the no-rules label in the same panel is
                // skipped.
                if (control is CnExceptionRuleControl ruleControl && mCommandProcessor != null)
                {
                    mCommandProcessor.ProcessingFinished -= ruleControl.ProcessingFinishedHandler;
                }
            }
        }

        private void Redisplay()
        {
            // Layout is suspended so that clearing and adding all controls lays the panel out
            // once, at ResumeLayout.
            mRulesLayout.SuspendLayout();
            // Handlers come off before Clear; otherwise the processor would keep calling rule
            // controls no longer shown.
            RemoveEventHandlers();
            mRulesLayout.Controls.Clear();

            if (mException != null && mException.Rules != null)
            {
                for (int i = 0; i < mException.Rules.Count; i++)
                {
                    CnExceptionRuleControl ruleControl = new CnExceptionRuleControl();
                    // The tab index identifies the item for the edit command.
                    ruleControl.TabIndex = i;
                    ruleControl.Init(mException.Rules[i]);
                    ruleControl.DeleteButton.Enabled = !mDisplayMode;
                    ruleControl.ItemChanged += RuleControl_ItemChanged;
                    ruleControl.ItemDeleted += RuleControl_ItemDeleted;
                    ruleControl.ItemEntered += RuleControl_ItemEntered;
                    if (mCommandProcessor != null)
                    {
                        ruleControl.InitializeCommandsHandler(mCommandProcessor);
                        // This subscription is undone by RemoveEventHandlers at the next
                        // Redisplay.
                        mCommandProcessor.ProcessingFinished += ruleControl.ProcessingFinishedHandler;
                    }
                    mRulesLayout.Controls.Add(ruleControl);
                }
            }

            // The label instance is reused and only added when no rule control was added.
            if (mRulesLayout.Controls.Count == 0)
            {
                mRulesLayout.Controls.Add(mNoRulesLabel);
            }
            mRulesLayout.ResumeLayout();
        }

        private void RaiseItemChanged()
        {
            // With no subscribers the event is null and nothing is raised.
            ItemChanged?.Invoke();
        }

        private void RuleControl_ItemChanged(CnListItemControl iSender, object iTag)
        {
            RaiseItemChanged();
        }

        private void RuleControl_ItemEntered(CnListItemControl iSender, object iTag)
        {
            // A sender that is not a rule control yields null, which CalculateContext ignores.
            CalculateContext((iSender as CnExceptionRuleControl)?.ExceptionRule);
        }

        private void RuleControl_ItemDeleted(CnListItemControl iSender, object iTag)
        {
            CnSession.Instance.DoControlUserAction(this, delegate ()
            {
                // The list is not changed here; ProcessingFinishedHandler rebuilds it once the
                // delete command has finished.
                CrExceptionRule rule = (iSender as CnExceptionRuleControl)?.ExceptionRule;
                if (rule == null || mCommandProcessor == null)
                {
                    return;
                }
                CalculateContext(rule);
                CoCommandBase command = mCommandProcessor.GetCommandClone(DeleteRuleCommandName);
                // Null when no command is registered under the name, so nothing runs.
                if (command != null)
                {
                    mCommandProcessor.DoExecuteCommand(command);
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        private void AddButton_Click(object sender, System.EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate ()
            {
                if (mException == null || mCommandProcessor == null)
                {
                    return;
                }
                CalculateContext(mException);
                // The cast also yields null when the registered command is of another type.
                CnCommandExceptionAddRule command = mCommandProcessor.GetCommandClone(AddRuleCommandName) as CnCommandExceptionAddRule;
                if (command != null)
                {
                    // Defaults are set before execution; CommandDeserializedHandler sets the same
                    // ones on a deserialized add command.
                    SetNewRule(command);
                    mCommandProcessor.DoExecuteCommand(command);
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// A new rule starts with the first choices of the rule's editor, which opens on it next;
        /// the add command does not serialize them.
        /// </summary>
        private static void SetNewRule(CnCommandExceptionAddRule command)
        {
            command.Operator = CrNumberOperatorConstants.Equal;
            command.Operand1 = new CrDoubleOperand();
            command.Level = CrExceptionLevel.Constants.GOOD_1;
        }

        /// <summary>
        /// The model becomes the only selected view of the context; a null model or processor
        /// leaves the context as it was.
        /// </summary>
        private void CalculateContext(ICoModel model)
        {
            if (model == null || mCommandProcessor == null)
            {
                return;
            }
            mCommandProcessor.CalculateContext(new List<ICoSelectable> { new CnExceptionEditorView { ModelObject = model } });
        }

        #region ICnCommandEnabledControl

        /// <summary>
        /// After a rule was added or deleted the list is built again; a new rule opens its editor.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Events of other processors are ignored, so controls sharing a session do not react
            // to each other's commands.
            if (mCommandProcessor == null || !mCommandProcessor.Equals(sender))
            {
                return;
            }
            if (eventArgs.Command is CnCommandExceptionAddRule)
            {
                // The list is rebuilt first so that a rule control with the new index exists when
                // the edit command runs.
                Redisplay();
                RaiseItemChanged();
                // The new rule is taken to be the last one. Example: three rules after the add
                // give newIndex 2, the TabIndex Redisplay gave that rule's control.
                int newIndex = mException.Rules.Count - 1;
                CnExceptionRuleControl.CnExceptionRulesEditControlAddCommand editCommand =
                    mCommandProcessor.GetCommandClone(CnExceptionRuleControl.msCnExceptionRulesEditControlAddCommand) as CnExceptionRuleControl.CnExceptionRulesEditControlAddCommand;
                // An empty rule list gives newIndex -1, and no editor is opened.
                if (editCommand != null && newIndex >= 0)
                {
                    editCommand.ControlId = newIndex;
                    mCommandProcessor.DoExecuteCommand(editCommand);
                }
            }
            else if (eventArgs.Command is CnCommandExceptionDeleteRule)
            {
                // A delete rebuilds the list but opens no editor.
                Redisplay();
                RaiseItemChanged();
            }
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // Only add commands of this control's own processor get the defaults.
            if (mCommandProcessor != null && mCommandProcessor.Equals(commandProcessor) && iEventArgs.Command is CnCommandExceptionAddRule command)
            {
                SetNewRule(command);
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
            // Checking by name lets several controls share one processor without duplicate
            // registrations.
            if (commandProcessor.GetCommand(AddRuleCommandName) == null)
            {
                commandProcessor.AddCommand(new CnCommandExceptionAddRule(commandProcessor));
            }
            if (commandProcessor.GetCommand(DeleteRuleCommandName) == null)
            {
                commandProcessor.AddCommand(new CnCommandExceptionDeleteRule(commandProcessor));
            }
            if (commandProcessor.GetCommand(CnExceptionRuleControl.msCnExceptionRulesEditControlAddCommand) == null)
            {
                commandProcessor.AddCommand(new CnExceptionRuleControl.CnExceptionRulesEditControlAddCommand(commandProcessor));
            }
        }

        #endregion

        /// <summary>
        /// The add button docks to the bottom and the rule list fills the rest; the no-rules label
        /// joins the list only through Redisplay.
        /// </summary>
        private void InitializeComponent()
        {
            mRulesLayout = new FlowLayoutPanel();
            mNoRulesLabel = new CnLabel();
            mAddButton = new CnButton();
            SuspendLayout();

            mNoRulesLabel.AutoSize = true;
            mNoRulesLabel.Text = "No rules defined";
            mNoRulesLabel.TextKey = "lbl.exc.NoRules";

            mRulesLayout.AutoScroll = true;
            mRulesLayout.Dock = DockStyle.Fill;
            mRulesLayout.FlowDirection = FlowDirection.TopDown;
            mRulesLayout.WrapContents = false;
            mRulesLayout.Name = "mRulesLayout";

            mAddButton.Dock = DockStyle.Bottom;
            mAddButton.Name = "mAddButton";
            mAddButton.Size = new Size(75, 23);
            mAddButton.Text = "Add Rule";
            mAddButton.TextKey = "cmd.ExceptionAddRule";
            mAddButton.Click += AddButton_Click;

            Controls.Add(mRulesLayout);
            Controls.Add(mAddButton);
            Name = "CnExceptionRulesControl";
            ResumeLayout(false);
        }
    }
}
