/*
 * Shows a modal dialog for choosing members of a selector characteristic. It wraps a member
 * selector control with OK, Cancel, paste-from-clipboard, paste-from-file and paste-options
 * buttons. Assigning MembersContextProvider, directly or through Init, drives setup: it computes
 * command context, hands the provider to the embedded control, reads the characteristic back,
 * subscribes to its events, and sets the title and paste buttons. Clicking a paste button, or
 * pressing Ctrl+V or Ctrl+Shift+V, clones a paste command from the command processor, configures
 * it from the characteristic and the options menu, and runs it. OK applies the selection and
 * stores the control's UI state before closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;

using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.controls.selector.pasting;

using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.pasting;
using dramevel.ip.bi.pioneer.core.views;

using dramevel.ip.bi.bics.dataaccess.consumer.metadata;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    /// <summary>
    /// The command-processor hooks at the end are implemented with empty bodies, so the dialog's
    /// own work runs through the button and key handlers.
    /// </summary>
    public class CnMemberSelectorDialog : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {
        /// <summary>
        /// Kept in a field so the lambda can unsubscribe itself by the same delegate reference
        /// after its first call.
        /// </summary>
        private readonly EventHandler<int> _treeViewWidthAdjustedHandler;
        private CnButton mOkButton;
        private CnButton mCancelButton;
        private CnButton mBtnPaste;
        private ToolTip mToolTip;
        /// <summary>
        /// Read back from the embedded control in SetupModel, so it stays null until
        /// MembersContextProvider is set. RefreshOkButton, BtnPasteUpdateVisibility and
        /// ExecutePaste dereference it without a check, so they rely on that setup having run.
        /// </summary>
        private ICrSelectorCharacteristic mCharacteristic;
        /// <summary>
        /// Holds the paste-as-excluded and append choices, which ExecutePaste reads each time a
        /// paste runs.
        /// </summary>
        private SelectorPasteOptionsMenuStrip _pasteMenuStrip;
        private CnMemberSelectorControl mMemberSelectorControl;
        private ICrSelectorMemberReceiver mMembersReceiver = null;
        private ICrSelectorMemberContextProvider mMembersContextProvider = null;
        private IContainer components;
        private CnButton mBtnPasteFile;
        private CnDropDownButton _pasteOptionsDropDownButton;

        private const string mcCommandProcessorName = "MemberSelector";

        public CnMemberSelectorDialog()
        {
            // Must run first, because every following statement uses controls that it creates.
            InitializeComponent();

            // The same localized string serves as both tooltip and accessible name. The shortcuts
            // in the default texts match those handled in CnMemberSelectorDialog_KeyDown.
            string toolTipOrAccName = CoLanguageOptions.GetLocalizedText("btn.Selector.Paste", "Paste from Clipboard [CTRL+V]", new object[] { });
            mToolTip.SetToolTip(mBtnPaste, toolTipOrAccName);
            mBtnPaste.AccessibleName = toolTipOrAccName;

            toolTipOrAccName = CoLanguageOptions.GetLocalizedText("btn.Selector.PasteFile", "Paste from File [CTRL+SHIFT+V]", new object[] { });
            mToolTip.SetToolTip(mBtnPasteFile, toolTipOrAccName);
            mBtnPasteFile.AccessibleName = toolTipOrAccName;

            toolTipOrAccName = CoLanguageOptions.GetLocalizedText("btn.Selector.PasteOptions", "Paste Options");
            mToolTip.SetToolTip(_pasteOptionsDropDownButton, toolTipOrAccName);
            _pasteOptionsDropDownButton.AccessibleName = toolTipOrAccName;
            _pasteOptionsDropDownButton.AccessibleRole = AccessibleRole.ButtonDropDown;

            InitializeCommandInfrastructure();

            // With KeyPreview set, the form's KeyDown fires before the focused child's, so the
            // shortcuts work whichever control has focus.
            KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(CnMemberSelectorDialog_KeyDown);

            // Enlarges the initial client area by 30 percent, with the casts truncating: 313 by
            // 404 becomes 406 by 525.
            ClientSize = new System.Drawing.Size((int)(ClientSize.Width * 1.3f), (int)(ClientSize.Height * 1.3f));

            // Runs once, when the control first reports the width its tree columns need. The width
            // is capped at half the current screen's width, and the dialog only ever grows. On a
            // 1920-wide screen, a request of 1200 is capped to 960 and applied if the dialog is
            // narrower. A request of 300 against a 406-wide dialog changes nothing. Height is kept
            // as is.
            _treeViewWidthAdjustedHandler = (sender, requiredSize) =>
            {
                // remove handler after first initialization of size
                mMemberSelectorControl.TreeViewColumnsWidthAdjusted -= _treeViewWidthAdjustedHandler;

                Size newSize = new Size(requiredSize, ClientSize.Height);

                // compute max screen width of 50 percentage
                Rectangle screen = Screen.FromControl(this).Bounds;
                int maxScreenWidth = (int)(screen.Size.Width * 0.5f);

                if (newSize.Width > maxScreenWidth)
                {
                    newSize.Width = maxScreenWidth;
                }

                if (ClientSize.Width < newSize.Width)
                {
                    ClientSize = newSize;
                }
            };

            // Subscribed only after the field holds the handler, so the lambda's self-removal
            // finds the same delegate.
            mMemberSelectorControl.TreeViewColumnsWidthAdjusted += _treeViewWidthAdjustedHandler;
        }


        /// <summary>
        /// Detaches from the characteristic's events so its invocation lists no longer hold
        /// references to this dialog. The null checks cover objects that were never created or
        /// never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (mCharacteristic != null)
            {
                mCharacteristic.EmptySelectionChanged -= mCharacteristic_EmptySelectionChanged;
                mCharacteristic.MemberDisplayModeChanged -= mCharacteristic_MemberDisplayModeChanged;
            }
            if (mBtnPaste != null)
            {
                mBtnPaste.Click -= cnBtnPaste_Click;
            }

            if (mBtnPasteFile != null)
            {
                mBtnPasteFile.Click -= mBtnPasteFile_Click;
            }

            if (mOkButton != null)
            {
                mOkButton.Click -= mOkButton_Click;
            }

            if (mCancelButton != null)
            {
                mCancelButton.Click -= mCancelButton_Click;
            }
            // A newly created delegate still removes the earlier one, since delegates compare
            // equal by target and method.
            this.KeyDown -= new System.Windows.Forms.KeyEventHandler(CnMemberSelectorDialog_KeyDown);
        }



        /// <summary>
        /// Shortcut handling
        /// </summary>
        private void CnMemberSelectorDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Paste shortcuts apply only while the paste button is visible and the control allows
            // keyboard paste. Shift selects the file source. SuppressKeyPress keeps the key from
            // also reaching the focused control.
            if (!mMemberSelectorControl.DisablePasteOfMembersViaKeyboard() && mBtnPaste.Visible && e.KeyCode == Keys.V && e.Control)
            {
                if (e.Shift)
                {
                    mBtnPasteFile_Click(this, null);
                }
                else
                {
                    cnBtnPaste_Click(this, null);
                }
                e.SuppressKeyPress = true;
            }
            // Ctrl+F moves focus to the search box.
            if (e.KeyCode == Keys.F && e.Control)
            {
                mMemberSelectorControl.SelectSearchTextBox(true);
                e.SuppressKeyPress = true;
            }
            // Escape is intercepted here only while the search box has focus; otherwise it is left
            // untouched.
            if (e.KeyCode == Keys.Escape && mMemberSelectorControl.IsSearchTextBoxFocused())
            {
                // Cancel the current edit
                mMemberSelectorControl.ClearSearchTextBox();

                //  prevent the searchText field of having focus, so that text is not highlighted which causes troubles on further editing
                this.ActiveControl = null;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// gets or sets the context provider of the MembersDialog
        /// </summary>
        public ICrSelectorMemberContextProvider MembersContextProvider
        {
            get { return mMembersContextProvider; }
            set
            {
                // The order matters: command context first, then SetupModel fills mCharacteristic,
                // which both event registration and SetupUI need. A null value fails on the next
                // statement when .Characteristic is read.
                mMembersContextProvider = value;

                // calculate commands
                CrView dummyView = new CrView();
                // CalculateContext takes a list of selectables, so the provider's characteristic
                // is wrapped as the model of a new CrView, which is the list's single entry.
                dummyView.ModelObject = mMembersContextProvider.Characteristic;
                List<ICoSelectable> dummyCoSelectables = new List<ICoSelectable>();
                dummyCoSelectables.Add(dummyView);
                ControlCommandProcessor.CalculateContext(dummyCoSelectables);

                SetupModel();
                RegisterToCharacteristicEvents();
                SetupUI();
            }
        }

        private void SetupModel()
        {
            // The control resolves the characteristic from the provider; the dialog reuses the
            // control's instance so both work on the same object.
            mMemberSelectorControl.MembersContextProvider = mMembersContextProvider;
            mCharacteristic = mMemberSelectorControl.Characteristic;
        }
        private void RegisterToCharacteristicEvents()
        {
            if (mCharacteristic != null)
            {
                mCharacteristic.EmptySelectionChanged += mCharacteristic_EmptySelectionChanged;
                mCharacteristic.MemberDisplayModeChanged += mCharacteristic_MemberDisplayModeChanged;
            }
        }
        private void SetupUI()
        {
            if (mCharacteristic != null)
            {
                // use characteristic caption as the dialog title
                this.Text = mCharacteristic.DialogTitle;

                // Sets the initial paste button state; afterwards the MemberDisplayModeChanged
                // handler keeps it current.
                BtnPasteUpdateVisibility();
            }
        }

        /// <summary>
        /// gets or sets the receiver of the MembersDialog
        /// </summary>
        public ICrSelectorMemberReceiver MembersReceiver
        {
            get { return mMembersReceiver; }
            set { mMembersReceiver = value; }
        }

        /// <summary>
        /// initialize the selector
        /// </summary>
        /// <param name="iMemberContextProvider">ContextProvider for the members</param>
        /// <param name="iMemberContextReceiver">ContextReceiver for the members</param>
        /// <param name="iValuesContextProvider">unused</param>
        /// <param name="iValuesContextReceiver">unused</param>
        public bool Init(
            ICrSelectorMemberContextProvider iMemberContextProvider,
            ICrSelectorMemberReceiver iMemberContextReceiver,
            ICrSelectorConditionContextProvider iValuesContextProvider,
            ICrSelectorConditionReceiver iValuesContextReceiver
            )
        {
            bool succ = false;
            // All four tests check iMemberContextProvider, so only a null member provider returns
            // false and leaves the dialog unchanged.
            if (iMemberContextProvider != null && iMemberContextProvider != null
                && iMemberContextProvider != null && iMemberContextProvider != null)
            {
                MembersContextProvider = iMemberContextProvider;
                MembersReceiver = iMemberContextReceiver;
                succ = true;
            }

            return succ;
        }

        /// <summary>
        /// take the selection of the left tree
        /// </summary>
        /// <returns>Boolean value if the apply was successfull</returns>
        private bool Apply()
        {
            // A false result keeps the dialog open, because OKHandler sets DialogResult only on
            // success.
            return mMemberSelectorControl.ApplySelection();
        }


        /// <summary>
        /// enable ok button if the selection is not empty
        /// </summary>
        private void RefreshOkButton()
        {
            bool isActive = false;
            // The OK button's enabled state mirrors the characteristic's empty-selection flag. It
            // is refreshed only when that flag's change event fires.
            isActive = !mCharacteristic.EmptySelection;
            mOkButton.Enabled = isActive;
        }


        private void mCharacteristic_EmptySelectionChanged(object sender, EventArgs e)
        {
            RefreshOkButton();
        }

        /// <summary>
        /// Handler for the memberDisplayModeChanged event
        /// </summary>
        private void mCharacteristic_MemberDisplayModeChanged(object sender, EventArgs e)
        {
            BtnPasteUpdateVisibility();
        }

        private void BtnPasteUpdateVisibility()
        {
            // Everything is re-enabled first because an earlier Hierarchical pass may have
            // disabled the buttons. The switch then decides visibility, and the structure check at
            // the end can still hide them. For example, FlatList leaves all three visible and
            // enabled, while Hierarchical without an assigned hierarchy leaves them visible but
            // disabled.
            mBtnPaste.Enabled = true;
            mBtnPasteFile.Enabled = true;
            _pasteOptionsDropDownButton.Enabled = true;

            // Evaluate whether we can paste
            switch (mCharacteristic.MemberDisplayMode)
            {
                case CrSelectorMemberDisplayMode.MemberList:
                case CrSelectorMemberDisplayMode.SingleMember:
                case CrSelectorMemberDisplayMode.Range:
                    // In these modes, the editFields must have been empty to enable the Paste button. But this cannot happen, because
                    // once an editField is empty, no paste button should be available (paste is available already after clicking the minus button next to a single value (singleMember selection mode) or the edit ranges (rangeList selection mode))
                    mBtnPaste.Visible = false;
                    mBtnPasteFile.Visible = false;
                    _pasteOptionsDropDownButton.Visible = false;
                    break;
                case CrSelectorMemberDisplayMode.DescriptionList:
                case CrSelectorMemberDisplayMode.KeyList:
                case CrSelectorMemberDisplayMode.FlatList:
                    mBtnPaste.Visible = true;
                    mBtnPasteFile.Visible = true;
                    _pasteOptionsDropDownButton.Visible = true;
                    break;
                case CrSelectorMemberDisplayMode.Hierarchical:
                    if (mCharacteristic.IsHierarchyAssigned())
                    {
                        // pasting on structural members at runtime is not allowed in the BCS (when a hierarchy is assigned),
                        // therefore we are hiding the paste button also in the dialog (otherwise the user would get an error "e.g. paste is not allowed on member Node A in the BCS")
                        mBtnPaste.Visible = false;
                        mBtnPasteFile.Visible = false;
                        _pasteOptionsDropDownButton.Visible = false;
                    }
                    else
                    {
                        // we are enabling the button, but disabling it (standard ToolStripButton disabling) --> the hierarchy of a characteristic is only known after loading the member selector --> it can be visible,but disabled until it is clear if it has a hierarchy (see also function cnBtnPaste_Click)
                        mBtnPaste.Visible = true;
                        mBtnPaste.Enabled = false;
                        mBtnPasteFile.Visible = true;
                        mBtnPasteFile.Enabled = false;
                        _pasteOptionsDropDownButton.Visible = true;
                        _pasteOptionsDropDownButton.Enabled = false;
                    }
                    break;
                // Any display mode not listed above hides all paste controls.
                default:
                    mBtnPaste.Visible = false;
                    mBtnPasteFile.Visible = false;
                    _pasteOptionsDropDownButton.Visible = false;
                    break;
            }

            // Runs after the switch, so a structure characteristic hides the paste controls in
            // every display mode.
            if (mCharacteristic.Characteristic.Characteristic.isStructure())
            {
                mBtnPaste.Visible = false;
                mBtnPasteFile.Visible = false;
                _pasteOptionsDropDownButton.Visible = false;
            }
        }


        private void mOkButton_Click(object sender, EventArgs e)
        {
            CallOkHandler();
        }


        private void mCancelButton_Click(object sender, EventArgs e)
        {
            CallCancelHandler();
        }

        /// <summary>
        /// Layout is for a 313 by 404 client area. The paste buttons are anchored bottom-left, OK
        /// and Cancel bottom-right, and the selector on all four sides so it absorbs resizing.
        /// AcceptButton and CancelButton map Enter to OK and Escape to Cancel. The paste options
        /// button uses _pasteMenuStrip as both its context menu and its split menu, so both open
        /// the same options that ExecutePaste reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mBtnPaste = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mOkButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mCancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mMemberSelectorControl = new CnMemberSelectorControl();
            this.mBtnPasteFile = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this._pasteOptionsDropDownButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnDropDownButton();
            this._pasteMenuStrip = new SelectorPasteOptionsMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // mBtnPaste
            // 
            this.mBtnPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mBtnPaste.BorderColor = System.Drawing.Color.Empty;
            this.mBtnPaste.ImageListKey = "Selector_Paste";
            this.mBtnPaste.Location = new System.Drawing.Point(4, 377);
            this.mBtnPaste.Name = "mBtnPaste";
            this.mBtnPaste.Size = new System.Drawing.Size(23, 23);
            this.mBtnPaste.TabIndex = 1;
            this.mBtnPaste.TextKey = "";
            this.mBtnPaste.UseVisualStyleBackColor = true;
            this.mBtnPaste.Click += new System.EventHandler(this.cnBtnPaste_Click);
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(163, 377);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(70, 23);
            this.mOkButton.TabIndex = 4;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(239, 377);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(70, 23);
            this.mCancelButton.TabIndex = 5;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mMemberSelectorControl
            // 
            this.mMemberSelectorControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mMemberSelectorControl.ControlCommandProcessor = null;
            this.mMemberSelectorControl.EnableDisplayOptions = true;
            this.mMemberSelectorControl.EnableFind = true;
            this.mMemberSelectorControl.EnableRangeView = true;
            this.mMemberSelectorControl.EnableViewButtons = true;
            this.mMemberSelectorControl.LeafOnlySelection = false;
            this.mMemberSelectorControl.Location = new System.Drawing.Point(1, 4);
            this.mMemberSelectorControl.MembersContextProvider = null;
            this.mMemberSelectorControl.MembersReceiver = null;
            this.mMemberSelectorControl.Name = "mMemberSelectorControl";
            this.mMemberSelectorControl.ShowRange2Tool = false;
            this.mMemberSelectorControl.SingleValueSelection = false;
            this.mMemberSelectorControl.Size = new System.Drawing.Size(311, 370);
            this.mMemberSelectorControl.TabIndex = 0;
            // 
            // mBtnPasteFile
            // 
            this.mBtnPasteFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mBtnPasteFile.BorderColor = System.Drawing.Color.Empty;
            this.mBtnPasteFile.ImageListKey = "Selector_PasteFromFile";
            this.mBtnPasteFile.Location = new System.Drawing.Point(33, 377);
            this.mBtnPasteFile.Name = "mBtnPasteFile";
            this.mBtnPasteFile.Size = new System.Drawing.Size(23, 23);
            this.mBtnPasteFile.TabIndex = 2;
            this.mBtnPasteFile.TextKey = "";
            this.mBtnPasteFile.UseVisualStyleBackColor = true;
            this.mBtnPasteFile.Click += new System.EventHandler(this.mBtnPasteFile_Click);
            // 
            // _pasteOptionsDropDownButton
            // 
            this._pasteOptionsDropDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._pasteOptionsDropDownButton.ArrowEnabled = true;
            this._pasteOptionsDropDownButton.AutoSize = true;
            this._pasteOptionsDropDownButton.ContextMenuStrip = this._pasteMenuStrip;
            this._pasteOptionsDropDownButton.ControlCommandProcessor = null;
            this._pasteOptionsDropDownButton.ImageListKey = "Selector_RangeView";
            this._pasteOptionsDropDownButton.Location = new System.Drawing.Point(62, 377);
            this._pasteOptionsDropDownButton.Name = "_pasteOptionsDropDownButton";
            this._pasteOptionsDropDownButton.Size = new System.Drawing.Size(23, 23);
            this._pasteOptionsDropDownButton.SplitMenuStrip = this._pasteMenuStrip;
            this._pasteOptionsDropDownButton.TabIndex = 3;
            this._pasteOptionsDropDownButton.TextKey = "";
            this._pasteOptionsDropDownButton.UseVisualStyleBackColor = true;
            // 
            // _nameCaptionAttributeMenuStrip
            // 
            this._pasteMenuStrip.AutoSize = false;
            this._pasteMenuStrip.ContextMenuStrip = this._pasteMenuStrip;
            this._pasteMenuStrip.Name = "_nameCaptionAttributeMenuStrip";
            // 
            // CRMemberSelectorDialog
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(313, 404);
            this.Controls.Add(this._pasteOptionsDropDownButton);
            this.Controls.Add(this.mBtnPasteFile);
            this.Controls.Add(this.mBtnPaste);
            this.Controls.Add(this.mMemberSelectorControl);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(329, 442);
            this.Name = "CnMemberSelectorDialog";
            this.ResumeLayout(false);
        }

        #region ICRCommandEnabledDialog Members

        /// <summary>
        /// the name of the command processor
        /// </summary>
        public string CommandProcessorName
        {
            get { return "FilterEditor"; }
        }

        /// <summary>
        /// this method is called when initialization is necessary
        /// </summary>
        /// <param name="commandProcessor">the command processor</param>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        /// <summary>
        /// This handler gets called when the associate command processor has finished execution of a command
        /// </summary>
        /// <param name="sender">the ControlCommandProcessor</param>
        /// <param name="eventArgs">event args for the event</param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Handles a command that is deserialized by the control command processor
        /// </summary>
        /// <param name="commandProcessor">command processor</param>
        /// <param name="iEventArgs">event args for deserialization event</param>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {

        }

        /// <summary>
        /// Handles a context that is deserialized by the control command processor
        /// </summary>
        /// <param name="commandProcessor">command processor</param>
        /// <param name="iEventArgs">event args for deserialization event</param>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        #endregion

        /// <summary>
        /// Handler method for OK button
        /// </summary>
        public void OKHandler()
        {
            // If applying the selection fails, nothing else happens and the dialog stays open.
            if (this.Apply())
            {
                // try to store user adjusted widths
                try
                {
                    mMemberSelectorControl.RememberUiState();
                }
                catch (Exception ex)
                {
                    CoLogger.Write(ex, CoLogger.Severity.Error);
                }

                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Handler method for CANCEL button
        /// </summary>
        public void CancelHandler()
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cnBtnPaste_Click(object sender, EventArgs e)
        {
            // A new provider is created for each paste, so no state carries over between pastes.
            ExecutePaste(new CrWindowsClipboardManager());
        }

        private void mBtnPasteFile_Click(object sender, EventArgs e)
        {
            ExecutePaste(new CnSelectorPasteProviderFromFile());
        }


        /// <summary>
        /// Does nothing when no command processor is attached, so a paste attempted before setup is
        /// ignored.
        /// </summary>
        private void ExecutePaste(ICrSelectorPasteProvider pasteProvider)
        {
            if (ControlCommandProcessor == null)
            {
                return;
            }

            new UserActionProcessor().DoUserAction((() =>
            {
                // A clone is configured rather than the processor's registered command, so the
                // per-paste settings stay on this instance. If the lookup yields nothing or
                // another type, the as-cast gives null and no paste runs.
                CrCommandClipboardPaste clipPaste = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.clipboardPaste") as CrCommandClipboardPaste;
                if (clipPaste != null)
                {
                    CrSelectorTextKeyDisplayMode textKeyDisplayMode = mCharacteristic.TextKeyDisplayMode;
                    // Pasted values are matched as text when the characteristic shows Text or
                    // ExtendedText, and as keys otherwise.
                    clipPaste.UseDisplayModeText = textKeyDisplayMode == CrSelectorTextKeyDisplayMode.Text || textKeyDisplayMode == CrSelectorTextKeyDisplayMode.ExtendedText;
                    clipPaste.SelectorPasteProvider = pasteProvider;
                    // In KeyList mode each pasted element is treated as a range.
                    clipPaste.TreatElementsAsRanges = mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.KeyList;

                    // Both options are read from the menu when the paste runs, so changes made in
                    // the menu apply to the next paste.
                    clipPaste.PasteAsExcludedRanges = _pasteMenuStrip.PasteAsExcludedValues;
                    clipPaste.AppendPastedValues = _pasteMenuStrip.AppendPastedValues;

                    ControlCommandProcessor.DoExecuteCommand(clipPaste);
                }
            }), CoUseWaitCursorEnum.No);
        }

    }
}
