/*
 * Hosts a member picker for one selector characteristic, showing a list or tree view, one of two
 * range editors or a date picker. Setting MembersContextProvider runs three steps in order:
 * SetupModel builds the characteristic model and restores saved display settings, and SetupUI then
 * decides through mShowRangeTool, mShowDatePicker and ShowRange2Tool which child control is
 * visible and which one is registered with the parent dialog's command handling. View buttons and
 * radio buttons first try to change the member display mode through a command on
 * ControlCommandProcessor, and ProcessingFinishedHandler applies finished commands. When no such
 * command is available, the click handler changes the mode itself. ValidateSelection and
 * ApplySelection pass the characteristic's component list to the provider's receiver, and
 * RememberUiState saves view settings that the next setup reads back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.selector.uiState;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    /// <summary>
    /// Cn Member Selector Control.
    /// </summary>
    public class CnMemberSelectorControl : UserControl, ICnCommandEnabledControl
    {
        private const string mcStatesSpace = "States";
        private const string lcTreeSpace = "Tree";
        private const string lcAttributesSpace = "Attributes";
        private const string lcTextKeyDisplaySetting = "TextKeyDisplayMode";
        private const string lcMemberDisplayModeSetting = "MemberDisplayMode";
        private const string lcHierarchyLevelSetting = "HierarchyLevel";
        private const string lcRSPcopiedSetting = "ResultSetPresentationsCopied";
        private const string lcRangeModeSetting = "RangeMode";

        /// <summary>
        /// Selector model created in SetupModel. It stays null until MembersContextProvider is
        /// given a non-null value, which is why the handlers and ValidateSelection/ApplySelection
        /// check it first.
        /// </summary>
        private ICrSelectorCharacteristic mCharacteristic;
        private ICrSelectorMemberContextProvider mMembersContextProvider;
        private ICrSelectorMemberReceiver mMembersReceiver;
        /// <summary>
        /// Range definition editor that is shown while mShowRangeTool is true. This class never
        /// sets it to null, so SetupUI and RefreshSelectionToolsPanel use it without a null check.
        /// </summary>
        private CnSelectorRangeDefinitionControl mSelectorRangeControl;
        /// <summary>
        /// Second range editor, used when SetupShellSelectorControl or
        /// SetupMassDataOrFlatListControl switch the characteristic to Range2 mode. It is visible
        /// only while ShowRange2Tool is true.
        /// </summary>
        private CnSelectorRangeControl2 mSelectorRangeControl2;
        private CnSelectorListControl mSelectorListControl;
        private CnButton mHierViewButton;
        private CnButton mFlatViewButton;
        private CnButton mRangeViewButton;
        private CnPanel mViewButtonPanel;
        /// <summary>
        /// Decides whether the range definition editor is visible. SetupUI, RestoreUiState, the
        /// click handlers and the display-mode command all write it, and RememberUiState saves it
        /// as RangeMode.
        /// </summary>
        private bool mShowRangeTool;
        /// <summary>
        /// Backing flag for ShowRange2Tool. SetupUI sets it to false directly at the start of every
        /// setup, which skips the property setter, and SetupIndividualView may turn it on again.
        /// </summary>
        private bool mShowRange2Tool;
        /// <summary>
        /// True only when SetupUI kept the date picker. ApplySelection and
        /// RefreshSelectionToolsPanel read it.
        /// </summary>
        private bool mShowDatePicker;
        /// <summary>
        /// Only SetupShellSelectorControl sets this to false. SetupUI copies the value into the
        /// radio panel's Enabled state, and RefreshViewModeButtons reads it to choose the layout.
        /// </summary>
        private bool mShowSelectionTypePanel = true;  // true = the expanding part (= radio buttons) will be visible
        private bool mEnableRangeView = true;
        private bool mEnableFind = true;
        private bool mEnableDisplayOptions = true;
        private bool mEnableViewButtons = true;
        private CnPanel mViewRadioButtonPanel;
        private CnRadioButton mIndSelectionRadioButton;
        private CnRadioButton mRangeSelectionRadioButton;
        private CnSelectorDatePicker mSelectorDatePicker;
        /// <summary>
        /// Access mode captured when a value-help command starts. ProcessingFinishedHandler
        /// compares it with the current mode to decide whether the members cache must be cleared.
        /// </summary>
        private IMemberAccessMode mMemberAccessModeBeforeValueHelpWasCalled = null;
        /// <summary>
        /// Stored in a field so that Dispose can detach the same delegate instance it attached in
        /// the constructor.
        /// </summary>
        private readonly EventHandler<int> _treeViewWidthAdjustedHandler;
        private ToolTip mToolTip;
        private System.ComponentModel.IContainer components;
        public event EventHandler<int> TreeViewColumnsWidthAdjusted;

        /// <summary>
        /// Initializes a new instance of the CnMemberSelectorControl.
        /// </summary>
        public CnMemberSelectorControl()
        {
            // InitializeComponent must run first because it creates mSelectorListControl, which
            // the next lines subscribe to.
            this.InitializeComponent();
            // Re-raises the list control's column-width event to this control's subscribers,
            // passing along the list control as sender together with the width value.
            _treeViewWidthAdjustedHandler = (sender, i) => TreeViewColumnsWidthAdjusted?.Invoke(sender, i);
            mSelectorListControl.TreeViewColumnsWidthAdjusted += _treeViewWidthAdjustedHandler;
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// <param name="disposing">True if disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Removing a newly created EventHandler works because delegate equality compares
            // target and method, so each click handler attached in InitializeComponent is detached
            // here.
            if (mIndSelectionRadioButton != null)
            {
                mIndSelectionRadioButton.Click -= new System.EventHandler(mIndSelectionRadioButton_Click);
            }
            if (mRangeSelectionRadioButton != null)
            {
                mRangeSelectionRadioButton.Click -= new System.EventHandler(mRangeSelectionRadioButton_Click);
            }
            if (mRangeViewButton != null)
            {
                mRangeViewButton.Click -= new System.EventHandler(mRangeView_Click);
            }
            if (mFlatViewButton != null)
            {
                mFlatViewButton.Click -= new System.EventHandler(mFlatView_Click);
            }
            if (mHierViewButton != null)
            {
                mHierViewButton.Click -= new System.EventHandler(mHierView_Click);
            }
            // Detaches from the command processor so that it stops calling
            // ProcessingStartedHandler on this control once it is disposed.
            if (mCommandProcessor != null)
            {
                mCommandProcessor.ProcessingStarted -= new CoCommandProcessor.ProcessingStartedEventHandler(ProcessingStartedHandler);
            }
            if (mSelectorRangeControl != null)
            {
                mSelectorRangeControl.Dispose();
            }
            if (mSelectorRangeControl2 != null)
            {
                mSelectorRangeControl2.Dispose();
            }
            if (mSelectorListControl != null)
            {
                // The width handler is detached before the list control is disposed, using the
                // instance stored in _treeViewWidthAdjustedHandler.
                mSelectorListControl.TreeViewColumnsWidthAdjusted -= _treeViewWidthAdjustedHandler;
                mSelectorListControl.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Determines whether the RangeControl2 should be rendered.
        /// </summary>
        public bool ShowRange2Tool
        {
            // Reports true only while the flag is set and the second range editor still exists.
            get { return mShowRange2Tool && mSelectorRangeControl2 != null; }
            set 
            { 
                mShowRange2Tool = value;
                if (mSelectorRangeControl2 != null)
                {
                    // The second range editor handles commands only while it is the active tool.
                    // Turning the tool on or off here switches its command processing the same
                    // way.
                    mSelectorRangeControl2.DoCommandProcessing = value;
                }
            }
        }

        /// <summary>
        /// Gets the characteristic.
        /// </summary>
        public ICrSelectorCharacteristic Characteristic
        {
            // Null until SetupModel has run through the MembersContextProvider setter.
            get { return this.mCharacteristic; }
        }

        /// <summary>
        /// Show/Hide the view buttons.
        /// </summary>
        public bool EnableViewButtons
        {
            get { return mEnableViewButtons; }
            set
            {
                mEnableViewButtons = value;
                // RefreshViewModeButtons hides this panel again whenever it runs with a
                // characteristic and a list control, so a true value set here lasts only until the
                // next refresh.
                if (mEnableViewButtons == false)
                {
                    mViewButtonPanel.Visible = false;
                }
                else
                {
                    mViewButtonPanel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Enables/Disables the find text.
        /// </summary>
        public bool EnableFind
        {
            get { return mEnableFind; }
            set
            {
                mEnableFind = value;
                // Forwarded to the list control, which owns the search panel.
                mSelectorListControl.SearchPanelVisible = mEnableFind;
            }
        }

        /// <summary>
        /// Enables/Disables the display options.
        /// </summary>
        public bool EnableDisplayOptions
        {
            get { return mEnableDisplayOptions; }
            set
            {
                mEnableDisplayOptions = value;
                // Forwarded to the list control, which owns the display options panel.
                mSelectorListControl.DisplayPanelVisible = mEnableDisplayOptions;
            }
        }

        /// <summary>
        /// Enables/Disables the range view.
        /// </summary>
        public bool EnableRangeView
        {
            get { return mEnableRangeView; }
            set
            {
                mEnableRangeView = value;
                // Only the button's visibility changes. A range view requested by a command still
                // works.
                mRangeViewButton.Visible = mEnableRangeView;
            }
        }

        /// <summary>
        /// Sets the dimension member tree provider, which provides the underlying tree structure.
        /// </summary>
        public ICrSelectorMemberContextProvider MembersContextProvider
        {
            get { return mMembersContextProvider; }
            set
            {
                // A null value is only stored, and the previous characteristic and UI stay as they
                // are. For a non-null value the order matters: SetupUI reads the mCharacteristic
                // that SetupModel creates and returns early if it is missing.
                mMembersContextProvider = value;
                if (value != null)
                {
                    SetupModel();
                    RegisterToCharacteristicEvents();
                    SetupUI();
                }
            }
        }

        private void SetupModel()
        {
            // Builds a new characteristic model from the provider's characteristic and its current
            // component list, replacing any earlier model.
            mCharacteristic = CrSelectorModelFactory.CreateSelectorCharacteristic(
                mMembersContextProvider.Characteristic, mMembersContextProvider.ComponentList);

            mCharacteristic.SpaceRestriction = MembersContextProvider.SpaceRestriction;

            // A selection counts as single-value only when the provider supports neither multiple
            // components nor intervals. For example, both false gives isSingleValue true and
            // copies ComponentListEmpty into EmptySelection. If either one is true, EmptySelection
            // is not touched here.
            bool isSingleValue = false;
            ICrSelectorSelectionCapabilities selectionCapabilities = mMembersContextProvider.SelectionCapabilities;
            if (!selectionCapabilities.supportsMultipleComponents() 
                && !selectionCapabilities.supportsInterval())
            {
                isSingleValue = true;
                mCharacteristic.EmptySelection = mCharacteristic.ComponentListEmpty;
            }
            mCharacteristic.SingleValueSelection = isSingleValue;
            mCharacteristic.InitializeSelectionPropagation(selectionCapabilities, isSingleValue);
            mCharacteristic.SupportsNodeSelection = selectionCapabilities.supportsNodeSelection();

            // When the mass data selector is switched off, the fetch limit is ignored only for a
            // CrSelectorContextCharacteristic provider whose component list is empty. When it is
            // switched on, IgnoreFetchMemberLimit is left unchanged.
            if (!new core.Configuration.SelectorConfiguration().EnableMassDataSelector.Value)
            {
                mCharacteristic.IgnoreFetchMemberLimit = (mMembersContextProvider is CrSelectorContextCharacteristic) &&
                                                         (mCharacteristic.ComponentListEmpty);
            }

            // Applies the saved hierarchy level and display mode to the new model, then sets up
            // sorting.
            RestoreModelState();
            mCharacteristic.InitSorting();
        }

        private void RegisterToCharacteristicEvents()
        {
        }

        /// <summary>
        /// Rebuilds the whole selector layout. It runs after the provider is set, after an
        /// access-mode switch, after a successful paste, and from the individual-selection radio
        /// button. Every run starts from a reset list control.
        /// </summary>
        private void SetupUI()
        {
            if (mCharacteristic == null)
            {
                return;
            }

            // mShowRange2Tool is cleared directly instead of through ShowRange2Tool, so the second
            // range editor's DoCommandProcessing keeps its current value until SetupIndividualView
            // or a later step changes it.
            mSelectorListControl.Reset();
            mShowRange2Tool = false;
            mCharacteristic.UseMemberAccessPresentations = true;

            ICrSelectorSelectionCapabilities selectionCapabilities = mMembersContextProvider.SelectionCapabilities;
            // Without range or interval support both radio buttons are disabled. The paste handler
            // later checks mRangeSelectionRadioButton.Enabled before switching to Range mode.
            if (!selectionCapabilities.supportsRange() && !selectionCapabilities.supportsInterval())
            {
                mRangeSelectionRadioButton.Enabled = false;
                mIndSelectionRadioButton.Enabled = false;
            }
            else
            {
                mCharacteristic.CheckAndConvertRanges();
            }
            // Read after CheckAndConvertRanges, so ranges created by that conversion count.
            var hasRanges = mCharacteristic.HasRanges;

            // True when the provider supports any selection kind besides intervals.
            var hasRangeExceptInterval = selectionCapabilities.supportsMultipleComponents()
                || selectionCapabilities.supportsNodeSelection()
                || selectionCapabilities.supportsPattern()
                || selectionCapabilities.supportsRange()
                || selectionCapabilities.supportsMultipleHierarchies();

            // Example: interval support true with all five capabilities above false gives true.
            // The range tool is then shown, and further down the display mode is forced to Range.
            var supportsOnlyIntervals = selectionCapabilities.supportsInterval() && !hasRangeExceptInterval;

            // Structures never get the range tool at this point. Example: no ranges, not
            // interval-only, UseRangeSelector true and not a structure gives true. A saved Range
            // display mode can still turn it on further down.
            mShowRangeTool = (hasRanges || supportsOnlyIntervals || MembersContextProvider.UseRangeSelector) && !mCharacteristic.Characteristic.Characteristic.isStructure();
            
            if (mCharacteristic.IsHierarchyAssigned())
            {
                // Explicit selection is enforced only when a hierarchy is assigned and the
                // capability reports false. A capability without a value leaves ExplicitSelection
                // unchanged.
                if (selectionCapabilities.supportsPropagateSelectionInHierarchies().HasValue)
                {
                    if (!selectionCapabilities.supportsPropagateSelectionInHierarchies().Value)
                    {
                        mCharacteristic.ExplicitSelection = true;
                    }
                }
            }
            mSelectorRangeControl.OnlyInterval = supportsOnlyIntervals;

            mShowDatePicker = false;
            // When the date picker is not used, it is removed from Controls, deregistered,
            // disposed and its field set to null. Later SetupUI runs can therefore never show it
            // again.
            if (mSelectorDatePicker != null && this.ShowDatePicker())
            {
                mShowDatePicker = true;
                mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Date;
                mSelectorDatePicker.Characteristic = mCharacteristic;
            }
            else
            {
                this.RemoveAndDeregisterControl(ref mSelectorDatePicker);
            }

            this.SingleValueSelection = mCharacteristic.SingleValueSelection;
            // Leaf-only applies when the provider asks for it or cannot select nodes. For example,
            // supportsNodeSelection false forces leaf-only even if supportsLeafOnlySelection is
            // false.
            this.LeafOnlySelection = selectionCapabilities.supportsLeafOnlySelection() || !selectionCapabilities.supportsNodeSelection();

            if (!mShowDatePicker)
            {
                // A provider that asks for the range selector, with no ranges yet and the range
                // tool shown, starts in Range mode, and its components are converted to ranges.
                if (MembersContextProvider.UseRangeSelector && !hasRanges && mShowRangeTool)
                {
                    mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Range;
                    mCharacteristic.ConvertComponentsToRanges();
                }
                mSelectorRangeControl.Characteristic = mCharacteristic;
                // May switch to the Range2 editor, and registers whichever list editor ends up
                // active.
                this.SetupIndividualView();
            }
            // Runs after SetupIndividualView so that saved expanded nodes reach the list control.
            // It may also overwrite mShowRangeTool when nothing is selected.
            this.RestoreUiState();

            if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Range)
            {
                mShowRangeTool = true;
            }

            // The range tool and Range mode always go together from here on. The second range
            // editor stops processing commands so that only the range definition editor handles
            // them.
            if (supportsOnlyIntervals || mShowRangeTool)
            {
                mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Range;
                if (mSelectorRangeControl2 != null)
                {
                    mSelectorRangeControl2.DoCommandProcessing = false;
                }
            }

            // Visibility is set first, then the button layout. The radio panel's Enabled state
            // mirrors mShowSelectionTypePanel.
            RefreshSelectionToolsPanel();
            this.RefreshViewModeButtons();
            this.mViewRadioButtonPanel.Enabled = mShowSelectionTypePanel;
        }

        private void SetupIndividualView()
        {
            // A range-selector provider skips the whole individual-view setup, so
            // mSelectorListControl.Characteristic is not assigned here.
            // mIndSelectionRadioButton_Click looks for exactly that case.
            if (MembersContextProvider.UseRangeSelector)
            {
                return;
            }

            if (new core.Configuration.SelectorConfiguration().EnableRangeSelectionForHierarchies.Value && 
                 mCharacteristic.IsHierarchyAssigned() &&
                 mCharacteristic.Characteristic.Characteristic.getHierarchy().getMdHierarchy().supportsNoneUniqueLeaves())
            {
                // hier drin, wenn SelectorShell unterstützt und Flag= true
                SetupShellSelectorControl();
            }

            // The mass data check applies only to flat characteristics: no hierarchy assigned, not
            // a structure, and the configuration flag on.
            if (new core.Configuration.SelectorConfiguration().EnableMassDataSelector.Value &&
                !mCharacteristic.IsHierarchyAssigned() &&
                !mCharacteristic.Characteristic.Characteristic.isStructure())
            {
                // predefine SelectorShell if necessary
                SetupMassDataOrFlatListControl();
            }

            // register correct listcontrol
            if (!ShowRange2Tool)
            {
                // Exactly one of the list control and the second range editor is registered for
                // commands. The other one is deregistered first, so both are never registered at
                // once from this method.
                mSelectorListControl.Characteristic = mCharacteristic;
                this.DeregisterControl(ref mSelectorRangeControl2);
                this.RegisterControl(ref mSelectorListControl);
            }
            else
            {
                this.DeregisterControl(ref mSelectorListControl);
                this.RegisterControl(ref mSelectorRangeControl2);
            }

            // Members for the current component list are cached ahead except in legacy mode.
            if (!CrSelectorModelFactory.UseLegacyMode(mCharacteristic.Characteristic))
            {
                mCharacteristic.PrecacheMembersForComponentList();
            }
        }

        private void SetupShellSelectorControl()
        {
            // Hides the selection type panel for the rest of this control's lifetime, since
            // nothing here sets the flag back.
            mShowSelectionTypePanel = false;

            mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Range2;
            mCharacteristic.ConvertComponentsToRanges();

            mSelectorRangeControl2.Characteristic = mCharacteristic;
            mSelectorRangeControl2.SelectionCapabilities = mMembersContextProvider.SelectionCapabilities;

            // Going through the property setter also turns on the second range editor's command
            // processing.
            ShowRange2Tool = true;
        }

        private void SetupMassDataOrFlatListControl()
        {
            // The flat list is fetched first so that ExceedsFetchMemberLimit reflects the real
            // member count. Below the limit nothing changes and the list control stays active.
            mCharacteristic.GetMemberList(CrSelectorMemberDisplayMode.FlatList);

            // Over the limit, the setup matches SetupShellSelectorControl except that the
            // selection type panel stays visible.
            if (mCharacteristic.ExceedsFetchMemberLimit)
            {
                mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Range2;
                mCharacteristic.ConvertComponentsToRanges();

                mSelectorRangeControl2.Characteristic = mCharacteristic;
                mSelectorRangeControl2.SelectionCapabilities = mMembersContextProvider.SelectionCapabilities;

                ShowRange2Tool = true;
            }
        }

        /// <summary>
        /// Registers to CR
        /// </summary>
        private void RegisterControl<T>(ref T iControl) where T:System.Windows.Forms.Control
        {
            // Null controls are ignored. Otherwise the parent must be a CnBaseDialog: with no
            // parent or another parent type the cast yields null and the call throws.
            if (iControl == null)
            {
                return;
            }
            (Parent as CnBaseDialog).RegisterCommandEnabledControls(iControl);
        }

        /// <summary>
        /// Deregisters from CR
        /// </summary>
        private void DeregisterControl<T>(ref T iControl) where T:System.Windows.Forms.Control
        {
            // Same null handling and CnBaseDialog requirement as RegisterControl.
            if (iControl == null)
            {
                return;
            }
            (Parent as CnBaseDialog).DeregisterCommandEnabledControl(iControl);
        }

        /// <summary>
        /// Removes and Deregisters the control.
        /// </summary>
        private void RemoveAndDeregisterControl<T>(ref T iControl) where T: System.Windows.Forms.Control
        {
            // The control is removed, deregistered and disposed in that order. Because the
            // parameter is passed by ref, the caller's field is then set to null, so every later
            // null check on that field sees it as gone.
            if (iControl == null)
            {
                return;
            }
            Controls.Remove(iControl);
            (Parent as CnBaseDialog).DeregisterCommandEnabledControl(iControl);
            iControl.Dispose();
            iControl = null;
        }

        /// <summary>
        /// check whether the datepicker should be shown
        /// </summary>
        private bool ShowDatePicker()
        {
            // All three conditions must hold: single-value selection, a CALENDAR_DAY member value
            // type, and an active MASTER_DATA or MODE_MASTER_DATA access mode. Any multi-value
            // selection returns false at once.
            if (!mCharacteristic.SingleValueSelection)
            {
                return false;
            }
            if (mCharacteristic.Characteristic.Characteristic.getMemberNameValueType() != dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)
            {
                return false;
            }
            if (mCharacteristic.Characteristic.IsActiveMemberAccessMode("MASTER_DATA") ||
                mCharacteristic.Characteristic.IsActiveMemberAccessMode("MODE_MASTER_DATA"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows view radio button panel together with its child controls
        /// </summary>
        private void ShowViewRadioButtonPanelAndContent(bool iVisible)
        {
            // The child radio buttons are switched explicitly together with their panel.
            mViewRadioButtonPanel.Visible = iVisible;
            mIndSelectionRadioButton.Visible = iVisible;
            mRangeSelectionRadioButton.Visible = iVisible;
        }

        /// <summary>
        /// Is singlevalueselection supported?.
        /// </summary>
        public bool SingleValueSelection
        {
            get
            {
                // The flag is stored on the list control. It reads false when that control is
                // null.
                bool isSingleValueSelection = false;

                if (mSelectorListControl != null)
                {
                    isSingleValueSelection = mSelectorListControl.SingleValueSelection;
                }
                return isSingleValueSelection;
            }
            set
            {
                // Ignored when the list control is null.
                if (mSelectorListControl != null)
                {
                    mSelectorListControl.SingleValueSelection = value;
                }
            }
        }

        /// <summary>
        /// Stored on the list control like SingleValueSelection. The getter returns false and the
        /// setter does nothing when that control is null.
        /// </summary>
        public bool LeafOnlySelection
        {
            get
            {
                bool isLeafOnlySelection = false;

                if (mSelectorListControl != null)
                {
                    isLeafOnlySelection = mSelectorListControl.LeafOnlySelection;
                }
                return isLeafOnlySelection;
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
        /// Sets the dimension member data receiver.
        /// </summary>
        public ICrSelectorMemberReceiver MembersReceiver
        {
            get { return mMembersReceiver; }
            set { mMembersReceiver = value; }
        }

        /// <summary>
        /// Remember state of UI to restore after next OpenUI call.
        /// </summary>
        public void RememberUiState()
        {
            // Requires a characteristic, which it dereferences without a check. Settings are saved
            // per characteristic, and RestoreModelState and RestoreUiState load them back during
            // the next setup.
            CrSelectorViewSettings viewSettings = new CrSelectorViewSettings();
            if (mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.Hierarchical)
            {
                // Expanded nodes only matter in the hierarchical view, so every other mode saves
                // an empty path list.
                viewSettings.ExpandedNodesPaths = new List<string>();
            }
            else
            {
                viewSettings.ExpandedNodesPaths = mSelectorListControl.ExpandedNodes;
            }
            viewSettings.HierarchyLevel = mCharacteristic.HierarchyLevel;
            viewSettings.MemberDisplayMode = mCharacteristic.MemberDisplayMode;
            viewSettings.RangeMode = mShowRangeTool;
            viewSettings.SearchArguments = mCharacteristic.SearchArguments;
            viewSettings.TextKeyDisplayMode = mCharacteristic.TextKeyDisplayMode;
            viewSettings.ExtendedModeUsed = mCharacteristic.ExtendedModeUsed;

            // ExtendedMode is stored only when it is in use. RestoreUiState then prefers it over
            // TextKeyDisplayMode.
            if (viewSettings.ExtendedModeUsed)
            {
                viewSettings.ExtendedMode = mCharacteristic.ExtendedMode;
            }

            CrSelectorViewSettingsPersistency.SaveViewSettings(viewSettings, mCharacteristic.Characteristic);
        }

        /// <summary>
        /// Restore the model state.
        /// </summary>
        private void RestoreModelState()
        {
            // When nothing has been saved, the model keeps the hierarchy level and display mode it
            // was created with.
            CrSelectorViewSettings viewSettings = CrSelectorViewSettingsPersistency.LoadViewSettings(mCharacteristic.Characteristic);

            if (viewSettings != null)
            {
                mCharacteristic.HierarchyLevel = viewSettings.HierarchyLevel;
                mCharacteristic.MemberDisplayMode = viewSettings.MemberDisplayMode;
            }

            // if the selection of display settings from filter dialog should be used also for the view menu
            // we copy the settings
            if (!new core.Configuration.SelectorConfiguration().UseSeparateDisplaySettingsForFilterDialog.Value)
            {
                // Unless the configuration asks for separate filter dialog settings, result set
                // presentations are copied at most once per characteristic. The
                // AreResultSetPresentationsCopied flag on the characteristic stops later setups
                // from copying again.
                if (mCharacteristic.Characteristic.AreResultSetPresentationsCopied == false)
                {
                    mCharacteristic.CopyResultSetPresentations();
                    mCharacteristic.Characteristic.AreResultSetPresentationsCopied = true;
                }
            }
        }

        private void RestoreUiState()
        {
            // Loads the same saved settings again. No saved settings leaves the UI state
            // unchanged.
            CrSelectorViewSettings viewSettings = CrSelectorViewSettingsPersistency.LoadViewSettings(mCharacteristic.Characteristic);
            if (viewSettings == null)
            {
                return;
            }

            if (mSelectorListControl != null)
            {
                mSelectorListControl.ExpandedNodes = viewSettings.ExpandedNodesPaths;
            }
            // The saved range mode is restored only outside hierarchical mode and only when the
            // selection is empty. For example, RangeMode true in FlatList mode with nothing
            // selected turns the range tool on. With an existing selection the value SetupUI
            // computed stays.
            if (mCharacteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.Hierarchical)
            {
                if (mCharacteristic.EmptySelection)
                {
                    mShowRangeTool = viewSettings.RangeMode;
                }
            }
            // Extended mode takes priority. Otherwise only a saved mode other than Text is
            // applied, so a saved Text keeps the model's current setting.
            if (viewSettings.ExtendedModeUsed)
            {
                mCharacteristic.TextKeyDisplayMode = viewSettings.ExtendedMode;
            }
            else if (viewSettings.TextKeyDisplayMode != CrSelectorTextKeyDisplayMode.Text)   //0 = TEXT
            {
                mCharacteristic.TextKeyDisplayMode = viewSettings.TextKeyDisplayMode;
            }
        }

        public bool ValidateSelection()
        {
            // Returns false when no characteristic exists. Unlike ApplySelection, it shows no
            // message on failure.
            bool validatedCorrect = false;
            if (mCharacteristic != null)
            {
                // Rebuilds the component list from the current UI state so that validation sees
                // what the user selected.
                mCharacteristic.UpdateComponentList();
                validatedCorrect = mMembersContextProvider.Receiver.validateComponentsBeforeApply(mCharacteristic.ComponentList);
            }
            return validatedCorrect;
        }

        public bool ApplySelection()
        {
            bool appliedCorrect = false;
            if (mCharacteristic != null)
            {
                // The date picker first writes its value into the characteristic, otherwise the
                // component list would miss it.
                if (mShowDatePicker)
                {
                    mSelectorDatePicker.UpdateSelection();
                }
                mCharacteristic.UpdateComponentList();
                // Applies only components that pass validation, together with the provider's
                // context object. Otherwise it shows the session's message UI and returns false.
                if (mMembersContextProvider.Receiver.validateComponentsBeforeApply(mCharacteristic.ComponentList))
                {
                    mMembersContextProvider.Receiver.applySelectionComponents(mCharacteristic.ComponentList, mMembersContextProvider.ContextObject);
                    appliedCorrect = true;
                }
                else
                {
                    CrSession.Instance.MessageUi.Show();
                }
            }
            return appliedCorrect;
        }

        private void RefreshSelectionToolsPanel()
        {
            // Visibility rules: the date picker appears only without the range tool. The list
            // control appears only when no range tool, date picker or second range editor is
            // active. Example: mShowRangeTool true shows the range editor and hides the list and
            // date picker.
            if (mSelectorDatePicker != null)
            {
                mSelectorDatePicker.Visible = mShowDatePicker &&
                                              !mShowRangeTool;
            }
            if (mSelectorListControl != null)
            {
                mSelectorListControl.Visible = !mShowRangeTool && 
                                               !mShowDatePicker &&
                                               !ShowRange2Tool;
            }
            mSelectorRangeControl.Visible = mShowRangeTool;
            if (mSelectorRangeControl2 != null)
            {
                mSelectorRangeControl2.Visible = ShowRange2Tool;
            }
        }

        /// <summary>
        /// Refreshes the items of the view mode toggles.
        /// </summary>
        private void RefreshViewModeButtons()
        {
            // Chooses between two layouts. A flat characteristic with the selection type panel
            // puts the radio buttons on top. Otherwise the list fills the space from the top edge.
            if (mCharacteristic != null)
            {
                if (!mCharacteristic.IsHierarchyAssigned() && mShowSelectionTypePanel)
                {
                    if (mSelectorListControl != null)
                    {
                        // With the designer values the radio panel ends at 2 + 39 = 41, so the
                        // list starts at y = 41. The second range editor is aligned with the range
                        // editor's top, y = 44.
                        mSelectorListControl.Top = mViewRadioButtonPanel.Bottom;
                    }
                    if(mSelectorRangeControl2 != null)
                    {
                        mSelectorRangeControl2.Top = mSelectorRangeControl.Top;
                    }
                    mViewRadioButtonPanel.Visible = true;
                    mViewButtonPanel.Visible = false;
                    // The radio buttons mirror mShowRangeTool.
                    mIndSelectionRadioButton.Checked = !mShowRangeTool;
                    mRangeSelectionRadioButton.Checked = mShowRangeTool;
                }
                else
                {
                    mViewRadioButtonPanel.Visible = false;
                    if (mSelectorListControl != null)
                    {
                        // The list keeps its bottom edge while moving to the top. Example: top 41
                        // and height 343 give bottom 384, which becomes top 0 and height 384.
                        int lnVisibleHeight = mSelectorListControl.Bottom;
                        mViewButtonPanel.Visible = false;
                        mSelectorListControl.Top = 0;
                        mSelectorListControl.Height = lnVisibleHeight;
                    }
                    if(mSelectorRangeControl2 != null)
                    {
                        // The second range editor takes over the list control's size and place so
                        // the two can replace each other.
                        mSelectorRangeControl2.Size = mSelectorListControl.Size;
                        mSelectorRangeControl2.Location = mSelectorListControl.Location;
                    }
                }
            }
        }

        private bool SetMemberDisplayModeByCommand(CrSelectorMemberDisplayMode iMemberDisplayMode)
        {
            // Returns true only when a processor exists and the display-mode command is
            // registered, which InitializeCommandsHandler does. Callers then skip their direct
            // update, and ProcessingFinishedHandler applies the finished command.
            bool lResult = false;
            if (ControlCommandProcessor != null)
            {
                CommandChangeMemberDisplayMode lCommand = ControlCommandProcessor.GetCommand(msCommandMemberDisplayModeChanged) as CommandChangeMemberDisplayMode;

                if (lCommand != null)
                {
                    // The command stores the mode as an int, and -1 means no mode has been set.
                    lCommand.MemberDisplayMode = (int)iMemberDisplayMode;
                    ControlCommandProcessor.DoExecuteCommand(lCommand);
                    lResult = true;
                }
            }
            return lResult;
        }

        private void mFlatView_Click(object sender, EventArgs e)
        {
            if (mCharacteristic != null)
            {
                // Fallback path: the level view mode is set only when a hierarchy exists. The
                // range tool and search are cleared either way.
                if (!SetMemberDisplayModeByCommand(CrSelectorMemberDisplayMode.SingleLevel))
                {
                    if (mCharacteristic.IsHierarchyAssigned())
                    {
                        mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.SingleLevel;
                    }
                    mShowRangeTool = false;
                    mSelectorListControl.ClearSearch();
                    RefreshViewModeButtons();
                    RefreshSelectionToolsPanel();
                }
            }
        }

        private void mHierView_Click(object sender, EventArgs e)
        {
            if (mCharacteristic != null)
            {
                // Same fallback as the level view, but for the hierarchical mode.
                if (!SetMemberDisplayModeByCommand(CrSelectorMemberDisplayMode.Hierarchical))
                {
                    if (mCharacteristic.IsHierarchyAssigned())
                    {
                        mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Hierarchical;
                    }
                    mShowRangeTool = false;
                    mSelectorListControl.ClearSearch();
                    RefreshViewModeButtons();
                    RefreshSelectionToolsPanel();
                }
            }
        }

        private void mRangeView_Click(object sender, EventArgs e)
        {
            if (mCharacteristic != null)
            {
                // The fallback switches to Range only without a hierarchy. With a hierarchy it
                // just clears the search and refreshes the layout.
                if (!SetMemberDisplayModeByCommand(CrSelectorMemberDisplayMode.Range))
                {
                    if (!mCharacteristic.IsHierarchyAssigned())
                    {
                        mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Range;
                        mShowRangeTool = true;
                    }
                    mSelectorListControl.ClearSearch();
                    RefreshViewModeButtons();
                    RefreshSelectionToolsPanel();
                }
            }
        }

        /// <summary>
        /// Designer layout: the list control and date picker sit at y = 41 under the radio panel,
        /// the range editor at y = 44 starts hidden, the second range editor sits at the origin,
        /// and the view button panel starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mFlatViewButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mHierViewButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mViewRadioButtonPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mIndSelectionRadioButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnRadioButton();
            this.mRangeSelectionRadioButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnRadioButton();
            this.mSelectorListControl = new dramevel.ip.bi.pioneer.controls.selector.CnSelectorListControl();
            this.mSelectorRangeControl = new dramevel.ip.bi.pioneer.controls.selector.CnSelectorRangeDefinitionControl();
            this.mSelectorRangeControl2 = new dramevel.ip.bi.pioneer.controls.selector.CnSelectorRangeControl2();
            this.mViewButtonPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mRangeViewButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mSelectorDatePicker = new dramevel.ip.bi.pioneer.controls.selector.CnSelectorDatePicker();
            this.mViewRadioButtonPanel.SuspendLayout();
            this.mViewButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mFlatViewButton
            // 
            this.mFlatViewButton.BorderColor = System.Drawing.Color.Empty;
            this.mFlatViewButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.mFlatViewButton.ImageListKey = "Selector.flatView";
            this.mFlatViewButton.Location = new System.Drawing.Point(24, 0);
            this.mFlatViewButton.Name = "mFlatViewButton";
            this.mFlatViewButton.Size = new System.Drawing.Size(24, 26);
            this.mFlatViewButton.TabIndex = 14;
            this.mFlatViewButton.TabStop = false;
            this.mFlatViewButton.TextKey = "";
            this.mToolTip.SetToolTip(this.mFlatViewButton, "Level View");
            this.mFlatViewButton.UseVisualStyleBackColor = true;
            this.mFlatViewButton.Click += new System.EventHandler(this.mFlatView_Click);
            // 
            // mHierViewButton
            // 
            this.mHierViewButton.BorderColor = System.Drawing.Color.Empty;
            this.mHierViewButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.mHierViewButton.ImageListKey = "Selector.hierView";
            this.mHierViewButton.Location = new System.Drawing.Point(0, 0);
            this.mHierViewButton.Name = "mHierViewButton";
            this.mHierViewButton.Size = new System.Drawing.Size(24, 26);
            this.mHierViewButton.TabIndex = 13;
            this.mHierViewButton.TabStop = false;
            this.mHierViewButton.TextKey = "";
            this.mToolTip.SetToolTip(this.mHierViewButton, "Hierarchy View");
            this.mHierViewButton.UseVisualStyleBackColor = true;
            this.mHierViewButton.Click += new System.EventHandler(this.mHierView_Click);
            // 
            // mViewRadioButtonPanel
            // 
            this.mViewRadioButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mViewRadioButtonPanel.Controls.Add(this.mIndSelectionRadioButton);
            this.mViewRadioButtonPanel.Controls.Add(this.mRangeSelectionRadioButton);
            this.mViewRadioButtonPanel.Location = new System.Drawing.Point(2, 2);
            this.mViewRadioButtonPanel.Name = "mViewRadioButtonPanel";
            this.mViewRadioButtonPanel.Size = new System.Drawing.Size(276, 39);
            this.mViewRadioButtonPanel.TabIndex = 0;
            // 
            // mIndSelectionRadioButton
            // 
            this.mIndSelectionRadioButton.AutoSize = true;
            this.mIndSelectionRadioButton.Location = new System.Drawing.Point(0, 3);
            this.mIndSelectionRadioButton.Name = "mIndSelectionRadioButton";
            this.mIndSelectionRadioButton.Size = new System.Drawing.Size(117, 17);
            this.mIndSelectionRadioButton.TabIndex = 0;
            this.mIndSelectionRadioButton.TabStop = true;
            this.mIndSelectionRadioButton.Text = "Individual Selection";
            this.mIndSelectionRadioButton.TextKey = "rbt.selector.indiSel";
            this.mIndSelectionRadioButton.UseVisualStyleBackColor = true;
            this.mIndSelectionRadioButton.Click += new System.EventHandler(this.mIndSelectionRadioButton_Click);
            // 
            // mRangeSelectionRadioButton
            // 
            this.mRangeSelectionRadioButton.AutoSize = true;
            this.mRangeSelectionRadioButton.Location = new System.Drawing.Point(0, 21);
            this.mRangeSelectionRadioButton.Name = "mRangeSelectionRadioButton";
            this.mRangeSelectionRadioButton.Size = new System.Drawing.Size(104, 17);
            this.mRangeSelectionRadioButton.TabIndex = 1;
            this.mRangeSelectionRadioButton.TabStop = true;
            this.mRangeSelectionRadioButton.Text = "Range Selection";
            this.mRangeSelectionRadioButton.TextKey = "rbt.selector.rangeSel";
            this.mRangeSelectionRadioButton.UseVisualStyleBackColor = true;
            this.mRangeSelectionRadioButton.Click += new System.EventHandler(this.mRangeSelectionRadioButton_Click);
            // 
            // mSelectorListControl
            // 
            this.mSelectorListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectorListControl.AutoSize = true;
            this.mSelectorListControl.Characteristic = null;
            this.mSelectorListControl.ControlCommandProcessor = null;
            this.mSelectorListControl.DisplayPanelVisible = true;
            this.mSelectorListControl.SearchPanelVisible = true;
            this.mSelectorListControl.LeafOnlySelection = false;
            this.mSelectorListControl.Location = new System.Drawing.Point(0, 41);
            this.mSelectorListControl.Name = "mSelectorListControl";
            this.mSelectorListControl.SingleValueSelection = false;
            this.mSelectorListControl.Size = new System.Drawing.Size(279, 343);
            this.mSelectorListControl.TabIndex = 2;
            // 
            // mSelectorRangeControl
            // 
            this.mSelectorRangeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectorRangeControl.Characteristic = null;
            this.mSelectorRangeControl.ControlCommandProcessor = null;
            this.mSelectorRangeControl.Location = new System.Drawing.Point(0, 44);
            this.mSelectorRangeControl.MinimumSize = new System.Drawing.Size(170, 300);
            this.mSelectorRangeControl.Name = "mSelectorRangeControl";
            this.mSelectorRangeControl.OnlyInterval = false;
            this.mSelectorRangeControl.Size = new System.Drawing.Size(279, 343);
            this.mSelectorRangeControl.TabIndex = 2;
            this.mSelectorRangeControl.Visible = false;
            // 
            // mSelectorRangeControl2
            // 
            this.mSelectorRangeControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectorRangeControl2.Characteristic = null;
            this.mSelectorRangeControl2.ControlCommandProcessor = null;
            this.mSelectorRangeControl2.Location = new System.Drawing.Point(0, 0);
            this.mSelectorRangeControl2.MinimumSize = new System.Drawing.Size(170, 300);
            this.mSelectorRangeControl2.Name = "mSelectorRangeControl2";
            this.mSelectorRangeControl2.SelectionCapabilities = null;
            this.mSelectorRangeControl2.Size = new System.Drawing.Size(279, 350);
            this.mSelectorRangeControl2.TabIndex = 2;
            // 
            // mViewButtonPanel
            // 
            this.mViewButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mViewButtonPanel.Controls.Add(this.mRangeViewButton);
            this.mViewButtonPanel.Controls.Add(this.mFlatViewButton);
            this.mViewButtonPanel.Controls.Add(this.mHierViewButton);
            this.mViewButtonPanel.Location = new System.Drawing.Point(0, 9);
            this.mViewButtonPanel.Name = "mViewButtonPanel";
            this.mViewButtonPanel.Size = new System.Drawing.Size(279, 26);
            this.mViewButtonPanel.TabIndex = 18;
            this.mViewButtonPanel.Visible = false;
            // 
            // mRangeViewButton
            // 
            this.mRangeViewButton.BorderColor = System.Drawing.Color.Empty;
            this.mRangeViewButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.mRangeViewButton.ImageListKey = "Selector.rangeView";
            this.mRangeViewButton.Location = new System.Drawing.Point(48, 0);
            this.mRangeViewButton.Name = "mRangeViewButton";
            this.mRangeViewButton.Size = new System.Drawing.Size(24, 26);
            this.mRangeViewButton.TabIndex = 15;
            this.mRangeViewButton.TabStop = false;
            this.mRangeViewButton.TextKey = "";
            this.mRangeViewButton.UseVisualStyleBackColor = true;
            this.mRangeViewButton.Click += new System.EventHandler(this.mRangeView_Click);
            // 
            // mSelectorDatePicker
            // 
            this.mSelectorDatePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectorDatePicker.Characteristic = null;
            this.mSelectorDatePicker.ControlCommandProcessor = null;
            this.mSelectorDatePicker.Location = new System.Drawing.Point(0, 41);
            this.mSelectorDatePicker.Name = "mSelectorDatePicker";
            this.mSelectorDatePicker.Size = new System.Drawing.Size(279, 346);
            this.mSelectorDatePicker.TabIndex = 2;
            // 
            // CnMemberSelectorControl
            // 
            this.Controls.Add(this.mViewRadioButtonPanel);
            this.Controls.Add(this.mSelectorListControl);
            this.Controls.Add(this.mSelectorRangeControl);
            this.Controls.Add(this.mSelectorRangeControl2);
            this.Controls.Add(this.mViewButtonPanel);
            this.Controls.Add(this.mSelectorDatePicker);
            this.Name = "CnMemberSelectorControl";
            this.Size = new System.Drawing.Size(279, 387);
            this.mViewRadioButtonPanel.ResumeLayout(false);
            this.mViewRadioButtonPanel.PerformLayout();
            this.mViewButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Processes incoming commands.
        /// </summary>
        /// <param name="iSender">Unused.</param>
        /// <param name="iEventArgs">Command event args.</param>

        public void ProcessingStartedHandler(object iSender, CoProcessingStartedEventArgs iEventArgs)
        {
            // Records the access mode before value help runs. Requires mCharacteristic to be set.
            if (iEventArgs.Command is CnCommandShowValueHelp)
            {
                mMemberAccessModeBeforeValueHelpWasCalled = mCharacteristic.Characteristic.Characteristic.getMemberAccessMode();
            }
        }

        /// <summary>
        /// Reacts to finished commands by their type: access-mode switches, value help,
        /// display-mode changes and clipboard paste.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (eventArgs.Command is CrCommandValueListReadModeMemberAccess)
            {
                CrCommandValueListReadModeMemberAccess changeModeCommand = eventArgs.Command as CrCommandValueListReadModeMemberAccess;
                // The command records each characteristic's access mode from before the switch,
                // keyed by characteristic text. If the mode is unchanged the handler returns at
                // once, which also skips all later checks in this call.
                if (mCharacteristic.Characteristic.GetMemberAccessMode().getName().Equals(changeModeCommand.AccessModesBeforeSwitch[this.mCharacteristic.getText()]))
                {
                    return;//if the characteristic has not changed we do not need to refresh the view
                }
                // A real mode change makes the cached members stale, so the cache and list are
                // cleared before the UI is rebuilt.
                mCharacteristic.ClearMembersCache();
                mSelectorListControl.Reset();
                SetupUI();
                RefreshSelectionToolsPanel();
            }
            // The captured and current access modes are compared by reference, since they are
            // interface references. The cache is cleared only when a snapshot exists and the mode
            // object differs.
            if (eventArgs.Command is CnCommandShowValueHelp && mMemberAccessModeBeforeValueHelpWasCalled != null
                && mMemberAccessModeBeforeValueHelpWasCalled != mCharacteristic.Characteristic.Characteristic.getMemberAccessMode())
            {
                mCharacteristic.ClearMembersCache();
            }

            if (eventArgs.Command is CommandChangeMemberDisplayMode)
            {
                CommandChangeMemberDisplayMode lMemberDisplayModeChangedCommand = eventArgs.Command as CommandChangeMemberDisplayMode;

                if (lMemberDisplayModeChangedCommand != null && mCharacteristic != null)
                {
                    // Leaving search mode clears the search text before the new mode is applied.
                    if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Search)
                    {
                        mSelectorListControl.ClearSearch();
                    }
                    mCharacteristic.MemberDisplayMode = (CrSelectorMemberDisplayMode)lMemberDisplayModeChangedCommand.MemberDisplayMode;
                    // The range tool is on exactly for Range. Example: a command carrying Range2
                    // sets mShowRangeTool false and refreshes the second range editor, and the
                    // list stays hidden while ShowRange2Tool is true.
                    mShowRangeTool = (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Range);
                    switch(mCharacteristic.MemberDisplayMode)
                    {
                        case CrSelectorMemberDisplayMode.Range:
                            mSelectorRangeControl.RefreshUI();
                            if (mSelectorRangeControl2 != null)
                            {
                                mSelectorRangeControl2.DoCommandProcessing = false;
                            }
                            break;
                        case CrSelectorMemberDisplayMode.Range2:
                            mSelectorRangeControl2.RefreshUI();
                            break;
                        default:
                            mSelectorListControl.RefreshUI();
                            break;
                    }
                    RefreshViewModeButtons();
                    RefreshSelectionToolsPanel();
                }
            }
            else if (eventArgs.Command is CrCommandClipboardPaste paste)
            {
                IComponentList pasteComponentList = paste.ModelClipboardElements.PasteComponentList;
                // Pasted values are processed only when the paste list exists and has a non-empty
                // input string. The message further down is added in every case.
                if (pasteComponentList != null && 
                    !string.IsNullOrEmpty(pasteComponentList.getInputString()))
                {
                    // Append mode first syncs the component list from the UI. Replace mode clears
                    // the list, the model's ranges and both range editors.
                    if(paste.AppendPastedValues)
                    {
                        Characteristic.UpdateComponentList();
                    }
                    else
                    {
                        ResetCharacteristicSelectionLists();
                    }
                    // Switches to Range only when the pasted data contains ranges and range
                    // selection is enabled. SetupUI disables it when neither ranges nor intervals
                    // are supported.
                    if (paste.ModelClipboardElements.ContainsRanges && mRangeSelectionRadioButton.Enabled)
                    {
                        Characteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Range;
                    }
                    bool doRefreshUi = true;
                    switch (Characteristic.MemberDisplayMode)
                    {
                        case CrSelectorMemberDisplayMode.Range2:
                            // In Range2 mode the pasted values become mass-data ranges and are
                            // added to the second range editor.
                            mCharacteristic.ConvertComponentsToRangesForMassDataSelector(pasteComponentList);
                            mSelectorRangeControl2?.AddRangeItems();
                            break;
                        default:
                            if (paste.AppendPastedValues &&
                                Characteristic.MemberDisplayMode != CrSelectorMemberDisplayMode.Range && //to avoid confusion while processing ranges
                                Characteristic.ComponentListEmpty)
                            {
                                doRefreshUi = false;    //if Append Mode is selected and currently no valid entry is selected 
                                                        //as valid entry nothing can be appended so we skip this paste purposely
                            }
                            else
                            {
                                // The second argument is true only in Range mode, which makes the
                                // entries be added as ranges.
                                Characteristic.AddComponentListEntries(pasteComponentList, (Characteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Range));
                            }
                            break;
                    }
                    if (doRefreshUi)
                    {
                        // Rebuilds the layout so that the pasted selection appears in the right
                        // editor.
                        SetupUI();
                    }
                }
                // The paste elements provide both the message type and the text, and the message
                // goes to the session messenger after every paste command.
                CoeMessageType occuredIssue = default(CoeMessageType);
                string warningInfo = paste.ModelClipboardElements.GetPasteFailedInfoText(out occuredIssue);
                CoMessengerConfig msg = new CoMessengerConfig(occuredIssue, warningInfo);
                CnSession.Instance.Messenger.Add(msg, null);
            }
        }

        private void ResetCharacteristicSelectionLists()
        {
            (Characteristic.ComponentList as dramevel.ip.bi.@base.application.@base.IModifiableList)?.clear();
            // Ranges are removed from the model, and both range editors are cleared so that no old
            // range stays on screen.
            Characteristic.RemoveAllRanges(true);
            mSelectorRangeControl?.ClearRanges();
            mSelectorRangeControl2?.ClearRanges();
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Assigning the processor also subscribes ProcessingStartedHandler through the
            // property setter.
            ControlCommandProcessor = commandProcessor;

            CrCommandClipboardPaste clipboardPasteCommand = new CrCommandClipboardPaste(ControlCommandProcessor);
            commandProcessor.AddCommand(clipboardPasteCommand);

            CommandChangeMemberDisplayMode lRememberMemberDisplayModeCommand
                = new CommandChangeMemberDisplayMode(commandProcessor);
            // The display-mode command is added only when no command with that name is registered
            // yet, so repeated calls do not add a second one.
            if (commandProcessor.GetCommand(lRememberMemberDisplayModeCommand.Name) == null)
            {
                commandProcessor.AddCommand(lRememberMemberDisplayModeCommand);
            }
        }

        private CoCommandProcessor mCommandProcessor;
        public CoCommandProcessor ControlCommandProcessor
        {
            get
            {
                return mCommandProcessor;
            }
            set
            {
                // Each non-null processor assigned here gets ProcessingStartedHandler attached.
                // Dispose detaches it from the current one.
                mCommandProcessor = value;
                if (mCommandProcessor != null)
                {
                    mCommandProcessor.ProcessingStarted += new CoCommandProcessor.ProcessingStartedEventHandler(ProcessingStartedHandler);
                }
            }
        }

        /// <summary>
        /// Serializable command that carries the requested member display mode as an int. A value
        /// of -1 means no mode has been set.
        /// </summary>
        [System.Serializable]
        class CommandChangeMemberDisplayMode : CoCommandBase
        {
            public int MemberDisplayMode
            {
                get { return mMemberDisplayMode; }
                set { mMemberDisplayMode = value; }
            }
            private int mMemberDisplayMode = -1; 
            public CommandChangeMemberDisplayMode(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }
            protected override void Init()
            {
                // Registers under the name that SetMemberDisplayModeByCommand and
                // InitializeCommandsHandler look up.
                base.Init(msCommandMemberDisplayModeChanged, -1, "Change MemberDisplayMode");
            }
        }
        /// <summary>
        /// Shared name that links this command's Init with the GetCommand lookups.
        /// </summary>
        private const string msCommandMemberDisplayModeChanged = "CnMemberSelectorControl.MemberDisplayModeChanged";

        /// <summary>
        /// Individual Selection is selected
        /// </summary>
        private void mIndSelectionRadioButton_Click(object sender, EventArgs e)
        {
            if (mCharacteristic != null)
            {
                // A range-selector provider never assigned the list control a characteristic,
                // because SetupIndividualView returned early. Turning the range selector off and
                // rebuilding sets the list control up before switching to individual selection.
                if (MembersContextProvider.UseRangeSelector && mSelectorListControl.Characteristic == null)
                {
                    MembersContextProvider.UseRangeSelector = false;
                    SetupUI();
                }
                if (!mCharacteristic.IsHierarchyAssigned())
                {
                    CrSelectorMemberDisplayMode newMemberDisplayMode = CrSelectorMemberDisplayMode.FlatList;
                    // When the second range editor is active, individual selection means Range2
                    // mode, and that editor starts processing commands again.
                    if (ShowRange2Tool)
                    {
                        newMemberDisplayMode = CrSelectorMemberDisplayMode.Range2;
                        if (mSelectorRangeControl2 != null)
                        {
                            mSelectorRangeControl2.DoCommandProcessing = true;
                        }
                    }
                    if (!SetMemberDisplayModeByCommand(newMemberDisplayMode))
                    {
                        // Fallback path without a command: the mode is set directly, the range
                        // tool is hidden, and the layout and list are refreshed.
                        mCharacteristic.MemberDisplayMode = newMemberDisplayMode;
                        mShowRangeTool = false;
                        RefreshViewModeButtons();
                        RefreshSelectionToolsPanel();
                        mSelectorListControl.RefreshUI();
                    }
                }
            }
        }

        /// <summary>
        /// Range Selection is selected
        /// </summary>
        private void mRangeSelectionRadioButton_Click(object sender, EventArgs e)
        {
            if (mCharacteristic != null)
            {
                if (!SetMemberDisplayModeByCommand(CrSelectorMemberDisplayMode.Range))
                {
                    // The fallback switches to Range only without a hierarchy, and the second
                    // range editor stops processing commands. The layout is refreshed either way.
                    if (!mCharacteristic.IsHierarchyAssigned())
                    {
                        mCharacteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Range;
                        mShowRangeTool = true;
                        if (mSelectorRangeControl2 != null)
                        {
                            mSelectorRangeControl2.DoCommandProcessing = false;
                        }
                    }
                    RefreshViewModeButtons();
                    RefreshSelectionToolsPanel();
                }
            }
        }

        /// <summary>
        /// Selects all text in the Search TextBox.
        /// </summary>
        public void SelectSearchTextBox(bool selectText)
        {
            // Delegates to the list control, which owns the search box.
            mSelectorListControl.SelectSearchTextBox(selectText);
        }

        /// <summary>
        /// Checks whether Search TextBox has control.
        /// </summary>
        /// <returns>True, if Search TextBox has control.</returns>
        public bool IsSearchTextBoxFocused()
        {
            return mSelectorListControl.IsSearchTextBoxFocused();
        }

        /// <summary>
        /// Checks if the paste command (ctrl +v) should be disabled via keyboard, i.e.
        /// check which TextBox is focused and determine if pasting members is allowed. Paste of filter values
        /// into SubstringTextBoxes (search, Gt, Le,...) is always allowed. Paste of members
        /// in Gt- or Le-TextBox is only allowed if hiearchyLevel of displayed members supports pasting of filter values.
        /// </summary>
        public bool DisablePasteOfMembersViaKeyboard()
        {
            // Requires a characteristic. In Range mode the answer depends on either member text
            // box of the range editor having focus. In every other mode it depends on the search
            // box.
            if (mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Range)
            {
                return mSelectorRangeControl.IsMember1TextBoxFocused() || mSelectorRangeControl.IsMember2TextBoxFocused();
            }
            else
            {
                return IsSearchTextBoxFocused();
            }
        }

        /// <summary>
        /// Clear Search TextBox if there is no effect on the selector structure.
        /// </summary>
        public void ClearSearchTextBox()
        {
            // Delegates to the list control.
            mSelectorListControl.ClearSearchTextBox();
        }
    }
}
