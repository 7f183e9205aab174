/*
 * Shows one condition rule as a read-only summary: a "based on" text, the operator, and one or two
 * operands, with date values formatted as dates. Editing goes through the command processor. The
 * edit button executes a cloned edit command carrying this control's TabIndex.
 * ProcessingFinishedHandler opens an inline edit control when that command comes back with a
 * matching id. Removing the edit control from Controls writes its values back into the rule,
 * raises an item change and redisplays. Init must run before Redisplay, and
 * InitializeCommandsHandler must run before the edit path, because both dereference their fields
 * without a null check.
 */
using System;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.pioneerlist;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
    /// <summary>
    /// Represents a rule control.
    /// </summary>
    public partial class CnConditionRuleControl : CnListItemControl
    {
        #region Members
        /// <summary>
        /// The rule being shown; it stays null until Init, and the edit path writes the edited
        /// operator and operands straight into it.
        /// </summary>
        private CrConditionRule mConditionRule; // underlying CrRule
        private CrSelectorHierarchyLevel mLevel; // is it a formula leaf level, with flat list of qvs
        /// <summary>
        /// Property objects bound to the two operand textboxes; ProcessingFinishedHandler matches
        /// changed properties against their names ("_Operand1", "_Operand2") to decide whether to
        /// redisplay.
        /// </summary>
        CoPropertyDouble mPropertyOperand1 = null;
        CoPropertyDouble mPropertyOperand2 = null;
        /// <summary>
        /// Non-null only while the inline editor is open; the Resize handler uses this to tell
        /// whether there is anything to resize.
        /// </summary>
        private CnConditionRuleEditControl mEditControl = null;
        /// <summary>
        /// Set by InitializeCommandsHandler; mEditButton_Click does nothing while it is null, but
        /// EditButtonClickHandler and the removal handler use it without a check.
        /// </summary>
        private CoCommandProcessor mCommandProcessor = null;

        /// <summary>
        /// Returns null until Init has been called.
        /// </summary>
        public CrConditionRule ConditionRule
        {
            get
            {
                return mConditionRule;
            }
        }

        #region Commands

        // the "edit" command
        [Serializable]	public class CnConditionRulesEditControlAddCommand : CoCommandBase
        {
            protected override void Init()
            {
                // Uses the same key constant that mEditButton_Click passes to GetCommandClone to
                // obtain an instance of this command.
                Init( CnConditionRuleControl.msCnConditionRulesEditControlAddCommand, -1, "RuleEditControlAdd");
            }
            /// <summary>
            /// TabIndex of the rule control that asked for the editor; ProcessingFinishedHandler
            /// compares it with each receiver's TabIndex, and the default -1 matches no control
            /// because TabIndex cannot be negative.
            /// </summary>
            int mControlId = -1;
            public int ControlId
            {
                get
                {
                    return mControlId;
                }
                set
                {
                    mControlId = value;
                }
            }
            public CnConditionRulesEditControlAddCommand(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }
        }
        public const String msCnConditionRulesEditControlAddCommand = "CnConditionRulesEditControl.Add";


        #endregion

        #endregion

        #region Construction

        public CnConditionRuleControl()
        {
            InitializeComponent();

            // Create measure member textboxes
            this.mPropertyOperand1 = new CoPropertyDouble();
            // The names must differ, because ProcessingFinishedHandler tells the two operands
            // apart only by property name.
            this.mPropertyOperand1.Name = "_Operand1";
            this.mOprnd1TextBox.Property = mPropertyOperand1;

            this.mPropertyOperand2 = new CoPropertyDouble();
            this.mPropertyOperand2.Name = "_Operand2";
            this.mOprnd2TextBox.Property = mPropertyOperand2;

            // Overrides the designer's hidden state; Redisplay hides the button again for rules
            // that are not changeable.
            this.mEditButton.Visible = true;

            SetToolTips();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialization of the control
        /// </summary>
        public void Init(
            CrConditionRule iConditionRule,
            CrSelectorHierarchyLevel iLevel,
            bool iDisplayMode)
        {
            // Redisplay reads this rule unconditionally (IsChangeable), so a null rule here fails
            // in Redisplay.
            mConditionRule = iConditionRule;
            mLevel = iLevel;
            
            Redisplay();
        }

        /// <summary>
        /// redisplay the rule after rules and or line inserted or removed
        /// </summary>
        public void Redisplay()
        {
            // The three display methods each return early on missing parts, leaving whatever text
            // the control showed before.
            this.DisplayOperator();
            this.DisplayOperand1();
            this.DisplayOperand2();

            // you can not delete changeable rules
            if (!mConditionRule.IsChangeable)
            {
                // This only hides the buttons; nothing in Redisplay makes them visible again if
                // the same control is later shown a changeable rule.
                this.mDelButton.Visible = false;
                this.mEditButton.Visible = false;
            }

            // The text label must be set before the accessible name is built, because
            // SetAccessibleProperties reads the labels' current Text.
            this.mTextLabel.Text = this.GetDisplayText();
            this.mEditButton.AccessibleName = this.SetAccessibleProperties();
        }

        private String SetAccessibleProperties()
        {
            // Concatenates the current texts in reading order; the "and:" label text is included
            // even when the second operand is hidden, because changing Visible does not clear
            // Text.
            return "Rule " + mTextLabel.Text + " " + mOperatorLabel.Text + " " + mOprnd1TextBox.Text + " " + mOprnd2Label.Text + " " + mOprnd2TextBox.Text + " " + CoLanguageOptions.GetLocalizedText("ttp.exrule.edit", "Edit Rule");
        }

        /// <summary>
        /// display the first operand
        /// </summary>
        private void DisplayOperand1()
        {
            if(this.mConditionRule == null)
            {
                return;
            }
            if (this.mConditionRule.Operand1 == null)
            {
                return;
            }
            // Concatenating with "" calls the operand's ToString, so the raw value is shown first
            // and is only replaced below for dates.
            String txt = "" + this.mConditionRule.Operand1;

            this.mOprnd1TextBox.Text = txt;

            if(this.mConditionRule.ValueType == CreValueType.DateTime)
            { // format date
                // Date rules store the date as a double; if the formatter returns an empty string,
                // the raw ToString text from above stays in the box.
                String date = CrUtils.GetFormattedDateString(this.mConditionRule.Operand1.DoubleValue);
                if(!String.IsNullOrEmpty(date))
                {
                    this.mOprnd1TextBox.Text = date;
                }
            }
        }

        /// <summary>
        /// display the second operand
        /// </summary>
        private void DisplayOperand2()
        {
            if (this.mConditionRule == null)
            {
                return;
            }
            if (this.mConditionRule.Operator == null)
            {
                return;
            }
            if (this.mConditionRule.Operator.NumberOperator == null)
            {
                return;
            }
            // Only BETWEEN and NOT_BETWEEN use a second operand; for any other operator, the
            // second label and box are hidden and the box is emptied.
            if ((!this.mConditionRule.Operator.NumberOperator.Equals(NumberOperator.BETWEEN)) &&
                (!this.mConditionRule.Operator.NumberOperator.Equals(NumberOperator.NOT_BETWEEN)))
            {
                this.mOprnd2Label.Visible = false;
                this.mOprnd2TextBox.Visible = false;
                this.mOprnd2TextBox.Text = "";
                return;
            }

            // With a between operator but no second operand, visibility is left as it was, so the
            // designer default (visible) or an earlier state remains.
            if (this.mConditionRule.Operand2 == null)
            {
                return;
            }
            String txt = "" + this.mConditionRule.Operand2;

            this.mOprnd2Label.Visible = true;
            this.mOprnd2TextBox.Text = txt;
            this.mOprnd2TextBox.Visible = true;

            if (this.mConditionRule.ValueType == CreValueType.DateTime)
            { // format date
                String date = CrUtils.GetFormattedDateString(this.mConditionRule.Operand2.DoubleValue);
                if (!String.IsNullOrEmpty(date))
                {
                    this.mOprnd2TextBox.Text = date;
                }
            }
        }

        /// <summary>
        /// display operator
        /// </summary>
        private void DisplayOperator()
        {
            if (this.mConditionRule == null)
            {
                return;
            }
            if (this.mConditionRule.Operator == null)
            {
                return;
            }
            // The operator's ToString is shown as is.
            this.mOperatorLabel.Text = "" + this.mConditionRule.Operator;
        }

        /// <summary>
        /// Update the Control so that its states corresponds to 
        /// the values of the underlying data models.
        /// </summary>
        public void UpdateRuleControl(CrSelectorHierarchyLevel iLevel)
        {
            mLevel = iLevel;

            // Refreshes only the text label; the operands and the edit button's accessible name
            // keep their previous values until Redisplay.
            this.mTextLabel.Text = this.GetDisplayText();
        }
        /// <summary>
        /// get display text
        /// </summary>
        private String GetDisplayText()
        {
            String tDisplayText = "";
            if (this.mConditionRule != null)
            {
                // A key figure in the condition's filter takes priority over the rule's own
                // structure selections. With a key figure selection only, the text is "Based on
                // K". With a characteristic selection only, it is "Based on Measure in Filter and
                // C". With neither, it is empty.
                if(this.ConditionRule.Condition != null && this.ConditionRule.Condition.HasKeyfInFilter)
                {
                    tDisplayText += CoLanguageOptions.GetLocalizedText("lbl.Con.BasedOn", "Based on {0}", ConditionRule.Condition.GetKeyfigureText());
                }
                else
                {
                    if (this.mConditionRule.KyfStructureSelection != null)
                    {
                        if (this.mConditionRule.CharStructureSelection != null)
                        {
                            tDisplayText += CoLanguageOptions.GetLocalizedText("lbl.Con.BasedOnTwo", "Based on {0} and {1}", this.mConditionRule.KyfStructureSelection.ToString(), this.mConditionRule.CharStructureSelection.ToString());
                        }
                        else
                        {
                            tDisplayText += CoLanguageOptions.GetLocalizedText("lbl.Con.BasedOn", "Based on {0}", this.mConditionRule.KyfStructureSelection.ToString());
                        }
                    }
                    if (this.mConditionRule.CharStructureSelection != null)
                    {
                        tDisplayText += CoLanguageOptions.GetLocalizedText("lbl.con.BasedOnFixAndStruct", "Based on Measure in Filter and {0}", this.mConditionRule.CharStructureSelection.ToString());
                    }
                }
            }

            return tDisplayText;
        }
        /// <summary>
        /// Validate values in textbox when using DefaultNumberFormat and show red text if invalid
        /// </summary>
        private void Operand_TextChanged(object sender, EventArgs e)
        {
            // Ignores senders that are not double textboxes and does nothing before Init.
            if (!(sender is CnTextBoxDouble))
            {
                return;
            }
            if (this.mConditionRule == null)
            {
                return;
            }
            // only numeric values are validated
            if (this.mConditionRule.ValueType != CreValueType.Number)
            {
                return;
            }
            CnTextBoxDouble textbox = (CnTextBoxDouble)sender;
            // Colour reflects the textbox's own IsValid; date and other non-number rules keep
            // their current colour.
            textbox.ForeColor = textbox.IsValid ? System.Drawing.Color.Black : System.Drawing.Color.Red;
        }

        protected override void Control_Enter(object sender, EventArgs e)
        {
            // Adds nothing to the base handling; the designer wires both operand boxes to this
            // override.
            base.Control_Enter(sender, e);
        }
        /// <summary>
        /// opens the edit button
        /// </summary>
        private void mEditButton_Click(object sender, EventArgs e)
        {
            // Does not open the editor itself: it executes a cloned edit command stamped with this
            // TabIndex, and ProcessingFinishedHandler opens the editor when the command finishes.
            // Sibling rule controls therefore need distinct TabIndex values, or every control that
            // shares one would open an editor.
            CnSession.Instance.DoControlUserAction(this, delegate()
            {
                if (mCommandProcessor != null)
                {
                    CnConditionRulesEditControlAddCommand tCommand =
                        (CnConditionRulesEditControlAddCommand)mCommandProcessor.GetCommandClone(msCnConditionRulesEditControlAddCommand);
                    if (tCommand != null)
                    {
                        // store the index and let the command open the edit control
                        tCommand.ControlId = this.TabIndex;
                        mCommandProcessor.DoExecuteCommand(tCommand);
                    }
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// control was removed
        /// </summary>
        private void CnConditionRuleControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate()
            {
                // ControlRemoved fires for any child, so only the removal of the inline editor is
                // handled here.
                if (e.Control is CnConditionRuleEditControl)
                {
                    // Without Apply, the rule is left untouched and only the layout teardown below
                    // runs.
                    if (this.mEditControl.ApplyPressed)
                    {
                        // if this is a "Measures" structure rule, there's the measure selection combo
                        if (!this.ConditionRule.Condition.HasKeyfInFilter)
                        {
                            if (this.mConditionRule.KyfStructureSelection != null)
                            {
                                // The measure combo is consulted only when the rule has its own
                                // key figure selection, and only when the condition has no key
                                // figure in its filter.
                                this.mConditionRule.KyfStructureSelection.QvStructureMember = (CrQvCharacteristicMember)this.mEditControl.MeasureComboSelection.CrBICSBaseValue;
                            }
                            if (this.mEditControl.StructureComboSelection != null)
                            {
                                this.mConditionRule.CharStructureSelection.QvStructureMember = (CrQvCharacteristicMember)this.mEditControl.StructureComboSelection.CrBICSBaseValue;
                            }
                        }

                        this.mConditionRule.Operator = this.mEditControl.OperatorDefinitionCombo;

                        if (this.mConditionRule.ValueType == CreValueType.DateTime)
                        { // handle date
                            // The date is converted back to the double form that DisplayOperand1
                            // formats for display.
                            this.mConditionRule.Operand1.DoubleValue = CrUtils.ConvertDateToDouble(this.mEditControl.Operand1DateTimeValue);

                            if (this.mConditionRule.Operator.NumberOperator.Equals(NumberOperator.BETWEEN) ||
                                this.mConditionRule.Operator.NumberOperator.Equals(NumberOperator.NOT_BETWEEN))
                            {
                                if (this.mConditionRule.Operand2 == null)
                                {
                                    // A second operand is created on demand, so a rule changed
                                    // from a single-value operator to BETWEEN gets one.
                                    this.mConditionRule.Operand2 = new CrDoubleOperand();
                                }
                                this.mConditionRule.Operand2.DoubleValue = CrUtils.ConvertDateToDouble(this.mEditControl.Operand2DateTimeValue);
                            }
                        }
                        else
                        {
                            this.mConditionRule.Operand1.DoubleValue = Convert.ToDouble(this.mEditControl.Oprnd1DefinitionTextBox);
                            // An empty second text leaves any existing second operand value
                            // unchanged.
                            if (!String.IsNullOrEmpty(this.mEditControl.Oprnd2DefinitionTextBox))
                            {
                                if (this.mConditionRule.Operand2 == null)
                                {
                                    this.mConditionRule.Operand2 = new CrDoubleOperand();
                                }
                                this.mConditionRule.Operand2.DoubleValue = Convert.ToDouble(this.mEditControl.Oprnd2DefinitionTextBox);
                            }
                        }

                        // Raised only after the rule has been updated, so listeners see the new
                        // values.
                        RaiseItemChanged();
                    }

                    // The teardown reverses EditButtonClickHandler: unsubscribe, undo the 60-pixel
                    // growth, drop the editor reference so Resize stops sizing it, and redisplay
                    // the edited rule.
                    this.ControlRemoved -= new ControlEventHandler(this.CnConditionRuleControl_ControlRemoved);
                    this.mCommandProcessor.ProcessingFinished -= new CoCommandProcessor.ProcessingFinishedEventHandler(mEditControl.ProcessingFinishedHandler);
                    this.Height -= 60;
                    this.mEditControl = null;
                    this.Redisplay();
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// on resize the edit control is resized to fit
        /// </summary>
        private void CnConditionRuleControl_Resize(object sender, EventArgs e)
        {
            if (mEditControl != null)
            {
                // Keeps the editor covering the whole rule control while it is open.
                this.mEditControl.Size = this.Size;
            }
        }

        /// <summary>
        /// Callback method when control should close
        /// </summary>
        /// <param name="iControl">Control to close</param>
        private void EditControl_Close(CnConditionRuleEditControl iControl)
        {
            // Removing the editor from Controls is what triggers
            // CnConditionRuleControl_ControlRemoved, which applies its values and tears down;
            // mEditControl is still set at that moment.
            iControl.Close -= new CnConditionRuleEditControl.CloseEventHandler(EditControl_Close);
            if (this.Controls.Contains(iControl))
            {
                this.Controls.Remove(iControl);
            }
            // Restores the keyboard stops that EditButtonClickHandler switched off while the
            // editor was open.
            this.mEditButton.TabStop = true;
            this.mDelButton.TabStop = true;
        }

        /// <summary>
        /// edit button and header click handler 
        /// </summary>
        private void EditButtonClickHandler()
        {
            // The buttons are taken out of the tab order so that keyboard focus stays within the
            // editor.
            this.mEditButton.TabStop = false;
            this.mDelButton.TabStop = false;
            this.mEditControl = new CnConditionRuleEditControl();
            // Growing by 60 before sizing the editor lets it fill the enlarged control; the
            // removal handler subtracts the same 60.
            this.Height += 60;
            this.mEditControl.Size = this.Size;
            this.mEditControl.Close += new CnConditionRuleEditControl.CloseEventHandler(EditControl_Close);
            this.Controls.Add( this.mEditControl );
            this.mEditControl.BringToFront();
            // The editor is initialised with the rule before it gets the command processor and is
            // subscribed to that processor's ProcessingFinished.
            this.mEditControl.Init(mConditionRule);
            this.mEditControl.InitializeCommandsHandler(this.mCommandProcessor);
            this.mCommandProcessor.ProcessingFinished += new CoCommandProcessor.ProcessingFinishedEventHandler(this.mEditControl.ProcessingFinishedHandler);
            // Subscribed per opening and unsubscribed again in the removal handler, so removal of
            // the editor is handled once per opening.
            this.ControlRemoved += new ControlEventHandler(CnConditionRuleControl_ControlRemoved);
            this.Resize += new EventHandler(CnConditionRuleControl_Resize);
        }
        public void SetToolTips()
        {

            // The tooltip uses the same localisation key that SetAccessibleProperties appends to
            // the accessible name.
            base.mToolTip.SetToolTip(this.mEditButton, CoLanguageOptions.GetLocalizedText("ttp.exrule.edit","Edit Rule"));
        }
        /// <summary>
        /// initialize an event handler controller 
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor iCommandProcessor)
        {
            // The same processor serves both operand textboxes and the edit command path.
            this.mOprnd1TextBox.ControlCommandProcessor = iCommandProcessor;
            this.mOprnd2TextBox.ControlCommandProcessor = iCommandProcessor;
            this.mCommandProcessor = iCommandProcessor;
        }
        public void ProcessingFinishedHandler(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            // a changed operand value (e.g. done using archive) requires a redisplay
            bool redisplay = false;

            // For example, a multi-property change whose sources include a property named
            // "_Operand2" triggers a redisplay; because the names are the same in every rule
            // control, every rule control that receives it redisplays.
            if (iEventArgs.Command is CrCommandMultiPropertyChange)
            {
                foreach (CoPropertyBase property in ((CrCommandMultiPropertyChange)iEventArgs.Command).SourceProperties)
                {
                    if (property.Name.Equals(this.mPropertyOperand1.Name)
                                        || property.Name.Equals(this.mPropertyOperand2.Name))
                    {
                        redisplay = true;
                        break;
                    }
                }
            }

            // Opens the editor only in the control whose TabIndex equals the command's ControlId;
            // for example, clicking the edit button on the control with TabIndex 2 opens an editor
            // only there.
            if ((iEventArgs.Command is CnConditionRulesEditControlAddCommand) &&
                ((CnConditionRulesEditControlAddCommand)iEventArgs.Command).ControlId.Equals(this.TabIndex))
            {
                this.EditButtonClickHandler();
            }
            if (redisplay)
            {
                // Runs after the editor check, so an operand change is shown even when an editor
                // was just opened.
                this.Redisplay();
            }
        }
        #endregion
    }
}
