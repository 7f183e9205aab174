/*
 * A Windows Forms pane control that shows the properties of one data provider and edits them. It
 * covers the data source and system names, the formula alias, the behaviour on opening the
 * workbook, the planning data entry setting, the formula-optimized mode with its scaling and units
 * options, and the document store and filter. The constructor builds the child controls, wires
 * their handlers, applies the protection check and subscribes to the session's main command
 * processor. SetDataProvider fills every field from the provider it is given. User actions become
 * commands that are cloned from ControlCommandProcessor and run inside
 * CnSession.Instance.DoAmodalUserAction, so the handlers need both the processor and a provider
 * set first.
 */
#region Using

using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.PropertyEditor;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.main;
using BiExcelBase.commands;

#endregion

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    /// Expected use is to construct the control, assign ControlCommandProcessor, and then call
    /// SetDataProvider for each provider to show. Dispose undoes both event subscriptions.
    /// </summary>
    public class EaDataProviderPropertiesControl : UserControl
    {
        #region Attributes

        /// <summary>
        /// The provider currently shown. It is null until SetDataProvider runs, and
        /// SetDataProvider(null) sets it back to null. The alias, data source and filter handlers
        /// read its Key directly, so they assume it is set.
        /// </summary>
        private ICrDataProvider mDataProvider = null;
        /// <summary>
        /// Backing field of ControlCommandProcessor. Its ProcessingStarted event is subscribed as
        /// well as the main processor's, so a warning can come from either processor.
        /// </summary>
        private CoCommandProcessor mControlCommandProcessor = null;

        #region Checkboxes

        /// <summary>
        /// Property objects that the command checkboxes and the reset combo box edit. Their Name
        /// and Text are set in the constructor before they are bound or sent.
        /// </summary>
        private readonly CoPropertyBool mPropertyRefreshDataEntryEnabled = new CoPropertyBool();
        private CnCommandCheckBox mRefreshDataEntryEnabledCheckBox;
        private readonly CoPropertyBool mPropertyResetDataSource = new CoPropertyBool();
        /// <summary>
        /// This property is bound to no checkbox. It reaches the provider only through the command
        /// built in the reset behaviour combo box handler.
        /// </summary>
        private readonly CoPropertyBool mResetTableDesignRules = new CoPropertyBool();
        private CnCheckBox _useDataSourceFormulaOptimizedCheckBox;

        #endregion Checkboxes

        #endregion Attributes

        #region Methods

        #region Construction

        public EaDataProviderPropertiesControl()
        {
            // Must run first, because every child control referenced below is created inside
            // InitializeComponent.
            InitializeComponent();

            mDataSourceNameView.ChangeIconLabel.Enabled = true;

            mFormulaAliasView.ChangeIconLabel.Enabled = true;
            _useDataSourceFormulaOptimizedCheckBox.Enabled = true;
            // mDataProvider is still null at this point, so this always evaluates to false.
            // SetDataProvider recomputes the value once a provider exists.
            _showScalingFactorCheckBox.Enabled = mDataProvider?.IsFormulaDriven ?? false;
            mRefreshDataEntryEnabledCheckBox.Enabled = true;

            mResetDataSourceCheckBox.Enabled = true;

            mDataSourceNameView.ChangeIconLabel.Click += EhChangeDataSourceClick;
            mFormulaAliasView.ChangeIconLabel.Click += EhChangeFormulaAliasClick;

            #region store settings to change object data

            mPropertyRefreshDataEntryEnabled.Name = "RefreshDataEntryEnabled";
            mPropertyRefreshDataEntryEnabled.Text = CoLanguageOptions.GetLocalizedText(
                "chk.RefreshDataEntryEnabled", "Refresh data entry enabled");

            mRefreshDataEntryEnabledCheckBox.Property = mPropertyRefreshDataEntryEnabled;

            mPropertyResetDataSource.Name = "ResetDataSource";
            mPropertyResetDataSource.Text = CoLanguageOptions.GetLocalizedText("chk.ResetDataSource",
                "Reset Data Source on Opening of Workbook");

            mResetDataSourceCheckBox.Property = mPropertyResetDataSource;

            // The name comes from a constant on CrDataProvider rather than a literal like the
            // other two properties.
            mResetTableDesignRules.Name = CrDataProvider.RESET_DATA_SOURCE_AND_TABLE_DESIGN;
            mResetTableDesignRules.Text = CoLanguageOptions.GetLocalizedText("chk.ResetDataSource",
                "Reset Data Source and Table Design Rules on Opening of Workbook");

            var lblDefRefr = CoLanguageOptions.GetLocalizedText("lbl.wbReSet.refr.DefRefreshDS", "Default Refresh Behaviour");
            var lblRest = CoLanguageOptions.GetLocalizedText("lbl.wbReSet.refr.RestDS", "Reset");
            var lblRestClearTD = CoLanguageOptions.GetLocalizedText("lbl.wbReSet.refr.RestDSClearTD", "Reset and Clear Design Rules");

            // The order of these three items matters. SetDataProvider selects them by index 0, 1
            // and 2, and the SelectedIndexChanged handler matches their string values.
            onOpenWorkBookResetBehaviorComboBox.Items.Add(new EaComboBoxItem<string>(lblDefRefr, "DefaultRefreshBehaviour"));
            onOpenWorkBookResetBehaviorComboBox.Items.Add(new EaComboBoxItem<string>(lblRest, "ResetDataSource"));
            onOpenWorkBookResetBehaviorComboBox.Items.Add(new EaComboBoxItem<string>(lblRestClearTD, "ResetDataSourceAndTableDesign"));
            // This raises SelectedIndexChanged, but the combo box's ControlCommandProcessor is
            // still null from InitializeComponent, so the handler sends no command.
            onOpenWorkBookResetBehaviorComboBox.SelectedIndex = 0;

            this.mResetDataSourceCheckBox.Visible = true;
            this.onOpenWorkBookResetBehaviorComboBox.Visible = false;
            this.mCommentsPanel.Visible = false;
            this.mDocFilterPanel.Visible = false;

            // After these lines the reset checkbox stays hidden and the behaviour combo box is
            // shown in its place. The two document panels remain hidden unless the storage check
            // below passes.
            this.mResetDataSourceCheckBox.Visible = false;
            this.onOpenWorkBookResetBehaviorComboBox.Visible = true;

            // Both document panels, and their button handlers, are set up only when
            // PreferredDocumentStorage is None. Otherwise they stay hidden and unwired.
            if (EaSession.Instance.PreferredDocumentStorage == CommentStorage.None)
            {
                this.mCommentsPanel.Visible = true;
                this.mCommentsPanel.Enabled = (EaSession.Instance.PreferredDocumentStorage == CommentStorage.None);
                this.mDocAppF4Button.Click += this.EhDocAppF4Button_Click;
            }
            if (EaSession.Instance.PreferredDocumentStorage == CommentStorage.None)
            {
                this.mDocFilterPanel.Visible = true;
                // InitializeDocFilterSplitButton subscribes a Click handler, so it is called only
                // from here to avoid duplicate subscriptions.
                this.InitializeDocFilterSplitButton();
            }

            this._useDataSourceFormulaOptimizedCheckBox.Visible = true;
            // The Click event is used instead of CheckedChanged. Setting Checked from code in
            // SetDataProvider does not raise Click, so only a user click sends the mode switch
            // command.
            this._useDataSourceFormulaOptimizedCheckBox.Click += UseDataSourceFormulaOptimizedCheckBox_OnClick;

            this.mRefreshDataEntryEnabledCheckBox.Visible = true;

            #endregion store settings to change object data

            this.mToolTip.SetToolTip(this.mDataSourceNameView.ChangeIconLabel, CoLanguageOptions.GetLocalizedText("ttp.pane.edDsName", "Change Data Source"));
            this.mToolTip.SetToolTip(this.mFormulaAliasView.ChangeIconLabel, CoLanguageOptions.GetLocalizedText("ttp.pane.edFormAlias", "Edit Formula Alias"));

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            // The protection check runs here at construction. It disables every editing entry
            // point, and SetDataProvider keeps these controls disabled while actions are forbidden.
            if (!ProtectionCheck.Instance.IsActionAllowed())
            {
                mDataSourceNameView.ChangeIconLabel.Enabled = false;
                mFormulaAliasView.ChangeIconLabel.Enabled = false;
                _useDataSourceFormulaOptimizedCheckBox.Enabled = false;
                _showScalingFactorCheckBox.Enabled = false;
                _showUnitsCheckBox.Enabled = false;
                mRefreshDataEntryEnabledCheckBox.Enabled = false;
                mResetDataSourceCheckBox.Enabled = false;
            }

            RefreshAccordingToTheme();

            // Subscribes to the session-wide processor as well, so the unsaved filter warning also
            // covers commands that run outside this control's own processor.
            RegisterCommandProcessorEventHandlers(EaSession.Instance.CommandManager.MainCommandProcessor);
        }

        /// <summary>
        /// A null processor is ignored. This lets the property setter and Dispose pass the current
        /// field even before it has ever been assigned.
        /// </summary>
        private void RegisterCommandProcessorEventHandlers(CoCommandProcessor commandProcessor)
        {
            if (null != commandProcessor)
            {
                commandProcessor.ProcessingStarted += ControlCommandProcessor_ProcessingStarted;
            }
        }

        /// <summary>
        /// With standard event semantics, removing a handler that was never added does nothing. The
        /// setter can therefore deregister the old value unconditionally.
        /// </summary>
        private void DeregisterCommandProcessorEventHandlers(CoCommandProcessor commandProcessor)
        {
            if (null != commandProcessor)
            {
                commandProcessor.ProcessingStarted -= ControlCommandProcessor_ProcessingStarted;
            }
        }

        /// <summary>
        /// Builds the split button's dropdown. Each item's Name is one of the two constants that
        /// EhSaveDocFilterSplitButtonMenu_Click compares, so renaming the constants keeps both
        /// places in step.
        /// </summary>
        private void InitializeDocFilterSplitButton()
        {
            this.mDocFilterSaveSplitButton.AutoSize = false;
            this.mDocFilterSaveSplitButton.Height = 22;
            this.mDocFilterSaveSplitButton.Click += this.EhSaveDocFilterSplitButton_Click;
            CnContextMenuStrip splitMenuCntxtMenuStrip = new CnContextMenuStrip();
            CnToolStripMenuItem docFilterSplitMenuItem = null;
            splitMenuCntxtMenuStrip.Items.Clear();

            docFilterSplitMenuItem = new CnToolStripMenuItem();
            docFilterSplitMenuItem.Name = cSplitButtonDocFilterSaveWorkbook;
            docFilterSplitMenuItem.Text = CoLanguageOptions.GetLocalizedText("btn.docFilter.SaveAll", "Save for this Workbook");
            docFilterSplitMenuItem.Enabled = true;
            splitMenuCntxtMenuStrip.Items.Add(docFilterSplitMenuItem);

            docFilterSplitMenuItem = new CnToolStripMenuItem();
            docFilterSplitMenuItem.Name = cSplitButtonDocFilterSaveDataSource;
            docFilterSplitMenuItem.Text = CoLanguageOptions.GetLocalizedText("btn.docFilter.SaveDS", "Save for this Data Source");
            docFilterSplitMenuItem.Enabled = true;
            splitMenuCntxtMenuStrip.Items.Add(docFilterSplitMenuItem);

            this.mDocFilterSaveSplitButton.SplitMenuStrip = splitMenuCntxtMenuStrip;
            splitMenuCntxtMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.EhSaveDocFilterSplitButtonMenu_Click);
        }

        /// <summary>
        /// The document filter last read as saved for the provider. It is the baseline that the
        /// TextChanged handler and the unsaved filter warning compare the combo box text against.
        /// </summary>
        private string _currentDocFilter = string.Empty;
        /// <summary>
        /// Raised while code itself writes the combo box text, so mDocFilterComboBox_TextChanged
        /// does not record that text as a user candidate.
        /// </summary>
        private bool _ignoreDocFilterComboBoxEvent_TextChanged = false;
        private const string cSplitButtonDocFilterSaveWorkbook = "SplitButtonDocFilterSaveWorkbook";
        private const string cSplitButtonDocFilterSaveDataSource = "SplitButtonDocFilterSaveDataSource";

        /// <summary>
        ///     Reads the available document filters of the data provider
        ///     and sets them as Items in the Combobox.
        ///     Furthermore, it initializes the visible value of the Combobox.
        /// </summary>
        private void InitializeDocFilterComboBox()
        {
            // The finally block clears the guard even if the service call or the provider throws.
            // Otherwise every later edit would be ignored.
            try
            {
                _ignoreDocFilterComboBoxEvent_TextChanged = true;
                // When GetDocumentFilters returns false, the current item list is kept unchanged.
                if (CrDocumentApplicationService.GetDocumentFilters(this.mDataProvider, out List<string> docFilters))
                {
                    var items = this.mDocFilterComboBox.Items;
                    items.Clear();
                    foreach (var docFilter in docFilters)
                    {
                        items.Add(docFilter);
                    }
                }
                // An unsaved candidate wins over the saved filter. For example, candidate "Q1" is
                // shown even when "Q0" is saved. A null candidate falls back to _currentDocFilter,
                // and an empty result blanks the text.
                string dpdf = this.mDataProvider.GetDocumentFilterCandidate();
                if (dpdf == null)
                {
                    dpdf = this._currentDocFilter;
                }
                if (string.IsNullOrEmpty(dpdf))
                {
                    this.mDocFilterComboBox.Text = string.Empty;
                    return;
                }
                this.mDocFilterComboBox.Text = dpdf;
            }
            finally
            {
                _ignoreDocFilterComboBoxEvent_TextChanged = false;
            }
        }

        /// <summary>
        ///     This method refreshes the layout design of the control (with the latest theme design set)
        /// </summary>
        private void RefreshAccordingToTheme()
        {
            var panelColor = CnThemeHelper.Taskpane.PanelBorderColor;
            mBorderPanel.BorderColor = panelColor;
        }

        /// <summary>
        /// For a checkbox, Checked is already toggled when Click is raised, so the branch reads the
        /// state the user just chose.
        /// </summary>
        private void UseDataSourceFormulaOptimizedCheckBox_OnClick(object sender, EventArgs e)
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                var command =
                    (EaCommandAsyRSwitchDataSourceMode)ControlCommandProcessor.GetCommandClone(
                        "dramevel.ip.bi.pioneer.excel.command.asyrSwitchDataSourceMode");
                // The target provider is taken from the command context's first view, not from
                // mDataProvider. If that model object is not an ICrDataProvider, the command gets
                // null.
                command.DataProvider = ControlCommandProcessor.CommandContext.FirstView.ModelObject as ICrDataProvider;
                if (_useDataSourceFormulaOptimizedCheckBox.Checked)
                {
                    command.DataSourceMode =
                        EaCommandAsyRSwitchDataSourceMode.DataSourceModeAsyR.Formula;
                    // The dependent checkboxes follow the chosen mode at once. SetDataProvider
                    // recalculates them later together with the protection check.
                    _showScalingFactorCheckBox.Enabled = true;
                    _showUnitsCheckBox.Enabled = true;
                }
                else
                {
                    command.DataSourceMode =
                        EaCommandAsyRSwitchDataSourceMode.DataSourceModeAsyR.Crosstab;
                    _showScalingFactorCheckBox.Enabled = false;
                    _showUnitsCheckBox.Enabled = false;
                }
                ControlCommandProcessor.DoExecuteCommand(command);
            });
        }

        /// <summary>
        /// Only the provider is passed; the checkbox state itself is not copied into the command.
        /// </summary>
        private void ShowScalingFactorCheckBox_OnClick(object sender, EventArgs e)
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                var command =
                    (EaCommandAsyRShowScalingFactor)ControlCommandProcessor.GetCommandClone(
                        "dramevel.ip.bi.pioneer.excel.command.asyrShowScalingFactor");
                command.DataProvider = ControlCommandProcessor.CommandContext.FirstView.ModelObject as ICrDataProvider;
                ControlCommandProcessor.DoExecuteCommand(command);
            });
        }

        private void ShowUnitsCheckBox_OnClick(object sender, EventArgs e)
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                var command =
                    (EaCommandAsyRShowUnits)ControlCommandProcessor.GetCommandClone(
                        "dramevel.ip.bi.pioneer.excel.command.asyrShowUnits");
                command.DataProvider = ControlCommandProcessor.CommandContext.FirstView.ModelObject as ICrDataProvider;
                ControlCommandProcessor.DoExecuteCommand(command);
            });
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #endregion Construction

        #region eventhandler

        /// <summary>
        /// Loads a provider into every field. It clears the document filter text under the guard
        /// before the null check. On null it returns early, so the labels keep the previous
        /// provider's values and the data source name view stays enabled.
        /// </summary>
        public void SetDataProvider(ICrDataProvider dp)
        {
            mDataProvider = dp;
            // Re-enabled on every call, because the relationship check below may have disabled it
            // for the previous provider.
            this.mDataSourceNameView.Enabled = true;

            this._ignoreDocFilterComboBoxEvent_TextChanged = true;
            this.mDocFilterComboBox.Text = this._currentDocFilter = string.Empty;
            this._ignoreDocFilterComboBoxEvent_TextChanged = false;

            if (dp == null)
            {
                return;
            }

            if (dp.DataSourceInfo != null)
            {
                mDataSourceNameView.ValueLabel.Text = mDataSourceNameView.Value = dp.DataSourceInfo.Name;
                mDataSourceTechnicalNameView.ValueLabel.Text = mDataSourceTechnicalNameView.Value = dp.DataSourceInfo.DisplayName;
                ISystemInfo systemInfo = dp.DataSourceInfo.SystemInfo;
                if (systemInfo != null)
                {
                    // For example, a system name "SYS " with a provider display name "Prov " gives
                    // "SYS @ Prov". A blank provider name leaves just "SYS".
                    var systemAlias = systemInfo.SystemName.Trim();
                    if (systemInfo.IsProvidedBySystemInfoProvider)
                    {
                        // The provider attached to the system info is used when it is an
                        // ICloudSystemInfo. Otherwise a lookup through the refresher is tried, and
                        // a null result adds no suffix.
                        var infoProvider = systemInfo.SystemInfoProvider as ICloudSystemInfo ?? dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider.SystemInfoFromSystemInfoProviderRefresher.FindProvider(systemInfo);
                        var providerName = infoProvider?.DisplayName;
                        systemAlias += string.IsNullOrWhiteSpace(providerName) ? string.Empty : $" @ {providerName.Trim()}";
                    }
                    mSystemAliasView.ValueLabel.Text = mSystemAliasView.Value = systemAlias;
                }
                else
                {
                    mSystemAliasView.ValueLabel.Text = mSystemAliasView.Value = CoLanguageOptions.GetLocalizedText("prp.NoSystem", "No System");
                }

                // When dimension synchronization has any relationship, changing the data source is
                // blocked by disabling the name view and its change icon.
                if (dp.DimensionSynchronizationState.HasAnyRelationship())
                {
                    mDataSourceNameView.Enabled = false;
                }
            }
            else
            {
                mDataSourceNameView.ValueLabel.Text = mDataSourceNameView.Value = CoLanguageOptions.GetLocalizedText("prp.NoDataSource", "No Data Source");
                mDataSourceTechnicalNameView.ValueLabel.Text = mDataSourceTechnicalNameView.Value = CoLanguageOptions.GetLocalizedText("prp.NoDataSource", "No Data Source");
                mFormulaAliasView.ValueLabel.Text = mFormulaAliasView.Value = dp.Key.StringValue;
                mSystemAliasView.ValueLabel.Text = mSystemAliasView.Value = CoLanguageOptions.GetLocalizedText("prp.NoSystem", "No System");
            }

            this.mFormulaAliasView.ValueLabel.Text = mFormulaAliasView.Value = dp.Key.StringValue;
            mPropertyRefreshDataEntryEnabled.BoolValue = dp.RefreshDataEntryEnabled.BoolValue;

            // ResetDataSource-Properties
            if (dp.ResetDataSource.BoolValue && !dp.ResetDataSourceAndTableDesignRules.BoolValue)
            {
                onOpenWorkBookResetBehaviorComboBox.SelectedIndex = 1;
            }
            else if (dp.ResetDataSource.BoolValue && dp.ResetDataSourceAndTableDesignRules.BoolValue)
            {
                onOpenWorkBookResetBehaviorComboBox.SelectedIndex = 2;
            }
            else
            {
                onOpenWorkBookResetBehaviorComboBox.SelectedIndex = 0;
            }

            // Defaults to true when there is no query view. Otherwise the query view must support
            // data entry. When a planning design-time system is known, it must also equal the
            // provider's system, so a query that supports entry on another system still gives
            // false.
            bool FlagEnable = true;
            if (dp.CrQueryView != null)
            {
                if (dp.CrQueryView.QueryView != null)
                {
                    FlagEnable = dp.CrQueryView.QueryView.supportsDataEntry();
                }
                if (FlagEnable &&
                    EaSession.Instance.ActiveWbApplication.PlanningSystemDesignTime != null &&
                    EaSession.Instance.ActiveWbApplication.PlanningSystemDesignTime.SystemInfo != null)
                {
                    FlagEnable = EaSession.Instance.ActiveWbApplication
                                       .PlanningSystemDesignTime.SystemInfo.Equals(dp.DataSourceInfo?.SystemInfo);
                }
            }

            // One protection result is read here and reused for every enable decision below.
            bool actionAllowed = ProtectionCheck.Instance.IsActionAllowed();
            mRefreshDataEntryEnabledCheckBox.Enabled = FlagEnable && actionAllowed;

            if (dp.CrQueryView?.QueryView != null)
            {
                _useDataSourceFormulaOptimizedCheckBox.Enabled = actionAllowed;
                _showScalingFactorCheckBox.Enabled = dp.IsFormulaDriven && actionAllowed;
                _showUnitsCheckBox.Enabled = dp.IsFormulaDriven && actionAllowed;
            }
            // These assignments run unconditionally, so the scaling and units enabled state always
            // ends up equal to IsFormulaDriven when actions are allowed, whatever the block above set.
            _useDataSourceFormulaOptimizedCheckBox.Checked = dp.IsFormulaDriven;

            _showScalingFactorCheckBox.Enabled = dp.IsFormulaDriven && actionAllowed;
            // Assigning Checked does not raise Click, so restoring these states sends no scaling
            // or units command.
            _showScalingFactorCheckBox.Checked = dp.ShowScalingFactorInAsyFormulaMode;
            _showUnitsCheckBox.Enabled = dp.IsFormulaDriven && actionAllowed;
            _showUnitsCheckBox.Checked = dp.ShowUnitsInAsyFormulaMode;

            IDocumentApplication docApplication = null;

            // Both document panels start disabled. The comments panel is enabled only when BW
            // documents are supported, and the filter panel only when a document application is
            // also assigned.
            this.mCommentsPanel.Enabled = this.mDocFilterPanel.Enabled = false;
            this.mDocAppTextBox.Text = "";

            if (CrDocumentApplicationService.IsBwDocumentsSupported(dp))
            {
                this.mCommentsPanel.Enabled = true;
                docApplication = CrDocumentApplicationService.TryGetAssignedDocumentApplication(dp);
                if (docApplication != null)
                {
                    this.mDocAppTextBox.Text = docApplication.getName();
                    this.mDocFilterPanel.Enabled = true;
                }
                if (this.mDocFilterPanel.Enabled)
                {
                    // _currentDocFilter must be read before InitializeDocFilterComboBox, which
                    // falls back to it when the provider has no candidate.
                    CrDocumentApplicationService.GetDocumentFilter(mDataProvider, out _currentDocFilter);
                    this.InitializeDocFilterComboBox();
                }
            }
        }


        /// <summary>
        /// Warns when an outer command starts while the filter text differs from the saved one. The
        /// save command itself and inner commands are skipped. With null eventArgs the lifted
        /// comparison null == false is false, so no warning is shown.
        /// </summary>
        private void ControlCommandProcessor_ProcessingStarted(object sender,
            CoProcessingStartedEventArgs eventArgs)
        {
            if (!(eventArgs?.Command is EaCommandSaveBWDocumentFilter))
            {
                if (eventArgs?.Command.IsInnerCommand == false)
                {
                    if (this.mDocFilterComboBox.Text != this._currentDocFilter)
                    {
                        var notificationMessage = CoLanguageOptions.GetLocalizedText(
                            "msg.UnsavedDocFilter", "Document Filter is not saved yet.");
                        EaSession.Instance.Messenger.Add(
                            new CoMessengerConfig(CoeMessageType.Warning,
                                notificationMessage), null);
                    }
                }
            }
        }

        private void EhDocAppF4Button_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                var cmd = (EaCommandChangeDocumentApplication)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.docAppF4");
                ControlCommandProcessor.DoExecuteCommand(cmd);
            });
        }

        /// <summary>
        /// Shows a modal alias editor inside a DPI context block and sends a change only on OK with
        /// a new value. The wait cursor is turned off because the action waits on the user's
        /// dialog.
        /// </summary>
        private void EhChangeFormulaAliasClick(object sender, EventArgs e)
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                var checker = new EaKeyCheckerDataProvider(
                    mDataProvider.Key.StringValue,
                    mDataProvider.ModelApplication);

                using (new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock(null))
                {
                    CnPropertyChangeControl propertyChangeControl = new CnPropertyChangeControl();
                    propertyChangeControl.InputChecker = checker;
                    propertyChangeControl.Property = mDataProvider.Key;
                    propertyChangeControl.Text = CoLanguageOptions.GetLocalizedText(
                        "lbl.FormulaAlias", "Formula Alias");
                    DialogResult result = propertyChangeControl.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                    CnSession.Instance.CheckThrowStoredException();

                    Application.DoEvents();

                    // The comparison is ordinal and case-sensitive. Re-entering "DP_1" sends
                    // nothing, but "dp_1" counts as a change.
                    if (result == DialogResult.OK &&
                        !mDataProvider.Key.StringValue.Equals(propertyChangeControl.ResultValue))
                    {
                        // The key is cloned so the provider's own property is not modified before
                        // the command applies the new value.
                        CoPropertyBase newKey = (CoPropertyBase)mDataProvider.Key.Clone();
                        newKey.Value = propertyChangeControl.ResultValue;

                        CrCommandMultiPropertyChange command =
                            (CrCommandMultiPropertyChange)ControlCommandProcessor.
                            GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                        command.SourceProperties.Add(newKey);
                        ControlCommandProcessor.DoExecuteCommand(command);
                    }
                    // Dispose is called only on the normal path. An exception from the dialog or
                    // the command skips it, though the using block still closes the DPI context.
                    propertyChangeControl.Dispose();
                }
            }, CoUseWaitCursorEnum.No);
        }

        private void EhChangeDataSourceClick(object sender, EventArgs e)
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                EaCommandGetDataSourceInfoChangeDataSource command =
                    (EaCommandGetDataSourceInfoChangeDataSource)ControlCommandProcessor.
                    GetCommandClone("dramevel.ip.bi.pioneer.core.command.getDataSourceInfoChangeDataSource");
                // Only the key string is handed over. The command resolves the provider and the
                // new data source itself.
                command.DataProviderKey = mDataProvider.Key.StringValue;
                ControlCommandProcessor.DoExecuteCommand(command);
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// The save command is sent without a DataProvider, which is what the "Save for this
        /// Workbook" menu item also reaches.
        /// </summary>
        protected void EhSaveDocFilterSplitButton_Click(object sender, EventArgs e)
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                EaCommandSaveBWDocumentFilter oCommand = (EaCommandSaveBWDocumentFilter)ControlCommandProcessor.GetCommandClone(CoSharedConstants.COMMAND_SAVE_DOC_FILTER);
                oCommand.DocumentFilter = this.mDocFilterComboBox.Text;
                ControlCommandProcessor.DoExecuteCommand(oCommand);
            });
        }

        /// <summary>
        /// Routes dropdown items by the Name set in InitializeDocFilterSplitButton. An item with
        /// any other name does nothing. The data source variant adds the provider key to the same
        /// command.
        /// </summary>
        protected void EhSaveDocFilterSplitButtonMenu_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == EaDataProviderPropertiesControl.cSplitButtonDocFilterSaveWorkbook)
            {
                this.EhSaveDocFilterSplitButton_Click(sender, e);
            }
            else if (e.ClickedItem.Name == EaDataProviderPropertiesControl.cSplitButtonDocFilterSaveDataSource)
            {
                CnSession.Instance.DoAmodalUserAction(() =>
                {
                    EaCommandSaveBWDocumentFilter oCommand = (EaCommandSaveBWDocumentFilter)ControlCommandProcessor.GetCommandClone(CoSharedConstants.COMMAND_SAVE_DOC_FILTER);
                    oCommand.DocumentFilter = this.mDocFilterComboBox.Text;
                    oCommand.DataProvider = this.mDataProvider.Key.StringValue;
                    ControlCommandProcessor.DoExecuteCommand(oCommand);
                });
            }
        }

        /// <summary>
        /// Does nothing while the combo box has no processor, as during construction. Otherwise it
        /// turns the chosen item into the two reset flags. For example, "ResetDataSource" gives
        /// true and false. Both properties are sent together in one multi-property command.
        /// </summary>
        private void onOpenWorkBookRefreshBehaviorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboSender = (CnComboBox)sender;
            if (onOpenWorkBookResetBehaviorComboBox.ControlCommandProcessor != null)
            {
                CrCommandMultiPropertyChange command = new CrCommandMultiPropertyChange(onOpenWorkBookResetBehaviorComboBox.ControlCommandProcessor);
                var item = (EaComboBoxItem<string>)comboSender.SelectedItem;
                switch (Convert.ToString(item.Value))
                {
                    case "ResetDataSource":
                        mPropertyResetDataSource.BoolValue = true;
                        mResetTableDesignRules.BoolValue = false;
                        break;
                    case "ResetDataSourceAndTableDesign":
                        mPropertyResetDataSource.BoolValue = true;
                        mResetTableDesignRules.BoolValue = true;
                        break;
                    default:
                        mPropertyResetDataSource.BoolValue = false;
                        mResetTableDesignRules.BoolValue = false;
                        break;
                }
                command.SourceProperties.Add(mPropertyResetDataSource);
                command.SourceProperties.Add(mResetTableDesignRules);
                if (command != null)
                {
                    onOpenWorkBookResetBehaviorComboBox.ControlCommandProcessor.DoExecuteCommand(command);
                }
            }
        }

        /// <summary>
        /// Records the user's unsaved filter on the provider. Returning to the saved text clears
        /// the candidate: with "A" saved, typing "AB" stores "AB", and going back to "A" stores
        /// null.
        /// </summary>
        private void mDocFilterComboBox_TextChanged(object sender, EventArgs e)
        {
            if (this._ignoreDocFilterComboBoxEvent_TextChanged)
            {
                return;
            }
            if (this.mDocFilterComboBox.Text == this._currentDocFilter)
            {
                this.mDataProvider.SetDocumentFilterCandidate(null);
                return;
            }
            this.mDataProvider.SetDocumentFilterCandidate(this.mDocFilterComboBox.Text);
        }

        #endregion eventhandler

        #region Dispose

        /// <summary>
        /// Unsubscribes from both processors before the base dispose, so neither processor keeps
        /// this control reachable through its event.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();

                DeregisterCommandProcessorEventHandlers(mControlCommandProcessor);
                DeregisterCommandProcessorEventHandlers(EaSession.Instance.CommandManager.MainCommandProcessor);
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components;
        private CnPropertyViewChangeable mDataSourceNameView;
        private CnPropertyView mDataSourceTechnicalNameView;
        private CnPropertyViewChangeable mFormulaAliasView;
        private CnPropertyView mSystemAliasView;
        private CnLabel onOpenWorkBookResetBehaviorComboBoxLabel;
        private CnCommandCheckBox mResetDataSourceCheckBox;
        private ToolTip mToolTip;
        private CnComboBox onOpenWorkBookResetBehaviorComboBox;
        private CnLabel mDocumentAppLabel;
        private CnTextBox mDocAppTextBox;
        private CnButton mDocAppF4Button;
        private CnPanel mCommentsPanel;
        private CnPanel mContentPanel;
        private CnRoundBorderControl mBorderPanel;
        private CnComboBox mDocFilterComboBox;
        private CnLabel mDocumentFilterLabel;
        private CnSplitButton mDocFilterSaveSplitButton;
        private CnPanel mDocFilterPanel;
        private CnCheckBox _showScalingFactorCheckBox;
        private CnCheckBox _showUnitsCheckBox;
        /// <summary>
        /// Moves the ProcessingStarted subscription from the old processor to the new one and
        /// passes the processor to the three command-bound controls. The filter combo box and split
        /// button are not given it.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get
            {
                return mControlCommandProcessor;
            }
            set
            {
                DeregisterCommandProcessorEventHandlers(mControlCommandProcessor);

                mControlCommandProcessor = value;
                RegisterCommandProcessorEventHandlers(mControlCommandProcessor);


                mRefreshDataEntryEnabledCheckBox.ControlCommandProcessor = mControlCommandProcessor;
                mResetDataSourceCheckBox.ControlCommandProcessor = mControlCommandProcessor;
                onOpenWorkBookResetBehaviorComboBox.ControlCommandProcessor = mControlCommandProcessor;
            }
        }

        /// <summary>
        /// Designer-built layout. It wires the reset combo box's SelectedIndexChanged handler and
        /// the scaling and units Click handlers here, so these are live before the constructor adds
        /// combo items or sets the selected index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mResetDataSourceCheckBox = new pioneer.controls.CommonControls.CnCommandCheckBox();
            this._useDataSourceFormulaOptimizedCheckBox = new pioneer.controls.CommonControls.CnCheckBox();
            this.mRefreshDataEntryEnabledCheckBox = new pioneer.controls.CommonControls.CnCommandCheckBox();
            this.mDataSourceNameView = new pioneer.controls.CommonControls.CnPropertyViewChangeable();
            this.mDataSourceTechnicalNameView = new pioneer.controls.CommonControls.CnPropertyView();
            this.mFormulaAliasView = new pioneer.controls.CommonControls.CnPropertyViewChangeable();
            this.mSystemAliasView = new pioneer.controls.CommonControls.CnPropertyView();
            this.onOpenWorkBookResetBehaviorComboBox = new pioneer.controls.CommonControls.CnComboBox();
            this.onOpenWorkBookResetBehaviorComboBoxLabel = new pioneer.controls.CommonControls.CnLabel();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mDocumentAppLabel = new pioneer.controls.CommonControls.CnLabel();
            this.mDocAppTextBox = new pioneer.controls.CommonControls.CnTextBox();
            this.mDocAppF4Button = new pioneer.controls.CommonControls.CnButton();
            this.mCommentsPanel = new pioneer.controls.CommonControls.CnPanel();
            this.mDocFilterPanel = new pioneer.controls.CommonControls.CnPanel();
            this.mDocFilterComboBox = new pioneer.controls.CommonControls.CnComboBox();
            this.mDocumentFilterLabel = new pioneer.controls.CommonControls.CnLabel();
            this.mDocFilterSaveSplitButton = new pioneer.controls.CommonControls.CnSplitButton();
            this.mContentPanel = new pioneer.controls.CommonControls.CnPanel();
            this._showScalingFactorCheckBox = new pioneer.controls.CommonControls.CnCheckBox();
            this._showUnitsCheckBox = new pioneer.controls.CommonControls.CnCheckBox();
            this.mBorderPanel = new pioneer.controls.exceptions.CnRoundBorderControl();
            ((System.ComponentModel.ISupportInitialize)(this.onOpenWorkBookResetBehaviorComboBox)).BeginInit();
            this.mCommentsPanel.SuspendLayout();
            this.mDocFilterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDocFilterComboBox)).BeginInit();
            this.mContentPanel.SuspendLayout();
            this.mBorderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mResetDataSourceCheckBox
            // 
            this.mResetDataSourceCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mResetDataSourceCheckBox.ControlCommandProcessor = null;
            this.mResetDataSourceCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mResetDataSourceCheckBox.Location = new System.Drawing.Point(3, 238);
            this.mResetDataSourceCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.mResetDataSourceCheckBox.Name = "mResetDataSourceCheckBox";
            this.mResetDataSourceCheckBox.Property = null;
            this.mResetDataSourceCheckBox.Size = new System.Drawing.Size(216, 17);
            this.mResetDataSourceCheckBox.TabIndex = 6;
            this.mResetDataSourceCheckBox.Text = "Reset Data Source on Opening of Workbook";
            this.mResetDataSourceCheckBox.TextKey = "chk.ResetDataSource";
            this.mResetDataSourceCheckBox.UseVisualStyleBackColor = true;
            this.mResetDataSourceCheckBox.UseWaitCursorEnum = CoUseWaitCursorEnum.No;
            // 
            // _useDataSourceFormulaOptimizedCheckBox
            // 
            this._useDataSourceFormulaOptimizedCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._useDataSourceFormulaOptimizedCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._useDataSourceFormulaOptimizedCheckBox.Location = new System.Drawing.Point(3, 161);
            this._useDataSourceFormulaOptimizedCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this._useDataSourceFormulaOptimizedCheckBox.Name = "_useDataSourceFormulaOptimizedCheckBox";
            this._useDataSourceFormulaOptimizedCheckBox.Size = new System.Drawing.Size(216, 17);
            this._useDataSourceFormulaOptimizedCheckBox.TabIndex = 5;
            this._useDataSourceFormulaOptimizedCheckBox.Text = "Use Data Source Formula-Optimized";
            this._useDataSourceFormulaOptimizedCheckBox.TextKey = "chk.UseDataSourceFormulaOpt";
            this._useDataSourceFormulaOptimizedCheckBox.UseVisualStyleBackColor = true;
            // 
            // mRefreshDataEntryEnabledCheckBox
            // 
            this.mRefreshDataEntryEnabledCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mRefreshDataEntryEnabledCheckBox.ControlCommandProcessor = null;
            this.mRefreshDataEntryEnabledCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mRefreshDataEntryEnabledCheckBox.Location = new System.Drawing.Point(3, 217);
            this.mRefreshDataEntryEnabledCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.mRefreshDataEntryEnabledCheckBox.Name = "mRefreshDataEntryEnabledCheckBox";
            this.mRefreshDataEntryEnabledCheckBox.Property = null;
            this.mRefreshDataEntryEnabledCheckBox.Size = new System.Drawing.Size(216, 17);
            this.mRefreshDataEntryEnabledCheckBox.TabIndex = 6;
            this.mRefreshDataEntryEnabledCheckBox.Text = "Planning: Open Data Source entry enabled";
            this.mRefreshDataEntryEnabledCheckBox.TextKey = "chk.RefreshDataEntryEnabled";
            this.mRefreshDataEntryEnabledCheckBox.UseVisualStyleBackColor = true;
            this.mRefreshDataEntryEnabledCheckBox.UseWaitCursorEnum = CoUseWaitCursorEnum.No;
            // 
            // mDataSourceNameView
            // 
            this.mDataSourceNameView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDataSourceNameView.HeaderTextKey = "lbl.DataSourceName";
            this.mDataSourceNameView.Location = new System.Drawing.Point(3, 3);
            this.mDataSourceNameView.Margin = new System.Windows.Forms.Padding(0);
            this.mDataSourceNameView.Name = "mDataSourceNameView";
            this.mDataSourceNameView.Size = new System.Drawing.Size(216, 30);
            this.mDataSourceNameView.TabIndex = 1;
            // 
            // mDataSourceTechnicalNameView
            // 
            this.mDataSourceTechnicalNameView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDataSourceTechnicalNameView.HeaderTextKey = "lbl.DataSourceTecName";
            this.mDataSourceTechnicalNameView.Location = new System.Drawing.Point(3, 42);
            this.mDataSourceTechnicalNameView.Margin = new System.Windows.Forms.Padding(0);
            this.mDataSourceTechnicalNameView.Name = "mDataSourceTechnicalNameView";
            this.mDataSourceTechnicalNameView.Size = new System.Drawing.Size(216, 30);
            this.mDataSourceTechnicalNameView.TabIndex = 2;
            // 
            // mFormulaAliasView
            // 
            this.mFormulaAliasView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mFormulaAliasView.HeaderTextKey = "lbl.FormulaAlias";
            this.mFormulaAliasView.Location = new System.Drawing.Point(3, 81);
            this.mFormulaAliasView.Margin = new System.Windows.Forms.Padding(0);
            this.mFormulaAliasView.Name = "mFormulaAliasView";
            this.mFormulaAliasView.Size = new System.Drawing.Size(216, 30);
            this.mFormulaAliasView.TabIndex = 3;
            // 
            // mSystemAliasView
            // 
            this.mSystemAliasView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSystemAliasView.HeaderTextKey = "lbl.SystemAlias";
            this.mSystemAliasView.Location = new System.Drawing.Point(3, 120);
            this.mSystemAliasView.Margin = new System.Windows.Forms.Padding(0);
            this.mSystemAliasView.Name = "mSystemAliasView";
            this.mSystemAliasView.Size = new System.Drawing.Size(216, 30);
            this.mSystemAliasView.TabIndex = 4;
            // 
            // onOpenWorkBookResetBehaviorComboBox
            // 
            this.onOpenWorkBookResetBehaviorComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.onOpenWorkBookResetBehaviorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.onOpenWorkBookResetBehaviorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.onOpenWorkBookResetBehaviorComboBox.ControlCommandProcessor = null;
            this.onOpenWorkBookResetBehaviorComboBox.DisableCommand = false;
            this.onOpenWorkBookResetBehaviorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.onOpenWorkBookResetBehaviorComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onOpenWorkBookResetBehaviorComboBox.Location = new System.Drawing.Point(3, 279);
            this.onOpenWorkBookResetBehaviorComboBox.Name = "onOpenWorkBookResetBehaviorComboBox";
            this.onOpenWorkBookResetBehaviorComboBox.Size = new System.Drawing.Size(213, 21);
            this.onOpenWorkBookResetBehaviorComboBox.TabIndex = 7;
            this.onOpenWorkBookResetBehaviorComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.onOpenWorkBookResetBehaviorComboBox.SelectedIndexChanged += new System.EventHandler(this.onOpenWorkBookRefreshBehaviorComboBox_SelectedIndexChanged);
            // 
            // onOpenWorkBookResetBehaviorComboBoxLabel
            // 
            this.onOpenWorkBookResetBehaviorComboBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.onOpenWorkBookResetBehaviorComboBoxLabel.AutoSize = true;
            this.onOpenWorkBookResetBehaviorComboBoxLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.onOpenWorkBookResetBehaviorComboBoxLabel.ImageListKey = "";
            this.onOpenWorkBookResetBehaviorComboBoxLabel.Location = new System.Drawing.Point(3, 260);
            this.onOpenWorkBookResetBehaviorComboBoxLabel.Name = "onOpenWorkBookResetBehaviorComboBoxLabel";
            this.onOpenWorkBookResetBehaviorComboBoxLabel.Size = new System.Drawing.Size(166, 13);
            this.onOpenWorkBookResetBehaviorComboBoxLabel.TabIndex = 10;
            this.onOpenWorkBookResetBehaviorComboBoxLabel.Text = "Behaviour on Opening Workbook";
            this.onOpenWorkBookResetBehaviorComboBoxLabel.TextKey = "lbl.wbReSet.refr.dptitle";
            // 
            // mDocumentAppLabel
            // 
            this.mDocumentAppLabel.AutoSize = true;
            this.mDocumentAppLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mDocumentAppLabel.ImageListKey = "";
            this.mDocumentAppLabel.Location = new System.Drawing.Point(0, 3);
            this.mDocumentAppLabel.Name = "mDocumentAppLabel";
            this.mDocumentAppLabel.Size = new System.Drawing.Size(84, 13);
            this.mDocumentAppLabel.TabIndex = 11;
            this.mDocumentAppLabel.Text = "Document Store";
            this.mDocumentAppLabel.TextKey = "lbl.DocAppAssigned";
            // 
            // mDocAppTextBox
            // 
            this.mDocAppTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDocAppTextBox.BorderColor = System.Drawing.Color.Empty;
            this.mDocAppTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mDocAppTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mDocAppTextBox.Location = new System.Drawing.Point(0, 19);
            this.mDocAppTextBox.Name = "mDocAppTextBox";
            this.mDocAppTextBox.ReadOnly = true;
            this.mDocAppTextBox.Size = new System.Drawing.Size(183, 20);
            this.mDocAppTextBox.TabIndex = 12;
            this.mDocAppTextBox.TextKey = "";
            // 
            // mDocAppF4Button
            // 
            this.mDocAppF4Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mDocAppF4Button.BorderColor = System.Drawing.Color.Empty;
            this.mDocAppF4Button.ImageListKey = "StructurePane_AddView";
            this.mDocAppF4Button.Location = new System.Drawing.Point(189, 17);
            this.mDocAppF4Button.Name = "mDocAppF4Button";
            this.mDocAppF4Button.Size = new System.Drawing.Size(24, 24);
            this.mDocAppF4Button.TabIndex = 13;
            this.mDocAppF4Button.TextKey = "";
            this.mDocAppF4Button.UseVisualStyleBackColor = true;
            // 
            // mCommentsPanel
            // 
            this.mCommentsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCommentsPanel.Controls.Add(this.mDocFilterPanel);
            this.mCommentsPanel.Controls.Add(this.mDocAppTextBox);
            this.mCommentsPanel.Controls.Add(this.mDocumentAppLabel);
            this.mCommentsPanel.Controls.Add(this.mDocAppF4Button);
            this.mCommentsPanel.Location = new System.Drawing.Point(3, 313);
            this.mCommentsPanel.Name = "mCommentsPanel";
            this.mCommentsPanel.Size = new System.Drawing.Size(216, 103);
            this.mCommentsPanel.TabIndex = 15;
            // 
            // mDocFilterPanel
            // 
            this.mDocFilterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDocFilterPanel.Controls.Add(this.mDocFilterComboBox);
            this.mDocFilterPanel.Controls.Add(this.mDocumentFilterLabel);
            this.mDocFilterPanel.Controls.Add(this.mDocFilterSaveSplitButton);
            this.mDocFilterPanel.Location = new System.Drawing.Point(0, 50);
            this.mDocFilterPanel.Name = "mDocFilterPanel";
            this.mDocFilterPanel.Size = new System.Drawing.Size(216, 50);
            this.mDocFilterPanel.TabIndex = 17;
            // 
            // mDocFilterComboBox
            // 
            this.mDocFilterComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.mDocFilterComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDocFilterComboBox.AutoCompleteMode = pioneer.controls.CommonControls.AutoCompleteMode.IgnoreCase;
            this.mDocFilterComboBox.ControlCommandProcessor = null;
            this.mDocFilterComboBox.DisableCommand = false;
            this.mDocFilterComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mDocFilterComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mDocFilterComboBox.Location = new System.Drawing.Point(0, 21);
            this.mDocFilterComboBox.Name = "mDocFilterComboBox";
            this.mDocFilterComboBox.Size = new System.Drawing.Size(162, 21);
            this.mDocFilterComboBox.TabIndex = 15;
            this.mDocFilterComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.mDocFilterComboBox.TextChanged += new System.EventHandler(this.mDocFilterComboBox_TextChanged);
            // 
            // mDocumentFilterLabel
            // 
            this.mDocumentFilterLabel.AutoSize = true;
            this.mDocumentFilterLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mDocumentFilterLabel.ImageListKey = "";
            this.mDocumentFilterLabel.Location = new System.Drawing.Point(0, 3);
            this.mDocumentFilterLabel.Name = "mDocumentFilterLabel";
            this.mDocumentFilterLabel.Size = new System.Drawing.Size(81, 13);
            this.mDocumentFilterLabel.TabIndex = 14;
            this.mDocumentFilterLabel.Text = "Document Filter";
            this.mDocumentFilterLabel.TextKey = "lbl.wbProp.Doc.Filter";
            // 
            // mDocFilterSaveSplitButton
            // 
            this.mDocFilterSaveSplitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mDocFilterSaveSplitButton.ArrowEnabled = true;
            this.mDocFilterSaveSplitButton.AutoSize = true;
            this.mDocFilterSaveSplitButton.ControlCommandProcessor = null;
            this.mDocFilterSaveSplitButton.ImageListKey = "PromptsDialog_Save";
            this.mDocFilterSaveSplitButton.Location = new System.Drawing.Point(168, 21);
            this.mDocFilterSaveSplitButton.Name = "mDocFilterSaveSplitButton";
            this.mDocFilterSaveSplitButton.Size = new System.Drawing.Size(45, 23);
            this.mDocFilterSaveSplitButton.TabIndex = 16;
            this.mDocFilterSaveSplitButton.TextKey = "";
            this.mDocFilterSaveSplitButton.UseVisualStyleBackColor = true;
            // 
            // mContentPanel
            // 
            this.mContentPanel.AutoScroll = true;
            this.mContentPanel.Controls.Add(this._showScalingFactorCheckBox);
            this.mContentPanel.Controls.Add(this._showUnitsCheckBox);
            this.mContentPanel.Controls.Add(this.mCommentsPanel);
            this.mContentPanel.Controls.Add(this.mResetDataSourceCheckBox);
            this.mContentPanel.Controls.Add(this.onOpenWorkBookResetBehaviorComboBox);
            this.mContentPanel.Controls.Add(this._useDataSourceFormulaOptimizedCheckBox);
            this.mContentPanel.Controls.Add(this.mRefreshDataEntryEnabledCheckBox);
            this.mContentPanel.Controls.Add(this.mDataSourceNameView);
            this.mContentPanel.Controls.Add(this.mDataSourceTechnicalNameView);
            this.mContentPanel.Controls.Add(this.mFormulaAliasView);
            this.mContentPanel.Controls.Add(this.mSystemAliasView);
            this.mContentPanel.Controls.Add(this.onOpenWorkBookResetBehaviorComboBoxLabel);
            this.mContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mContentPanel.Location = new System.Drawing.Point(2, 2);
            this.mContentPanel.Name = "mContentPanel";
            this.mContentPanel.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.mContentPanel.Size = new System.Drawing.Size(222, 423);
            this.mContentPanel.TabIndex = 16;
            // 
            // _showScalingFactorCheckBox
            // 
            this._showScalingFactorCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._showScalingFactorCheckBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._showScalingFactorCheckBox.Enabled = false;
            this._showScalingFactorCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._showScalingFactorCheckBox.Location = new System.Drawing.Point(10, 181);
            this._showScalingFactorCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this._showScalingFactorCheckBox.Name = "_showScalingFactorCheckBox";
            this._showScalingFactorCheckBox.Size = new System.Drawing.Size(216, 17);
            this._showScalingFactorCheckBox.TabIndex = 8;
            this._showScalingFactorCheckBox.Text = "Show Number Format in Cells";
            this._showScalingFactorCheckBox.TextKey = "cmd.Asyr.ShowScalingFactor";
            this._showScalingFactorCheckBox.UseVisualStyleBackColor = true;
            this._showScalingFactorCheckBox.Click += ShowScalingFactorCheckBox_OnClick;
            // 
            // _showUnitsCheckBox
            // 
            this._showUnitsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._showUnitsCheckBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._showUnitsCheckBox.Enabled = false;
            this._showUnitsCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._showUnitsCheckBox.Location = new System.Drawing.Point(10, 198);
            this._showUnitsCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this._showUnitsCheckBox.Name = "_showUnitsCheckBox";
            this._showUnitsCheckBox.Size = new System.Drawing.Size(216, 17);
            this._showUnitsCheckBox.TabIndex = 9;
            this._showUnitsCheckBox.Text = "Show Units in Cells";
            this._showUnitsCheckBox.TextKey = "cmd.Asyr.ShowUnits";
            this._showUnitsCheckBox.UseVisualStyleBackColor = true;
            this._showUnitsCheckBox.Click += ShowUnitsCheckBox_OnClick;
            // 
            // mBorderPanel
            // 
            this.mBorderPanel.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mBorderPanel.Controls.Add(this.mContentPanel);
            this.mBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.mBorderPanel.Name = "mBorderPanel";
            this.mBorderPanel.Padding = new System.Windows.Forms.Padding(2);
            this.mBorderPanel.RoundBorder = false;
            this.mBorderPanel.Size = new System.Drawing.Size(226, 427);
            this.mBorderPanel.TabIndex = 16;
            // 
            // EaDataProviderPropertiesControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mBorderPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EaDataProviderPropertiesControl";
            this.Size = new System.Drawing.Size(226, 427);
            ((System.ComponentModel.ISupportInitialize)(this.onOpenWorkBookResetBehaviorComboBox)).EndInit();
            this.mCommentsPanel.ResumeLayout(false);
            this.mCommentsPanel.PerformLayout();
            this.mDocFilterPanel.ResumeLayout(false);
            this.mDocFilterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDocFilterComboBox)).EndInit();
            this.mContentPanel.ResumeLayout(false);
            this.mContentPanel.PerformLayout();
            this.mBorderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Dispose

        #endregion Methods
    }
}
