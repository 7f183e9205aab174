/*
 * Edits a single exception rule inline inside a list, using a level drop-down, a number operator
 * drop-down and two operands. The operands appear either as numeric text boxes or as date pickers,
 * depending on the rule's value type. Init loads a CrExceptionRule into these controls, and
 * InitializeCommandsHandler must supply a command processor before either button does anything.
 * Each button clones the registered remove command, fills it with the current level, operator and
 * all four operand texts, marks whether apply was pressed, and executes it. When
 * ProcessingFinishedHandler receives that command back with this control's hash code, the control
 * records the apply flag and removes itself from its parent.
 */
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using System;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.pioneerlist;
using System.Drawing;
using dramevel.ip.bi.pioneer.common.cursor;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    public partial class CnExceptionRuleEditControl : CnListItemControl
    {
        #region Command Text Constants

        /// <summary>
        /// Name under which the remove command is looked up in the command processor. The nested
        /// command class repeats the same string, and the button handlers use the nested copy.
        /// </summary>
        public const string msCnExceptionRulesEditControlRemoveCommand =
           "CnExceptionRulesEditControl.Remove";

        /// <summary>
        /// Serializable command raised by both buttons. It carries everything a listener needs to
        /// keep or drop the edited rule, and ControlId matches it back to the control that raised
        /// it.
        /// </summary>
        [Serializable]
        public class CnExceptionRulesEditControlRemoveCommand : CoCommandBase
        {
            #region AtrributeAccessors

            /// <summary>
            /// Holds the raising control's GetHashCode value, which ProcessingFinishedHandler
            /// compares against its own hash code.
            /// </summary>
            public int ControlId
            {
                get { return mControlId; }
                set { mControlId = value; }
            }

            /// <summary>
            /// True when the apply button raised the command and false when the edit button raised
            /// it. The value ends up behind the control's Apply property once the command finishes.
            /// </summary>
            public bool ApplyPressed
            {
                get { return mApplyPressed; }
                set { mApplyPressed = value; }
            }

            /// <summary>
            /// Level name as returned by getName on the selected level, not display text.
            /// </summary>
            public string Level
            {
                get { return mLevel; }
                set { mLevel = value; }
            }

            public string Operator
            {
                get { return mSelectedOperator; }
                set { mSelectedOperator = value; }
            }

            /// <summary>
            /// Raw text of the first numeric box. It is sent even for a date rule whose box is
            /// hidden, with Operand1Date carrying the picker text alongside it.
            /// </summary>
            public string Operand1
            {
                get { return mOperand1; }
                set { mOperand1 = value; }
            }

            public string Operand2
            {
                get { return mOperand2; }
                set { mOperand2 = value; }
            }

            public string Operand1Date
            {
                get { return mOperand1Date; }
                set { mOperand1Date = value; }
            }

            public string Operand2Date
            {
                get { return mOperand2Date; }
                set { mOperand2Date = value; }
            }
            #endregion
            #region Attributes

            int mControlId;
            bool mApplyPressed;
            String mLevel;
            String mSelectedOperator;
            String mOperand1;
            String mOperand2;
            String mOperand1Date;
            String mOperand2Date;

            #endregion

            public const string msCnExceptionRulesEditControlRemoveCommand =
               "CnExceptionRulesEditControl.Remove";

            /// <summary>
            /// Built with the processor it belongs to. The button handlers never create it with
            /// new; they obtain a clone from the processor by name.
            /// </summary>
            public CnExceptionRulesEditControlRemoveCommand(CoCommandProcessor iCommandProcessor)
               : base(iCommandProcessor)
            {
            }

            protected override void Init()
            {
                // Registers the command under the remove name and passes the -1 and the text key
                // to the base Init as they stand.
                Init(msCnExceptionRulesEditControlRemoveCommand, -1,
                    "ExceptionRuleEditControlRemove");
            }

        }
        #endregion

        #region Attributes

        /// <summary>
        /// Null until InitializeCommandsHandler runs, and while it is null both button clicks do
        /// nothing.
        /// </summary>
        CoCommandProcessor mCommandProcessor;
        /// <summary>
        /// Stays false until a finished remove command for this control sets it, and is read
        /// through Apply.
        /// </summary>
        bool mApply;

        /// <summary>
        /// Number until Init copies the rule's value type. It decides which operand controls are
        /// shown and which comparison the checks use.
        /// </summary>
        CreValueType mOperandType = CreValueType.Number;


        #endregion
        #region Accessors

        /// <summary>
        /// Gets and sets the mLevelDefinitionControl
        /// </summary>
        public CrExceptionLevel LevelDefinitionControl
        {
            // Reads from the visible level drop-down; the hidden combo is only kept in step by the
            // setter.
            get { return mLevelDefinitionControl.SelectedLevel; }
            // Updates the visible drop-down by the level's string form and the hidden combo by the
            // object itself. A null value throws at ToString.
            set { mLevelDefinitionControl.SetSelectedLevel(value.ToString()); mLevelDefinitionCombo.SelectedItem = value; }
        }


        /// <summary>
        /// Gets and sets the mOprnd1DefinitionTextBox
        /// </summary>
        public String Oprnd1DefinitionTextBox
        {
            // Plain text with no parsing here; validity is judged by the text box's own IsValid.
            get { return mOprnd1DefinitionTextBox.Text; }
            set { mOprnd1DefinitionTextBox.Text = value; }
        }

        /// <summary>
        /// Gets and sets the mOprnd2DefinitionTextBox
        /// </summary>
        public String Oprnd2DefinitionTextBox
        {
            get { return mOprnd2DefinitionTextBox.Text; }
            set { mOprnd2DefinitionTextBox.Text = value; }
        }

        /// <summary>
        /// Gets and sets the mOperand2DateTimePicker value
        /// </summary>
        public DateTime Operand2DateTimeValue
        {
            get { return mOperand2DateTimePicker.Value; }
            set { mOperand2DateTimePicker.Value = value; }
        }

        /// <summary>
        /// Gets and sets the mOperand1DateTimePicker value
        /// </summary>
        public DateTime Operand1DateTimeValue
        {
            get { return mOperand1DateTimePicker.Value; }
            set { mOperand1DateTimePicker.Value = value; }
        }

        /// <summary>
        /// Gets and sets the mOperatorDefinitionCombo
        /// </summary>
        public CrNumberOperator OperatorDefinitionCombo
        {
            // The returned CrNumberOperator's NumberOperator is what the checks compare against
            // BETWEEN and NOT_BETWEEN.
            get { return mOperatorDefinitionCombo.Operator; }
            set { mOperatorDefinitionCombo.Operator = value; }
        }

        /// <summary>
        /// value in mApply
        /// Checks, if the info should be used or thrown away
        /// </summary>
        public bool Apply
        {
            // Read-only; only RemoveButtonClickedHandler changes the value behind it.
            get { return mApply; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CnExceptionRuleEditControl()
        {
            // InitializeComponent must run first, because every following line changes controls it
            // creates.
            InitializeComponent();
            mApply = false;

            //default values
            mOperatorDefinitionCombo.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Flat;
            // The second operand may be left empty, while the designer keeps the first one
            // required.
            mOprnd2DefinitionTextBox.AllowsEmptyValue = true;
            // Overrides the designer's icons and swaps the designer's positions, so the apply
            // button sits at x 163 and the edit button at x 187.
            mApplyButton.ImageListKey = "PromptsDialog_CheckOk";
            mApplyButton.Location = new Point(163, 2);

            mEditButton.ImageListKey = "PromptsDialog_Cancel";
            mEditButton.Location = new Point(187, 2);

            // Both boxes format numbers with the current culture, matching the Convert.ToString
            // calls in Init that write the rule's values into them.
            mOprnd1DefinitionTextBox.NumberFormat = System.Globalization.NumberFormatInfo.CurrentInfo;
            mOprnd2DefinitionTextBox.NumberFormat = System.Globalization.NumberFormatInfo.CurrentInfo;

            // Tooltips
            SetToolTips();

            // Font-based autoscaling is set after the layout above, with 6 by 13 as the base the
            // designer sizes scale from.
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// Method that initialises the values from the RuleItemNameListHold
        /// </summary>
        /// <param name="iExceptionRule">CrExceptionRule </param>
        public void Init(CrExceptionRule iExceptionRule)
        {

            // Refills the hidden combo with the nine level constants in good, critical, bad order.
            // Clearing first keeps repeated Init calls from duplicating items.
            mLevelDefinitionCombo.Items.Clear();
            mLevelDefinitionCombo.Items.Add(CrExceptionLevel.Constants.GOOD_1);
            mLevelDefinitionCombo.Items.Add(CrExceptionLevel.Constants.GOOD_2);
            mLevelDefinitionCombo.Items.Add(CrExceptionLevel.Constants.GOOD_3);
            mLevelDefinitionCombo.Items.Add(CrExceptionLevel.Constants.CRITICAL_1);
            mLevelDefinitionCombo.Items.Add(CrExceptionLevel.Constants.CRITICAL_2);
            mLevelDefinitionCombo.Items.Add(CrExceptionLevel.Constants.CRITICAL_3);
            mLevelDefinitionCombo.Items.Add(CrExceptionLevel.Constants.BAD_1);
            mLevelDefinitionCombo.Items.Add(CrExceptionLevel.Constants.BAD_2);
            mLevelDefinitionCombo.Items.Add(CrExceptionLevel.Constants.BAD_3);
            // Selects the first item, GOOD_1, until the rule's own level is applied further down.
            mLevelDefinitionCombo.SelectedIndex = 0;

            // The level drop-down is initialised from the rule's exception before any level is
            // selected in it.
            mLevelDefinitionControl.Init(iExceptionRule.Exception);
            // Date rules store operands as doubles, so they are turned back into dates, while
            // other rules show the double as text. A missing second operand leaves the second
            // control at its previous value, which on a new control is the designer's 0 or preset
            // date.
            if (iExceptionRule.Exception.ValueType == CreValueType.Date)
            {
                Operand1DateTimeValue = CrUtils.ConvertDoubleToDate(iExceptionRule.Operand1.DoubleValue);
                if (iExceptionRule.Operand2 != null)
                    Operand2DateTimeValue = CrUtils.ConvertDoubleToDate(iExceptionRule.Operand2.DoubleValue);
            }
            else
            {
                Oprnd1DefinitionTextBox = Convert.ToString(iExceptionRule.Operand1.DoubleValue);
                if (iExceptionRule.Operand2 != null)
                    Oprnd2DefinitionTextBox = Convert.ToString(iExceptionRule.Operand2.DoubleValue);
            }
            // Level and operator are set before the operator handler is subscribed, so on a fresh
            // control these assignments trigger none of this control's handlers.
            LevelDefinitionControl = iExceptionRule.Level;
            OperatorDefinitionCombo = iExceptionRule.Operator;
            // Must be set before the operator handler and SwitchOperandControlDisplay, which read
            // it to check the operands and to choose between text boxes and date pickers.
            mOperandType = iExceptionRule.Exception.ValueType;

            // Calling the handler directly gives the second operand and the apply button their
            // starting enabled state and colours for the loaded operator.
            mOperatorDefinitionCombo_OperatorChanged(iExceptionRule.Operator);
            mOperatorDefinitionCombo.OperatorChanged +=
                mOperatorDefinitionCombo_OperatorChanged;
            // Text boxes are rechecked on every key release; the date pickers are already wired to
            // OperandChanged through ValueChanged in the designer.
            mOprnd1DefinitionTextBox.KeyUp += OperandChanged;
            mOprnd2DefinitionTextBox.KeyUp += OperandChanged;

            // Shows either the date pickers or the text boxes for the loaded value type.
            SwitchOperandControlDisplay();
        }

        /// <summary>
        /// Apply button has been pressed
        /// method that raises a command containing all necessary information
        /// </summary>
        /// <param name="sender">CnButton mApplyButton</param>
        /// <param name="e">EvantArgs</param>
        private void mApplyButton_Click(object sender, EventArgs e)
        {

            // The work runs inside the session's user-action wrapper with the wait-cursor option
            // shown. Every handler in this control uses the same wrapper.
            CnSession.Instance.DoControlUserAction(this,
               delegate
               {
                   if (mCommandProcessor != null)
                   {
                       // A clone is taken from the processor by name rather than building a new
                       // command. A null clone, like a missing processor, means the click is
                       // dropped without any message.
                       CnExceptionRulesEditControlRemoveCommand command = (CnExceptionRulesEditControlRemoveCommand)
                          mCommandProcessor.GetCommandClone(
                             CnExceptionRulesEditControlRemoveCommand.
                                msCnExceptionRulesEditControlRemoveCommand);
                       if (command != null)
                       {
                           // The hash code lets ProcessingFinishedHandler tell this control's
                           // command apart from those of sibling controls.
                           command.ControlId = GetHashCode();
                           command.ApplyPressed = true;
                           // All fields are filled whatever the value type, so the receiver picks
                           // the text or the date operands itself. Level and operator go out as
                           // names from getName.
                           command.Level = mLevelDefinitionControl.SelectedLevel.Level.getName();
                           command.Operator = mOperatorDefinitionCombo.Operator.NumberOperator.getName();
                           command.Operand1 = mOprnd1DefinitionTextBox.Text;
                           command.Operand2 = mOprnd2DefinitionTextBox.Text;
                           command.Operand1Date = mOperand1DateTimePicker.Text;
                           command.Operand2Date = mOperand2DateTimePicker.Text;
                           mCommandProcessor.DoExecuteCommand(command);
                       }
                   }
               }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// Edit button has been pressed
        /// method that raises a command containing all necessary information
        /// </summary>
        /// <param name="sender">CnButton mEditButton</param>
        /// <param name="e">EvantArgs</param>
        private void mEditButton_Click(object sender, EventArgs e)
        {

            CnSession.Instance.DoControlUserAction(this,
               delegate
               {
                   if (mCommandProcessor != null)
                   {
                       CnExceptionRulesEditControlRemoveCommand command = (CnExceptionRulesEditControlRemoveCommand)
                          mCommandProcessor.GetCommandClone(
                             CnExceptionRulesEditControlRemoveCommand.
                                msCnExceptionRulesEditControlRemoveCommand);
                       if (command != null)
                       {
                           command.ControlId = GetHashCode();
                           // The only difference from the apply handler is this flag, so after
                           // removal the control's Apply reads false.
                           command.ApplyPressed = false;
                           command.Level = mLevelDefinitionControl.SelectedLevel.Level.getName();
                           command.Operator = mOperatorDefinitionCombo.Operator.NumberOperator.getName();
                           command.Operand1 = mOprnd1DefinitionTextBox.Text;
                           command.Operand2 = mOprnd2DefinitionTextBox.Text;
                           command.Operand1Date = mOperand1DateTimePicker.Text;
                           command.Operand2Date = mOperand2DateTimePicker.Text;
                           mCommandProcessor.DoExecuteCommand(command);
                       }
                   }
               }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// A new Operand has been entered
        /// method that redisplayes the input and enables / disables buttons
        /// </summary>
        /// <param name="sender">CnTextBox mOprnd(1/2)DefinitionTextBox</param>
        /// <param name="e">EvantArgs</param>
        void OperandChanged(object sender, EventArgs e)
        {

            CnSession.Instance.DoControlUserAction(this,
            delegate
            {
                // Only events from regex text boxes or date pickers recheck the input; any other
                // sender is ignored.
                if (sender is CnTextBoxRegEx || sender is CnDateTimePicker)
                {
                    RedisplayOperands();
                    // The apply button is recomputed right after recolouring, so both reflect the
                    // same values.
                    mApplyButton.Enabled = AddRuleButtonEnabled();
                }
            }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// A new operator has been selected
        /// method for enabling / disabling both the operand textbox
        /// </summary>
        /// <param name="eOperator">CrNumberOperator</param>
        private void mOperatorDefinitionCombo_OperatorChanged(CrNumberOperator eOperator)
        {
            CnSession.Instance.DoControlUserAction(this,
             delegate
             {
                 // Only enable the second operator for a between/not between rule
                 if (mOperatorDefinitionCombo.Operator.NumberOperator != null &&
                    (mOperatorDefinitionCombo.Operator.NumberOperator.Equals(NumberOperator.BETWEEN)
                        || mOperatorDefinitionCombo.Operator.NumberOperator.Equals(
                            NumberOperator.NOT_BETWEEN)))
                 {
                     // Between and not-between need a second operand, so both second-operand
                     // controls become usable. A null NumberOperator falls through to the else
                     // branch.
                     mOprnd2DefinitionTextBox.Enabled = true;
                     mOperand2DateTimePicker.Enabled = true;

                     RedisplayOperands();
                     mApplyButton.Enabled = AddRuleButtonEnabled();
                 }
                 else
                 {
                     // One-operand operators disable the second inputs, and AddRuleButtonEnabled
                     // then ignores them.
                     mOprnd2DefinitionTextBox.Enabled = false;
                     mOperand2DateTimePicker.Enabled = false;

                     RedisplayOperands();
                     mApplyButton.Enabled = AddRuleButtonEnabled();
                 }
             }, CoUseWaitCursorEnum.WhenCallback0);
        }

        /// <summary>
        /// Highlights the operands if they are invalid
        /// </summary>
        void RedisplayOperands()
        {
            //Reinstate values to black then change to red if unacceptable
            mOperand1DateTimePicker.ForeColor = Color.Black;

            mOperand2DateTimePicker.ForeColor = Color.Black;
            
            // Text boxes are coloured by their own validity even when they are hidden behind the
            // date pickers or disabled.
            if (mOprnd1DefinitionTextBox.IsValid)
            {
                mOprnd1DefinitionTextBox.ForeColor = Color.Black;
            }
            else
            {
                mOprnd1DefinitionTextBox.ForeColor = Color.Red;
            }

            if (mOprnd2DefinitionTextBox.IsValid)
            {
                mOprnd2DefinitionTextBox.ForeColor = Color.Black;
            }
            else
            {
                mOprnd2DefinitionTextBox.ForeColor = Color.Red;
            }

            // For range operators an ordering check may turn otherwise valid operands red.
            CrNumberOperator selecedOperator = mOperatorDefinitionCombo.Operator;
            if (selecedOperator.NumberOperator.Equals(NumberOperator.BETWEEN) ||
                selecedOperator.NumberOperator.Equals(NumberOperator.NOT_BETWEEN))
            {
                if (mOperandType == CreValueType.Number)
                {
                    // Equal or reversed numbers mark both boxes red: 5 and 5 fail, 7 and 3 fail, 3
                    // and 7 pass. Invalid text is already red from the checks above.
                    if (mOprnd1DefinitionTextBox.IsValid && mOprnd2DefinitionTextBox.IsValid &&
                        mOprnd1DefinitionTextBox.Value >= mOprnd2DefinitionTextBox.Value)
                    {
                        mOprnd1DefinitionTextBox.ForeColor = Color.Red;
                        mOprnd2DefinitionTextBox.ForeColor = Color.Red;
                    }
                }
                else if (mOperandType == CreValueType.Date)
                {
                    // Only the calendar day is compared, so two different times on the same day
                    // compare equal and both pickers turn red.
                    if (DateTime.Compare(mOperand1DateTimePicker.Value.Date,
                        mOperand2DateTimePicker.Value.Date) >= 0)
                    {
                        mOperand1DateTimePicker.ForeColor = Color.Red;
                        mOperand2DateTimePicker.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the input
        /// Method that enables the AddRuleButton
        /// </summary>
        /// <returns>Boolean</returns>
        private bool AddRuleButtonEnabled()
        {
            //Set  to false
            bool enableAddRuleButton = false;
            //Get The Expression
            CrNumberOperator selecedOperator = mOperatorDefinitionCombo.Operator;
            //SWITCH ON Expression
            if (selecedOperator.NumberOperator.Equals(NumberOperator.BETWEEN) ||
                selecedOperator.NumberOperator.Equals(NumberOperator.NOT_BETWEEN))
            {
                // A range operator needs operand 1 strictly below operand 2, for numbers and dates
                // alike, so equal values keep the button disabled.
                enableAddRuleButton = IsOperand1SmallerThanOperand2();
            }
            else if (mOperandType == CreValueType.Number)
            {
                // For a single numeric operand only the first box has to parse; the second box is
                // not consulted.
                if (mOprnd1DefinitionTextBox.IsValid)
                {
                    enableAddRuleButton = true;
                }
            }
            else if (mOperandType == CreValueType.Date)
            {
                // A single date operand is accepted without any check. Any value type other than
                // number or date leaves the button disabled.
                enableAddRuleButton = true;
            }

            // Return result.
            return enableAddRuleButton;

        }

        /// <summary>
        /// Checks if Operand1 is smaller than Operand2
        /// </summary>
        /// <returns>Boolean</returns>
        private bool IsOperand1SmallerThanOperand2()
        {
            // Value types other than number and date yield false, which keeps the apply button
            // disabled for range operators.
            bool smallerValues = false;
            if (mOperandType == CreValueType.Number)
            {
                smallerValues = IsOperand1SmallerThanOperand2ForNumber();
            }
            else if (mOperandType == CreValueType.Date)
            {
                smallerValues = IsOperand1SmallerThanOperand2ForDate();
            }
            return smallerValues;
        }

        /// <summary>
        /// Checks if first datetime operand is smaller than the second datetime operand
        /// </summary>
        /// <returns>if CnDateTimePicker1.Value is smaller then CnDateTimePicker2.Value</returns>
        private bool IsOperand1SmallerThanOperand2ForDate()
        {
            // The time of day is dropped, so operand 2 must fall on a later calendar day than
            // operand 1.
            return (DateTime.Compare(mOperand1DateTimePicker.Value.Date, mOperand2DateTimePicker.Value.Date) < 0);
        }

        /// <summary>
        /// Checks if the first numerical operand is smaller than the 2nd numerical operand.
        /// </summary>
        /// <returns>Bool - 1st smaller than 2nd</returns>
        private bool IsOperand1SmallerThanOperand2ForNumber()
        {
            // An unparsable first or second operand makes the range unusable, so false is returned
            // before the values are compared.
            if (!mOprnd1DefinitionTextBox.IsValid)
            {
                return false;
            }
            if (!mOprnd2DefinitionTextBox.IsValid)
            {
                return false;
            }
            // Strictly smaller, so 2.5 against 2.5 gives false.
            return mOprnd1DefinitionTextBox.Value < mOprnd2DefinitionTextBox.Value;
        }

        /// <summary>
        /// Method that removes the CnExceptionEditControl and leaves the info in the RuleItemNameListHold
        /// </summary>
        /// <param name="iApply">bool that defines if the item should be saved or thrown away. </param>
        private void RemoveButtonClickedHandler(bool iApply)
        {
            //Checks to see if it is used or thrown away
            mApply = iApply;
            //Removing from parent
            if (Parent != null)
                Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Method that determines, the value type 
        /// and makes changes to the user interface accordingly
        /// </summary>
        private void SwitchOperandControlDisplay()
        {
            if (mOperandType == CreValueType.Date)
            {
                // The date mask comes from the active application's properties, so both pickers
                // show dates in the application's configured format.
                IService applicationService = CnSession.Instance.ActiveApplication.BicsApplication;
                String dateFormat = applicationService.getProperties()
                       .getStringValue(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK);

                // Both pickers get a drop-down calendar instead of up-down arrows, together with
                // the custom mask.
                mOperand1DateTimePicker.Visible = true;
                mOperand1DateTimePicker.ShowUpDown = false;
                mOperand1DateTimePicker.ShowDropButton = true;
                mOperand1DateTimePicker.Format = DateTimePickerFormat.Custom;
                mOperand1DateTimePicker.CustomFormat = dateFormat;

                mOperand2DateTimePicker.Visible = true;
                mOperand2DateTimePicker.ShowDropButton = true;
                mOperand2DateTimePicker.ShowUpDown = false;
                mOperand2DateTimePicker.Format = DateTimePickerFormat.Custom;
                mOperand2DateTimePicker.CustomFormat = dateFormat;

                // When a client culture is set, it localises both pickers and their Today button
                // text; without one, the pickers keep the designer's culture and text.
                LanguageConfiguration cultureInfo = new LanguageConfiguration();
                if (cultureInfo.ClientCulture != null)
                {
                    mOperand1DateTimePicker.Culture = cultureInfo.ClientCulture;
                    mOperand1DateTimePicker.Calendar.TodayButton.Text = CoLanguageOptions.GetLocalizedText("btn.sf.calendar.Today", "Today");
                    mOperand2DateTimePicker.Culture = cultureInfo.ClientCulture;
                    mOperand2DateTimePicker.Calendar.TodayButton.Text = CoLanguageOptions.GetLocalizedText("btn.sf.calendar.Today", "Today");

                }

                // The text boxes share their positions with the pickers, so only one pair is shown
                // at a time.
                mOprnd1DefinitionTextBox.Visible = false;
                mOprnd2DefinitionTextBox.Visible = false;
            }
            else
            {
                // Number rules show the text boxes and hide the pickers, which stay at the same
                // positions.
                mOperand2DateTimePicker.Visible = false;
                mOperand1DateTimePicker.Visible = false;

                mOprnd1DefinitionTextBox.Visible = true;
                mOprnd2DefinitionTextBox.Visible = true;
            }
        }

        /// <summary>
        /// Method that set the tooltips of the controls
        /// </summary>
        public void SetToolTips()
        {
            //Tooltips
            mToolTip.SetToolTip(mApplyButton, CoLanguageOptions.GetLocalizedText("ttp.exrule.conf", "Confirm Rule"));
            // Texts come from the language options by key, each with an English default, and the
            // edit button's tooltip reads Cancel.
            mToolTip.SetToolTip(mEditButton, CoLanguageOptions.GetLocalizedText("ttp.exrule.canc", "Cancel"));
        }

        /// <summary>
        /// Method that removes the tooltips of the controls
        /// </summary>
        private void RemoveToolTips()
        {
            // Clears every tooltip held by mToolTip, not just the two set in SetToolTips.
            mToolTip.RemoveAll();
        }

        #endregion

        #region CommandsHandler

        /// <summary>
        /// Method that initializes the Commandhandler
        /// </summary>
        /// <param name="iCommandProcessor">CoCommandProcessor</param>
        public void InitializeCommandsHandler(CoCommandProcessor iCommandProcessor)
        {
            // Must be called before the buttons can raise commands, and passing null disables them
            // again.
            mCommandProcessor = iCommandProcessor;
        }

        /// <summary>
        /// Method that handles the Processing of finished Command
        /// </summary>
        /// <param name="iSender">object - The sender</param>
        /// <param name="iEventArgs">CoProcessingFinishedEventArgs Command and Argumentlist of the the command</param>
        public void ProcessingFinishedHandler(object iSender,
            CoProcessingFinishedEventArgs iEventArgs)
        {
            // On CnExceptionRulesEditControlRemove Remove the control
            if (iEventArgs.Command is CnExceptionRulesEditControlRemoveCommand)
            {
                // A handler receives remove commands raised by any control, so the hash code check
                // limits removal to the control that raised this one.
                CnExceptionRulesEditControlRemoveCommand cmd =
                    (CnExceptionRulesEditControlRemoveCommand)iEventArgs.Command;
                if (cmd.ControlId == GetHashCode())
                {
                    // Records the apply flag and detaches the control from its parent, then drops
                    // the tooltips.
                    RemoveButtonClickedHandler(cmd.ApplyPressed);
                    RemoveToolTips();
                }
            }
        }

        #endregion

    }
}
