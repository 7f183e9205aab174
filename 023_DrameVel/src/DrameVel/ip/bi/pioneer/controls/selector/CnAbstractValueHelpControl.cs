/*
 * Shows a modal value-help dialog in which the user picks members of a characteristic, either from
 * a searchable list or from a date picker, and passes the chosen selection components to a
 * receiver. Setting MembersContextProvider does all the setup. It computes command context, builds
 * the selector model in SetupModel, subscribes to the model's empty-selection event, configures
 * the view in SetupUI and then sets the OK button. mCharacteristic and mShowDatePicker are shared
 * by setup, apply and refresh code. Pressing OK refreshes the component list from whichever view
 * is shown, lets the receiver validate it and apply it, and only then closes the dialog. A derived
 * in-sheet variant places the dialog next to a grid cell and hides the list's display and search
 * panels.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector.rangeoperators;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    /// <summary>
    /// Implements the command-enabled interfaces so that a command processor can register the paste
    /// command here and report finished paste and member-access-mode commands back through
    /// ProcessingFinishedHandler.
    /// </summary>
    public class CnAbstractValueHelpControl : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {

        /// <summary>
        /// Selector model built in SetupModel from the context provider. It stays null until
        /// MembersContextProvider is assigned, and RefreshOkButton, ApplySelection and SetupUI
        /// check for that.
        /// </summary>
        protected ICrSelectorCharacteristic mCharacteristic;
        protected CnButton mOKButton;
        protected CnButton mCancelButton;
        protected CnSelectorListControl mSelectorListControl;
        protected ICrSelectorMemberReceiver mMembersReceiver;
        protected ICrSelectorMemberContextProvider mMembersContextProvider;

        /// <summary>
        /// Occupies the same bounds as mSelectorListControl (location 3,4, size 254x291), so
        /// RefreshSelectionToolsPanel makes exactly one of the two visible.
        /// </summary>
        private CnSelectorDatePicker mSelectorDatePicker;
        /// <summary>
        /// Set in SetupUI. It chooses which view is visible and which view ApplySelection reads the
        /// selection from.
        /// </summary>
        private bool mShowDatePicker;

        public CnAbstractValueHelpControl()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            // KeyPreview lets the form receive key events before the focused child control does,
            // which the Ctrl+F and Escape handling below depends on.
            KeyPreview = true;
            KeyDown += CnAbstractValueHelpControl_KeyDown;
        }

        /// <summary>
        /// Ctrl+F moves focus to the list's search box. Escape clears the search box only while it
        /// has focus, and also drops focus from it. SuppressKeyPress keeps the handled keys from
        /// reaching the child control.
        /// </summary>
        private void CnAbstractValueHelpControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F && e.Control)
            {
                mSelectorListControl.SelectSearchTextBox(true);
                e.SuppressKeyPress = true;
            }

            if (e.KeyCode == Keys.Escape && mSelectorListControl.IsSearchTextBoxFocused())
            {
                mSelectorListControl.ClearSearchTextBox();
                ActiveControl = null;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Forwards to the list control. It reads false and ignores writes while the list control
        /// is null.
        /// </summary>
        public bool ListControlSingleValueSelection
        {
            get
            {
                bool vReturnValue = false;
                if (mSelectorListControl != null)
                {
                    vReturnValue = mSelectorListControl.SingleValueSelection;
                }
                return vReturnValue;
            }
            set
            {
                if (mSelectorListControl != null)
                {
                    mSelectorListControl.SingleValueSelection = value;
                }
            }
        }

        public bool ListControlLeafOnlySelection
        {
            get
            {
                bool vReturnValue = false;
                if (mSelectorListControl != null)
                {
                    vReturnValue = mSelectorListControl.LeafOnlySelection;
                }
                return vReturnValue;
            }

            set
            {
                if (mSelectorListControl != null)
                {
                    mSelectorListControl.LeafOnlySelection = value;
                }
            }
        }

        /// <summary>
        /// Read by SetupModel, so it must be set before MembersContextProvider is assigned to have
        /// any effect.
        /// </summary>
        public bool CopyResultSetPresentation { get; set; }

        /// <summary>
        /// Write-only pass-through to the list control, ignored while the list control is null.
        /// </summary>
        public bool SelectSingleExistingMemberForSingleValueSelection
        {
            set
            {
                if (mSelectorListControl != null)
                {
                    mSelectorListControl.SelectSingleExistingMemberForSingleValueSelection = value;
                }
            }
        }

        public ICrSelectorMemberContextProvider MembersContextProvider
        {
            get
            {
                return mMembersContextProvider;
            }
            // The order matters: SetupModel creates mCharacteristic, which the event registration,
            // SetupUI and RefreshOkButton all read. The value must not be null, because its
            // Characteristic is read at once.
            set
            {
                mMembersContextProvider = value;
                // Wraps the characteristic in a single-item selectable list so that the command
                // processor can calculate its context before the model and view are built.
                CrView vCrView = new();
                vCrView.ModelObject = (ICoModel)mMembersContextProvider.Characteristic;
                List<ICoSelectable> vSelectables = new();
                vSelectables.Add(vCrView);
                ControlCommandProcessor.CalculateContext(vSelectables);
                SetupModel();
                RegisterToCharacteristicEvents();
                SetupUI();
                RefreshOkButton();
            }
        }

        protected virtual void SetupModel()
        {
            mCharacteristic = CrSelectorModelFactory.CreateSelectorCharacteristic(mMembersContextProvider.Characteristic, mMembersContextProvider.ComponentList);
            mCharacteristic.SpaceRestriction = MembersContextProvider.SpaceRestriction;
            mCharacteristic.SetCachedMembers(MembersContextProvider.SelectorCachedMembers);
            // Result set presentations are copied at most once per characteristic, because the
            // AreResultSetPresentationsCopied flag is set afterwards. The copy is also skipped
            // when the configuration asks for separate display settings in the filter dialog.
            if (CopyResultSetPresentation && !new SelectorConfiguration().UseSeparateDisplaySettingsForFilterDialog.Value && !mCharacteristic.Characteristic.AreResultSetPresentationsCopied)
            {
                mCharacteristic.CopyResultSetPresentations();
                mCharacteristic.Characteristic.AreResultSetPresentationsCopied = true;
            }
            mCharacteristic.InitSorting();
            bool vSingleValueSelected = false;
            var capabilities = mMembersContextProvider.SelectionCapabilities;
            // A provider without multi-component support forces single-value mode. EmptySelection
            // is then seeded from whether the component list is empty, so an empty list starts
            // with OK disabled.
            if (!capabilities.supportsMultipleComponents())
            {
                vSingleValueSelected = true;
                mCharacteristic.EmptySelection = mCharacteristic.ComponentListEmpty;
            }
            mCharacteristic.SingleValueSelection = vSingleValueSelected;
            if (mCharacteristic.IsHierarchyAssigned())
            {
                // The capability is nullable. Only an explicit false forces explicit selection,
                // while null and true leave the model's default in place.
                if (capabilities.supportsPropagateSelectionInHierarchies() != null)
                {
                    if (capabilities.supportsPropagateSelectionInHierarchies() == false)
                    {
                        mCharacteristic.ExplicitSelection = true;
                    }
                }
            }
            mCharacteristic.InitializeSelectionPropagation(capabilities, vSingleValueSelected);
            mCharacteristic.SupportsNodeSelection = capabilities.supportsNodeSelection();
        }

        protected virtual void RegisterToCharacteristicEvents()
        {
            if (mCharacteristic != null)
            {
                mCharacteristic.EmptySelectionChanged += mCharacteristic_EmptySelectionChanged;
            }
        }

        protected virtual void SetupUI()
        {
            if (mCharacteristic == null)
            {
                return;
            }
            // For a range control on a system whose info is one of the two listed types, selecting
            // the null member is allowed only with the Equal or NotEqual operator. Any other
            // operator turns it off.
            if (MembersContextProvider is CnRangeControl)
            {
                var vSystemInfo = mCharacteristic.Characteristic.DataProvider?.DataSourceInfo?.SystemInfo;
                if (vSystemInfo is IHttpSystemInfo || vSystemInfo is IDeprecatedHanaOdbcSystemInfo)
                {
                    var vRangeControl = MembersContextProvider as CnRangeControl;
                    if (vRangeControl.SelectorOperatorDropDown.Operator != CnRangeOperatorConstants.Equal &&
                        vRangeControl.SelectorOperatorDropDown.Operator != CnRangeOperatorConstants.NotEqual)
                    {
                        mSelectorListControl.AllowNullMemberSelection = false;
                    }
                }
            }
            bool vSingleValueSelection = mCharacteristic.SingleValueSelection;
            ValueType vValueType = mCharacteristic.Characteristic.Characteristic.getMemberNameValueType();
            string vActiveMemberAccessModeName = mCharacteristic?.Characteristic?.GetMemberAccessModeName();
            // In date-picker mode the picker receives the model. In list mode only the
            // single-value flag is pushed to the list here, and the model is bound further down.
            if (ShowDatePickerControl(vSingleValueSelection, vValueType, vActiveMemberAccessModeName))
            {
                mShowDatePicker = true;
                mSelectorDatePicker.Characteristic = mCharacteristic;
            }
            else
            {
                mShowDatePicker = false;
                ListControlSingleValueSelection = mCharacteristic.SingleValueSelection;

            }
            var capabilities = mMembersContextProvider.SelectionCapabilities;
            // Leaf-only selection is applied in both modes, before the early return below.
            ListControlLeafOnlySelection = capabilities.supportsLeafOnlySelection();

            RefreshSelectionToolsPanel();

            // In date-picker mode the list binding, the search and the precaching below are
            // skipped.
            if (mShowDatePicker)
            {
                return;
            }

            mSelectorListControl.Characteristic = mCharacteristic;
            if (mCharacteristic.ComponentListEmpty)
            {
                // Nullable capability: only an explicit true clears every node when the component
                // list is empty.
                if (capabilities.supportsEmptyComponentListMeansNoSelection() != null)
                {
                    if (capabilities.supportsEmptyComponentListMeansNoSelection() == true)
                    {
                        mSelectorListControl.DeselectAllNodes();
                    }
                }
            }

            // Issue: List View Requests Match Members for non existing Members.
            // Solution: In case the Component List only consists of one element with the operator 'Contains Pattern' a search string is derived and used for the search.
            string vSearchString = MembersContextProvider.SearchString;
            if (string.IsNullOrWhiteSpace(vSearchString))
            {
                // Example: the provider's search string is blank and the component list holds one
                // INCLUDING range with operator CONTAINS_PATTERN and literal low text "ab*". The
                // search string then becomes "ab*". Without such a range it becomes "".
                ComponentListContainsSearchPattern(mCharacteristic.ComponentList, out vSearchString);
            }

            // When DoSearch returns true, the first component's member must appear in the model's
            // member list. If it does not, or if the first component is not a single member, the
            // component list is cleared and OK is disabled, so a member that does not exist cannot
            // be applied.
            if (mSelectorListControl.DoSearch(vSearchString))
            {
                ICrSelectorMember vSelectorMember = GetSelectorMemberForComponentList();
                if (!SearchResultContainsSelectorMember(vSelectorMember))
                {
                    mCharacteristic.ComponentList.clear();
                    mOKButton.Enabled = false;                        
                }
            }

            // Members for the component list are precached only when the characteristic is not in
            // legacy mode.
            if(!CrSelectorModelFactory.UseLegacyMode(mCharacteristic.Characteristic))
                mCharacteristic.PrecacheMembersForComponentList();
        }

        /// <summary>
        /// Returns false for a null member and for a null or empty member list. Otherwise the
        /// result depends on how Contains compares ICrSelectorMember instances.
        /// </summary>
        private bool SearchResultContainsSelectorMember(ICrSelectorMember iSelectorMember)
        {
            if (iSelectorMember == null)
            {
                return false;
            }

            List<ICrSelectorMember> vMemberList = mCharacteristic.GetMemberList();

            if (vMemberList == null || vMemberList.Count == 0)
            {
                return false;
            }
            return vMemberList.Contains(iSelectorMember);
        }

        /// <summary>
        /// Looks only at the first component, and only when it is an ISingleMember with a non-null
        /// member. Every other case yields null.
        /// </summary>
        private ICrSelectorMember GetSelectorMemberForComponentList()
        {
            if (mCharacteristic == null)
            {
                return null;
            }
            var vComponentList = mCharacteristic.ComponentList;
            if (vComponentList.isEmpty())
            {
                return null;
            }
            var vInfoObjectMember = (vComponentList.get(0) as ISingleMember)?.get();
            if (vInfoObjectMember != null)
            {
                return mCharacteristic.CreateSelectorMember(vInfoObjectMember as ICharacteristicMember);
            }
            return null;
        }


        public ICrSelectorMemberReceiver MembersReceiver
        {
            get
            {
                return mMembersReceiver;
            }
            set
            {
                mMembersReceiver = value;
            }
        }

        /// <summary>
        /// Returns true only after the receiver has accepted and applied the component list. It
        /// returns false when there is no model or when validation fails, and OKHandler then keeps
        /// the dialog open. The cursor is reset before the message UI is shown, so the wait cursor
        /// does not stay up while the messages are displayed.
        /// </summary>
        private bool ApplySelection()
        {
            var Result = false;
            Cursor.Current = Cursors.WaitCursor;
            if (mCharacteristic != null)
            {
                // The component list is refreshed from the visible view, so its current state, not
                // a stale one, is validated and applied.
                if (mShowDatePicker)
                {
                    mSelectorDatePicker.UpdateSelection();
                }
                else
                {
                    mCharacteristic.UpdateComponentList();
                }

                if (mMembersContextProvider.Receiver.validateComponentsBeforeApply(mCharacteristic.ComponentList))
                {
                    mMembersContextProvider.Receiver.applySelectionComponents(mCharacteristic.ComponentList, (object)mMembersContextProvider.ContextObject);
                    Result = true;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    CrSession.Instance.MessageUi.Show();
                }
            }
            Cursor.Current = Cursors.Default;
            return Result;
        }

        private bool ValidateSelection()
        {
            var Result = false;
            if (mCharacteristic != null)
            {
                mCharacteristic.UpdateComponentList();
                Result = mMembersContextProvider.Receiver.validateComponentsBeforeApply(mCharacteristic.ComponentList);
            }
            return Result;
        }

        /// <summary>
        /// OK is enabled only when a model exists and its selection is not empty. This runs after
        /// setup and again on every EmptySelectionChanged event.
        /// </summary>
        protected void RefreshOkButton()
        {
            var vEnabled = false;
            vEnabled = (mCharacteristic != null && !mCharacteristic.EmptySelection);
            mOKButton.Enabled = vEnabled;
        }

        /// <summary>
        /// Returns true only for a list with exactly one RANGE component whose sign is INCLUDING,
        /// whose operator is CONTAINS_PATTERN and whose low value is a literal with non-empty text
        /// containing '*'. The out value is set to "" first, so callers always get a string.
        /// Example: low text "abc" returns false with "", while "a*c" returns true with "a*c".
        /// </summary>
        private bool ComponentListContainsSearchPattern(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList iComponentList, out string oSearchPattern)
        {
            oSearchPattern = "";
            if (iComponentList != null)
            {
                List vList = iComponentList;
                if (vList.size() == 1 && ((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)vList.get(0)).getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE)
                {
                    var vRange = vList.get(0) as IRange;
                    if (vRange != null)
                    {
                        if (vRange.getLow() is ILiteralMember vLiteralMember)
                        { 
                            if (vRange.getSign() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING
                            && vRange.getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.CONTAINS_PATTERN
                            && !string.IsNullOrEmpty(vLiteralMember.getText())
                            && vLiteralMember.getText().IndexOf('*') != -1)
                            {
                                oSearchPattern = vLiteralMember.getText();
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only for single-value selection on a CALENDAR_DAY value, and then only when
        /// the configuration enforces the date picker for calendar-day variables, or when the
        /// display type is FlatList and the access mode name is "MASTER_DATA" or
        /// "MODE_MASTER_DATA". The checks run in this order, so the enforce setting wins over the
        /// display type.
        /// </summary>
        public static bool ShowDatePickerControl(bool iSingleValueSelection, ValueType iValueType, string iActiveMemberAccessMode)
        {
            if (iSingleValueSelection == false)
            {
                return false;
            }
            if (iValueType != ValueType.CALENDAR_DAY)
            {
                return false;
            }
            if (new SelectorConfiguration().EnforceDatePickerForCalendarDayVariable.Value)
            {
                return true;
            }
            if (new SelectorConfiguration().DisplayCalendarDayValueHelpAs.Value == SelectorConfiguration.DateVariableDisplayType.DatePicker)
            {
                return false;
            }
            if ((new SelectorConfiguration().DisplayCalendarDayValueHelpAs.Value == SelectorConfiguration.DateVariableDisplayType.FlatList)
                && iActiveMemberAccessMode != null)
            {
                if (iActiveMemberAccessMode.Equals("MASTER_DATA") || iActiveMemberAccessMode.Equals("MODE_MASTER_DATA"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The two views overlap, so exactly one of them is shown, according to mShowDatePicker.
        /// </summary>
        private void RefreshSelectionToolsPanel()
        {
            mSelectorDatePicker.Visible = mShowDatePicker;
            mSelectorListControl.Visible = !mShowDatePicker;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mSelectorListControl = new CnSelectorListControl();
            mOKButton = new CnButton();
            mCancelButton = new CnButton();
            mSelectorDatePicker = new CnSelectorDatePicker();
            SuspendLayout();
            // 
            // mSelectorListControl
            // 
            mSelectorListControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            mSelectorListControl.Characteristic = null;
            mSelectorListControl.ControlCommandProcessor = null;
            mSelectorListControl.DisplayPanelVisible = true;
            mSelectorListControl.SearchPanelVisible = true;
            mSelectorListControl.Location = new System.Drawing.Point(3, 4);
            mSelectorListControl.Name = "mSelectorListControl";
            mSelectorListControl.SingleValueSelection = false;
            mSelectorListControl.LeafOnlySelection = false;
            mSelectorListControl.Size = new System.Drawing.Size(254, 291);
            mSelectorListControl.TabIndex = 0;
            // 
            // mOKButton
            // 
            mOKButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));

            mOKButton.BorderColor = Color.Empty;
            mOKButton.ImageListKey = "";
            mOKButton.Location = new System.Drawing.Point(101, 301);
            mOKButton.Name = "mOKButton";
            mOKButton.Size = new System.Drawing.Size(75, 23);
            mOKButton.TabIndex = 1;
            mOKButton.Text = "OK";
            mOKButton.TextKey = "btn.Ok";
            mOKButton.UseVisualStyleBackColor = true;
            mOKButton.Click += mOKButton_Click;
            // 
            // mCancelButton
            // 
            mCancelButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
         
            mCancelButton.BorderColor = Color.Empty;
            mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            mCancelButton.ImageListKey = "";
            mCancelButton.Location = new System.Drawing.Point(182, 301);
            mCancelButton.Name = "mCancelButton";
            mCancelButton.Size = new System.Drawing.Size(75, 23);
            mCancelButton.TabIndex = 2;
            mCancelButton.Text = "Cancel";
            mCancelButton.TextKey = "btn.Cancel";
            mCancelButton.UseVisualStyleBackColor = true;
            mCancelButton.Click += mCancelButton_Click;
            // 
            // mSelectorDatePicker
            // 
            mSelectorDatePicker.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            mSelectorDatePicker.Characteristic = null;
            mSelectorDatePicker.ControlCommandProcessor = null;
            mSelectorDatePicker.Location = new System.Drawing.Point(3, 4);
            mSelectorDatePicker.Name = "mSelectorDatePicker";
            mSelectorDatePicker.Size = new System.Drawing.Size(254, 291);
            mSelectorDatePicker.TabIndex = 0;
            // 
            // CnAbstractValueHelpControl
            // 
            AcceptButton = mOKButton;
            CancelButton = mCancelButton;
            ClientSize = new System.Drawing.Size(261, 328);
            Controls.Add(mSelectorDatePicker);
            Controls.Add(mCancelButton);
            Controls.Add(mOKButton);
            Controls.Add(mSelectorListControl);
            MinimumSize = new System.Drawing.Size(277, 366);
            Name = "CnAbstractValueHelpControl";
            this.Text = "Select Member";
            TextKey = "tit.valueHelp";
            ResumeLayout(false);
        }

        #endregion 
        

        protected virtual void mOKButton_Click(System.Object sender, System.EventArgs e)
        {
            CallOkHandler();
        }

        protected virtual void mCancelButton_Click(System.Object sender, System.EventArgs e)
        {
            CallCancelHandler();
        }

        /// <summary>
        /// Keeps OK enablement in step with the model whenever its selection becomes empty or
        /// non-empty.
        /// </summary>
        protected void mCharacteristic_EmptySelectionChanged(System.Object sender, System.EventArgs e)
        {
            RefreshOkButton();
        }

        /// <summary>
        /// Hook for derived classes. It runs only after a successful apply, just before
        /// DialogResult is set to OK.
        /// </summary>
        protected virtual void WhenClosingWithOK()
        {
        }

        protected virtual void WhenClosingWithCancel()
        {
        }

        /// <summary>
        /// DialogResult is set only when ApplySelection succeeds, so a rejected selection leaves
        /// the dialog open with the messages shown.
        /// </summary>
        public virtual void OKHandler()
        {
            if (ApplySelection())
            {
                WhenClosingWithOK();
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        public virtual void CancelHandler()
        {
            WhenClosingWithCancel();
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        public string CommandProcessorName => "Valuehelp";

        /// <summary>
        /// After a paste command, non-empty pasted input replaces the current component list. The
        /// replacement runs between BeginUpdate and EndUpdate on the list control. Any text
        /// describing a failed paste is then posted to the messenger as an error.
        /// </summary>
        public virtual void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (eventArgs.Command is CrCommandFddPaste)
            {
                var vCommand = eventArgs.Command as CrCommandFddPaste;
                var vComponentList = vCommand.ModelClipboardElements.PasteComponentList;
                if (vComponentList == null || string.IsNullOrEmpty(vComponentList.getInputString()))
                {
                    return;
                }
                mSelectorListControl.BeginUpdate();
                if (mCharacteristic.ComponentList != null)
                {
                    mCharacteristic.ComponentList.clear();
                }
                mCharacteristic.AddComponentListEntries(vComponentList, false);
                mSelectorListControl.EndUpdate();
                CoeMessageType vMessageType = CoeMessageType.Error;
                string vErrorMessage = vCommand.ModelClipboardElements.GetPasteFailedInfoText(out vMessageType);
                if (!string.IsNullOrEmpty(vErrorMessage))
                {
                    CoMessengerConfig vErrorMessageConfig = new(CoeMessageType.Error, vErrorMessage);
                    CnSession.Instance.Messenger.Add(vErrorMessageConfig);
                }
            }

            if (eventArgs.Command is CrCommandValueListReadModeMemberAccess)
            {
                var vCommand = eventArgs.Command as CrCommandValueListReadModeMemberAccess;
                // AccessModesBeforeSwitch is looked up by the characteristic's text. If the
                // current mode name still equals the recorded one, nothing changed and the list is
                // left alone.
                if (mCharacteristic.Characteristic.GetMemberAccessMode().getName().Equals(vCommand.AccessModesBeforeSwitch[mCharacteristic.getText()]))
                {
                    return;
                }
                // The members cache is cleared and the list is reset before SetupUI runs again, so
                // the list reloads its members under the new access mode.
                mCharacteristic.ClearMembersCache();
                mSelectorListControl.Reset();
                SetupUI();
            }
        }

        #region ICnCommandEnabledDialog Members

        public virtual void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public virtual void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Stores the processor and registers the paste command, whose completion
        /// ProcessingFinishedHandler handles.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            ControlCommandProcessor = commandProcessor;
            var vCrCommandFddPaste = new CrCommandFddPaste(ControlCommandProcessor);
            commandProcessor.AddCommand(vCrCommandFddPaste);
        }

        #endregion
    }

    /// <summary>
    /// Variant of the dialog shown inside a sheet. The list's display and search panels are hidden,
    /// and size and position are not remembered between uses.
    /// </summary>
    public class CnInSheetValueHelpControl : CnAbstractValueHelpControl
    {
        public CnInSheetValueHelpControl()
        {
            InSheet = true;
            RememberSizeAndPosition = false;
            mSelectorListControl.DisplayPanelVisible = false;
            mSelectorListControl.SearchPanelVisible = false;
            InitializeCommandInfrastructure();
        }

        /// <summary>
        /// Opens the dialog below the cell and aligned with its left edge when it fits, and
        /// otherwise right-aligned or above the cell. If neither fits, it snaps to the border's
        /// edge and takes the border's full width or height. Example: dialog width 261, border Left
        /// 0 and Right 300, cell X 100 and width 50. 100+261 is not below 300 and 150-261 is not
        /// above 0, so X becomes 0 and Width becomes 300.
        /// </summary>
        public void SetCellRectangle(Rectangle iCell, Rectangle iBorder)
        {
            int vNewLocationX;
            int vNewLocationY;
            int vWidth = Width;
            int vHeight = Height;
            if (iCell.X + vWidth < iBorder.Right)
            {
                vNewLocationX = iCell.X;
            }
            else if (iCell.X + iCell.Width - vWidth > iBorder.Left)
            {
                vNewLocationX = iCell.X + iCell.Width - vWidth;
            }
            else
            {
                vNewLocationX = iBorder.Left;
                Width = iBorder.Width;
            }

            if (iCell.Y + iCell.Height + vHeight < iBorder.Bottom)
            {
                vNewLocationY = iCell.Y + iCell.Height;
            }
            else if (iCell.Y - vHeight > iBorder.Top)
            {
                vNewLocationY = iCell.Y - vHeight;
            }
            else
            {
                vNewLocationY = iBorder.Top;
                Height = iBorder.Height;
            }
            Location = new Point(vNewLocationX, vNewLocationY);
        }

        /// <summary>
        /// Member access presentations are turned off for the in-sheet variant once the base model
        /// exists.
        /// </summary>
        protected override void SetupModel()
        {
            base.SetupModel();
            if (mCharacteristic != null)
            {
                mCharacteristic.UseMemberAccessPresentations = false;
            }
        }

        protected override void SetupUI()
        {
            base.SetupUI();
        }
    }
}
