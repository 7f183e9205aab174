/*
 * Edits one condition rule inside a list: the user picks the measure and optional structure member
 * the rule is based on, an operator, and one or two operands entered as numbers or dates. Init
 * fills the two combos from the query view's key-figure and non-key-figure structures and restores
 * the rule's saved values. Only after that does it attach change handlers. From then on, every
 * change recomputes the operand type, swaps number boxes for date pickers, recolors invalid
 * operands and enables or disables the confirm button. The confirm and cancel buttons do not close
 * the control directly: they send a snapshot of the UI through the command processor as a
 * CnConditionRulesEditControlRemoveCommand. When that command comes back finished,
 * ProcessingFinishedHandler records which button was used and raises Close, so
 * InitializeCommandsHandler must be called first or the buttons do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using Syncfusion.Windows.Forms.Tools;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.pioneerlist;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
    /// <summary>
    /// Apart from its child controls and the designer container, the control's own state is
    /// mOperandType, mApplyPressed and mCommandProcessor.
    /// </summary>
    public class CnConditionRuleEditControl : CnListItemControl
    {
        /// <summary>
        /// Receives the rule control that is closing, so a subscriber can tell which list item
        /// finished.
        /// </summary>
        public delegate void CloseEventHandler(CnConditionRuleEditControl iSender);

        /// <summary>
        /// The attribute targets the event's backing field, so subscribed handlers are not
        /// serialized with the control.
        /// </summary>
        [field: NonSerialized]
        public event CloseEventHandler Close;

        protected virtual void OnClose()
        {
            // Raised from RemoveButtonClickedHandler after mApplyPressed is set, so subscribers
            // can read ApplyPressed to tell confirm from cancel; with no subscribers nothing
            // happens.
            if (Close == null) return;
            Close(this);
        }

        /// <summary>
        /// The getter casts the selected item, so it requires a CrPropertyBICSBase item; in
        /// key-figure-in-filter mode Init puts a text entry in this combo instead.
        /// </summary>
        public CrPropertyBICSBase MeasureComboSelection
        {
            get { return (CrPropertyBICSBase)mMeasureSettingsCombo.SelectedItem; }
            set
            {
                // Selects the first item whose wrapped CrBICSBaseValue equals the value's; with no
                // match the previous selection stays. A null value fails on value.CrBICSBaseValue,
                // and once Init has attached its handlers a change here raises MeasureChanged.
                int lIndex = 0;
                foreach (object lItem in mMeasureSettingsCombo.Items)
                {
                    if (((CrPropertyBICSBase)lItem).CrBICSBaseValue.Equals(value.CrBICSBaseValue))
                    {
                        mMeasureSettingsCombo.SelectedIndex = lIndex;
                        break;
                    }
                    lIndex++;
                }
            }
        }

        /// <summary>
        /// Same lookup and cast rules as MeasureComboSelection, applied to the second-structure
        /// combo.
        /// </summary>
        public CrPropertyBICSBase StructureComboSelection
        {
            get { return (CrPropertyBICSBase)mCombo2Structure.SelectedItem; }
            set
            {
                int lIndex = 0;
                foreach (object lItem in mCombo2Structure.Items)
                {
                    if (((CrPropertyBICSBase)lItem).CrBICSBaseValue.Equals(value.CrBICSBaseValue))
                    {
                        mCombo2Structure.SelectedIndex = lIndex;
                        break;
                    }
                    lIndex++;
                }
            }
        }

        public CrNumberOperator OperatorDefinitionCombo
        {
            get { return mOperatorDefinitionCombo.Operator; }
            set { mOperatorDefinitionCombo.Operator = value; }
        }

        /// <summary>
        /// Raw text of the first number box in the current culture's format; nothing is parsed
        /// here.
        /// </summary>
        public string Oprnd1DefinitionTextBox
        {
            get { return mOprnd1DefinitionTextBox.Text; }
            set { mOprnd1DefinitionTextBox.Text = value; }
        }

        public string Oprnd2DefinitionTextBox
        {
            get { return mOprnd2DefinitionTextBox.Text; }
            set { mOprnd2DefinitionTextBox.Text = value; }
        }

        /// <summary>
        /// Value type derived by GetOperandType from the current selections; it stays Number until
        /// GetOperandType first runs.
        /// </summary>
        public CreValueType OperandType
        {
            get { return mOperandType; }
        }

        /// <summary>
        /// Read straight from the picker including time of day; the range checks below compare only
        /// the date part.
        /// </summary>
        public DateTime Operand2DateTimeValue
        {
            get { return mOperand2DateTimePicker.Value; }
            set { mOperand2DateTimePicker.Value = value; }
        }

        public DateTime Operand1DateTimeValue
        {
            get { return mOperand1DateTimePicker.Value; }
            set { mOperand1DateTimePicker.Value = value; }
        }

        /// <summary>
        /// True when the control closed through confirm, false through cancel; set only in
        /// RemoveButtonClickedHandler.
        /// </summary>
        public bool ApplyPressed { get { return mApplyPressed; } }

        /// <summary>
        /// Decides whether number boxes or date pickers are shown and which validation branch
        /// applies.
        /// </summary>
        private CreValueType mOperandType = CreValueType.Number;
        /// <summary>
        /// Null until InitializeCommandsHandler runs; both buttons check it and do nothing while it
        /// is null.
        /// </summary>
        private CoCommandProcessor mCommandProcessor;
        private bool mApplyPressed;

        /// <summary>
        /// Name the click handlers pass to GetCommandClone and the command's Init registers under.
        /// </summary>
        public const string msCnConditionRulesEditControlRemoveCommand = "CnConditionRulesEditControl.Remove";

        private IContainer components;
        private CnConditionOperatorDropDown mOperatorDefinitionCombo;
        private SplitContainer mSplitContainer;
        private CnLabel cnLabel1;
        private CnTextBoxDouble mOprnd1DefinitionTextBox;
        private CnTextBoxDouble mOprnd2DefinitionTextBox;
        private CnLabel mOperatorDefinitionLabel;
        private CnButton mApplyButton;
        private CnButton mEditButton;
        private CnLabel cnLabel2;
        private CnTextBoxDouble cnTextBoxDouble3;
        private CnTextBoxDouble cnTextBoxDouble4;
        private SplitContainer splitContainer1;
        private CnLabel mMeasureSettingsLabel;
        private CnLabel mLabel2Structure;
        private CnCommandComboBox mMeasureSettingsCombo;
        private CnCommandComboBox mCombo2Structure;
        private CnDateTimePicker mOperand1DateTimePicker;
        private CnDateTimePicker mOperand2DateTimePicker;

        /// <summary>
        /// Runs after InitializeComponent, so the values here replace the designer ones: flat
        /// styles, the button images and positions (confirm at x 207, cancel at x 227), and
        /// AllowsEmptyValue true for the second box. Both number boxes use the current culture,
        /// which matches Init writing operands with DoubleValue.ToString().
        /// </summary>
        public CnConditionRuleEditControl()
        {
            InitializeComponent();
            mOperatorDefinitionCombo.FlatStyle = ComboFlatStyle.Standard;
            mMeasureSettingsCombo.FlatStyle = FlatStyle.System;
            mCombo2Structure.FlatStyle = FlatStyle.System;
            mOprnd2DefinitionTextBox.AllowsEmptyValue = true;
            mApplyPressed = false;
            mApplyButton.ImageListKey = "PromptsDialog_CheckOk";
            mApplyButton.Location = new Point(207, 2);
            mApplyButton.AccessibleName = CoLanguageOptions.GetLocalizedText("ttp.exrule.conf", "Confirm Rule");
            mEditButton.ImageListKey = "PromptsDialog_Cancel";
            mEditButton.Location = new Point(227, 2);
            mEditButton.AccessibleName = CoLanguageOptions.GetLocalizedText("ttp.exrule.canc", "Cancel");
            mOprnd1DefinitionTextBox.NumberFormat = NumberFormatInfo.CurrentInfo;
            mOprnd2DefinitionTextBox.NumberFormat = NumberFormatInfo.CurrentInfo;
            SetToolTips();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// Must be called once before the control is used: it fills the combos, restores the rule,
        /// wires handlers and then computes the state once.
        /// </summary>
        public void Init(CrConditionRule iConditionRule)
        {
            CrQueryView lQueryView = iConditionRule.Condition.QueryView;

            // Measures come from the first structure that contains key figures.
            List<IQvStructureMember> lMeasures = GetMembers(lQueryView.QueryView, true);
            bool lHasKeyFigure = iConditionRule.Condition.HasKeyfInFilter;
            // When the filter already fixes a key figure, the measure combo holds just that text
            // and the measure list is not used; MeasureComboSelection is therefore never called in
            // this mode.
            if (lHasKeyFigure)
            {
                mMeasureSettingsCombo.Items.Add(iConditionRule.Condition.GetKeyfigureText());
                mMeasureSettingsCombo.SelectedItem = mMeasureSettingsCombo.Items[0];
            }
            else
            {
                InitMeasures(lQueryView, lMeasures);
            }
            // The structure combo is filled and shown whenever a structure without key figures
            // exists.
            List<IQvStructureMember> lNonMeasures = GetMembers(lQueryView.QueryView, false);
            InitNonMeasures(lQueryView, lNonMeasures);

            // Operands are stored as doubles; dates go through CrUtils.ConvertDoubleToDate. A
            // missing Operand2 leaves the second field at its current value, "0" for the number
            // box.
            if (iConditionRule.ValueType == CreValueType.Date)
            {
                Operand1DateTimeValue = CrUtils.ConvertDoubleToDate(iConditionRule.Operand1.DoubleValue);
                if (iConditionRule.Operand2 != null)
                {
                    Operand2DateTimeValue = CrUtils.ConvertDoubleToDate(iConditionRule.Operand2.DoubleValue);
                }
            } else
            {
                Oprnd1DefinitionTextBox = iConditionRule.Operand1.DoubleValue.ToString();
                if (iConditionRule.Operand2 != null)
                {
                    Oprnd2DefinitionTextBox = iConditionRule.Operand2.DoubleValue.ToString();
                }
            }
            // OperatorChanged has no handler attached yet, so the handler is called directly to
            // enable or disable the second operand for the restored operator.
            OperatorDefinitionCombo = iConditionRule.Operator;
            mConditionOperatorDropDown_OperatorChanged(iConditionRule.Operator);

            if (!lHasKeyFigure)
            {
                // A saved key-figure selection wins; a structure selection is restored only
                // together with it.
                if (iConditionRule.KyfStructureSelection != null && iConditionRule.KyfStructureSelection._QvStructureMember != null)
                {
                    MeasureComboSelection = iConditionRule.KyfStructureSelection._QvStructureMember;
                    if (iConditionRule.CharStructureSelection != null &&
                        iConditionRule.CharStructureSelection._QvStructureMember != null)
                    {
                        StructureComboSelection = iConditionRule.CharStructureSelection._QvStructureMember;
                    }
                }
                else if (iConditionRule.CharStructureSelection != null &&
                         iConditionRule.CharStructureSelection._QvStructureMember != null)
                {
                    // Only a structure selection is saved, so the measure comes from the filter:
                    // the combo is hidden and the label text says so.
                    mMeasureSettingsCombo.Visible = false;
                    mMeasureSettingsLabel.Text = CoLanguageOptions.GetLocalizedText("lbl.con.BasedOnFix", "Based on Measure in Filter");
                    StructureComboSelection = iConditionRule.CharStructureSelection._QvStructureMember;
                }
                else
                {
                    // With no saved selection, the condition's own key-figure member is selected.
                    MeasureComboSelection = iConditionRule.Condition._KyfStructureMember;
                }
            }

            // Attached only after all values are restored, so the assignments above do not run
            // MeasureChanged, OperatorChanged or the KeyUp handler.
            mMeasureSettingsCombo.SelectedIndexChanged += MeasureChanged;
            mCombo2Structure.SelectedIndexChanged += MeasureChanged;
            mOperatorDefinitionCombo.OperatorChanged += mConditionOperatorDropDown_OperatorChanged;
            // KeyUp drives re-validation of typed numbers, so each key release re-evaluates colors
            // and the confirm button.
            mOprnd1DefinitionTextBox.KeyUp += OperandChanged;
            mOprnd2DefinitionTextBox.KeyUp += OperandChanged;

            // Order matters: the operand type must be known before the display is switched and
            // before validation, which reads mOperandType.
            GetOperandType();
            SwitchOperandControlDisplay();
            RedisplayOperands();
            mApplyButton.Enabled = AddRuleButtonEnabled();
        }

        /// <summary>
        /// A null list, meaning no structure without key figures, leaves the combo and label hidden
        /// as the designer set them; an empty list still shows them, empty. Each member is wrapped
        /// via GetBicsWrapper, and the double cast requires that wrapper to be a
        /// CrQvCharacteristicMember.
        /// </summary>
        private void InitNonMeasures(CrQueryView iQueryView, List<IQvStructureMember> iMembers)
        {
            if (iMembers == null)
                return;
            mCombo2Structure.Visible = true;
            mLabel2Structure.Visible = true;
            mCombo2Structure.Items.Clear();
            foreach (IQvStructureMember lMember in iMembers)
            {
                var lItem = new CrPropertyBICSBase();
                lItem.CrBICSBaseValue = (CrBicsBase)(CrQvCharacteristicMember)iQueryView.GetBicsWrapper(lMember);
                mCombo2Structure.Items.Add(lItem);
            }
        }

        /// <summary>
        /// Clears and refills the measure combo with wrapped members; a null list leaves the combo
        /// untouched.
        /// </summary>
        private void InitMeasures(CrQueryView iQueryView, List<IQvStructureMember> iMeasures)
        {
            if (iMeasures == null)
                return;
            mMeasureSettingsCombo.Items.Clear();
            foreach (IQvStructureMember lMember in iMeasures)
            {
                var lItem = new CrPropertyBICSBase();
                lItem.CrBICSBaseValue = (CrBicsBase)(CrQvCharacteristicMember)iQueryView.GetBicsWrapper(lMember);
                mMeasureSettingsCombo.Items.Add(lItem);
            }
        }

        /// <summary>
        /// Sends the confirm request through the command processor instead of closing directly; the
        /// control closes only when ProcessingFinishedHandler sees this command finish.
        /// </summary>
        private void mApplyButton_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
            {
                if (mCommandProcessor != null)
                {
                    CnConditionRulesEditControlRemoveCommand lRemoveCommand =
                        (CnConditionRulesEditControlRemoveCommand)mCommandProcessor.GetCommandClone(msCnConditionRulesEditControlRemoveCommand);
                    if (lRemoveCommand != null)
                    {
                        // Identifies this instance, since ProcessingFinishedHandler matches
                        // finished commands by GetHashCode.
                        lRemoveCommand.ControlId = GetHashCode();
                        lRemoveCommand.ApplyPressed = true;
                        // SelectedIndex is -1 when a combo has no selection, and that value is
                        // sent as is.
                        lRemoveCommand.SelectedMeasureIndex = mMeasureSettingsCombo.SelectedIndex;
                        lRemoveCommand.SelectedStructureIndex = mCombo2Structure.SelectedIndex;
                        lRemoveCommand.Operator = mOperatorDefinitionCombo.Operator.NumberOperator.getName();
                        lRemoveCommand.Operand1 = mOprnd1DefinitionTextBox.Text;
                        lRemoveCommand.Operand2 = mOprnd2DefinitionTextBox.Text;
                        // The pickers' Text, the date formatted with their custom format, is sent
                        // rather than the DateTime value.
                        lRemoveCommand.Operand1Date = mOperand1DateTimePicker.Text; ;
                        lRemoveCommand.Operand2Date = mOperand2DateTimePicker.Text;
                        mCommandProcessor.DoExecuteCommand(lRemoveCommand);
                    }
                }
            });
        }

        /// <summary>
        /// Sends the same snapshot as mApplyButton_Click, differing only in ApplyPressed being
        /// false, so the control later closes as cancelled.
        /// </summary>
        private void mEditButton_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
            {
                if (mCommandProcessor != null)
                {
                    CnConditionRulesEditControlRemoveCommand lRemoveCommand =
                        (CnConditionRulesEditControlRemoveCommand)mCommandProcessor.GetCommandClone(msCnConditionRulesEditControlRemoveCommand);
                    if (lRemoveCommand != null)
                    {
                        lRemoveCommand.ControlId = GetHashCode();
                        lRemoveCommand.ApplyPressed = false;
                        lRemoveCommand.SelectedMeasureIndex = mMeasureSettingsCombo.SelectedIndex;
                        lRemoveCommand.SelectedStructureIndex = mCombo2Structure.SelectedIndex;
                        lRemoveCommand.Operator = mOperatorDefinitionCombo.Operator.NumberOperator.getName();
                        lRemoveCommand.Operand1 = mOprnd1DefinitionTextBox.Text;
                        lRemoveCommand.Operand2 = mOprnd2DefinitionTextBox.Text;
                        lRemoveCommand.Operand1Date = mOperand1DateTimePicker.Text; ;
                        lRemoveCommand.Operand2Date = mOperand2DateTimePicker.Text;
                        mCommandProcessor.DoExecuteCommand(lRemoveCommand);
                    }
                }
            });
        }

        /// <summary>
        /// Only senders that are a CnTextBoxRegEx or a CnDateTimePicker trigger re-validation; any
        /// other sender is ignored.
        /// </summary>
        private void OperandChanged(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
            {
                if ((sender is CnTextBoxRegEx) || (sender is CnDateTimePicker))
                {
                    RedisplayOperands();
                    mApplyButton.Enabled = AddRuleButtonEnabled();
                }
            });
        }

        /// <summary>
        /// The eOperator argument is not read; the combo's current operator decides. Only BETWEEN
        /// and NOT_BETWEEN take a second operand, so both second-operand controls are enabled just
        /// for them, and their contents are kept while disabled.
        /// </summary>
        private void mConditionOperatorDropDown_OperatorChanged(CrNumberOperator eOperator)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
            {
                if (mOperatorDefinitionCombo.Operator.NumberOperator == NumberOperator.BETWEEN ||
                    mOperatorDefinitionCombo.Operator.NumberOperator == NumberOperator.NOT_BETWEEN)
                {
                    mOprnd2DefinitionTextBox.Enabled = true;
                    mOperand2DateTimePicker.Enabled = true;
                    RedisplayOperands();
                    mApplyButton.Enabled = AddRuleButtonEnabled();
                }
                else
                {
                    mOprnd2DefinitionTextBox.Enabled = false;
                    mOperand2DateTimePicker.Enabled = false;
                    RedisplayOperands();
                    mApplyButton.Enabled = AddRuleButtonEnabled();
                }
            });
        }

        /// <summary>
        /// A new measure or structure can change the value type, so the full chain of type,
        /// display, colors and button state is rerun.
        /// </summary>
        private void MeasureChanged(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, () =>
            {
                GetOperandType();
                SwitchOperandControlDisplay();
                RedisplayOperands();
                mApplyButton.Enabled = AddRuleButtonEnabled();
            });
        }

        /// <summary>
        /// Null-conditional access turns an empty selection or a non-CrPropertyBICSBase item, such
        /// as the key-figure text, into a null argument rather than an exception.
        /// </summary>
        private void GetOperandType()
        {
            CrPropertyBICSBase lMeasureComboBox = mMeasureSettingsCombo.SelectedItem as CrPropertyBICSBase;
            CrPropertyBICSBase l2ndStructureComboBox = mCombo2Structure.SelectedItem as CrPropertyBICSBase;

            mOperandType = CrStructureSelection.GetDataCellValueType(lMeasureComboBox?.CrBICSBaseValue?.BicsObject as IQvStructureMember, l2ndStructureComboBox?.CrBICSBaseValue?.BicsObject as IQvStructureMember, null);
        }

        /// <summary>
        /// Final step of the command round trip: stores which button was pressed before raising
        /// Close, so ApplyPressed is already correct for subscribers.
        /// </summary>
        private void RemoveButtonClickedHandler(bool iApply)
        {
            mApplyPressed = iApply;
            OnClose();
        }

        /// <summary>
        /// Chooses the operand editors from mOperandType: date pickers for Date, number boxes for
        /// every other type.
        /// </summary>
        private void SwitchOperandControlDisplay()
        {
            if (mOperandType == CreValueType.Date)
            {
                // The date mask is read from the active application's properties on each switch,
                // so the pickers follow the current setting.
                var lDateFormat = CnSession.Instance.ActiveApplication.BicsApplication
                    .getProperties().getStringValue(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK);

                mOperand1DateTimePicker.Visible = true;
                mOperand1DateTimePicker.ShowUpDown = false;
                mOperand1DateTimePicker.ShowDropButton = true;
                mOperand1DateTimePicker.Format = DateTimePickerFormat.Custom;
                mOperand1DateTimePicker.CustomFormat = lDateFormat;

                mOperand2DateTimePicker.Visible = true;
                mOperand2DateTimePicker.ShowDropButton = true;
                mOperand2DateTimePicker.ShowUpDown = false;
                mOperand2DateTimePicker.Format = DateTimePickerFormat.Custom;
                mOperand2DateTimePicker.CustomFormat = lDateFormat;
                // Culture and the Today caption are set only when the language configuration
                // supplies a client culture; otherwise the pickers keep the designer culture.
                LanguageConfiguration lConfig = new LanguageConfiguration();
                if (lConfig.ClientCulture != null)
                {
                    mOperand1DateTimePicker.Culture = lConfig.ClientCulture;
                    mOperand1DateTimePicker.Calendar.TodayButton.Text = CoLanguageOptions.GetLocalizedText("btn.sf.calendar.Today", "Today");
                    mOperand2DateTimePicker.Culture = lConfig.ClientCulture;
                    mOperand2DateTimePicker.Calendar.TodayButton.Text = CoLanguageOptions.GetLocalizedText("btn.sf.calendar.Today", "Today");
                }

                // Only visibility changes; the hidden controls keep their values and are still
                // read by the click handlers.
                mOprnd1DefinitionTextBox.Visible = false;
                mOprnd2DefinitionTextBox.Visible = false;
            }
            else
            {
                mOperand2DateTimePicker.Visible = false;
                mOperand1DateTimePicker.Visible = false;
                mOprnd1DefinitionTextBox.Visible = true;
                mOprnd2DefinitionTextBox.Visible = true;
            }
        }

        /// <summary>
        /// Collects the members of the first structure that does or does not hold key figures, as
        /// iKyf asks.
        /// </summary>
        private List<IQvStructureMember> GetMembers(IQueryView iQueryView, bool iKyf)
        {
            IQvStructure lStructure = null;
            List<IQvStructureMember> lList = null;
            IQvStructureMember lMember = null;
            java.util.List lMembers = null;
            java.util.Iterator lIterator = null;

            lStructure = GetStructure(iQueryView, iKyf);

            if (lStructure != null)
            {
                lMembers = lStructure.getMembers();
                if (lMembers != null)
                {
                    lIterator = lMembers.iterator();
                    if (lIterator != null)
                    {
                        lList = new List<IQvStructureMember>();
                        while (lIterator.hasNext())
                        {
                            lMember = (IQvStructureMember)lIterator.next();

                            // Contains uses Equals, so a member listed twice is added once and
                            // first-appearance order is kept. The check is linear, so n members
                            // cost up to n² comparisons.
                            if (!lList.Contains(lMember))
                            {
                                lList.Add(lMember);
                            }
                        }
                    }
                }
            }

            // Null when no structure matches or its member list is null; an empty list when the
            // structure has no members.
            return lList;
        }

        /// <summary>
        /// Returns the first structure in index order whose containsKeyfigures() equals iKyf, and
        /// null when iQv is null or none matches. For structures 0 (no key figures) and 1 (key
        /// figures), iKyf true gives 1 and false gives 0.
        /// </summary>
        private IQvStructure GetStructure(IQueryView iQv, bool iKyf)
        {
            IQvStructure lKeyFigureStructure = null;
            IQvStructure lCharStructure = null;
            if (iQv != null)
            {
                for (int i = 0; i < iQv.countStructures(); i++)
                {
                    lKeyFigureStructure = iQv.getStructure(i);
                    if (iKyf)
                    {
                        if (!lKeyFigureStructure.containsKeyfigures())
                        {
                            continue;
                        }
                        lCharStructure = lKeyFigureStructure;
                        break;
                    }
                    else
                    {
                        if (lKeyFigureStructure.containsKeyfigures())
                        {
                            continue;
                        }
                        lCharStructure = lKeyFigureStructure;
                        break;
                    }
                }
            }

            return lCharStructure;
        }

        private void RedisplayOperands()
        {
            mOperand1DateTimePicker.ForeColor = Color.Black;
            mOperand2DateTimePicker.ForeColor = Color.Black;
            // Number boxes are colored by their own IsValid, even while hidden in date mode.
            if (mOprnd1DefinitionTextBox.IsValid)
                mOprnd1DefinitionTextBox.ForeColor = Color.Black;
            else
                mOprnd1DefinitionTextBox.ForeColor = Color.Red;
            if (mOprnd2DefinitionTextBox.IsValid)
                mOprnd2DefinitionTextBox.ForeColor = Color.Black;
            else
                mOprnd2DefinitionTextBox.ForeColor = Color.Red;

            CrNumberOperator lOperator = mOperatorDefinitionCombo.Operator;
            // For a range, operand 1 must be strictly smaller: 5 and 5 or 7 and 3 turn both red,
            // while 3 and 7 stay black. Dates compare by day only, so two times on the same day
            // count as equal and turn red.
            if ((lOperator.NumberOperator.Equals(NumberOperator.BETWEEN)) ||
                (lOperator.NumberOperator.Equals(NumberOperator.NOT_BETWEEN)))
            {
                if (mOperandType == CreValueType.Number)
                {
                    if (mOprnd1DefinitionTextBox.IsValid && mOprnd2DefinitionTextBox.IsValid &&
                        mOprnd1DefinitionTextBox.Value >= mOprnd2DefinitionTextBox.Value)
                    {
                        mOprnd1DefinitionTextBox.ForeColor = Color.Red;
                        mOprnd2DefinitionTextBox.ForeColor = Color.Red;
                    }
                } else if (mOperandType == CreValueType.Date)
                {
                    if (DateTime.Compare(mOperand1DateTimePicker.Value.Date, mOperand2DateTimePicker.Value.Date) >= 0)
                    {
                        mOperand1DateTimePicker.ForeColor = Color.Red;
                        mOperand2DateTimePicker.ForeColor = Color.Red;
                    }
                }
                
            }
        }

        /// <summary>
        /// For a range it defers to IsOperand1SmallerThanOperand2; otherwise it needs a valid first
        /// number, and any date passes. A value type other than Number or Date leaves the button
        /// disabled.
        /// </summary>
        private bool AddRuleButtonEnabled()
        {
            bool bEnabled = false;

            CrNumberOperator lOperator = mOperatorDefinitionCombo.Operator;
            if ((lOperator.NumberOperator.Equals(NumberOperator.BETWEEN)) ||
                (lOperator.NumberOperator.Equals(NumberOperator.NOT_BETWEEN)))
            {
                bEnabled = IsOperand1SmallerThanOperand2();
            }
            else
            {
                if (mOperandType == CreValueType.Number)
                {
                    if (mOprnd1DefinitionTextBox.IsValid)
                        bEnabled = true;
                } else if (mOperandType == CreValueType.Date)
                {
                    bEnabled = true;
                }
            }

            return bEnabled;
        }

        /// <summary>
        /// Dispatches on mOperandType; any type other than Number or Date yields false.
        /// </summary>
        private bool IsOperand1SmallerThanOperand2()
        {
            bool bResult = false;
            if (mOperandType == CreValueType.Number)
            {
                bResult = IsOperand1SmallerThanOperand2ForNumber();
            } else if (mOperandType == CreValueType.Date)
            {
                bResult = IsOperand1SmallerThanOperand2ForDate();
            }
            return bResult;
        }

        /// <summary>
        /// Compares only the date parts: 10 March 23:00 against 11 March 01:00 gives true, while
        /// two times on 10 March give false.
        /// </summary>
        private bool IsOperand1SmallerThanOperand2ForDate()
        {
            return DateTime.Compare(mOperand1DateTimePicker.Value.Date, mOperand2DateTimePicker.Value.Date) < 0;
        }

        /// <summary>
        /// Both boxes must be valid; then the test is strict, so 2.5 and 2.5 gives false.
        /// </summary>
        private bool IsOperand1SmallerThanOperand2ForNumber()
        {
            if (!mOprnd1DefinitionTextBox.IsValid)
                return false;
            if (!mOprnd2DefinitionTextBox.IsValid)
                return false;

            return mOprnd1DefinitionTextBox.Value < mOprnd2DefinitionTextBox.Value;
        }

        /// <summary>
        /// Uses mToolTip from the base class; the texts match the AccessibleName values set in the
        /// constructor.
        /// </summary>
        public void SetToolTips()
        {
            mToolTip.SetToolTip(mApplyButton, CoLanguageOptions.GetLocalizedText("ttp.exrule.conf", "Confirm Rule"));
            mToolTip.SetToolTip(mEditButton, CoLanguageOptions.GetLocalizedText("ttp.exrule.canc", "Cancel"));
        }

        /// <summary>
        /// Until this is called, mCommandProcessor is null and both buttons do nothing.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor iCommandProcessor)
        {
            mCommandProcessor = iCommandProcessor;
        }

        /// <summary>
        /// Receives finished commands, possibly ones sent by other controls on the same processor.
        /// Only a remove command whose ControlId equals this instance's GetHashCode closes this
        /// control, and it carries back which button was pressed.
        /// </summary>
        public void ProcessingFinishedHandler(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            if (iEventArgs.Command is CnConditionRulesEditControlRemoveCommand && ((CnConditionRulesEditControlRemoveCommand)iEventArgs.Command).ControlId == GetHashCode())
            {
                CnConditionRulesEditControlRemoveCommand lRemoveCommand = (CnConditionRulesEditControlRemoveCommand)iEventArgs.Command;
                RemoveButtonClickedHandler(lRemoveCommand.ApplyPressed);
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The date pickers' ValueChanged and both button Click handlers are
        /// attached here, so date changes reach OperandChanged from construction on, including the
        /// assignments made in Init.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CnConditionRuleEditControl));
            mOperatorDefinitionCombo = new CnConditionOperatorDropDown();
            mSplitContainer = new SplitContainer();
            cnLabel1 = new CnLabel();
            mOprnd1DefinitionTextBox = new CnTextBoxDouble();
            mOprnd2DefinitionTextBox = new CnTextBoxDouble();
            mOperand1DateTimePicker = new CnDateTimePicker();
            mOperand2DateTimePicker = new CnDateTimePicker();
            mOperatorDefinitionLabel = new CnLabel();
            mApplyButton = new CnButton();
            mEditButton = new CnButton();
            cnLabel2 = new CnLabel();
            cnTextBoxDouble3 = new CnTextBoxDouble();
            cnTextBoxDouble4 = new CnTextBoxDouble();
            splitContainer1 = new SplitContainer();
            mMeasureSettingsCombo = new CnCommandComboBox();
            mMeasureSettingsLabel = new CnLabel();
            mCombo2Structure = new CnCommandComboBox();
            mLabel2Structure = new CnLabel();
            ((ISupportInitialize)mOperatorDefinitionCombo).BeginInit();
            mSplitContainer.Panel1.SuspendLayout();
            mSplitContainer.Panel2.SuspendLayout();
            mSplitContainer.SuspendLayout();
            ((ISupportInitialize)mOperand1DateTimePicker).BeginInit();
            ((ISupportInitialize)mOperand1DateTimePicker.Calendar).BeginInit();
            ((ISupportInitialize)mOperand2DateTimePicker).BeginInit();
            ((ISupportInitialize)mOperand2DateTimePicker.Calendar).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)mMeasureSettingsCombo).BeginInit();
            ((ISupportInitialize)mCombo2Structure).BeginInit();
            SuspendLayout();
            // 
            // mDelButton
            // 
            mDelButton.Location = new Point(117, -1);
            mDelButton.Visible = false;
            // 
            // mOperatorDefinitionCombo
            // 
            mOperatorDefinitionCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mOperatorDefinitionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mOperatorDefinitionCombo.DropDownWidth = 208;
            mOperatorDefinitionCombo.FlatStyle = ComboFlatStyle.Popup;
            mOperatorDefinitionCombo.Location = new Point(5, 0);
            mOperatorDefinitionCombo.Name = "mOperatorDefinitionCombo";
            mOperatorDefinitionCombo.Size = new Size(115, 21);
            mOperatorDefinitionCombo.TabIndex = 0;
            mOperatorDefinitionCombo.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.Con.IncludeMembers", "Only Include Members");
            // 
            // mSplitContainer
            // 
            mSplitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mSplitContainer.Location = new Point(3, 81);
            mSplitContainer.Name = "mSplitContainer";
            mSplitContainer.Panel1.Controls.Add(mOperatorDefinitionCombo);
            mSplitContainer.Panel1.Controls.Add(cnLabel1);
            mSplitContainer.Panel2.Controls.Add(mOprnd1DefinitionTextBox);
            mSplitContainer.Panel2.Controls.Add(mOprnd2DefinitionTextBox);
            mSplitContainer.Panel2.Controls.Add(mOperand1DateTimePicker);
            mSplitContainer.Panel2.Controls.Add(mOperand2DateTimePicker);
            mSplitContainer.Size = new Size(246, 57);
            mSplitContainer.SplitterDistance = 123;
            mSplitContainer.TabIndex = 1;
            mSplitContainer.TabStop = false;
            // 
            // cnLabel1
            // 
            cnLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cnLabel1.AutoSize = true;
            cnLabel1.ImageListKey = "";
            cnLabel1.Location = new Point(92, 33);
            cnLabel1.Name = "cnLabel1";
            cnLabel1.Size = new Size(28, 13);
            cnLabel1.TabIndex = 0;
            cnLabel1.Text = "and:";
            cnLabel1.TextKey = "lbl.Con.And";
            // 
            // mOprnd1DefinitionTextBox
            // 
            mOprnd1DefinitionTextBox.AllowsEmptyValue = false;
            mOprnd1DefinitionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mOprnd1DefinitionTextBox.BorderColor = Color.Empty;
            mOprnd1DefinitionTextBox.Font = new Font("Microsoft Sans Serif", 8.25F);
            mOprnd1DefinitionTextBox.ForeColor = SystemColors.WindowText;
            mOprnd1DefinitionTextBox.Location = new Point(3, 4);
            mOprnd1DefinitionTextBox.Name = "mOprnd1DefinitionTextBox";
            mOprnd1DefinitionTextBox.RegularExpressions = (List<string>)resources.GetObject("mOprnd1DefinitionTextBox.RegularExpressions");
            mOprnd1DefinitionTextBox.Size = new Size(113, 20);
            mOprnd1DefinitionTextBox.TabIndex = 0;
            mOprnd1DefinitionTextBox.Text = "0";
            mOprnd1DefinitionTextBox.TextKey = "";
            // 
            // mOprnd2DefinitionTextBox
            // 
            mOprnd2DefinitionTextBox.AllowsEmptyValue = false;
            mOprnd2DefinitionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mOprnd2DefinitionTextBox.BorderColor = Color.Empty;
            mOprnd2DefinitionTextBox.Font = new Font("Microsoft Sans Serif", 8.25F);
            mOprnd2DefinitionTextBox.ForeColor = SystemColors.WindowText;
            mOprnd2DefinitionTextBox.Location = new Point(3, 30);
            mOprnd2DefinitionTextBox.Name = "mOprnd2DefinitionTextBox";
            mOprnd2DefinitionTextBox.RegularExpressions = (List<string>)resources.GetObject("mOprnd2DefinitionTextBox.RegularExpressions");
            mOprnd2DefinitionTextBox.Size = new Size(113, 20);
            mOprnd2DefinitionTextBox.TabIndex = 1;
            mOprnd2DefinitionTextBox.Text = "0";
            mOprnd2DefinitionTextBox.TextKey = "";
            // 
            // mOperand1DateTimePicker
            // 
            mOperand1DateTimePicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mOperand1DateTimePicker.BorderColor = Color.Empty;
            mOperand1DateTimePicker.Calendar.AllowMultipleSelection = false;
            mOperand1DateTimePicker.Calendar.Culture = new CultureInfo("");
            mOperand1DateTimePicker.Calendar.DaysFont = new Font("Verdana", 8F);
            mOperand1DateTimePicker.Calendar.Dock = DockStyle.Fill;
            mOperand1DateTimePicker.Calendar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mOperand1DateTimePicker.Calendar.ForeColor = SystemColors.ControlText;
            mOperand1DateTimePicker.Calendar.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mOperand1DateTimePicker.Calendar.Location = new Point(0, 0);
            mOperand1DateTimePicker.Calendar.Name = "monthCalendar";
            mOperand1DateTimePicker.Calendar.SelectedDates = new DateTime[0];
            mOperand1DateTimePicker.Calendar.Size = new Size(206, 174);
            mOperand1DateTimePicker.Calendar.SizeToFit = true;
            mOperand1DateTimePicker.Calendar.TabIndex = 0;
            mOperand1DateTimePicker.Calendar.ThemedEnabledGrid = true;
            mOperand1DateTimePicker.Calendar.WeekFont = new Font("Verdana", 8F);
            mOperand1DateTimePicker.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.PathRectangle, Color.PeachPuff, Color.AntiqueWhite);
            mOperand1DateTimePicker.Calendar.NoneButton.Location = new Point(134, 0);
            mOperand1DateTimePicker.Calendar.NoneButton.Size = new Size(72, 20);
            mOperand1DateTimePicker.Calendar.NoneButton.Text = "None";
            mOperand1DateTimePicker.Calendar.NoneButton.UseVisualStyle = false;
            mOperand1DateTimePicker.Calendar.NoneButton.Visible = false;
            mOperand1DateTimePicker.Calendar.TodayButton.Location = new Point(0, 0);
            mOperand1DateTimePicker.Calendar.TodayButton.Size = new Size(134, 20);
            mOperand1DateTimePicker.Calendar.TodayButton.Text = "Today";
            mOperand1DateTimePicker.Calendar.TodayButton.UseVisualStyle = false;
            mOperand1DateTimePicker.ClipboardFormat = DateTimePickerFormat.Custom;
            mOperand1DateTimePicker.DropDownImage = null;
            mOperand1DateTimePicker.EnableNullDate = false;
            mOperand1DateTimePicker.EnableNullKeys = false;
            mOperand1DateTimePicker.Format = DateTimePickerFormat.Custom;
            mOperand1DateTimePicker.Location = new Point(3, 4);
            mOperand1DateTimePicker.MinValue = new DateTime(0L);
            mOperand1DateTimePicker.Name = "mOperand1DateTimePicker";
            mOperand1DateTimePicker.NoneButtonVisible = false;
            mOperand1DateTimePicker.ShowCheckBox = false;
            mOperand1DateTimePicker.Size = new Size(113, 20);
            mOperand1DateTimePicker.TabIndex = 3;
            mOperand1DateTimePicker.Value = new DateTime(2012, 11, 12, 12, 2, 24, 402);
            mOperand1DateTimePicker.ValueChanged += OperandChanged;
            // 
            // mOperand2DateTimePicker
            // 
            mOperand2DateTimePicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mOperand2DateTimePicker.BorderColor = Color.Empty;
            mOperand2DateTimePicker.Calendar.AllowMultipleSelection = false;
            mOperand2DateTimePicker.Calendar.Culture = new CultureInfo("");
            mOperand2DateTimePicker.Calendar.DaysFont = new Font("Verdana", 8F);
            mOperand2DateTimePicker.Calendar.Dock = DockStyle.Fill;
            mOperand2DateTimePicker.Calendar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mOperand2DateTimePicker.Calendar.ForeColor = SystemColors.ControlText;
            mOperand2DateTimePicker.Calendar.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mOperand2DateTimePicker.Calendar.Location = new Point(0, 0);
            mOperand2DateTimePicker.Calendar.Name = "monthCalendar";
            mOperand2DateTimePicker.Calendar.SelectedDates = new DateTime[0];
            mOperand2DateTimePicker.Calendar.Size = new Size(206, 174);
            mOperand2DateTimePicker.Calendar.SizeToFit = true;
            mOperand2DateTimePicker.Calendar.TabIndex = 0;
            mOperand2DateTimePicker.Calendar.ThemedEnabledGrid = true;
            mOperand2DateTimePicker.Calendar.WeekFont = new Font("Verdana", 8F);
            mOperand2DateTimePicker.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.PathRectangle, Color.PeachPuff, Color.AntiqueWhite);
            mOperand2DateTimePicker.Calendar.NoneButton.Location = new Point(134, 0);
            mOperand2DateTimePicker.Calendar.NoneButton.Size = new Size(72, 20);
            mOperand2DateTimePicker.Calendar.NoneButton.Text = "None";
            mOperand2DateTimePicker.Calendar.NoneButton.UseVisualStyle = false;
            mOperand2DateTimePicker.Calendar.NoneButton.Visible = false;
            mOperand2DateTimePicker.Calendar.TodayButton.Location = new Point(0, 0);
            mOperand2DateTimePicker.Calendar.TodayButton.Size = new Size(134, 20);
            mOperand2DateTimePicker.Calendar.TodayButton.Text = "Today";
            mOperand2DateTimePicker.Calendar.TodayButton.UseVisualStyle = false;
            mOperand2DateTimePicker.ClipboardFormat = DateTimePickerFormat.Custom;
            mOperand2DateTimePicker.DropDownImage = null;
            mOperand2DateTimePicker.EnableNullDate = false;
            mOperand2DateTimePicker.EnableNullKeys = false;
            mOperand2DateTimePicker.Format = DateTimePickerFormat.Custom;
            mOperand2DateTimePicker.Location = new Point(3, 30);
            mOperand2DateTimePicker.MinValue = new DateTime(0L);
            mOperand2DateTimePicker.Name = "mOperand2DateTimePicker";
            mOperand2DateTimePicker.NoneButtonVisible = false;
            mOperand2DateTimePicker.ShowCheckBox = false;
            mOperand2DateTimePicker.Size = new Size(113, 20);
            mOperand2DateTimePicker.TabIndex = 5;
            mOperand2DateTimePicker.Value = new DateTime(2012, 11, 12, 12, 2, 24, 353);
            mOperand2DateTimePicker.ValueChanged += OperandChanged;
            // 
            // mOperatorDefinitionLabel
            // 
            mOperatorDefinitionLabel.AutoSize = true;
            mOperatorDefinitionLabel.ImageListKey = "";
            mOperatorDefinitionLabel.Location = new Point(4, 68);
            mOperatorDefinitionLabel.Name = "mOperatorDefinitionLabel";
            mOperatorDefinitionLabel.Size = new Size(110, 13);
            mOperatorDefinitionLabel.TabIndex = 0;
            mOperatorDefinitionLabel.Text = "Include only Members";
            mOperatorDefinitionLabel.TextKey = "lbl.Con.IncludeMembers";
            // 
            // mApplyButton
            // 
            mApplyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mApplyButton.BorderColor = Color.Empty;
            mApplyButton.FlatStyle = FlatStyle.Flat;
            mApplyButton.ForeColor = SystemColors.Control;
            mApplyButton.ImageListKey = "General.Checkmark";
            mApplyButton.Location = new Point(227, 1);
            mApplyButton.Margin = new Padding(2);
            mApplyButton.Name = "mApplyButton";
            mApplyButton.Size = new Size(19, 19);
            mApplyButton.TabIndex = 3;
            mApplyButton.TextKey = "";
            mApplyButton.UseVisualStyleBackColor = true;
            mApplyButton.Click += mApplyButton_Click;
            // 
            // mEditButton
            // 
            mEditButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mEditButton.BorderColor = Color.Empty;
            mEditButton.FlatAppearance.BorderColor = SystemColors.ControlLight;
            mEditButton.FlatStyle = FlatStyle.Flat;
            mEditButton.ForeColor = SystemColors.Control;
            mEditButton.ImageListKey = "General.edit_PNG";
            mEditButton.Location = new Point(207, 1);
            mEditButton.Margin = new Padding(2);
            mEditButton.Name = "mEditButton";
            mEditButton.Size = new Size(19, 19);
            mEditButton.TabIndex = 2;
            mEditButton.TextKey = "";
            mEditButton.UseVisualStyleBackColor = true;
            mEditButton.Click += mEditButton_Click;
            // 
            // cnLabel2
            // 
            cnLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cnLabel2.AutoSize = true;
            cnLabel2.ImageListKey = "";
            cnLabel2.Location = new Point(92, 33);
            cnLabel2.Name = "cnLabel2";
            cnLabel2.Size = new Size(28, 13);
            cnLabel2.TabIndex = 13;
            cnLabel2.Text = "and:";
            cnLabel2.TextKey = "lbl.Con.And";
            // 
            // cnTextBoxDouble3
            // 
            cnTextBoxDouble3.AllowsEmptyValue = false;
            cnTextBoxDouble3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cnTextBoxDouble3.BorderColor = Color.Empty;
            cnTextBoxDouble3.Font = new Font("Microsoft Sans Serif", 8.25F);
            cnTextBoxDouble3.ForeColor = SystemColors.WindowText;
            cnTextBoxDouble3.Location = new Point(3, 4);
            cnTextBoxDouble3.Name = "cnTextBoxDouble3";
            cnTextBoxDouble3.NumberFormat = (NumberFormatInfo)resources.GetObject("cnTextBoxDouble3.NumberFormat");
            cnTextBoxDouble3.RegularExpressions = (List<string>)resources.GetObject("cnTextBoxDouble3.RegularExpressions");
            cnTextBoxDouble3.Size = new Size(113, 20);
            cnTextBoxDouble3.TabIndex = 0;
            cnTextBoxDouble3.Text = "0";
            cnTextBoxDouble3.TextKey = "";
            // 
            // cnTextBoxDouble4
            // 
            cnTextBoxDouble4.AllowsEmptyValue = false;
            cnTextBoxDouble4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cnTextBoxDouble4.BorderColor = Color.Empty;
            cnTextBoxDouble4.Font = new Font("Microsoft Sans Serif", 8.25F);
            cnTextBoxDouble4.ForeColor = SystemColors.WindowText;
            cnTextBoxDouble4.Location = new Point(3, 30);
            cnTextBoxDouble4.Name = "cnTextBoxDouble4";
            cnTextBoxDouble4.NumberFormat = (NumberFormatInfo)resources.GetObject("cnTextBoxDouble4.NumberFormat");
            cnTextBoxDouble4.RegularExpressions = (List<string>)resources.GetObject("cnTextBoxDouble4.RegularExpressions");
            cnTextBoxDouble4.Size = new Size(113, 20);
            cnTextBoxDouble4.TabIndex = 1;
            cnTextBoxDouble4.Text = "0";
            cnTextBoxDouble4.TextKey = "";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(3, 22);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(mMeasureSettingsCombo);
            splitContainer1.Panel1.Controls.Add(mMeasureSettingsLabel);
            splitContainer1.Panel2.Controls.Add(mCombo2Structure);
            splitContainer1.Panel2.Controls.Add(mLabel2Structure);
            splitContainer1.Size = new Size(246, 42);
            splitContainer1.SplitterDistance = 123;
            splitContainer1.TabIndex = 0;
            splitContainer1.TabStop = false;
            // 
            // mMeasureSettingsCombo
            // 
            mMeasureSettingsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mMeasureSettingsCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mMeasureSettingsCombo.ControlCommandProcessor = null;
            mMeasureSettingsCombo.DisableCommand = false;
            mMeasureSettingsCombo.FlatStyle = FlatStyle.Standard;
            mMeasureSettingsCombo.Location = new Point(4, 16);
            mMeasureSettingsCombo.MaxDropDownItems = 100;
            mMeasureSettingsCombo.Name = "mMeasureSettingsCombo";
            mMeasureSettingsCombo.Property = null;
            mMeasureSettingsCombo.Size = new Size(117, 21);
            mMeasureSettingsCombo.TabIndex = 0;
            mMeasureSettingsCombo.TraceSerializingForSelectedItemsOnly = false;
            mMeasureSettingsCombo.UseWaitCursorEnum = CoUseWaitCursorEnum.Yes;
            mMeasureSettingsCombo.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.Con.BasedMeasure", "Based on Measure:");
            // 
            // mMeasureSettingsLabel
            // 
            mMeasureSettingsLabel.AutoSize = true;
            mMeasureSettingsLabel.ImageListKey = "";
            mMeasureSettingsLabel.Location = new Point(2, 2);
            mMeasureSettingsLabel.Name = "mMeasureSettingsLabel";
            mMeasureSettingsLabel.Size = new Size(99, 13);
            mMeasureSettingsLabel.TabIndex = 0;
            mMeasureSettingsLabel.Text = "Based on Measure:";
            mMeasureSettingsLabel.TextKey = "lbl.Con.BasedMeasure";
            // 
            // mCombo2Structure
            // 
            mCombo2Structure.DropDownStyle = ComboBoxStyle.DropDownList;
            mCombo2Structure.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mCombo2Structure.ControlCommandProcessor = null;
            mCombo2Structure.DisableCommand = false;
            mCombo2Structure.FlatStyle = FlatStyle.Standard;
            mCombo2Structure.Location = new Point(0, 16);
            mCombo2Structure.MaxDropDownItems = 100;
            mCombo2Structure.Name = "mCombo2Structure";
            mCombo2Structure.Property = null;
            mCombo2Structure.Size = new Size(113, 21);
            mCombo2Structure.TabIndex = 1;
            mCombo2Structure.TraceSerializingForSelectedItemsOnly = false;
            mCombo2Structure.UseWaitCursorEnum = CoUseWaitCursorEnum.Yes;
            mCombo2Structure.Visible = false;
            // 
            // mLabel2Structure
            // 
            mLabel2Structure.AutoSize = true;
            mLabel2Structure.ImageListKey = "";
            mLabel2Structure.Location = new Point(0, 2);
            mLabel2Structure.Name = "mLabel2Structure";
            mLabel2Structure.Size = new Size(131, 13);
            mLabel2Structure.TabIndex = 0;
            mLabel2Structure.Text = "And on Structure Member:";
            mLabel2Structure.TextKey = "lbl.Con.Based2Structure";
            mLabel2Structure.Visible = false;
            // 
            // CnConditionRuleEditControl
            // 
            Controls.Add(splitContainer1);
            Controls.Add(mApplyButton);
            Controls.Add(mEditButton);
            Controls.Add(mSplitContainer);
            Controls.Add(mOperatorDefinitionLabel);
            Name = "CnConditionRuleEditControl";
            Size = new Size(252, 142);
            Controls.SetChildIndex(mOperatorDefinitionLabel, 0);
            Controls.SetChildIndex(mSplitContainer, 0);
            Controls.SetChildIndex(mDelButton, 0);
            Controls.SetChildIndex(mEditButton, 0);
            Controls.SetChildIndex(mApplyButton, 0);
            Controls.SetChildIndex(splitContainer1, 0);
            ((ISupportInitialize)mOperatorDefinitionCombo).EndInit();
            mSplitContainer.Panel1.ResumeLayout(false);
            mSplitContainer.Panel1.PerformLayout();
            mSplitContainer.Panel2.ResumeLayout(false);
            mSplitContainer.Panel2.PerformLayout();
            mSplitContainer.ResumeLayout(false);
            ((ISupportInitialize)mOperand1DateTimePicker.Calendar).EndInit();
            ((ISupportInitialize)mOperand1DateTimePicker).EndInit();
            ((ISupportInitialize)mOperand2DateTimePicker.Calendar).EndInit();
            ((ISupportInitialize)mOperand2DateTimePicker).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)mMeasureSettingsCombo).EndInit();
            ((ISupportInitialize)mCombo2Structure).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #region custom commands

        /// <summary>
        /// Serializable snapshot of the editor sent through the command processor. It carries the
        /// instance id back so the right control closes, plus the selections and operands as
        /// indexes and strings.
        /// </summary>
        [Serializable()]
        public class CnConditionRulesEditControlRemoveCommand : CoCommandBase
        {
            private int mControlId;
            private bool mApplyPressed;
            private int mSelectedStructureIndex;
            private int mSelectedMeasureIndex;
            private string mSelectedOperator;
            private string mOperand1;
            private string mOperand2;
            private string mOperand1Date;
            private string mOperand2Date;

            public int ControlId
            {
                get { return mControlId; }
                set { mControlId = value; }
            }

            public bool ApplyPressed
            {
                get { return mApplyPressed; }
                set { mApplyPressed = value; }
            }

            public int SelectedStructureIndex
            {
                get { return mSelectedStructureIndex; }
                set { mSelectedStructureIndex = value; }
            }

            public int SelectedMeasureIndex
            {
                get { return mSelectedMeasureIndex; }
                set { mSelectedMeasureIndex = value; }
            }

            public string Operator
            {
                get { return mSelectedOperator; }
                set { mSelectedOperator = value; }
            }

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

            /// <summary>
            /// Bound to the processor that executes it.
            /// </summary>
            public CnConditionRulesEditControlRemoveCommand(CoCommandProcessor iCommandProcessor)
              : base(iCommandProcessor)
            {
            }

            /// <summary>
            /// Registers under msCnConditionRulesEditControlRemoveCommand, the same name the click
            /// handlers pass to GetCommandClone.
            /// </summary>
            protected override void Init()
            {
                Init(msCnConditionRulesEditControlRemoveCommand, -1, "RuleEditControlRemove");
            }
        }

        #endregion


    }
}
