/*
 * A list row for one selector range, an operator with one or two operands, that switches between a
 * read-only display panel and an inline edit panel. The Range or Model setter stores the range,
 * gives its characteristic to the edit control and refreshes the labels. SetDisplayMode decides
 * which panel shows and resizes the row. Edit copies the range into the edit control. Apply
 * validates the input, writes it back into the same range object, returns to display and raises
 * ItemChanged. Cancel returns to display without copying anything. Each button action runs through
 * CnSession.DoControlUserAction with a wait cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector;
using dramevel.ip.bi.pioneer.controls.smartscrolling;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.ui;
using dramevel.ip.bi.pioneer.core.ui.smartscrolling;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

namespace dramevel.ip.bi.pioneer.controls.pioneerlist
{
    public class CnRangeListItemControl : CnSmartScrollingListItemControl
    {
        private CoCommandProcessor _controlCommandProcessor;

        private CrSelectorRange _range;
        private controls.CommonControls.CnButton _cancelButton;
        /// <summary>
        /// The mode last applied by SetDisplayMode. The Model setter reapplies it and
        /// AllowModelUpdate reads it.
        /// </summary>
        private DisplayMode _displayMode;
        private controls.CommonControls.CnButton _applyButton;
        private SplitContainer _splitContainerDisplayMode;
        private controls.CommonControls.CnLabel _operatorLabel;
        private controls.CommonControls.CnLabel _andLabel;
        private controls.CommonControls.CnButton _editButton;
        private controls.CommonControls.CnLabel _memberLabelLow;
        private controls.CommonControls.CnLabel _memberLabelHigh;

        private controls.CommonControls.CnPanel _panelEditMode;

        private CnRangeControl _rangeEditControl;

        public CoCommandProcessor ControlCommandProcessor { get => _controlCommandProcessor; set => _controlCommandProcessor = value; }

        public CnRangeListItemControl()
        {
            InitializeComponent();

            // Every button shares the same Enter/Leave handlers, which switch between flat and
            // standard style as a focus cue.
            this._applyButton.Click += new System.EventHandler(ApplyButton_Click);
            this._applyButton.Enter += new System.EventHandler(ButtonEnter);
            this._applyButton.Leave += new System.EventHandler(ButtonLeave);

            this._cancelButton.Click += new System.EventHandler(CancelButton_Click);
            this._cancelButton.Enter += new System.EventHandler(ButtonEnter);
            this._cancelButton.Leave += new System.EventHandler(ButtonLeave);

            this._editButton.Click += new System.EventHandler(this.EditButton_Click);
            this._editButton.Enter += new System.EventHandler(this.ButtonEnter);
            this._editButton.Leave += new System.EventHandler(this.ButtonLeave);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            // Both calls need the buttons that InitializeComponent creates, so they must come
            // after it.
            SetToolTips();
            SetAccessibleName();
        }

        private void SetAccessibleName()
        {
            _applyButton.AccessibleName = CoLanguageOptions.GetLocalizedText("ttp.sel.range.conf", "Confirm Range");
            _cancelButton.AccessibleName = CoLanguageOptions.GetLocalizedText("ttp.sel.range.canc", "Cancel");
            // RefreshFields later overwrites this name and appends the range description.
            mDelButton.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.list.Remove", "Remove");
        }

        public void SetToolTips()
        {
            mToolTip.SetToolTip(_applyButton, CoLanguageOptions.GetLocalizedText("ttp.sel.range.conf", "Confirm Range"));
            mToolTip.SetToolTip(_cancelButton, CoLanguageOptions.GetLocalizedText("ttp.sel.range.canc", "Cancel"));
            mToolTip.SetToolTip(_editButton, CoLanguageOptions.GetLocalizedText("ttp.sel.range.edit", "Edit Range"));
        }

        public CrSelectorRange Range
        {
            get => _range;
            // The value must be non-null, because its Characteristic is read at once. Tag also
            // carries the range.
            set
            {
                _range = value;
                _rangeEditControl.Characteristic = _range.Characteristic;
                Tag = _range;
                RefreshFields();
            }
        }

        public override ICrModelEntry Model
        {
            get => _range;
            // The value must be a CrSelectorRange; any other type becomes null through "as" and
            // reaches the Range setter. Reapplying the current mode updates the visible panel and
            // the height for the new range.
            set
            {
                Range = value as CrSelectorRange;
                SetDisplayMode(_displayMode);
            }
        }

        /// <summary>
        /// Reports false while the row is in edit mode.
        /// </summary>
        public override bool AllowModelUpdate => _displayMode == DisplayMode.Display;

        private void RefreshFields()
        {
            // With no range, or an operator that is not a CrRangeOperator, the labels and the
            // height stay as they were.
            if (_range == null)
            {
                return;
            }
            CrRangeOperator rangeOperator = _range.RangeOperator as CrRangeOperator;
            if (rangeOperator == null)
            {
                return;
            }

            bool hasOneOperand = rangeOperator.HasOneOperand;
            _andLabel.Visible = !hasOneOperand;

            // The row height follows the last visible operand label. For example, the low label
            // ends at 28+25=53; with a bottom margin of 3 the height becomes 53+3+16=72.
            if (hasOneOperand)
            {
                Height = _memberLabelLow.Bottom + _memberLabelLow.Margin.Bottom + 16;
            }
            else
            {
                Height = _memberLabelHigh.Bottom + _memberLabelHigh.Margin.Bottom + 16;
            }
            _andLabel.Visible = !hasOneOperand;
            _memberLabelHigh.Visible = !hasOneOperand;
            // The display split container fills the new height minus its own bottom margin.
            _splitContainerDisplayMode.Height = Height - _splitContainerDisplayMode.Margin.Bottom;

            _operatorLabel.Text = rangeOperator.ToString();
            SetControlTextForOperand(_memberLabelLow, _range.Operand1);
            // The high label is filled only for two-operand operators. Otherwise it keeps its old
            // text while hidden.
            if (!hasOneOperand)
            {
                SetControlTextForOperand(_memberLabelHigh, _range.Operand2);
            }

            // Accessible names are rebuilt on every refresh so that they describe the current
            // range.
            _editButton.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Edit", "Edit") + " " + GetRangeDescription();
            mDelButton.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.list.Remove", "Remove") + " " + GetRangeDescription();
        }

        private string GetRangeDescription()
        {
            // Built from the label texts whether or not they are visible, joined with single
            // spaces.
            return CoLanguageOptions.GetLocalizedText("lbl.TableFormat.RangeX", "Range", _operatorLabel.Text + " " + _memberLabelLow.Text + " " + _andLabel.Text + " " + _memberLabelHigh.Text);
        }

        private void SetControlTextForOperand(System.Windows.Forms.Control control, ICrOperand operand)
        {
            // A null operand or a null value clears the label.
            if (operand != null && operand.Value != null)
            {
                ICrSelectorMember member = operand.Value as ICrSelectorMember;
                if (member != null)
                {
                    // The characteristic's key/text mode picks what is shown. Undefined and
                    // BW_ATR_NAV show the member caption; every other mode shows the member name.
                    // Values that are not members use ToString.
                    CrSelectorTextKeyDisplayMode textKeyMode = member.Characteristic.GetMemberAccessKeyTextMode();
                    switch (textKeyMode)
                    {
                        case CrSelectorTextKeyDisplayMode.Undefined:
                        case CrSelectorTextKeyDisplayMode.BW_ATR_NAV:
                            control.Text = member.Caption;
                            break;
                        default:
                            control.Text = member.Name;
                            break;
                    }
                }
                else
                {
                    control.Text = operand.Value.ToString();
                }
            }
            else
            {
                control.Text = "";
            }
        }


        private void InitializeComponent()
        {
            this._cancelButton = new controls.CommonControls.CnButton();
            this._applyButton = new controls.CommonControls.CnButton();
            this._splitContainerDisplayMode = new System.Windows.Forms.SplitContainer();
            this._operatorLabel = new controls.CommonControls.CnLabel();
            this._andLabel = new controls.CommonControls.CnLabel();
            this._editButton = new controls.CommonControls.CnButton();
            this._memberLabelHigh = new controls.CommonControls.CnLabel();
            this._memberLabelLow = new controls.CommonControls.CnLabel();
            this._rangeEditControl = new controls.selector.CnRangeControl();
            this._panelEditMode = new controls.CommonControls.CnPanel();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerDisplayMode)).BeginInit();
            this._splitContainerDisplayMode.Panel1.SuspendLayout();
            this._splitContainerDisplayMode.Panel2.SuspendLayout();
            this._splitContainerDisplayMode.SuspendLayout();
            this._panelEditMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_delButton
            // 
            mDelButton.Location = new System.Drawing.Point(520, 3);
            mDelButton.Margin = new System.Windows.Forms.Padding(3, 3, 11, 3);
            mDelButton.TabIndex = 11;
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._cancelButton.BorderColor = System.Drawing.Color.Empty;
            this._cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cancelButton.ForeColor = System.Drawing.SystemColors.Control;
            this._cancelButton.ImageListKey = "PromptsDialog_Cancel";
            this._cancelButton.Location = new System.Drawing.Point(487, 2);
            this._cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(19, 19);
            this._cancelButton.TabIndex = 13;
            this._cancelButton.TextKey = "";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _applyButton
            // 
            this._applyButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._applyButton.BorderColor = System.Drawing.Color.Empty;
            this._applyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._applyButton.ForeColor = System.Drawing.SystemColors.Control;
            this._applyButton.ImageListKey = "PromptsDialog_CheckOk";
            this._applyButton.Location = new System.Drawing.Point(510, 2);
            this._applyButton.Margin = new System.Windows.Forms.Padding(2);
            this._applyButton.Name = "_applyButton";
            this._applyButton.Size = new System.Drawing.Size(19, 19);
            this._applyButton.TabIndex = 14;
            this._applyButton.TextKey = "";
            this._applyButton.UseVisualStyleBackColor = true;
            // 
            // _splitContainerDisplayMode
            // 
            this._splitContainerDisplayMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._splitContainerDisplayMode.Location = new System.Drawing.Point(11, 114);
            this._splitContainerDisplayMode.Name = "_splitContainerDisplayMode";
            // 
            // _splitContainerDisplayMode.Panel1
            // 
            this._splitContainerDisplayMode.Panel1.Controls.Add(this._operatorLabel);
            this._splitContainerDisplayMode.Panel1.Controls.Add(this._andLabel);
            // 
            // _splitContainerDisplayMode.Panel2
            // 
            this._splitContainerDisplayMode.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this._splitContainerDisplayMode.Panel2.Controls.Add(this._editButton);
            this._splitContainerDisplayMode.Panel2.Controls.Add(this._memberLabelHigh);
            this._splitContainerDisplayMode.Panel2.Controls.Add(this._memberLabelLow);
            this._splitContainerDisplayMode.Size = new System.Drawing.Size(533, 85);
            this._splitContainerDisplayMode.SplitterDistance = 242;
            this._splitContainerDisplayMode.TabStop = false;
            // 
            // _operatorLabel
            // 
            this._operatorLabel.AutoSize = true;
            this._operatorLabel.ImageListKey = "";
            this._operatorLabel.Location = new System.Drawing.Point(3, 28);
            this._operatorLabel.Name = "_operatorLabel";
            this._operatorLabel.Size = new System.Drawing.Size(246, 25);
            this._operatorLabel.Text = "Greater than or equal to:";
            this._operatorLabel.TextKey = "";
            // 
            // _andLabel
            // 
            this._andLabel.AutoSize = true;
            this._andLabel.ImageListKey = "";
            this._andLabel.Location = new System.Drawing.Point(3, 55);
            this._andLabel.Name = "_andLabel";
            this._andLabel.Size = new System.Drawing.Size(54, 25);
            this._andLabel.Text = "and";
            this._andLabel.TextKey = "lbl.Exc.Oprnd2";
            // 
            // _editButton
            // 
            this._editButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._editButton.BorderColor = System.Drawing.Color.Empty;
            this._editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._editButton.ForeColor = System.Drawing.SystemColors.Control;
            this._editButton.ImageListKey = "General.edit_PNG";
            this._editButton.Location = new System.Drawing.Point(242, 2);
            this._editButton.Name = "_editButton";
            this._editButton.Size = new System.Drawing.Size(19, 19);
            this._editButton.TabIndex = 10;
            this._editButton.TextKey = "";
            this._editButton.UseVisualStyleBackColor = true;
            // 
            // _memberLabelHigh
            // 
            this._memberLabelHigh.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._memberLabelHigh.ImageListKey = "";
            this._memberLabelHigh.AutoSize = true;
            this._memberLabelHigh.Location = new System.Drawing.Point(3, 55);
            this._memberLabelHigh.Name = "_memberLabelHigh";
            this._memberLabelHigh.Size = new System.Drawing.Size(279, 25);
            this._memberLabelHigh.TabIndex = 17;
            this._memberLabelHigh.Text = "1000000000";
            this._memberLabelHigh.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._memberLabelHigh.TextKey = "";
            // 
            // _memberLabelLow
            // 
            this._memberLabelLow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._memberLabelLow.ImageListKey = "";
            this._memberLabelLow.AutoSize = true;
            this._memberLabelLow.Location = new System.Drawing.Point(3, 28);
            this._memberLabelLow.Name = "_memberLabelLow";
            this._memberLabelLow.Size = new System.Drawing.Size(279, 25);
            this._memberLabelLow.TabIndex = 16;
            this._memberLabelLow.Text = "1000000000";
            this._memberLabelLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._memberLabelLow.TextKey = "";
            // 
            // _rangeEditControl
            // 
            this._rangeEditControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._rangeEditControl.Characteristic = null;
            this._rangeEditControl.ControlCommandProcessor = null;
            this._rangeEditControl.Location = new System.Drawing.Point(3, 22);
            this._rangeEditControl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this._rangeEditControl.Member1 = null;
            this._rangeEditControl.Member2 = null;
            this._rangeEditControl.MinimumSize = new System.Drawing.Size(170, 58);
            this._rangeEditControl.Name = "_rangeEditControl";
            this._rangeEditControl.OnlyInterval = false;
            this._rangeEditControl.SearchString = null;
            this._rangeEditControl.Size = new System.Drawing.Size(527, 58);
            this._rangeEditControl.TabIndex = 12;
            this._rangeEditControl.UseRangeSelector = false;
            // 
            // _panelEditMode
            // 
            this._panelEditMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._panelEditMode.Controls.Add(this._cancelButton);
            this._panelEditMode.Controls.Add(this._applyButton);
            this._panelEditMode.Controls.Add(this._rangeEditControl);
            this._panelEditMode.Location = new System.Drawing.Point(11, 28);
            this._panelEditMode.Name = "_panelEditMode";
            this._panelEditMode.Size = new System.Drawing.Size(533, 85);
            // 
            // CnRangeListItemControl
            // 
            this.Controls.Add(this._panelEditMode);
            this.Controls.Add(this._splitContainerDisplayMode);
            this.Name = "CnRangeListItemControl";
            this.Size = new System.Drawing.Size(547, 343);
            this.Controls.SetChildIndex(this._splitContainerDisplayMode, 0);
            this.Controls.SetChildIndex(this._panelEditMode, 0);
            this.Controls.SetChildIndex(this.mDelButton, 0);
            this._splitContainerDisplayMode.Panel1.ResumeLayout(false);
            this._splitContainerDisplayMode.Panel1.PerformLayout();
            this._splitContainerDisplayMode.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerDisplayMode)).EndInit();
            this._splitContainerDisplayMode.ResumeLayout(false);
            this._panelEditMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void ButtonEnter(object sender, EventArgs e)
        {
            // Senders that are not CnButton are ignored.
            var button = sender as controls.CommonControls.CnButton;
            if (button == null)
            {
                return;
            }
            button.FlatStyle = FlatStyle.Standard;
        }

        private void ButtonLeave(object sender, EventArgs e)
        {
            var button = sender as controls.CommonControls.CnButton;
            if (button == null)
            {
                return;
            }
            button.FlatStyle = FlatStyle.Flat;
        }

        private bool IsRangeValid()
        {
            // The edit control's own member check runs first. If it fails, nothing else is tested
            // and no dialog from this method is shown.
            if (!_rangeEditControl.CheckMembers())
            {
                return false;
            }
            // The candidate range is built from the edit control; Operand2 is always set from
            // Member2.
            CrSelectorRange newRange = new CrSelectorRange(_range.Characteristic)
            {
                RangeOperator = _rangeEditControl.SelectorOperatorDropDown.Operator,
                Operand1 = new CrRangeOperand() { Value = _rangeEditControl.Member1 },
                Operand2 = new CrRangeOperand() { Value = _rangeEditControl.Member2 }
            };
            // An unchanged range passes before the duplicate lookup runs.
            if (_range.Equals(newRange))
            {
                return true;
            }
            // A changed range is accepted only if the characteristic does not already hold an
            // equal one in its added ranges.
            if (!_range.Characteristic.DoesAddedRangesDictionaryContains(newRange))
            {
                return true;
            }

            // The warning runs inside a default DPI context block and is modal to the Office
            // application's window handle. It is disposed after it closes, and the result is
            // discarded.
            using (new DefaultWinFormsDpiContextBlock())
            {
                var trcLog = new CnWarningDialog
                {
                    Message = "The range already exists in the list of ranges",
                    MessageTextKey = "msg.sel.rngExg"
                };
                _ = trcLog.ShowDialog(new CrWin32Window(new System.IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                trcLog.Dispose();
            }

            return false;
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                // On an invalid range the row stays in edit mode with the user's input kept.
                if (!IsRangeValid())
                {
                    return;
                }
                // Writes into the existing range object instead of replacing it, so Tag and the
                // Range property still point to the same instance.
                _range.RangeOperator = _rangeEditControl.SelectorOperatorDropDown.Operator;
                _range.Operand1 = new CrRangeOperand() { Value = _rangeEditControl.Member1 };
                _range.Operand2 = new CrRangeOperand() { Value = _rangeEditControl.Member2 };
                // SetDisplayMode also stores the mode at its end, so this assignment and that one
                // agree.
                _displayMode = DisplayMode.Display;
                SetDisplayMode(_displayMode);
                RaiseItemChanged();
            })
            , CoUseWaitCursorEnum.Yes);
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                // ItemChanged is raised on entering edit mode as well, not only on apply.
                _displayMode = DisplayMode.Edit;
                SetDisplayMode(_displayMode);
                RaiseItemChanged();
            })
            , CoUseWaitCursorEnum.Yes);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                // The edit control contents are left as they are; the next Edit refills them from
                // the range through FillEditControls.
                SetDisplayMode(DisplayMode.Display);
                RaiseItemChanged();
            })
            , CoUseWaitCursorEnum.Yes);
        }

        private void SetDisplayMode(DisplayMode displayMode)
        {
            switch (displayMode)
            {
                case DisplayMode.Display:
                    _splitContainerDisplayMode.Visible = true;
                    // Whichever panel is shown moves to y=1, so both modes fill the same place in
                    // the row.
                    _splitContainerDisplayMode.Location = new System.Drawing.Point(11, 1);

                    _panelEditMode.Visible = false;
                    mDelButton.Visible = true;
                    // In display mode the delete button is brought to the front and gets tab index
                    // 110, which puts it after the edit button in tab order.
                    mDelButton.BringToFront();
                    mDelButton.TabIndex = 110;

                    // Contains-pattern operators can be edited only while the configuration flag
                    // is on; otherwise the edit button is disabled. Focus moves to the edit button
                    // only when it is enabled.
                    if (_range.RangeOperator.Equals(CrRangeOperatorConstants.ContainsPattern) || _range.RangeOperator.Equals(CrRangeOperatorConstants.ExcludingContainsPattern))
                    {
                        if (!VariableConfiguration.Instance.OperatorContainsPattern.Value)
                        {
                            _editButton.Enabled = false;
                        }
                        else
                        {
                            _editButton.Enabled = true;
                            _editButton.Focus();
                        }
                    }
                    else
                    {
                        _editButton.Enabled = true;
                        _editButton.Focus();
                    }

                    // Refreshing here also recomputes the display-mode height.
                    RefreshFields();
                    break;

                case DisplayMode.Edit:
                    _panelEditMode.Visible = true;
                    _panelEditMode.Location = new System.Drawing.Point(11, 1);
                    _splitContainerDisplayMode.Visible = false;

                    // The delete button is hidden while editing; the cancel and apply buttons take
                    // its corner.
                    mDelButton.SendToBack();
                    mDelButton.Visible = false;

                    FillEditControls();

                    break;

                default:
                    break;
            }
            // The default case changes no panel but still records the mode.
            _displayMode = displayMode;
        }

        private void FillEditControls()
        {
            // Operands with a null value leave whatever the edit control already held.
            _rangeEditControl.SelectorOperatorDropDown.Operator = _range.RangeOperator;
            if (_range?.Operand1?.Value != null)
            {
                _rangeEditControl.Member1 = _range.Operand1.Value as ICrSelectorMemberBase;
                // The textbox gets the display label's text, so it shows the same caption or name
                // chosen in SetControlTextForOperand.
                _rangeEditControl.Member1TextBox.Text = _memberLabelLow.Text;
            }
            if (_range?.Operand2?.Value != null)
            {
                _rangeEditControl.Member2 = _range.Operand2.Value as ICrSelectorMemberBase;
                _rangeEditControl.Member2TextBox.Text = _memberLabelHigh.Text;
            }

            // For example, the panel at y=1 with height 85 ends at 86. With a bottom margin of 3
            // the row becomes 86+3+8=97.
            Height = _panelEditMode.Bottom + _panelEditMode.Margin.Bottom + 8;
        }
    }
}
