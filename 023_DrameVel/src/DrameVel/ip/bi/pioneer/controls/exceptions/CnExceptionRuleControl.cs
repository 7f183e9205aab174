/*
 * Shows one exception rule as a compact row: a level indicator styled by the exception's format
 * type, the operator text, and one or two operands. Init stores the rule, subscribes to changes of
 * the exception's format type and target so the row redraws, and then calls Redisplay. Editing
 * goes through the command processor: the edit button executes a cloned add command stamped with
 * this control's TabIndex. ProcessingFinishedHandler opens an embedded CnExceptionRuleEditControl
 * when the TabIndex matches, and removing that editor writes applied values back into the rule.
 * InitializeCommandsHandler must run before editing, because mCommandProcessor stays null until
 * then.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.pioneerlist;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.Images;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    public class CnExceptionRuleControl : CnListItemControl
    {
        /// <summary>
        /// Command that carries which rule row asked for editing. The edit button's handler casts
        /// the clone fetched under msCnExceptionRulesEditControlAddCommand to this type, so the
        /// name passed in Init must match that constant.
        /// </summary>
        [Serializable]
        public class CnExceptionRulesEditControlAddCommand : CoCommandBase
        {
            /// <summary>
            /// Holds the TabIndex of the row that executed the command; receiving rows compare it
            /// with their own TabIndex.
            /// </summary>
            private int mControlId;

            public int ControlId
            {
                get { return mControlId; }
                set { mControlId = value; }
            }

            public CnExceptionRulesEditControlAddCommand(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }

            protected override void Init()
            {
                Init(CnExceptionRuleControl.msCnExceptionRulesEditControlAddCommand, -1, "ExceptionRuleEditControlAdd");
            }
        }

        /// <summary>
        /// Set by InitializeCommandsHandler. Until then the edit button does nothing, and
        /// EditButtonClickHandler would dereference null.
        /// </summary>
        private CoCommandProcessor mCommandProcessor;

        private CrExceptionRule mExceptionRule;

        /// <summary>
        /// Bound to the operand text boxes under fixed names. ProcessingFinishedHandler matches
        /// changed property names against these names to decide whether to redraw.
        /// </summary>
        private CoPropertyDouble mPropertyOperand1;
        private CoPropertyDouble mPropertyOperand2;

        /// <summary>
        /// Non-null only while the inline editor is open; the Resize handler relies on this to know
        /// whether there is an overlay to size.
        /// </summary>
        private CnExceptionRuleEditControl mEditControl;

        public const string msCnExceptionRulesEditControlAddCommand = "CnExceptionRulesEditControl.Add";

        private System.ComponentModel.IContainer components;
        private CnCommandTextBoxDouble mOprnd2TextBox;
        private CnLabel mOprnd2Label;
        private CnCommandTextBoxDouble mOprnd1TextBox;
        private CnLabel mOperatorLabel;
        private CnLabel mLevelLabel;
        private CnLabel mLevelSubLabel;
        private CnButton mEditButton;

        public CrExceptionRule ExceptionRule { get { return mExceptionRule; } }

        public CnExceptionRuleControl()
        {
            InitializeComponent();


            mPropertyOperand1 = new CoPropertyDouble();
            mPropertyOperand1.Name = "_Operand1";

            mOprnd1TextBox.Property = mPropertyOperand1;

            mPropertyOperand2 = new CoPropertyDouble();
            mPropertyOperand2.Name = "_Operand2";

            mOprnd2TextBox.Property = mPropertyOperand2;

            // The designer leaves the edit button hidden, so it appears only at run time with a
            // live session.
            if (!DesignMode && CnSession.Instance != null)
            {
                mEditButton.Visible = true;
            }

            // Both operand boxes format and parse numbers with the current culture, matching how
            // the row displays values.
            mOprnd1TextBox.NumberFormat = NumberFormatInfo.CurrentInfo;
            mOprnd2TextBox.NumberFormat = NumberFormatInfo.CurrentInfo;

            SetToolTips();


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// Accepts null. The subscriptions are made only when the rule has an exception, and then
        /// only for whichever of FormatType and _Target exist.
        /// </summary>
        public void Init(CrExceptionRule iExceptionRule)
        {
            mExceptionRule = iExceptionRule;
            if (mExceptionRule != null && mExceptionRule.Exception != null)
            {
                if (mExceptionRule.Exception.FormatType != null)
                {
                    mExceptionRule.Exception.FormatType.PropertyChangedEvent += Exception_PropertyChangedEvent;
                }

                if (mExceptionRule.Exception._Target != null)
                {
                    mExceptionRule.Exception._Target.PropertyChangedEvent += Exception_PropertyChangedEvent;
                }

            }

            Redisplay();
        }

        private void Exception_PropertyChangedEvent(CoEventArgs iEventArgs)
        {
            Redisplay();
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout batch the label and text-box updates into a single layout
        /// pass. A rule that is not changeable has its delete and edit buttons hidden, and nothing
        /// here shows them again.
        /// </summary>
        public void Redisplay()
        {

            SuspendLayout();

            DisplayFormatType();

            DisplayOperator();
            DisplayOperand1();
            DisplayOperand2();

            if (!mExceptionRule.IsChangeable)
            {
                mDelButton.Visible = false;
                mEditButton.Visible = false;
            }

            ResumeLayout();

        }

        private void DisplayOperator()
        {
            if (mExceptionRule == null)
            {
                return;
            }

            if (mExceptionRule.Operator == null)
            {
                return;
            }

            mOperatorLabel.Text = mExceptionRule.Operator.ToString();
        }

        /// <summary>
        /// The second operand applies only to BETWEEN and NOT_BETWEEN. For any other operator the
        /// label and box are hidden and the text cleared, so a value left over from an earlier
        /// operator is not shown. For date-valued exceptions the stored double is replaced by a
        /// formatted date, but only when formatting returns non-empty text; otherwise the raw
        /// ToString text stays.
        /// </summary>
        private void DisplayOperand2()
        {

            if (mExceptionRule == null)
            {
                return;
            }

            if (mExceptionRule.Operator == null)
            {
                return;
            }

            if (mExceptionRule.Operator.NumberOperator == null)
            {
                return;
            }

            if ((!mExceptionRule.Operator.NumberOperator.Equals(NumberOperator.BETWEEN))
                && (!mExceptionRule.Operator.NumberOperator.Equals(NumberOperator.NOT_BETWEEN)))
            {
                mOprnd2Label.Visible = false;
                mOprnd2TextBox.Visible = false;
                mOprnd2TextBox.Text = "";
                return;
            }

            if (mExceptionRule.Operand2 == null)
            {
                return;
            }

            string lOperand2 = mExceptionRule.Operand2.ToString();


            mOprnd2Label.Visible = true;

            mOprnd2TextBox.Text = lOperand2;
            mOprnd2TextBox.Visible = true;

            if (mExceptionRule.Exception == null)
            {
                return;
            }
            if (mExceptionRule.Exception.ValueType == CreValueType.Date)
            {
                string lFormattedDate = CrUtils.GetFormattedDateString(mExceptionRule.Operand2.DoubleValue);
                if (!string.IsNullOrEmpty(lFormattedDate))
                {
                    mOprnd2TextBox.Text = lFormattedDate;
                }
            }
        }

        /// <summary>
        /// Same display steps as DisplayOperand2, except the first operand is always visible and is
        /// only updated when it exists.
        /// </summary>
        private void DisplayOperand1()
        {

            if (mExceptionRule == null)
            {
                return;
            }

            if (mExceptionRule.Operand1 == null)
            {
                return;
            }

            string lOperand1 = mExceptionRule.Operand1.ToString();
            mOprnd1TextBox.Text = lOperand1;

            if (mExceptionRule.Exception == null)
            {
                return;
            }
            if (mExceptionRule.Exception.ValueType == CreValueType.Date)
            {
                string lFormattedDate = CrUtils.GetFormattedDateString(mExceptionRule.Operand1.DoubleValue);
                if (!string.IsNullOrEmpty(lFormattedDate))
                {
                    mOprnd1TextBox.Text = lFormattedDate;
                }
            }
        }

        /// <summary>
        /// Picks one style per format type: Value gives coloured text, Background gives a coloured
        /// label background, and every other format type gets a symbol image.
        /// </summary>
        private void DisplayFormatType()
        {
            if (mExceptionRule == null)
            {
                return;
            }

            if (mExceptionRule.Exception == null)
            {
                return;
            }

            if (mExceptionRule.Exception.FormatType == null)
            {
                return;
            }

            CreExceptionFormatType lFormatType = mExceptionRule.Exception.FormatType.ExceptionFormatTypeValue;

            if (lFormatType == CreExceptionFormatType.Value)
            {
                DisplayFormatTypeValue();
            }
            else if (lFormatType == CreExceptionFormatType.Background)
            {
                DisplayFormatTypeBackground();
            }
            else
            {
                DisplayFormatTypeSymbol(lFormatType);
            }
        }

        /// <summary>
        /// Puts the symbol image in the level label and moves the level text to the sub-label. Text
        /// and colours are reset so that styling from an earlier Background or Value display does
        /// not linger.
        /// </summary>
        private void DisplayFormatTypeSymbol(CreExceptionFormatType lFormatType)
        {
            if (mExceptionRule == null)
            {
                return;
            }

            if (mExceptionRule.Level == null)
            {
                return;
            }

            int lImageID = CrExceptionLevelSymbol.GetImageID(mExceptionRule.Level.Level, lFormatType);
            mLevelLabel.Image = CoSharedImageList.GetImage(lImageID, CoSharedImageList.ImageSizesEnum.Image16x16);

            mLevelLabel.Text = "";
            mLevelLabel.BackColor = this.BackColor;
            mLevelLabel.ForeColor = Color.Black;

            mLevelSubLabel.Text = mExceptionRule.Level.ToString();

        }

        /// <summary>
        /// Shows the level text on a background coloured by the active application's style. If no
        /// colour is returned, the label keeps whatever BackColor it had before.
        /// </summary>
        private void DisplayFormatTypeBackground()
        {
            if (mExceptionRule == null)
            {
                return;
            }

            if (mExceptionRule.Level == null)
            {
                return;
            }

            mLevelLabel.Image = null;

            mLevelLabel.Text = mExceptionRule.Level.ToString();

            // This cast throws InvalidCastException if the active application is not a
            // ModelApplicationBase.
            Color? lColor = ((ModelApplicationBase)CrSession.Instance.ActiveApplication).GetStyleColor(mExceptionRule.Level.Level, CreExceptionFormatType.Background);

            if (lColor.HasValue)
            {
                mLevelLabel.BackColor = lColor.Value;
            }

            mLevelLabel.ForeColor = Color.Black;

            mLevelSubLabel.Text = "";
        }

        /// <summary>
        /// Resets the background and colours the text from the style. If no colour is returned,
        /// ForeColor keeps its previous value.
        /// </summary>
        private void DisplayFormatTypeValue()
        {
            if (mExceptionRule == null)
            {
                return;
            }

            if (mExceptionRule.Level == null)
            {
                return;
            }

            mLevelLabel.Image = null;

            mLevelLabel.Text = mExceptionRule.Level.ToString();
            mLevelLabel.BackColor = this.BackColor;

            Color? lColor = ((ModelApplicationBase)CrSession.Instance.ActiveApplication).GetStyleColor(mExceptionRule.Level.Level, CreExceptionFormatType.Value);

            if (lColor.HasValue)
            {
                mLevelLabel.ForeColor = lColor.Value;
            }

            mLevelSubLabel.Text = "";
        }


        /// <summary>
        /// Validity colouring applies only to double-valued exceptions. Date values are shown as
        /// formatted dates, which would not pass numeric validation. Invalid text turns red and
        /// valid text black.
        /// </summary>
        void Operand_TextChanged(object sender, EventArgs e)
        {

            if (!(sender is CnTextBoxDouble))
            {
                return;
            }

            if (mExceptionRule == null)
            {
                return;
            }

            if (mExceptionRule.Exception == null)
            {
                return;
            }

            if (mExceptionRule.Exception.ValueType != CreValueType.Double)
            {
                return;
            }

            CnTextBoxDouble lTextBox = (CnTextBoxDouble)sender;

            lTextBox.ForeColor = lTextBox.IsValid ? Color.Black : Color.Red;
        }

        /// <summary>
        /// Only forwards to the base handler; it is wired to both operand boxes' Enter events.
        /// </summary>
        protected override void Control_Enter(Object sender, EventArgs e)
        {
            base.Control_Enter(sender, e);
        }

        /// <summary>
        /// Does not open the editor directly. It executes a cloned command carrying this row's
        /// TabIndex, and the editor opens later in ProcessingFinishedHandler. The cast throws if
        /// the command registered under that name is of another type.
        /// </summary>
        private void mEditButton_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                if (mCommandProcessor != null)
                {
                    CnExceptionRulesEditControlAddCommand lCommand
                        = (CnExceptionRulesEditControlAddCommand)mCommandProcessor.GetCommandClone(msCnExceptionRulesEditControlAddCommand);
                    if (lCommand != null)
                    {
                        lCommand.ControlId = this.TabIndex;
                        mCommandProcessor.DoExecuteCommand(lCommand);
                    }
                }
            }, CoUseWaitCursorEnum.WhenCallback0);

        }

        /// <summary>
        /// Grows the row by 30 pixels, so the default 68 becomes 98, and overlays the editor across
        /// the whole row, brought to the front. The editor is given the rule and the command
        /// processor and is subscribed to ProcessingFinished. The ControlRemoved and Resize hooks
        /// close and resize the overlay.
        /// </summary>
        private void EditButtonClickHandler()
        {

            mEditControl = new CnExceptionRuleEditControl();
            this.Height += 30;
            mEditControl.Size = this.Size;
            this.Controls.Add(mEditControl);
            mEditControl.BringToFront();
            mEditControl.Init(mExceptionRule);
            mEditControl.InitializeCommandsHandler(mCommandProcessor);
            mCommandProcessor.ProcessingFinished += mEditControl.ProcessingFinishedHandler;
            this.ControlRemoved += new ControlEventHandler(CnExceptionRuleControl_ControlRemoved);

            this.Resize += new System.EventHandler(CnExceptionRuleControl_Resize);
        }

        /// <summary>
        /// Fires for any child removed but acts only on the editor. When the editor reports Apply,
        /// its level, operator and operands are copied into the rule and ItemChanged is raised. In
        /// every case the row shrinks back, the hook is detached and the row is redrawn.
        /// </summary>
        private void CnExceptionRuleControl_ControlRemoved(object sender, ControlEventArgs e)
        {

            if (e.Control is CnExceptionRuleEditControl)
            {

                if (mEditControl.Apply)
                {
                    mExceptionRule.Level = mEditControl.LevelDefinitionControl;
                    mExceptionRule.Operator = mEditControl.OperatorDefinitionCombo;

                    if (mExceptionRule.Exception.ValueType == CreValueType.Date)
                    {
                        mExceptionRule.Operand1.DoubleValue = CrUtils.ConvertDateToDouble(mEditControl.Operand1DateTimeValue);

                        // For dates, the second operand is written only for range operators. It is
                        // created first if the rule had none, for example when the operator was
                        // just changed from a single-value one.
                        if ((mExceptionRule.Operator.NumberOperator.Equals(NumberOperator.BETWEEN))
                            || (mExceptionRule.Operator.NumberOperator.Equals(NumberOperator.NOT_BETWEEN)))
                        {
                            if (mExceptionRule.Operand2 == null)
                            {
                                mExceptionRule.Operand2 = new CrDoubleOperand();
                            }

                            mExceptionRule.Operand2.DoubleValue = CrUtils.ConvertDateToDouble(mEditControl.Operand2DateTimeValue);
                        }

                    }
                    else
                    {
                        mExceptionRule.Operand1.DoubleValue = Convert.ToDouble(mEditControl.Oprnd1DefinitionTextBox);
                        // Unlike the date branch, the second operand here is written whenever its
                        // text is non-empty, whatever the operator.
                        if (!string.IsNullOrEmpty(mEditControl.Oprnd2DefinitionTextBox))
                        {
                            if (mExceptionRule.Operand2 == null)
                            {
                                mExceptionRule.Operand2 = new CrDoubleOperand();
                            }

                            mExceptionRule.Operand2.DoubleValue = Convert.ToDouble(mEditControl.Oprnd2DefinitionTextBox);
                        }
                    }

                    RaiseItemChanged();

                }

                // Reverses the 30-pixel growth from EditButtonClickHandler so the row returns to
                // its earlier height.
                this.Height -= 30;

                mEditControl = null;

                // Removal with a fresh delegate works because delegates with the same target and
                // method compare equal.
                this.ControlRemoved -= new ControlEventHandler(CnExceptionRuleControl_ControlRemoved);
                Redisplay();

            }
        }

        /// <summary>
        /// Keeps the open editor covering the whole row as the row resizes.
        /// </summary>
        private void CnExceptionRuleControl_Resize(object sender, EventArgs e)
        {
            if (mEditControl != null)
            {
                mEditControl.Size = this.Size;
            }
        }

        /// <summary>
        /// The localized key falls back to "Edit Rule" text when no translation is found.
        /// </summary>
        public void SetToolTips()
        {
            mToolTip.SetToolTip(mEditButton, CoLanguageOptions.GetLocalizedText("ttp.exrule.edit", "Edit Rule"));
        }

        /// <summary>
        /// The operand text boxes get the same processor as the row, so edits made through them
        /// travel through the command pipeline.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor iCommandProcessor)
        {
            mOprnd1TextBox.ControlCommandProcessor = iCommandProcessor;
            mOprnd2TextBox.ControlCommandProcessor = iCommandProcessor;
            mCommandProcessor = iCommandProcessor;
        }

        /// <summary>
        /// Handles two unrelated cases. A multi-property change redraws the row once when any
        /// source property carries one of the operand property names; the loop stops at the first
        /// match. An edit add command opens the editor only on the row whose TabIndex equals
        /// ControlId. For example, with rows at TabIndex 0 and 1, clicking edit on row 1 sends
        /// ControlId 1, so only row 1 opens.
        /// </summary>
        public void ProcessingFinishedHandler(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {

            bool lRedisplay = false;

            if (iEventArgs.Command is CrCommandMultiPropertyChange)
            {
                foreach (CoPropertyBase lProperty in ((CrCommandMultiPropertyChange)iEventArgs.Command).SourceProperties)
                {
                    if (lProperty.Name.Equals(mPropertyOperand1.Name)
                        || lProperty.Name.Equals(mPropertyOperand2.Name))
                    {
                        lRedisplay = true;
                        break;
                    }
                }
            }
            if (iEventArgs.Command is CnExceptionRulesEditControlAddCommand)
            {
                if (((CnExceptionRulesEditControlAddCommand)iEventArgs.Command).ControlId == this.TabIndex)
                {
                    EditButtonClickHandler();
                }
            }
            if (lRedisplay)
            {
                Redisplay();
            }
        }

        /// <summary>
        /// Disposes the designer components container before the base class releases the control.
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
        /// Also configures mDelButton, which is inherited. The operand boxes are read-only and out
        /// of the tab order, and their regular expressions are loaded from resources. Each
        /// SetChildIndex(x, 0) moves x to the front, so the last call leaves mEditButton topmost,
        /// above mDelButton and the operand boxes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CnExceptionRuleControl));
            mOprnd2TextBox = new CnCommandTextBoxDouble();
            mOprnd2Label = new CnLabel();
            mOprnd1TextBox = new CnCommandTextBoxDouble();
            mOperatorLabel = new CnLabel();
            mLevelLabel = new CnLabel();
            mLevelSubLabel = new CnLabel();
            mEditButton = new CnButton();
            SuspendLayout();
            // 
            // mDelButton
            // 
            mDelButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlLight;
            mDelButton.Location = new System.Drawing.Point(187, 2);
            mDelButton.TabIndex = 1;
            mDelButton.UseVisualStyleBackColor = false;
            // 
            // mOprnd2TextBox
            // 
            mOprnd2TextBox.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            mOprnd2TextBox.BackColor = SystemColors.ControlLight;
            mOprnd2TextBox.BorderColor = Color.Empty;
            mOprnd2TextBox.BorderStyle = BorderStyle.None;
            mOprnd2TextBox.ControlCommandProcessor = null;
            mOprnd2TextBox.Location = new System.Drawing.Point(124, 47);
            mOprnd2TextBox.Name = "mOprnd2TextBox";
            mOprnd2TextBox.Property = null;
            mOprnd2TextBox.ReadOnly = true;
            mOprnd2TextBox.RegularExpressions = (List<string>)resources.GetObject("mOprnd2TextBox.RegularExpressions");
            mOprnd2TextBox.Size = new System.Drawing.Size(81, 13);
            mOprnd2TextBox.TabIndex = 7;
            mOprnd2TextBox.TabStop = false;
            mOprnd2TextBox.TextKey = "";
            mOprnd2TextBox.TextChanged += Operand_TextChanged;
            mOprnd2TextBox.Enter += Control_Enter;
            // 
            // mOprnd2Label
            // 
            mOprnd2Label.AutoSize = true;
            mOprnd2Label.ImageListKey = "";
            mOprnd2Label.Location = new System.Drawing.Point(31, 47);
            mOprnd2Label.Name = "mOprnd2Label";
            mOprnd2Label.Size = new System.Drawing.Size(25, 13);
            mOprnd2Label.TabIndex = 5;
            mOprnd2Label.Text = "and";
            mOprnd2Label.TextKey = "lbl.Exc.Oprnd2";
            // 
            // mOprnd1TextBox
            // 
            mOprnd1TextBox.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            mOprnd1TextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            mOprnd1TextBox.BorderColor = Color.Empty;
            mOprnd1TextBox.BorderStyle = BorderStyle.None;
            mOprnd1TextBox.ControlCommandProcessor = null;
            mOprnd1TextBox.Location = new System.Drawing.Point(124, 24);
            mOprnd1TextBox.Name = "mOprnd1TextBox";
            mOprnd1TextBox.Property = null;
            mOprnd1TextBox.ReadOnly = true;
            mOprnd1TextBox.RegularExpressions = (List<string>)resources.GetObject("mOprnd1TextBox.RegularExpressions");
            mOprnd1TextBox.Size = new System.Drawing.Size(81, 13);
            mOprnd1TextBox.TabIndex = 6;
            mOprnd1TextBox.TabStop = false;
            mOprnd1TextBox.TextKey = "";
            mOprnd1TextBox.TextChanged += Operand_TextChanged;
            mOprnd1TextBox.Enter += Control_Enter;
            // 
            // mOperatorLabel
            // 
            mOperatorLabel.AutoSize = true;
            mOperatorLabel.ImageListKey = "";
            mOperatorLabel.Location = new System.Drawing.Point(31, 24);
            mOperatorLabel.Name = "mOperatorLabel";
            mOperatorLabel.Size = new System.Drawing.Size(48, 13);
            mOperatorLabel.TabIndex = 4;
            mOperatorLabel.Text = "Operator";
            mOperatorLabel.TextKey = "";
            // 
            // mLevelLabel
            // 
            mLevelLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mLevelLabel.ImageAlign = ContentAlignment.MiddleRight;
            mLevelLabel.ImageListKey = "";
            mLevelLabel.Location = new System.Drawing.Point(5, 21);
            mLevelLabel.Name = "mLevelLabel";
            mLevelLabel.Size = new System.Drawing.Size(20, 20);
            mLevelLabel.TabIndex = 2;
            mLevelLabel.Text = "1";
            mLevelLabel.TextAlign = ContentAlignment.MiddleCenter;
            mLevelLabel.TextKey = "";
            // 
            // mLevelSubLabel
            // 
            mLevelSubLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mLevelSubLabel.ImageAlign = ContentAlignment.MiddleRight;
            mLevelSubLabel.ImageListKey = "";
            mLevelSubLabel.Location = new System.Drawing.Point(3, 43);
            mLevelSubLabel.Name = "mLevelSubLabel";
            mLevelSubLabel.Size = new System.Drawing.Size(20, 20);
            mLevelSubLabel.TabIndex = 3;
            mLevelSubLabel.Text = "1";
            mLevelSubLabel.TextAlign = ContentAlignment.MiddleCenter;
            mLevelSubLabel.TextKey = "";
            // 
            // mEditButton
            // 
            mEditButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            mEditButton.BorderColor = Color.Empty;
            mEditButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlLight;
            mEditButton.FlatStyle = FlatStyle.Flat;
            mEditButton.ForeColor = SystemColors.Control;
            mEditButton.ImageListKey = "General.edit_PNG";
            mEditButton.Location = new System.Drawing.Point(163, 2);
            mEditButton.Name = "mEditButton";
            mEditButton.Size = new System.Drawing.Size(19, 19);
            mEditButton.TabIndex = 0;
            mEditButton.TextKey = "";
            mEditButton.UseVisualStyleBackColor = false;
            mEditButton.Visible = false;
            mEditButton.Click += mEditButton_Click;
            // 
            // CnExceptionRuleControl
            // 
            BackColor = System.Drawing.SystemColors.ControlLight;
            Controls.Add(mEditButton);
            Controls.Add(mOprnd2TextBox);
            Controls.Add(mOprnd1TextBox);
            Controls.Add(mLevelLabel);
            Controls.Add(mLevelSubLabel);
            Controls.Add(mOprnd2Label);
            Controls.Add(mOperatorLabel);
            Margin = new Padding(0);
            Name = "CnExceptionRuleControl";
            Size = new System.Drawing.Size(208, 68);
            Controls.SetChildIndex(mOperatorLabel, 0);
            Controls.SetChildIndex(mOprnd2Label, 0);
            Controls.SetChildIndex(mLevelSubLabel, 0);
            Controls.SetChildIndex(mLevelLabel, 0);
            Controls.SetChildIndex(mDelButton, 0);
            Controls.SetChildIndex(mOprnd1TextBox, 0);
            Controls.SetChildIndex(mOprnd2TextBox, 0);
            Controls.SetChildIndex(mEditButton, 0);
            ResumeLayout(false);
            PerformLayout();

        }



    }
}
