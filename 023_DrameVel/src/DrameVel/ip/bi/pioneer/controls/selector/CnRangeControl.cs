/*
 * Builds one range condition on a selector characteristic from an operator drop-down and one or
 * two member text boxes, each with a value-help button. Text typed into a box is parsed into a
 * selector member when the box loses focus. Members picked through value help come back through
 * the receiver interface, and mIsFocusOnFirstMember decides which of the two slots gets filled.
 * When a command processor is attached, operator changes and value help run as commands, and the
 * command handlers restore the control's state when those commands are deserialized; without a
 * processor the control acts directly. Characteristic must be set before parsing, value help or
 * CheckMembers run, and callers use CheckMembers to validate the pair before reading Member1 and
 * Member2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector.commands;
using dramevel.ip.bi.pioneer.controls.selector.rangeoperators;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;


namespace dramevel.ip.bi.pioneer.controls.selector
{
    /// <summary>
    /// Acts as its own context provider and member receiver for value help, so the chosen member is
    /// written straight into the focused slot, and as a command-enabled control that registers and
    /// rebinds its commands.
    /// </summary>
    public class CnRangeControl : UserControl, ICrSelectorMemberContextProvider, ICrSelectorMemberReceiver, ICnCommandEnabledControl
    {
        #region Member

        /// <summary>
        /// Text box for the lower or single operand; while its slot is empty it shows a gray
        /// localized placeholder.
        /// </summary>
        CnTextBox mMember1TextBox;
        CnTextBox mMember2TextBox;
        CnButton mSelectorButton1;
        CnButton mSelectorButton2;
        /// <summary>
        /// Operator choice; its operator's HasOneOperand decides whether the second text box, the
        /// "and" label and the second button are usable.
        /// </summary>
        CnRangeOperatorDropDown mSelectorOperatorDropDown;
        private CnLabel mAndLabel;
        SplitContainer mSplitContainer;

        System.ComponentModel.IContainer components;

        /// <summary>
        /// Most members dereference this without a null check, so it must be assigned before text
        /// entry, value help, CheckMembers or SelectorCachedMembers are used.
        /// </summary>
        ICrSelectorCharacteristic mCharacteristic;

        /// <summary>
        /// Lower (or only) operand; null means not set, and RefreshMemberTextBoxes then shows the
        /// placeholder.
        /// </summary>
        ICrSelectorMemberBase mMember1;
        /// <summary>
        /// Upper operand; it is forced to null whenever the operator takes a single operand.
        /// </summary>
        ICrSelectorMemberBase mMember2;

        /// <summary>
        /// Selects the slot that ComponentList reads and applySelectionComponents writes; it is set
        /// before value help opens and restored from the "1"/"2" tag when a value-help command is
        /// deserialized.
        /// </summary>
        bool mIsFocusOnFirstMember = true;

        ToolTip mToolTip;

        /// <summary>
        /// Cached from the current operator so RefreshOperatorDependendControls can run without
        /// reading the drop-down again.
        /// </summary>
        bool mHasOnlyOneOperand;

        bool mOnlyInterval;

        #endregion

        /// <summary>
        /// When null, operator changes and value help are handled directly instead of being
        /// executed as commands.
        /// </summary>
        private CoCommandProcessor mControlCommandProcessor;

        /// <summary>
        /// The parent form's default buttons, held while a member text box has focus and put back
        /// when it loses focus.
        /// </summary>
        private IButtonControl mAcceptButton;
        private IButtonControl mCancelButton;

        #region init

        /// <summary>
        /// Designer setup must run first because every control used below is created there; both
        /// members are still null, so the refresh shows placeholders in both boxes.
        /// </summary>
        public CnRangeControl()
        {
            this.InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.Inherit;

            // The localized text replaces the designer's fixed tooltip and also becomes the
            // buttons' accessible name, because the buttons show only an image.
            string toolTip = CoLanguageOptions.GetLocalizedText("btn.openValueHelp", "Open value help");
            mToolTip.SetToolTip(mSelectorButton1, toolTip);
            mToolTip.SetToolTip(mSelectorButton2, toolTip);

            mSelectorButton1.AccessibleName = toolTip;
            mSelectorButton2.AccessibleName = toolTip;

            RefreshMemberTextBoxes();
            // Reads the drop-down's initial operator so the second operand is disabled from the
            // start when that operator takes one value.
            mHasOnlyOneOperand = mSelectorOperatorDropDown.Operator.HasOneOperand;
            this.RefreshOperatorDependendControls();
        }

        #endregion init

        #region Properties

        public CnRangeOperatorDropDown SelectorOperatorDropDown
        {
            get { return this.mSelectorOperatorDropDown; }
            set { this.mSelectorOperatorDropDown = value; }
        }

        public CnTextBox Member1TextBox
        {
            get { return this.mMember1TextBox; }
            set { this.mMember1TextBox = value; }
        }

        public CnTextBox Member2TextBox
        {
            get { return this.mMember2TextBox; }
            set { this.mMember2TextBox = value; }
        }

        public CnButton SelectorButton1
        {
            get { return this.mSelectorButton1; }
            set { this.mSelectorButton1 = value; }
        }

        public CnButton SelectorButton2
        {
            get { return this.mSelectorButton2; }
            set { this.mSelectorButton2 = value; }
        }

        public ICrSelectorMemberBase Member1
        {
            get { return this.mMember1; }
            set { this.mMember1 = value; }
        }

        public ICrSelectorMemberBase Member2
        {
            get { return this.mMember2; }
            set { this.mMember2 = value; }
        }

        /// <summary>
        /// Setting true forces the Between operator and locks the drop-down; setting false unlocks
        /// it but leaves the current operator unchanged.
        /// </summary>
        public  bool OnlyInterval
        {
            get
            {
                return this.mOnlyInterval;
            }

            set
            {
                this.mOnlyInterval = value;
                if (this.mOnlyInterval == true)
                {
                    this.mSelectorOperatorDropDown.Operator = CnRangeOperatorConstants.Between;
                }

                this.mSelectorOperatorDropDown.Enabled = this.mOnlyInterval == false;
            }

        }


        /// <summary>
        /// Besides storing the characteristic, the setter derives pattern support, whether the
        /// boxes accept typing and whether "#" and "##" get special meaning.
        /// </summary>
        public ICrSelectorCharacteristic Characteristic
        {
            get { return this.mCharacteristic; }
            set
            {
                this.mCharacteristic = value;
                if(mCharacteristic != null)
                {
                    // Pattern operators are offered only when both the configuration switch and
                    // the characteristic's selection capabilities allow them.
                    this.mSelectorOperatorDropDown.SupportsPattern = VariableConfiguration.Instance.OperatorContainsPattern.Value && mCharacteristic.Characteristic.Characteristic.getSelectionStateCapabilities().supportsPattern();
                    // When the component list cannot take string input, the boxes become read-only
                    // and members can only be chosen through value help.
                    if (mCharacteristic.ComponentList.supportsStringInput())
                    {
                        this.mMember1TextBox.ReadOnly = false;
                        this.mMember2TextBox.ReadOnly = false;
                    }
                    else
                    {
                        this.mMember1TextBox.ReadOnly = true;
                        this.mMember2TextBox.ReadOnly = true;
                    }

                    // Any missing link in the null-conditional chain yields null, which is not
                    // IHttpSystemInfo, so the special handling stays off.
                    ISystemInfo systemInfo = mCharacteristic.Characteristic.DataProvider?.DataSourceInfo?.SystemInfo;

                    if (systemInfo is IHttpSystemInfo)
                    {
                        // For HTTP-based systems "#" is typed for the null member and "##" for the
                        // empty member, and real keys with those values are escaped with a
                        // backslash.
                        this.HandleNullAndEmptyMembersSpecial = true;
                    }
                    else
                    {
                        this.HandleNullAndEmptyMembersSpecial = false;
                    }
                }
                else
                {
                    // Without a characteristic there is nothing to escape, so the flag is cleared.
                    this.HandleNullAndEmptyMembersSpecial = false;
                }

            }
        }

        /// <summary>
        /// Dereferences mCharacteristic directly, so reading it before Characteristic is set throws
        /// NullReferenceException.
        /// </summary>
        public CrSelectorCachedMembers SelectorCachedMembers
        {
            get { return mCharacteristic.GetCachedMembers(); }
        }

        public string SearchString { get; set; }

        public bool UseRangeSelector { get; set; }

        /// <summary>
        /// Only the Characteristic setter changes this value.
        /// </summary>
        public bool HandleNullAndEmptyMembersSpecial { get; private set; }

        #endregion Properties


        #region Methods

        /// <summary>
        /// Checks presence only; neither member's content or type is looked at.
        /// </summary>
        public bool AreBothMembersSet(ICrSelectorMemberBase iLowerMember, ICrSelectorMemberBase iUpperMember)
        {
            return iUpperMember != null && iLowerMember != null;
        }


        /// <summary>
        /// Null and literal members presented with the not-compounded display key pass; every other
        /// member, including any characteristic member, counts as compounded.
        /// </summary>
        private bool IsMemberCorrectForCompounding(ICrSelectorMemberBase member)
        {
            if (member == null)
            {
                return true;
            }

            if (member is ICrSelectorLiteralMember literalMember && literalMember.Presentation.Equals(CrPresentation.Constants.DISPLAY_KEY_NOT_COMPOUND))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only warns and never changes the members; it runs only for compound characteristics with
        /// an operator other than EQUAL, and the warning text includes the range built from the
        /// current operator and members.
        /// </summary>
        private void IsCompoundedCheck()
        {
            if (mCharacteristic.Characteristic.Characteristic.isCompound() && !mSelectorOperatorDropDown.Operator.RangeOperator.Equals(Selection.RangeOperator.EQUAL))
            {

                if (!this.IsMemberCorrectForCompounding(this.mMember1) || !this.IsMemberCorrectForCompounding(this.mMember2))
                {
                    CrSelectorRange range = new CrSelectorRange(this.mCharacteristic, this.mSelectorOperatorDropDown.Operator, this.mMember1, this.mMember2);
                    string message = CoLanguageOptions.GetLocalizedText("msg.sel.compRangeCreation", "The recommendation is to use not compounded values for a range selection that is not using the 'Equal to' operator. For more details, see SAP note 3199064. The values have been added therefore uncompounded for range:'{0}'", range.ToString());
                    CoMessengerConfig message2 = new CoMessengerConfig(CoeMessageType.Warning, message);
                    CnSession.Instance.Messenger.Add(message2);
                }
            }
        }

        /// <summary>
        /// Starts from true, so the order is compared only when both operands are ICrSelectorMember
        /// and neither is of type LITERAL_MEMBER; null, literal or other member kinds always pass.
        /// </summary>
        private bool IsOrderOfMembersCorrect(ICrSelectorMemberBase iLowerMember, ICrSelectorMemberBase iUpperMember)
        {
            bool isOrderCorrect = true;
            ICrSelectorMember lowerMember;
            if((lowerMember  = iLowerMember as ICrSelectorMember) != null)
            {
                if (iUpperMember is ICrSelectorMember upperMember)
                {
                    if (!lowerMember.Member.CharacteristicMember.getType().Equals(MemberType.LITERAL_MEMBER) && 
                        !upperMember.Member.CharacteristicMember.getType().Equals(MemberType.LITERAL_MEMBER))
                    {
                        isOrderCorrect = IsOrderOfCharacteristicMembersCorrect(lowerMember, upperMember);
                    }
                }
            }
            return isOrderCorrect;
        }

        private bool IsOrderOfLiteralMembersCorrect(ICrSelectorMember iLowerMember, ICrSelectorMember iUpperMember)
        {
            return true;
        }

        /// <summary>
        /// Compares by the member-name value type, and only when both members share that type;
        /// different types return true without any comparison.
        /// </summary>
        private bool IsOrderOfCharacteristicMembersCorrect(ICrSelectorMember iLowerMember, ICrSelectorMember iUpperMember)
        {
            bool isOrderCorrect = true;
            ValueType lowerMemberValueType = iLowerMember.Member.CharacteristicMember.getInfoObject().getMemberNameValueType();
            ValueType upperMemberValueType = iUpperMember.Member.CharacteristicMember.getInfoObject().getMemberNameValueType();
            if (lowerMemberValueType.Equals(upperMemberValueType))
            {
                // String keys are compared with string.CompareTo, which uses the current culture
                // and not numeric value: lower "A100" against upper "A20" gives a negative result
                // because '1' sorts before '2', so the order counts as correct.
                if (lowerMemberValueType.Equals(ValueType.LOWER_CASE_STRING) || lowerMemberValueType.Equals(ValueType.UPPER_CASE_STRING) || lowerMemberValueType.Equals(ValueType.STRING))
                {
                    string searchKeyMax = iLowerMember.Member.CharacteristicMember.getName();
                    string searchKeyMin = iUpperMember.Member.CharacteristicMember.getName();
                    isOrderCorrect = (searchKeyMax.CompareTo(searchKeyMin) <= 0);
                }
                else if (lowerMemberValueType.Equals(ValueType.INTEGER))
                {
                    // Integer example: lower 5 and upper 3 give 5 <= 3, which is false, so
                    // CheckMembers posts the empty-result message.
                    isOrderCorrect = (iLowerMember.Member.CharacteristicMember.getInt() <= iUpperMember.Member.CharacteristicMember.getInt());

                }
                else if (lowerMemberValueType.Equals(ValueType.DOUBLE))
                {
                    isOrderCorrect = (iLowerMember.Member.CharacteristicMember.getDouble() <= iUpperMember.Member.CharacteristicMember.getDouble());
                }
                else if (lowerMemberValueType.Equals(ValueType.CALENDAR_DAY))
                {
                    java.util.Date searchKeyMin = iLowerMember.Member.CharacteristicMember.getDate();
                    java.util.Date searchKeyMax = iUpperMember.Member.CharacteristicMember.getDate();
                    // Not before also accepts equal dates, so a range from a day to the same day
                    // is treated as ordered.
                    isOrderCorrect = !searchKeyMax.before(searchKeyMin);
                }
                else if (lowerMemberValueType.Equals(ValueType.DATE_TIME))
                {
                    java.util.Date searchKeyMin = iLowerMember.Member.CharacteristicMember.getDate();
                    java.util.Date searchKeyMax = iUpperMember.Member.CharacteristicMember.getDate();
                    isOrderCorrect = !searchKeyMax.before(searchKeyMin);
                }
                else if (lowerMemberValueType.Equals(ValueType.TIMESPAN))
                {
                    long searchKeyMin = iLowerMember.Member.CharacteristicMember.getTimeSpan();
                    long searchKeyMax = iUpperMember.Member.CharacteristicMember.getTimeSpan();
                    isOrderCorrect = searchKeyMin <= searchKeyMax;
                }
                else
                {
                    // Value types with no branch are logged as errors while the result stays true,
                    // so no order message reaches the user.
                    CoLogger.Write("Specific range order test for " + lowerMemberValueType.getName() + " is missing", CoLogger.Severity.Error, null);
                }
            }

            return isOrderCorrect;
        }

        /// <summary>
        /// Returns false only when a required operand is missing. A wrong order still returns true
        /// and only posts a message, and the compound check runs in every case, even after a
        /// failure.
        /// </summary>
        public bool CheckMembers()
        {
            bool hasMembers = true;
            if (!mSelectorOperatorDropDown.Operator.HasOneOperand)
            {
                if (!this.AreBothMembersSet(mMember1, mMember2))
                {
                    // The warning dialog is created, shown and disposed inside this block so the
                    // whole dialog runs under the context the block sets up.
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        CnWarningDialog dialog = new CnWarningDialog();
                        dialog.Message = "The chosen operator requires both members to be set!!";
                        dialog.MessageTextKey = "msg.sel.errBothMem";
                        // The dialog is shown modally with the Office application's window handle
                        // as owner.
                        dialog.ShowDialog(new CrWin32Window((IntPtr)CnSession.Instance.OfficeApplication.Hwnd));
                        dialog.Dispose();
                    }
                    hasMembers = false;
                }
                else if (!IsOrderOfMembersCorrect(mMember1, mMember2))
                {
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        CnWarningDialog dialog = new CnWarningDialog();
                        dialog.Message = "The chosen order of the members will most likely result in an empty result set!!";
                        dialog.MessageTextKey = "msg.sel.errEmptyResSet";
                    }
                    // The order problem goes to the session messenger, and hasMembers stays true,
                    // so the caller continues with the range as entered.
                    string message = CoLanguageOptions.GetLocalizedText("msg.sel.errEmptyResSet", "The chosen order of the members will most likely result in an empty result set!!");
                    CoMessengerConfig message2 = new CoMessengerConfig(CoeMessageType.Success, message);
                    CnSession.Instance.Messenger.Add(message2);
                }
            }
            else
            {
                // With a one-operand operator only the first slot matters, because
                // RefreshOperatorDependendControls has already cleared the second.
                if (mMember1 == null)
                {
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        CnWarningDialog dialog = new CnWarningDialog();
                        dialog.Message = "The chosen operator requires a member to be set!!";
                        dialog.MessageTextKey = "msg.sel.errFirstMem";
                        dialog.ShowDialog(new CrWin32Window((IntPtr)CnSession.Instance.OfficeApplication.Hwnd));
                        dialog.Dispose();
                    }
                    hasMembers = false;
                }
            }

            this.IsCompoundedCheck();

            return hasMembers;
        }

        private void RefreshUIAfterOperatorChange()
        {
            RefreshOperatorDependendControls();
        }

        /// <summary>
        /// Empty slots get the localized placeholder in gray and set slots get their display text
        /// in normal color; Update repaints at once so the text is current even while the caller
        /// keeps the UI thread busy.
        /// </summary>
        public void RefreshMemberTextBoxes()
        {
            string memberText = CoLanguageOptions.GetLocalizedText("lbl.selector.enterMember", "Member...");
            if (mMember1 == null)
            {
                mMember1TextBox.Text = memberText;
                mMember1TextBox.ForeColor = SystemColors.GrayText;
            }
            else
            {
                mMember1TextBox.ForeColor = SystemColors.WindowText;
                mMember1TextBox.Text = GetMemberText(mMember1);
            }

            if (mMember2 == null)
            {
                mMember2TextBox.Text = memberText;
                mMember2TextBox.ForeColor = SystemColors.GrayText;
            }
            else
            {
                mMember2TextBox.ForeColor = SystemColors.WindowText;
                mMember2TextBox.Text = GetMemberText(mMember2);
            }

            mMember1TextBox.Update();
            mMember2TextBox.Update();
        }

        /// <summary>
        /// Text and TextOrKey modes show the caption. Otherwise an ICrSelectorMember shows its key
        /// in the presentation used for input fields, and any other member shows its Name, so the
        /// text can be parsed back when the box is left.
        /// </summary>
        private string GetMemberText(ICrSelectorMemberBase iMember)
        {
            if (iMember == null)
            {
                return string.Empty;
            }

            if (iMember.Characteristic.Characteristic.GetMemberAccessKeyTextMode() == CrSelectorTextKeyDisplayMode.Text ||
                iMember.Characteristic.Characteristic.GetMemberAccessKeyTextMode() == CrSelectorTextKeyDisplayMode.TextOrKey)
            {
                return iMember.Caption;
            }

            if (iMember is ICrSelectorMember member)
            {
                string selectorMemberKey = member.Member.CharacteristicMember.getValue(iMember.Characteristic.Characteristic.GetKeyPresentationForDisplayInInputField().Presentation);
                // A real key equal to "#" or "##" that is not the null or empty key is shown as
                // "\#" or "\##"; GetMemberFromEntryModeForMemberOnTextBox removes the backslash
                // again, so leaving the box does not turn the key into the null or empty member.
                if(this.HandleNullAndEmptyMembersSpecial == true && string.IsNullOrEmpty(selectorMemberKey) == false)
                {
                    // escape keys that would otherwise be read as the null or empty member
                    if (selectorMemberKey.Equals("#") && member.Member.CharacteristicMember.getKeyType().Equals(MemberKeyType.NULL_KEY) == false)
                    {
                        selectorMemberKey = @"\#";
                    }
                    else if (selectorMemberKey.Equals("##") && member.Member.CharacteristicMember.getKeyType().Equals(MemberKeyType.EMPTY_KEY) == false)
                    {
                        selectorMemberKey = @"\##";
                    }
                }

                return selectorMemberKey;
            }
            return iMember.Name;
        }

        #endregion Methods


        #region Designer-Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mSplitContainer = new System.Windows.Forms.SplitContainer();
            this.mAndLabel = new CnLabel();
            this.mSelectorOperatorDropDown = new CnRangeOperatorDropDown();
            this.mMember2TextBox = new CnTextBox();
            this.mMember1TextBox = new CnTextBox();
            this.mSelectorButton2 = new CnButton();
            this.mSelectorButton1 = new CnButton();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mSplitContainer.Panel1.SuspendLayout();
            this.mSplitContainer.Panel2.SuspendLayout();
            this.mSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSelectorOperatorDropDown)).BeginInit();
            this.SuspendLayout();
            // 
            // mSplitContainer
            // 
            this.mSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mSplitContainer.Name = "mSplitContainer";
            // 
            // mSplitContainer.Panel1
            // 
            this.mSplitContainer.Panel1.Controls.Add(this.mAndLabel);
            this.mSplitContainer.Panel1.Controls.Add(this.mSelectorOperatorDropDown);
            // 
            // mSplitContainer.Panel2
            // 
            this.mSplitContainer.Panel2.Controls.Add(this.mMember2TextBox);
            this.mSplitContainer.Panel2.Controls.Add(this.mMember1TextBox);
            this.mSplitContainer.Panel2.Controls.Add(this.mSelectorButton2);
            this.mSplitContainer.Panel2.Controls.Add(this.mSelectorButton1);
            this.mSplitContainer.Size = new System.Drawing.Size(320, 57);
            this.mSplitContainer.SplitterDistance = 145;
            this.mSplitContainer.TabStop = false;
            // 
            // mAndLabel
            // 
            this.mAndLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mAndLabel.ImageListKey = "";
            this.mAndLabel.Location = new System.Drawing.Point(3, 34);
            this.mAndLabel.Name = "mAndLabel";
            this.mAndLabel.Size = new System.Drawing.Size(139, 17);
            this.mAndLabel.TabIndex = 9;
            this.mAndLabel.Text = "and:";
            this.mAndLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.mAndLabel.TextKey = "lbl.Con.And";
            // 
            // mSelectorOperatorDropDown
            // 
            this.mSelectorOperatorDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectorOperatorDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSelectorOperatorDropDown.DropDownWidth = 209;
            this.mSelectorOperatorDropDown.FlatStyle = Syncfusion.Windows.Forms.Tools.ComboFlatStyle.Standard;
            this.mSelectorOperatorDropDown.Location = new System.Drawing.Point(3, 3);
            this.mSelectorOperatorDropDown.Name = "mSelectorOperatorDropDown";
            this.mSelectorOperatorDropDown.Office2007ColorTheme = ((Syncfusion.Windows.Forms.Office2007Theme)(-1));
            this.mSelectorOperatorDropDown.Size = new System.Drawing.Size(139, 21);
            this.mSelectorOperatorDropDown.TabIndex = 11;
            this.mSelectorOperatorDropDown.OperatorChanged += new CnRangeOperatorDropDown.OperatorChangedHandler(this.cnSelectorOperatorDropDown1_OperatorChanged);
            // 
            // mMember2TextBox
            // 
            this.mMember2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mMember2TextBox.BorderColor = System.Drawing.Color.Empty;
            this.mMember2TextBox.Location = new System.Drawing.Point(3, 30);
            this.mMember2TextBox.Name = "mMember2TextBox";
            this.mMember2TextBox.Size = new System.Drawing.Size(137, 20);
            this.mMember2TextBox.TabIndex = 14;
            this.mMember2TextBox.Text = "Member...";
            this.mMember2TextBox.TextKey = "lbl.selector.enterMember";
            this.mMember2TextBox.Leave += new System.EventHandler(this.mMember2TextBox_Leave);
            this.mMember2TextBox.Enter += new System.EventHandler(this.mMember2TextBox_Enter);
            // 
            // mMember1TextBox
            // 
            this.mMember1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mMember1TextBox.BorderColor = System.Drawing.Color.Empty;
            this.mMember1TextBox.Location = new System.Drawing.Point(3, 4);
            this.mMember1TextBox.Name = "mMember1TextBox";
            this.mMember1TextBox.Size = new System.Drawing.Size(137, 20);
            this.mMember1TextBox.TabIndex = 12;
            this.mMember1TextBox.Text = "Member...";
            this.mMember1TextBox.TextKey = "lbl.selector.enterMember";
            this.mMember1TextBox.Leave += new System.EventHandler(this.mMember1TextBox_Leave);
            this.mMember1TextBox.Enter += new System.EventHandler(this.mMember1TextBox_Enter);
            // 
            // mSelectorButton2
            // 
            this.mSelectorButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectorButton2.BackColor = System.Drawing.SystemColors.Control;
            this.mSelectorButton2.BorderColor = System.Drawing.Color.Empty;
            this.mSelectorButton2.ImageListKey = "Selector.valueHelp";
            this.mSelectorButton2.Location = new System.Drawing.Point(146, 29);
            this.mSelectorButton2.Name = "mSelectorButton2";
            this.mSelectorButton2.Size = new System.Drawing.Size(22, 22);
            this.mSelectorButton2.TabIndex = 15;
            this.mSelectorButton2.TextKey = "";
            this.mToolTip.SetToolTip(this.mSelectorButton2, "Open value help");
            this.mSelectorButton2.UseVisualStyleBackColor = false;
            this.mSelectorButton2.Click += new System.EventHandler(this.mSelectorButton2_Click);
            // 
            // mSelectorButton1
            // 
            this.mSelectorButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectorButton1.BackColor = System.Drawing.SystemColors.Control;
            this.mSelectorButton1.BorderColor = System.Drawing.Color.Empty;
            this.mSelectorButton1.ImageListKey = "Selector.valueHelp";
            this.mSelectorButton1.Location = new System.Drawing.Point(146, 3);
            this.mSelectorButton1.Name = "mSelectorButton1";
            this.mSelectorButton1.Size = new System.Drawing.Size(22, 22);
            this.mSelectorButton1.TabIndex = 13;
            this.mSelectorButton1.TextKey = "";
            this.mToolTip.SetToolTip(this.mSelectorButton1, "Open value help");
            this.mSelectorButton1.UseVisualStyleBackColor = false;
            this.mSelectorButton1.Click += new System.EventHandler(this.mSelectorButton1_Click);
            // 
            // CnRangeControl
            // 
            this.Controls.Add(this.mSplitContainer);
            this.MinimumSize = new System.Drawing.Size(170, 58);
            this.Name = "CnRangeControl";
            this.Size = new System.Drawing.Size(320, 58);
            this.mSplitContainer.Panel1.ResumeLayout(false);
            this.mSplitContainer.Panel2.ResumeLayout(false);
            this.mSplitContainer.Panel2.PerformLayout();
            this.mSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mSelectorOperatorDropDown)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion Designer-Generated Code

        /// <summary>
        /// Each value-help button targets its own slot; the shared method needs to know which one
        /// before opening value help.
        /// </summary>
        private void mSelectorButton1_Click(object sender, EventArgs e)
        {
            this.ShowValueHelpForMember1();
        }

        private void mSelectorButton2_Click(object sender, EventArgs e)
        {
            this.ShowValueHelpForMember2();
        }

        private void ShowValueHelpForMember1()
        {
            this.ShowValueHelpWithFocusOnFirstMember(true);
        }

        private void ShowValueHelpForMember2()
        {
            this.ShowValueHelpWithFocusOnFirstMember(false);
        }

        /// <summary>
        /// The slot flag is set first because ComponentList and applySelectionComponents read it
        /// while value help runs. With a processor, a cloned value-help command is tagged "1" or
        /// "2" so the slot can be restored on deserialization, and the text boxes are refreshed
        /// later in ProcessingFinishedHandler; without one, a modal dialog runs and the boxes are
        /// refreshed right after it closes.
        /// </summary>
        private void ShowValueHelpWithFocusOnFirstMember(bool iIsFocusOnFirstMember)
        {
            mIsFocusOnFirstMember = iIsFocusOnFirstMember;
            if( this.ControlCommandProcessor != null)
            {
                // If the processor has no command under this name or it is of another type, the
                // clone is null and nothing happens.
                CnCommandShowValueHelp valueHelpCommand = this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showValueHelp") as CnCommandShowValueHelp;
                if(valueHelpCommand != null)
                {
                    if(iIsFocusOnFirstMember == true)
                    {
                        valueHelpCommand.ContextProviderTag = "1";
                    }
                    else
                    {
                        valueHelpCommand.ContextProviderTag = "2";
                    }
                    valueHelpCommand.ContextProvider = this;
                    this.ControlCommandProcessor.DoExecuteCommand(valueHelpCommand);
                }
            }
            else
            {
                using (new DefaultWinFormsDpiContextBlock())
                {
                    CnValueHelpControl valueHelp = new CnValueHelpControl();
                    valueHelp.MembersContextProvider = this;
                    valueHelp.ShowDialog(new CrWin32Window((IntPtr)CnSession.Instance.OfficeApplication.Hwnd));
                    valueHelp.Dispose();
                }
                // By now the dialog has already written the chosen member into the focused slot
                // through applySelectionComponents.
                this.RefreshMemberTextBoxes();
            }
        }

        #region ICrSelectorMemberContextProvider Members

        /// <summary>
        /// Hands value help the characteristic inside the selector characteristic; it throws if
        /// Characteristic was never set.
        /// </summary>
        ICrCharacteristic ICrSelectorMemberContextProvider.Characteristic
        {
            get { return this.mCharacteristic.Characteristic; }
        }

        public ICrSelectorSelectionCapabilities SelectionCapabilities
        {
            get { return new CrSelectorSelectionCapabilities(); }
        }

        /// <summary>
        /// Preselects the focused slot's current member in value help. The result is null when
        /// there is no characteristic, the slot is empty or its member is not an ICrSelectorMember;
        /// otherwise a new list holding just that member is built on each call.
        /// </summary>
        public IComponentList ComponentList
        {
            get
            {
                IComponentList components = null;

                ICrSelectorMember member;
                if (this.mIsFocusOnFirstMember == true)
                {
                    member = this.mMember1 as ICrSelectorMember;
                }
                else
                {
                    member = this.mMember2 as ICrSelectorMember;
                }

                if (this.mCharacteristic != null && member != null)
                {
                    components = this.mCharacteristic.Characteristic.Characteristic.createSelectionComponentList();
                    components.addMember(member.Member.CharacteristicMember);
                }
                return components;
            }
        }

        /// <summary>
        /// No restriction and no context object are passed to value help.
        /// </summary>
        public ISelection SpaceRestriction
        {
            get { return null; }
        }

        public object ContextObject
        {
            get { return null; }
        }

        /// <summary>
        /// The control itself receives the member chosen in value help.
        /// </summary>
        public ICrSelectorMemberReceiver Receiver
        {
            get { return this; }
        }

        #endregion

        #region ICrSelectorMemberReceiver Members

        /// <summary>
        /// Accepts exactly one component, since a range operand holds a single member; a multiple
        /// selection is rejected before applySelectionComponents is called.
        /// </summary>
        public bool validateComponentsBeforeApply(IComponentList iComponents)
        {
            return iComponents.getComponents().size() == 1;
        }

        /// <summary>
        /// Relies on validateComponentsBeforeApply: it reads only the first component and casts it
        /// to ISingleMember. It wraps that member for this characteristic and stores it in the
        /// focused slot without touching the text boxes, which are refreshed by the caller.
        /// </summary>
        public void applySelectionComponents(IComponentList iComponents, object iContextObject)
        {
            var bicsObject = ((ISingleMember)iComponents.getComponents().get(0)).get();
            CrCharacteristicMember characteristicMember = new CrCharacteristicMember();
            characteristicMember.BicsObject = bicsObject;
            characteristicMember.CrCharacteristic = mCharacteristic.Characteristic;

            if (this.mIsFocusOnFirstMember == true)
            {
                this.mMember1 = mCharacteristic.CreateSelectorMember(characteristicMember);
            }
            else
            {
                this.mMember2 = mCharacteristic.CreateSelectorMember(characteristicMember);
            }
        }

        #endregion

        #region Operator

        /// <summary>
        /// A one-operand operator clears the second member for good, so switching back to a
        /// two-operand operator leaves the upper box empty; the second box, the label and the
        /// second button follow the flag.
        /// </summary>
        public void RefreshOperatorDependendControls()
        {
            if (mHasOnlyOneOperand == true)
            {
                this.mMember2 = null;
                this.RefreshMemberTextBoxes();
            }
            this.mMember2TextBox.Enabled = !mHasOnlyOneOperand;
            this.mAndLabel.Enabled = !mHasOnlyOneOperand;
            this.mSelectorButton2.Enabled = !mHasOnlyOneOperand;
        }

        /// <summary>
        /// With a processor the change is recorded as a command carrying the operator's name, and
        /// the flag is updated in ProcessingFinishedHandler; without one the flag and dependent
        /// controls are updated here.
        /// </summary>
        private void cnSelectorOperatorDropDown1_OperatorChanged(CrRangeOperator eOperator)
        {
            CnCommandSelectOperator selectOperator = this.ControlCommandProcessor?.GetCommandClone( "CnCommandSelectOperator") as CnCommandSelectOperator;
            if(selectOperator != null)
            {
                if(this.ControlCommandProcessor != null)
                {
                    selectOperator.OperatorString = eOperator.RangeOperator.getName();
                    this.ControlCommandProcessor.DoExecuteCommand(selectOperator);
                }
            }
            else
            {
                this.mHasOnlyOneOperand = eOperator.HasOneOperand;
                RefreshOperatorDependendControls();
            }
        }

        #endregion

        #region ICnCommandEnabledControl Members

        /// <summary>
        /// Value-help commands only need the text boxes refreshed. Any other finished command
        /// reaches the second branch, which rereads the operand count from the drop-down whenever
        /// the processor can clone a CnCommandSelectOperator.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if( eventArgs.Command is CnCommandShowValueHelp )
            {
                RefreshUIAfterValueHelp();
            }
            else if(this.ControlCommandProcessor.GetCommandClone( "CnCommandSelectOperator") is CnCommandSelectOperator )
            {
                this.mHasOnlyOneOperand = this.SelectorOperatorDropDown.Operator.HasOneOperand;
                RefreshUIAfterOperatorChange();
            } 
        }

        private void RefreshUIAfterValueHelp()
        {
            RefreshMemberTextBoxes();
        }

        /// <summary>
        /// Nothing in this control depends on the deserialized context, so the handler is empty.
        /// </summary>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {

        }

        /// <summary>
        /// Rebinds a deserialized command to this control; each branch returns, so one command is
        /// matched by only its first fitting type.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            CnCommandShowValueHelp showValueHelp = iEventArgs.Command as CnCommandShowValueHelp;
            if(showValueHelp != null)
            {
                // A provider already attached is kept; only a command without one is bound to this
                // control, and its tag restores the focused slot ("1" first, "2" second, anything
                // else leaves the slot as it is).
                if (showValueHelp.ContextProvider == null)
                {
                    showValueHelp.ContextProvider = this;
                    if (showValueHelp.ContextProviderTag == "1")
                    {
                        this.mIsFocusOnFirstMember = true;
                    }
                    else if (showValueHelp.ContextProviderTag == "2")
                    {
                        this.mIsFocusOnFirstMember = false;
                    }
                }
                return;
            }

            CnCommandAddRange addRange = iEventArgs.Command as CnCommandAddRange;
            if( addRange != null)
            {
                // Empty member strings leave the current slot untouched, and the command then gets
                // whatever members the control holds.
                if(string.IsNullOrEmpty(addRange.Member1String) == false)
                {
                    this.mMember1 = GetMemberFromText(addRange.Member1String);
                }
                if (string.IsNullOrEmpty(addRange.Member2String) == false)
                {
                    this.mMember2 = GetMemberFromText(addRange.Member2String);
                }
                addRange.Member1 = this.mMember1;
                addRange.Member2 = this.mMember2;
                return;
            }

            CnCommandDeleteRange deleteRange = iEventArgs.Command as CnCommandDeleteRange;
            if(deleteRange != null)
            {
                // RangeIndex must index the characteristic's current range list; the command is
                // given the range object found at that position.
                CrSelectorRange range = this.mCharacteristic.GetRangeList()[deleteRange.RangeIndex];
                deleteRange.Range = range;
                return;
            }

            CnCommandSelectOperator selectOperator = iEventArgs.Command as CnCommandSelectOperator;
            if(selectOperator != null)
            {
                // Restores the drop-down from the operator name that the command stored in
                // cnSelectorOperatorDropDown1_OperatorChanged.
                this.mSelectorOperatorDropDown.Operator = CrRangeOperator.Create(selectOperator.OperatorString);
                return;
            }
        }

        /// <summary>
        /// Text the characteristic does not know becomes a literal member, so any non-empty text
        /// yields a member and never null.
        /// </summary>
        private ICrSelectorMemberBase GetMemberFromText(string iText)
        {
            ICrSelectorMemberBase rangeMember = mCharacteristic.GetMember(iText);
            if(rangeMember == null)
            {
                // Literal members are not registered at the characteristic
                rangeMember = new CrSelectorLiteralMember(iText, mCharacteristic);
            }
            return rangeMember;
        }

        /// <summary>
        /// Registers five command types with the processor, each only if no command with its name
        /// exists yet, so repeated calls or several controls sharing one processor do not add
        /// duplicates.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            CnCommandShowValueHelp showValueHelp = new CnCommandShowValueHelp(commandProcessor);
            if( commandProcessor.GetCommand(showValueHelp.Name) == null)
            {
                commandProcessor.AddCommand(showValueHelp);
            }

            CnCommandAddRange addRange = new CnCommandAddRange(commandProcessor);
            if( commandProcessor.GetCommand(addRange.Name) == null)
            {
                commandProcessor.AddCommand(addRange);
            }

            CnCommandSelectOperator selectOperator = new CnCommandSelectOperator(commandProcessor);
            if(commandProcessor.GetCommand(selectOperator.Name) == null)
            {
                commandProcessor.AddCommand(selectOperator);
            }

            CnCommandDeleteRange deleteRange = new CnCommandDeleteRange(commandProcessor);
            if(commandProcessor.GetCommand(deleteRange.Name) == null)
            {
                commandProcessor.AddCommand(deleteRange);
            }

            CnCommandClearRanges clearRanges = new CnCommandClearRanges(commandProcessor);
            if( commandProcessor.GetCommand(clearRanges.Name) == null)
            {
                commandProcessor.AddCommand(clearRanges);
            }
        }

        /// <summary>
        /// Assigning a processor switches the control from direct handling to command execution for
        /// operator changes and value help.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get { return this.mControlCommandProcessor; }
            set { mControlCommandProcessor = value; }
        }
        #endregion

        #region Keyboard

        /// <summary>
        /// Removes the form's Accept and Cancel buttons while a member box has focus, so Enter and
        /// Escape do not click them during typing; the buttons are kept for
        /// EnableOkAndCancelButton. It does nothing when the top-level control is not a Form.
        /// </summary>
        private void DisableOkAndCancelButton()
        {
            Form parentform = this.TopLevelControl as Form;
            if (parentform != null)
            {
                mAcceptButton = parentform.AcceptButton;
                parentform.AcceptButton = null;

                mCancelButton = parentform.CancelButton;
                parentform.CancelButton = null;
            }
        }

        /// <summary>
        /// Restores a saved button only if the form's slot is still empty, so a button assigned in
        /// the meantime is not overwritten.
        /// </summary>
        private void EnableOkAndCancelButton()
        {
            Form parentform = this.TopLevelControl as Form;
            if (parentform != null)
            {
                if(parentform.AcceptButton == null && mAcceptButton != null)
                {
                    parentform.AcceptButton = mAcceptButton;
                }

                if (parentform.CancelButton == null && mCancelButton != null)
                {
                    parentform.CancelButton = mCancelButton;
                }
            }
        }

        #endregion Keyboard

        #region pattern handling

        /// <summary>
        /// Switches a box from display to editing: an empty slot drops the placeholder so it is
        /// never parsed as input, and a set slot shows its text in normal color.
        /// </summary>
        private void ActivateEntryModeForMemberOnTextBox(ICrSelectorMemberBase iMember, CnTextBox iTextBox)
        {
            if(iMember == null)
            {
                iTextBox.Text = "";
            }
            else
            {
                iTextBox.Text = GetMemberText(iMember);
            }
            iTextBox.ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Entering a box prepares it for editing and removes the form's default buttons; the
        /// matching Leave handler restores them.
        /// </summary>
        private void mMember1TextBox_Enter(object sender, EventArgs e)
        {
            this.ActivateEntryModeForMemberOnTextBox(mMember1, this.mMember1TextBox);
            this.DisableOkAndCancelButton();
        }

        private void mMember2TextBox_Enter(object sender, EventArgs e)
        {
            this.ActivateEntryModeForMemberOnTextBox(mMember2, this.mMember2TextBox);
            this.DisableOkAndCancelButton();
        }


        /// <summary>
        /// Turns the box text into a member. Blank text clears the slot, and "#" or "##" may become
        /// the null or empty member. Other text is looked up using text or key presentation with a
        /// retry, and anything unresolved or literal-typed becomes a literal member that keeps the
        /// presentation used.
        /// </summary>
        private ICrSelectorMemberBase GetMemberFromEntryModeForMemberOnTextBox(ICrSelectorMemberBase iMember, CnTextBox iTextBox )
        {
            string text = iTextBox.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            ICrSelectorMemberBase member = iMember;
            IInfoObjectMember memberCharacteristicMember = null;
            CrPresentation presentation;

            // Text and TextOrKey modes parse the input as a text, the other modes as a key; the
            // key presentation may depend on the text itself.
            if (this.mCharacteristic.Characteristic.GetMemberAccessKeyTextMode() == CrSelectorTextKeyDisplayMode.Text ||
               this.mCharacteristic.Characteristic.GetMemberAccessKeyTextMode() == CrSelectorTextKeyDisplayMode.TextOrKey)
            {
                presentation = this.mCharacteristic.Characteristic.GetTextPresentation();
            }
            else
            {
                presentation = this.mCharacteristic.Characteristic.GetKeyPresentationForInputParsing(text);
            }

            if (this.HandleNullAndEmptyMembersSpecial == true && presentation.IsKeyPresentation == true)
            {
                // "#" stands for the null member and "##" for the empty member
                if (text.Equals("#"))
                {
                    // "#" maps to the null member only with Equal or NotEqual; with any other
                    // operator it stays null here and "#" is looked up as ordinary text below.
                    if(SelectorOperatorDropDown.Operator.Equals(CnRangeOperatorConstants.Equal) || SelectorOperatorDropDown.Operator.Equals(CnRangeOperatorConstants.NotEqual))
                    {
                        memberCharacteristicMember = this.mCharacteristic.Characteristic.Characteristic.getNullMember();
                    }

                }
                else if (text.Equals("##"))
                {
                    memberCharacteristicMember = this.mCharacteristic.Characteristic.Characteristic.getEmptyMember();
                }
            }

            if (memberCharacteristicMember == null)
            {
                // Backslash escapes written by GetMemberText are removed, so "\##" is looked up as
                // the real key "##" and not as the empty member.
                if (this.HandleNullAndEmptyMembersSpecial == true )
                {
                    // unescape keys that literally are "#" or "##"
                    if (text.Equals(@"\#"))
                    {
                        text = "#";
                    }
                    else if (text.Equals(@"\##"))
                    {
                        text = "##";
                    }
                }
                
                CrMessenger messenger = CnSession.Instance.Messenger;


                // The message count is taken before and after the lookup, and the messages added
                // in between are deleted so lookup failures do not reach the user; for example 3
                // before and 5 after call DeleteMessages(2, 4).
                messenger.GetMessageQueue(true);
                int n0 = messenger.Count();

                memberCharacteristicMember = this.mCharacteristic.Characteristic.Characteristic.getMember(text, presentation.Presentation);


                messenger.GetMessageQueue(true);
                int n1 = messenger.Count();
                messenger.DeleteMessages(n0 - 1, n1 - 1);

                // Typed text that does not resolve as a text is retried as a key, so users in a
                // text mode can still enter keys.
                if (memberCharacteristicMember == null && presentation.IsTextPresentation == true)
                {
                    // try again with key presentation if the parsing of the text representation failed
                    presentation = this.mCharacteristic.Characteristic.GetKeyPresentationForInputParsing(text);
                    memberCharacteristicMember = this.mCharacteristic.Characteristic.Characteristic.getMember(text, presentation.Presentation);

                }

            }


            // Unresolved input and literal-typed members are kept as typed text with the
            // presentation used for parsing; everything else is wrapped and turned into a selector
            // member of this characteristic.
            if (memberCharacteristicMember == null || memberCharacteristicMember.getType().Equals(MemberType.LITERAL_MEMBER))
            {
                member = new CrSelectorLiteralMember(text, mCharacteristic) { Presentation = presentation };
                iTextBox.Update();
            }
            else
            {
                CrCharacteristicMember characteristicMember = new CrCharacteristicMember();
                characteristicMember.BicsObject = memberCharacteristicMember;
                characteristicMember.CrCharacteristic = mCharacteristic.Characteristic;
                member = mCharacteristic.CreateSelectorMember(characteristicMember);
            }
            return member;

        }


        /// <summary>
        /// Parsing can query the backend, so the wait cursor shows during it. The member must be
        /// parsed before RefreshMemberTextBoxes overwrites the box with display text or the
        /// placeholder.
        /// </summary>
        private void mMember1TextBox_Leave(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            mMember1 = GetMemberFromEntryModeForMemberOnTextBox(mMember1, mMember1TextBox);
            this.EnableOkAndCancelButton();
            RefreshMemberTextBoxes();
            Cursor.Current = Cursors.Default;
        }

        private void mMember2TextBox_Leave(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            mMember2 = GetMemberFromEntryModeForMemberOnTextBox(mMember2, mMember2TextBox);
            this.EnableOkAndCancelButton();
            RefreshMemberTextBoxes();
            Cursor.Current = Cursors.Default;
        }

        #endregion pattern handling
    }
}
