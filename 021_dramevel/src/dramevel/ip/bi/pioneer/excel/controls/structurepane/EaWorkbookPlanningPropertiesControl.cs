/*
 * Fills and drives the planning section of a workbook's structure pane: a write-back system
 * drop-down, a cell-locking drop-down, a planning-model name with assign and remove buttons, and
 * two checkboxes. SetWorkbook is the entry point. It stores the workbook model, rebuilds both
 * drop-downs and the model row, sets the checkboxes from the model, and then applies the
 * protection check, with mIgnoreEvents raised so that setting the checkboxes issues no commands.
 * User actions go back as commands through ControlCommandProcessor, which must be assigned before
 * any button or checkbox is used. A ProcessingStarted subscription watches cell-locking changes
 * and posts a success message when the locking value actually changes.
 */
using System;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
        public partial class EaWorkbookPlanningPropertiesControl : System.Windows.Forms.UserControl, ICnThemedControl
        {
                #region Members

                /// <summary>
                /// Workbook model shown by the control. It is assigned only in SetWorkbook and may
                /// be null, so the refresh helpers test it before use, while the event handlers
                /// assume it is set.
                /// </summary>
                private EaModelWbApplication mWbApp;
                /// <summary>
                /// Processor that receives this control's commands. The setter also passes it to
                /// both command combo boxes.
                /// </summary>
                private CoCommandProcessor mControlCommandProcessor;
                /// <summary>
                /// Pane whose property-ignore list the checkbox handlers fill for the duration of
                /// one command. It must be set before a checkbox is toggled.
                /// </summary>
                private EaStructurePane mStructurePane;
                /// <summary>
                /// Property bound to the write-back system combo box. Its SystemInfo is the entry
                /// the combo shows as selected.
                /// </summary>
                private CoPropertySystemInfo mPlanningSystem;
                /// <summary>
                /// Property bound to the cell-locking combo box. Its name "CellLocking" matches the
                /// name ControlCommandProcessor_ProcessingStarted filters on.
                /// </summary>
                private CoPropertyString mCellLocking;

                /// <summary>
                /// Set to true while SetWorkbook writes the checkboxes, so the CheckedChanged
                /// handlers return at once instead of sending the same value back as a command.
                /// </summary>
                private bool mIgnoreEvents;

                #endregion

                #region Constructor

                /// <summary>
                /// Builds the designer controls first, because the steps below bind properties to
                /// combo boxes that exist only after InitializeComponent has run.
                /// </summary>
                public EaWorkbookPlanningPropertiesControl()
                {
                        this.InitializeComponent();

                        // Binds a property named "PlanningSystemDesignTime" to the system combo
                        // box. The localized label falls back to the given English text when no
                        // translation exists.
                        this.mPlanningSystem = new CoPropertySystemInfo();
                        this.mPlanningSystem.Name = "PlanningSystemDesignTime";
                        this.mPlanningSystem.Text = CoLanguageOptions.GetLocalizedText("lbl.PlanningSystem", "System for Data Write Back");
                        this.mPlanSystemComboBox.Property = mPlanningSystem;

                        // Binds the cell-locking property to its combo box.
                        // UpdateCellLockingDropDown later fills the items and sets the value
                        // through this property.
                        this.mCellLocking = new CoPropertyString();
                        this.mCellLocking.Name = "CellLocking";
                        this.mCellLocking.Text = CoLanguageOptions.GetLocalizedText("lbl.CellLocking", "Cell Locking");
                        this.mCellLockingComboBox.Property = mCellLocking;

                        // Applies the task-pane theme to the system combo box only. The
                        // cell-locking combo box keeps its designer settings.
                        this.mPlanSystemComboBox.FlatStyle = CnThemeHelper.Taskpane.ComboBoxFlatStyle;
                        this.mPlanSystemComboBox.FlatBorderColor = CnThemeHelper.Taskpane.ComboBoxBorderColor;
                        this.RegisterThemeChanged();

                        // Font-based scaling is set here in code rather than in the designer file.
                        // It uses the 6x13 base that the designer sizes assume.
                        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

                        // Both image buttons carry no text, so these tooltips are the only label
                        // the user sees for them.
                        this.mToolTip.SetToolTip(this.cnBtnSelectModel, CoLanguageOptions.GetLocalizedText("ttp.pane.plSelectPlModel", "Select Planning Model"));
                        this.mToolTip.SetToolTip(this.cnBtnDeleteModel, CoLanguageOptions.GetLocalizedText("ttp.pane.plRemovePlModel", "Remove Planning Model"));

                        // Subscribes to the session's main processor from construction onward.
                        // This registration is separate from the one made through
                        // ControlCommandProcessor, and the setter does not undo it.
                        this.RegisterCommandProcessorEventHandlers( main.EaSession.Instance.CommandManager.MainCommandProcessor );
                }

                #endregion

                #region Properties



                /// <summary>
                /// Command processor used for every command this control issues. The select and
                /// remove buttons and both checkbox handlers dereference it without a null check.
                /// </summary>
                public CoCommandProcessor ControlCommandProcessor
                {
                        get
                        {
                                return this.mControlCommandProcessor;
                        }
                        set
                        {
                                // Unsubscribes the processor assigned before this one, so one
                                // control never listens to two replaced processors. The helper
                                // ignores null, which covers the first assignment.
                                this.DeregisterCommandProcessorEventHandlers( this.mControlCommandProcessor );

                                this.mControlCommandProcessor = value;
                                this.RegisterCommandProcessorEventHandlers( this.mControlCommandProcessor );

                                this.mPlanSystemComboBox.ControlCommandProcessor = this.mControlCommandProcessor;
                                this.mCellLockingComboBox.ControlCommandProcessor = this.mControlCommandProcessor;
                        }
                }



                /// <summary>
                /// Adds the ProcessingStarted handler. A null processor is skipped, so callers can
                /// pass an unassigned value.
                /// </summary>
                private void RegisterCommandProcessorEventHandlers( CoCommandProcessor commandProcessor )
                {
                        if ( commandProcessor != null )
                        {
                                commandProcessor.ProcessingStarted += this.ControlCommandProcessor_ProcessingStarted;
                        }
                }



                /// <summary>
                /// Mirror of RegisterCommandProcessorEventHandlers. It removes the handler and does
                /// nothing for null.
                /// </summary>
                private void DeregisterCommandProcessorEventHandlers( CoCommandProcessor commandProcessor )
                {
                        if ( commandProcessor != null )
                        {
                                commandProcessor.ProcessingStarted -= this.ControlCommandProcessor_ProcessingStarted;
                        }
                }



                /// <summary>
                /// Reacts as a command starts, before it has run, so mWbApp still holds the old
                /// cell-locking value to compare against. Only the first source property of a
                /// multi-property change is examined.
                /// </summary>
                private void ControlCommandProcessor_ProcessingStarted( Object sender, CoProcessingStartedEventArgs eventArgs )
                {
                        // The cast with "as" yields null for any other command type, and such
                        // commands are ignored.
                        core.commands.CrCommandMultiPropertyChange command = eventArgs.Command as core.commands.CrCommandMultiPropertyChange;

                        if ( command == null )
                                return;

                        // An empty property list has no first entry to read, so the handler stops
                        // here.
                        if ( command.SourceProperties.Count <= 0 )
                                return;

                        CoPropertyBase property = command.SourceProperties[0];
                        var value = property.Value;

                        // Only changes to a property named "CellLocking" are of interest. Every
                        // other property change ends here.
                        if ( !property.Name.Equals( "CellLocking" ) )
                                return;

                        // Continues only for the three explicit locking values. A change to the
                        // Default value, or to any other string, posts no message. Example:
                        // workbook value "None" and command value "BackendPerQuery" pass this test
                        // and the next one, so the message is posted. A command value of "None"
                        // against a workbook value of "None" stops at the next check.
                        if (
                                !Object.Equals( value, DataAreaConstants.ValueLocking.None.ToString() ) &&
                                !Object.Equals( value, DataAreaConstants.ValueLocking.BackendAllQueries.ToString() ) &&
                                !Object.Equals( value, DataAreaConstants.ValueLocking.BackendPerQuery.ToString() ) )
                                return;

                        // A cell-locking command that starts before SetWorkbook has been called
                        // compares against null here.
                        if ( Object.Equals( value, this.mWbApp?.CellLocking.StringValue ) )
                                return;

                        // Message number passed unchanged to the messenger as a success message.
                        int messageNumber = 114224;
                        CoMessengerConfig config = new CoMessengerConfig( CoeMessageType.Success, messageNumber );

                        EaSession.Instance.Messenger.Add( config );
                }

                /// <summary>
                /// Structure pane that hosts this control. The checkbox handlers need it for the
                /// ignore list.
                /// </summary>
                public EaStructurePane StructurePane
                {
                        get { return this.mStructurePane; }
                        set { this.mStructurePane = value; }
                }

                #endregion

                #region Methods

                /// <summary>
                /// Rebinds the control to a workbook, or to null, and can be called again for each
                /// new workbook. Every control is first enabled, so a lock left by a previous
                /// protected workbook is cleared. The helpers then disable what does not apply, and
                /// the protection check runs last so that it overrides every earlier enable.
                /// </summary>
                public void SetWorkbook( EaModelWbApplication iWbApp )
                {
                        // Activate all controls.
                        this.mPlanSystemComboBox.Enabled = true;
                        // The checkboxes and the model text box are not touched by the helpers
                        // below, so this reset is what restores them after an earlier protected
                        // workbook.
                        this.mCellLockingComboBox.Enabled = true;
                        this.mPlanningModeCheckbox.Enabled = true;
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.Enabled = true;
                        this.cnBtnDeleteModel.Enabled = true;
                        this.cnBtnSelectModel.Enabled = true;
                        this.cnTxtbModelName.Enabled = true;

                        // The workbook must be stored before the helpers run, because all of them
                        // read mWbApp.
                        this.mWbApp = iWbApp;
                        // Raised before the checkboxes are assigned below. Otherwise the Checked
                        // setters would raise CheckedChanged and send commands back to the
                        // workbook.
                        this.mIgnoreEvents = true;

                        // Order matters: the drop-down helpers and SetPlanningModel set their own
                        // Enabled states, and the protection block further down must come after
                        // them to have the final word.
                        this.UpdatePlanningSystemDropDown();

                        this.UpdateCellLockingDropDown();

                        this.SetPlanningModel();

                        this.UpdatePlanningControlVisibility();

                        // The comparison with "== true" turns a null workbook into an unchecked
                        // box instead of a null value.
                        this.mPlanningModeCheckbox.Checked = this.mWbApp?.PlanningModeSetToChangeMode.BoolValue == true;

                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.Checked = this.mWbApp?.RefreshPlanningObjectsOnRefreshAll.BoolValue == true;

                        // When the protection check disallows actions, every interactive control
                        // is disabled. The panels themselves are left as
                        // UpdatePlanningControlVisibility set them.
                        if ( !core.utils.ProtectionCheck.Instance.IsActionAllowed() )
                        {
                                this.mPlanSystemComboBox.Enabled = false;
                                this.mCellLockingComboBox.Enabled = false;
                                this.mPlanningModeCheckbox.Enabled = false;
                                this.mRefreshPlanningObjectsOnRefreshAllCheckbox.Enabled = false;
                                this.cnBtnDeleteModel.Enabled = false;
                                this.cnBtnSelectModel.Enabled = false;
                                this.cnTxtbModelName.Enabled = false;
                        }

                        // Lowered only after every programmatic change, so from here on real user
                        // toggles send commands.
                        this.mIgnoreEvents = false;
                }

                #region Private Methods

                /// <summary>
                /// Enables or disables the two planning panels as a whole from the planning check.
                /// Both panels always stay visible, so the user sees disabled controls rather than
                /// a gap.
                /// </summary>
                private void UpdatePlanningControlVisibility()
                {
                        bool planningEnabled = core.utils.PlanningCheck.Instance.GetEnablementRespectingSac();

                        this.pnlRefreshPlanningObjects.Enabled = planningEnabled;
                        this.pnlCellLockingAndPlanningModel.Enabled = planningEnabled;

                        this.pnlRefreshPlanningObjects.Visible = true;
                        this.pnlCellLockingAndPlanningModel.Visible = true;
                }

                /// <summary>
                /// Clones the registered assign-planning-model command and runs it through
                /// ControlCommandProcessor inside the session's amodal user-action wrapper. The
                /// clone gives each click its own command instance.
                /// </summary>
                private void cnBtnSelectModel_Click(object sender, System.EventArgs e)
                {
                        dramevel.ip.bi.pioneer.controls.main.CnSession.Instance.DoAmodalUserAction( delegate()
                        {
                                EaCommandAssignPlanningModel cmd = (EaCommandAssignPlanningModel) this.ControlCommandProcessor.GetCommandClone( "dramevel.ip.bi.pioneer.core.command.assignplanningmodel" );
                                this.ControlCommandProcessor.DoExecuteCommand( cmd );
                        });
                }

                /// <summary>
                /// Uses the same assign command as the select button but sets IsNewModel to false
                /// before running it. That flag is the only difference between assigning a model
                /// and removing one.
                /// </summary>
                private void cnBtnDeleteModel_Click(object sender, System.EventArgs e)
                {
                        dramevel.ip.bi.pioneer.controls.main.CnSession.Instance.DoAmodalUserAction( delegate()
                        {
                                EaCommandAssignPlanningModel cmd = (EaCommandAssignPlanningModel) this.ControlCommandProcessor.GetCommandClone( "dramevel.ip.bi.pioneer.core.command.assignplanningmodel" );
                                cmd.IsNewModel = false;
                                this.ControlCommandProcessor.DoExecuteCommand( cmd );
                        });
                }

                /// <summary>
                /// Turns the checkbox toggle into a multi-property change on the workbook. The new
                /// value is derived from the model, not from the checkbox: a model value of false
                /// yields a source property of true.
                /// </summary>
                private void EhPlanningMode_CheckedChanged(object sender, System.EventArgs e)
                {
                        if ( this.mIgnoreEvents )
                        {
                                return;
                        }

                        // Runs inside the session's control user-action wrapper, with a wait
                        // cursor chosen by WhenCallback0, like the designer setting on the combo
                        // boxes.
                        EaSession.Instance.DoControlUserAction( this, delegate()
                        {
                                try
                                {
                                        // Puts the workbook property on the structure pane's
                                        // ignore list while the command runs. The finally block
                                        // below takes it off again even when the command throws.
                                        this.mStructurePane.AddPropertyToBeIgnored( this.mWbApp.PlanningModeSetToChangeMode );

                                        core.commands.CrCommandMultiPropertyChange command = (core.commands.CrCommandMultiPropertyChange) this.ControlCommandProcessor.GetCommandClone( "dramevel.ip.bi.pioneer.common.command.MultiPropertyChange" );

                                        command.TargetModels.Add( this.mWbApp );

                                        // Works on a clone, so the workbook property itself
                                        // changes only through the command.
                                        CoPropertyBool sourceProperty = (CoPropertyBool) this.mWbApp.PlanningModeSetToChangeMode.Clone();
                                        sourceProperty.BoolValue = !this.mWbApp.PlanningModeSetToChangeMode.BoolValue;

                                        command.SourceProperties.Add( sourceProperty );
                                       
                                        this.ControlCommandProcessor.DoExecuteCommand( command );
                                }
                                finally
                                {
                                        this.mStructurePane.RemovePropertyToBeIgnored( this.mWbApp.PlanningModeSetToChangeMode );
                                }

                        }, common.cursor.CoUseWaitCursorEnum.WhenCallback0 );
                }

                /// <summary>
                /// Same flow as EhPlanningMode_CheckedChanged, applied to the
                /// refresh-planning-objects flag: ignore-list entry, a command carrying the
                /// inverted model value, and removal from the list in finally.
                /// </summary>
                private void RefreshPlanningObjectsOnRefreshAllCheckbox_CheckedChanged(object sender, System.EventArgs e)
                {
                        if ( this.mIgnoreEvents )
                        {
                                return;
                        }

                        EaSession.Instance.DoControlUserAction( this, delegate()
                        {
                                try
                                {
                                        this.mStructurePane.AddPropertyToBeIgnored( this.mWbApp.RefreshPlanningObjectsOnRefreshAll );

                                        core.commands.CrCommandMultiPropertyChange command = (core.commands.CrCommandMultiPropertyChange) this.ControlCommandProcessor.GetCommandClone( "dramevel.ip.bi.pioneer.common.command.MultiPropertyChange" );

                                        command.TargetModels.Add( this.mWbApp );

                                        CoPropertyBool sourceProperty = (CoPropertyBool) this.mWbApp.RefreshPlanningObjectsOnRefreshAll.Clone();
                                        sourceProperty.BoolValue = !this.mWbApp.RefreshPlanningObjectsOnRefreshAll.BoolValue;

                                        command.SourceProperties.Add( sourceProperty );
                                       
                                        this.ControlCommandProcessor.DoExecuteCommand( command );
                                }
                                finally
                                {
                                        this.mStructurePane.RemovePropertyToBeIgnored( this.mWbApp.RefreshPlanningObjectsOnRefreshAll );
                                }

                        }, common.cursor.CoUseWaitCursorEnum.WhenCallback0 );
                }

                private void RegisterThemeChanged()
                {
                }

                /// <summary>
                /// Re-applies the theme to the system combo box. FlatStyle is set to Flat outright
                /// here, while the constructor takes it from the theme helper. Only the border
                /// color follows the theme in both places.
                /// </summary>
                public void RefreshAccordingToTheme()
                {
                        this.mPlanSystemComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        this.mPlanSystemComboBox.FlatBorderColor = CnThemeHelper.Taskpane.ComboBoxBorderColor;
                }

                /// <summary>
                /// Rebuilds the write-back system list from four sources in this order: the
                /// workbook's design-time system, data providers whose system supports planning,
                /// planning-object usages, and the planning model. It then selects the design-time
                /// system. The combo is enabled only when at least one entry was added.
                /// </summary>
                private void UpdatePlanningSystemDropDown()
                {
                        // Clears the selection, items and text before rebuilding. Any failure
                        // during this reset is swallowed, so a fresh list is still built.
                        try
                        {
                                this.mPlanningSystem.SystemInfo = null;
                                this.mPlanSystemComboBox.Items.Clear();
                                this.mPlanSystemComboBox.Text = string.Empty;
                                this.mPlanSystemComboBox.UpdateText( false );
                        }
                        catch ( Exception )
                        {
                                // Ignore.
                        }

                        // With no workbook the combo stays empty and disabled. The method returns
                        // before any workbook member is read.
                        if ( this.mWbApp == null )
                        {
                                this.mPlanSystemComboBox.Enabled = false;
                                common.Logging.CoLogger.Write( "PLAN: WbApp is null.", common.Logging.CoLogger.Severity.Path );
                                return;
                        }

                        // The design-time system is added first, before any duplicate checks run,
                        // so it always appears when it is set.
                        if ( this.mWbApp.PlanningSystemDesignTime?.SystemInfo != null )
                        {
                                CoPropertySystemInfo property = new CoPropertySystemInfo();
                                property.SystemInfo = this.mWbApp.PlanningSystemDesignTime.SystemInfo;
                                property.ValueText = property.SystemInfo.SystemId;

                                this.mPlanSystemComboBox.Items.Add( property );
                        }

                        // Planning objects and the planning model are read only inside this block,
                        // so a workbook without a data provider manager lists at most its
                        // design-time system.
                        if ( this.mWbApp.DataProviderManager != null )
                        {
                                foreach ( core.models.ICrDataProvider dataProvider in this.mWbApp.DataProviderManager )
                                {
                                        common.connectivity.interfaces.ISystemInfo systemInfo = null;

                                        {
                                                // Providers with no data source info, or no system
                                                // on it, yield null here and are dropped by the
                                                // SupportsPlanning check below.
                                                common.connectivity.interfaces.ISystemInfoHolder systemInfoHolder = dataProvider.DataSourceInfo;
                                                systemInfo = systemInfoHolder?.SystemInfo;
                                        }

                                        if ( systemInfo?.SupportsPlanning != true )
                                                continue;

                                        // Each candidate is a new CoPropertySystemInfo, so the
                                        // Contains check below skips duplicates only if that
                                        // type's Equals compares the wrapped system rather than
                                        // the reference.
                                        CoPropertySystemInfo property = new CoPropertySystemInfo();
                                        property.SystemInfo = systemInfo;

                                        if ( this.mPlanSystemComboBox.Items.Contains( property ) )
                                                continue;

                                        // The add sits in a try block so that one bad provider is
                                        // logged and skipped without losing the rest of the list.
                                        try
                                        {
                                                property.ValueText = property.SystemInfo.SystemId;
                                                this.mPlanSystemComboBox.Items.Add( property );

                                                common.Logging.CoLogger.Write( "PLAN: Add data provider to PlanSystem Combobox", common.Logging.CoLogger.Severity.Verbose );
                                                this.LogSystemDropDownEntry( systemInfo );
                                        }
                                        catch ( Exception ex )
                                        {
                                                common.Logging.CoLogger.Write( string.Format( "PLAN: Error while Data source info to Combobox: {0}", ex ), common.Logging.CoLogger.Severity.Error );
                                        }
                                }

                                {
                                        // Reads PlanningObjectManager without a null check, unlike
                                        // the other workbook members used here.
                                        common.Logging.CoLogger.Write( string.Format( "PLAN: Trying to add {0} planning objects from PlanningObjectManager.", this.mWbApp.PlanningObjectManager.Count ), common.Logging.CoLogger.Severity.Verbose );

                                        // Planning-object usages with no object info are skipped.
                                        // A usage whose object has no system info is logged but
                                        // still processed: reading SystemId then throws, and the
                                        // catch below logs that entry and skips it.
                                        foreach ( core.models.CrPlanningObjectUsage pou in this.mWbApp.PlanningObjectManager )
                                        {
                                                // Skip broken planning objects.
                                                if ( pou.ObjectInfo == null )
                                                {
                                                        common.Logging.CoLogger.Write( "PLAN: Found a planning object with null object info.", common.Logging.CoLogger.Severity.Path );
                                                        continue;
                                                }

                                                if ( pou.ObjectInfo.SystemInfo == null )
                                                {
                                                        common.Logging.CoLogger.Write( "PLAN: System info is null in planning object " + pou.ObjectInfo.Id + " (" + pou.ObjectInfo.Name + ")", common.Logging.CoLogger.Severity.Path );
                                                }

                                                // The entry is built before the duplicate check. Its
                                                // ValueText is set only after the check, inside the
                                                // try block.
                                                CoPropertySystemInfo backendItem = new CoPropertySystemInfo();
                                                backendItem.SystemInfo = pou.ObjectInfo.SystemInfo;

                                                if ( !this.mPlanSystemComboBox.Items.Contains( backendItem ) )
                                                {
                                                        try
                                                        {
                                                                backendItem.ValueText = backendItem.SystemInfo.SystemId;
                                                                this.mPlanSystemComboBox.Items.Add( backendItem );

                                                                common.Logging.CoLogger.Write( "PLAN: Added planning object usage '" + pou.ObjectInfo.Name + "' to PlanSystem Combobox", common.Logging.CoLogger.Severity.Verbose );
                                                                this.LogSystemDropDownEntry( pou.ObjectInfo.SystemInfo );
                                                        }
                                                        catch ( Exception ex )
                                                        {
                                                                common.Logging.CoLogger.Write( string.Format( "PLAN: Error while adding planning object to Combobox: {0}", ex ), common.Logging.CoLogger.Severity.Error );
                                                        }
                                                }

                                                common.Logging.CoLogger.Write( string.Format( "PLAN: Planning combo contains {0} items.", this.mPlanSystemComboBox.Items.Count ), common.Logging.CoLogger.Severity.Verbose );
                                        }
                                }


                                // The planning model's system is the last source added. A workbook
                                // without a model only logs its document name here.
                                if ( this.mWbApp.PlanningModel != null )
                                {
                                        common.Logging.CoLogger.Write( "PLAN: Trying to add PlanningModel.", common.Logging.CoLogger.Severity.Verbose );

                                        CoPropertySystemInfo backendItem = new CoPropertySystemInfo();
                                        // Follows the same pattern as the planning objects: a new
                                        // wrapper, a duplicate check, then a guarded add. A model
                                        // without system info fails at SystemId and is only
                                        // logged.
                                        backendItem.SystemInfo = this.mWbApp.PlanningModel.SystemInfo;

                                        if ( !this.mPlanSystemComboBox.Items.Contains( backendItem ) )
                                        {
                                                try
                                                {
                                                        backendItem.ValueText = backendItem.SystemInfo.SystemId;
                                                        this.mPlanSystemComboBox.Items.Add( backendItem );

                                                        common.Logging.CoLogger.Write( "PLAN: Add planning model to PlanSystem Combobox", common.Logging.CoLogger.Severity.Verbose );
                                                        this.LogSystemDropDownEntry( this.mWbApp.PlanningModel.SystemInfo );
                                                }
                                                catch ( Exception ex )
                                                {
                                                        common.Logging.CoLogger.Write( string.Format( "PLAN: Error while adding planning model to Combobox: {0}", ex ), common.Logging.CoLogger.Severity.Error );
                                                }
                                        }

                                        common.Logging.CoLogger.Write( string.Format( "PLAN: Planning Combo contains {0} items.", this.mPlanSystemComboBox.Items.Count ), common.Logging.CoLogger.Severity.Verbose );
                                }
                                else
                                {
                                        common.Logging.CoLogger.Write( string.Format( "PLAN: The workbook '{0}' has no planning model.", this.mWbApp.DocumentName ), common.Logging.CoLogger.Severity.Verbose );
                                }
                        }

                        // Selects the design-time system in the combo through the bound property.
                        // With no design-time system the combo keeps the empty selection set
                        // during the reset.
                        if ( this.mWbApp.PlanningSystemDesignTime?.SystemInfo != null )
                        {
                                this.mPlanningSystem.SystemInfo = this.mWbApp.PlanningSystemDesignTime.SystemInfo;
                        }
                        else
                        {
                                common.Logging.CoLogger.Write( "PLAN: SystemInfo in Planning design time is null", common.Logging.CoLogger.Severity.Verbose );
                        }

                        // Example: a workbook with no design-time system, no planning-capable
                        // provider, no planning objects and no model ends with zero items, so the
                        // combo is disabled.
                        this.mPlanSystemComboBox.Enabled = this.mPlanSystemComboBox.Items.Count > 0;
                }

                /// <summary>
                /// Rebuilds the cell-locking choices from the design-time system's connection.
                /// Either three selectable modes are offered, or a single read-only entry keyed
                /// Default is shown, or nothing when there is no design-time system. It then
                /// selects the workbook's stored mode when one applies.
                /// </summary>
                private void UpdateCellLockingDropDown()
                {
                        // Resets value, items and text. Errors here are swallowed, as in the
                        // system drop-down reset.
                        try
                        {
                                this.mCellLocking.Value = null;
                                this.mCellLockingComboBox.Items.Clear();
                                this.mCellLockingComboBox.Text = string.Empty;
                                this.mCellLockingComboBox.UpdateText( false );
                        }
                        catch
                        {
                                // Ignore.
                        }

                        // Without a design-time system there is nothing to lock against. The combo
                        // is left empty and disabled, and the final selection step is skipped
                        // because it requires the combo to be enabled.
                        if ( this.mWbApp?.PlanningSystemDesignTime != null &&
                                this.mWbApp.PlanningSystemDesignTime.SystemInfo != null
                        )
                        {
                                // Looks up the open connection by the system alias. The cast with
                                // "as" gives null both when no connection exists and when the
                                // connection is not a CrBwConnection.
                                core.Connections.BusinessWarehouse.CrBwConnection connectionBwDt =
                                        core.main.CrSession.Instance.ConnectionManager.GetConnection( this.mWbApp.PlanningSystemDesignTime.SystemInfo.Alias ) as core.Connections.BusinessWarehouse.CrBwConnection;

                                // Without a usable connection, the three modes are offered only
                                // when the workbook already stores an explicit mode, meaning a
                                // value that is non-empty and not Default. Example: a stored
                                // "BackendAllQueries" gives three items and an enabled combo. An
                                // empty stored value gives the read-only "Frontend Cell Locking"
                                // entry.
                                if ( connectionBwDt == null )
                                {
                                        if ( !string.IsNullOrEmpty( this.mWbApp.CellLocking.StringValue ) && this.mWbApp.CellLocking.StringValue != DataAreaConstants.ValueLocking.Default.ToString() )
                                        {
                                                this.mCellLockingComboBox.Items.Add( new EaStringComboBoxItem( DataAreaConstants.ValueLocking.None.ToString(), CoLanguageOptions.GetLocalizedText("cmb.plan.FrontendLocking", "Frontend Cell Locking") ) );
                                                this.mCellLockingComboBox.Items.Add( new EaStringComboBoxItem( DataAreaConstants.ValueLocking.BackendPerQuery.ToString(), CoLanguageOptions.GetLocalizedText("cmb.plan.BackendLockingSingle", "Backend Cell Locking, Single Query") ) );
                                                this.mCellLockingComboBox.Items.Add( new EaStringComboBoxItem( DataAreaConstants.ValueLocking.BackendAllQueries.ToString(), CoLanguageOptions.GetLocalizedText("cmb.plan.BackendLockingCross", "Backend Cell Locking, Cross Query") ) );
                                                this.mCellLockingComboBox.Enabled = true;
                                        }
                                        else
                                        {
                                                this.SetCellLockingReadOnlyText( CoLanguageOptions.GetLocalizedText("cmb.plan.FrontendLocking", "Frontend Cell Locking") );
                                        }
                                }
                                else if ( connectionBwDt.SupportsBackendCellLockingPerDataArea )
                                {
                                        this.mCellLockingComboBox.Items.Add( new EaStringComboBoxItem( DataAreaConstants.ValueLocking.None.ToString(), CoLanguageOptions.GetLocalizedText("cmb.plan.FrontendLocking", "Frontend Cell Locking") ) );
                                        this.mCellLockingComboBox.Items.Add( new EaStringComboBoxItem( DataAreaConstants.ValueLocking.BackendPerQuery.ToString(), CoLanguageOptions.GetLocalizedText("cmb.plan.BackendLockingSingle", "Backend Cell Locking, Single Query") ) );
                                        this.mCellLockingComboBox.Items.Add( new EaStringComboBoxItem( DataAreaConstants.ValueLocking.BackendAllQueries.ToString(), CoLanguageOptions.GetLocalizedText("cmb.plan.BackendLockingCross", "Backend Cell Locking, Cross Query") ) );
                                        this.mCellLockingComboBox.Enabled = true;

                                }
                                else if ( this.mWbApp.BicsApplication.getProperties().getBooleanValue( global::dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BACKEND_CELL_LOCKING ) )
                                {
                                        this.SetCellLockingReadOnlyText( CoLanguageOptions.GetLocalizedText("cmb.plan.NoLocking", "No Cell Locking") );
                                }
                                else
                                {
                                        this.SetCellLockingReadOnlyText( CoLanguageOptions.GetLocalizedText("cmb.plan.FrontendLocking", "Frontend Cell Locking") );
                                }
                        }
                        else
                        {
                                this.mCellLockingComboBox.Enabled = false;
                        }

                        // Selects the stored mode only in the branches that left the combo
                        // enabled. Because the Enabled test comes first, this line does not
                        // dereference mWbApp when no workbook is set. Default and empty stored
                        // values are never selected, since no selectable item carries them.
                        if ( this.mCellLockingComboBox.Enabled &&
                                !string.IsNullOrEmpty( this.mWbApp.CellLocking.StringValue ) &&
                                this.mWbApp.CellLocking.StringValue != DataAreaConstants.ValueLocking.Default.ToString()
                        )
                        {
                                this.mCellLocking.StringValue = this.mWbApp.CellLocking.StringValue;
                        }
                }

                /// <summary>
                /// Used when cell locking is fixed: a single item keyed Default carries the given
                /// text. The item is selected through the bound property and the combo is disabled,
                /// so the user sees the mode but cannot change it.
                /// </summary>
                private void SetCellLockingReadOnlyText( string iText )
                {
                        this.mCellLockingComboBox.Items.Add( new EaStringComboBoxItem( DataAreaConstants.ValueLocking.Default.ToString(), iText ) );
                        this.mCellLocking.Value = DataAreaConstants.ValueLocking.Default.ToString();
                        this.mCellLockingComboBox.Enabled = false;
                }

                /// <summary>
                /// Shows the workbook's planning model name and sets the select and remove buttons.
                /// The buttons depend on whether a design-time system exists and whether its
                /// connection supports data-area properties.
                /// </summary>
                private void SetPlanningModel()
                {
                        common.Logging.CoLogger.Write( string.Format( "PLAN: Setting planning model text with WbAppModel={0} and " + "PlanningDesignTimeSysInfo={1}",
                                                               this.mWbApp?.PlanningModel != null,
                                                               this.mWbApp?.PlanningSystemDesignTime?.SystemInfo != null ),
                                                      common.Logging.CoLogger.Severity.Verbose );

                        // Uses the display text of the model, or an empty string when there is no
                        // workbook or no model.
                        this.cnTxtbModelName.Text = this.mWbApp?.PlanningModel != null ? common.utils.display.CoDisplayUtils.GetText( this.mWbApp.PlanningModel ) : string.Empty;

                        // A connection that is missing or not a CrBwConnection is treated like one
                        // that supports data-area properties, so the buttons stay usable in that
                        // case.
                        if ( this.mWbApp?.PlanningSystemDesignTime?.SystemInfo != null )
                        {
                                core.Connections.BusinessWarehouse.CrBwConnection connectionBwDt =
                                        core.main.CrSession.Instance.ConnectionManager.GetConnection( this.mWbApp.PlanningSystemDesignTime.SystemInfo.Alias ) as core.Connections.BusinessWarehouse.CrBwConnection;

                                if ( connectionBwDt == null || connectionBwDt.SupportsDataAreaProperties )
                                {
                                        // Remove is offered only when a model is assigned. Select
                                        // is always offered in this branch.
                                        this.cnBtnDeleteModel.Enabled = this.mWbApp.PlanningModel != null;
                                        this.cnBtnSelectModel.Enabled = true;
                                }
                                else
                                {
                                        // For a connection without data-area properties, the model
                                        // name is blanked and both buttons are disabled, even if
                                        // the workbook has a model.
                                        this.cnTxtbModelName.Text = string.Empty;
                                        this.cnBtnDeleteModel.Enabled = false;
                                        this.cnBtnSelectModel.Enabled = false;
                                }
                        }
                        else
                        {
                                // Without a design-time system both buttons are disabled, but the
                                // model name set above stays visible.
                                this.cnBtnDeleteModel.Enabled = false;
                                this.cnBtnSelectModel.Enabled = false;
                        }

                        // The final text and the remove-button state are logged after all
                        // branches, so the log shows what the user actually sees.
                        common.Logging.CoLogger.Write( string.Format( "PLAN: Planning model Text: {0}, CanDelete: {1}", this.cnTxtbModelName.Text, this.cnBtnDeleteModel.Enabled ), common.Logging.CoLogger.Severity.Verbose );
                }

                /// <summary>
                /// Writes one verbose line describing a system entry. The string is built only when
                /// verbose logging is active, and a null system produces no line.
                /// </summary>
                private void LogSystemDropDownEntry( common.connectivity.interfaces.ISystemInfo iSystemInfo )
                {
                        if ( iSystemInfo != null && common.Logging.CoLogger.IsLogged( common.Logging.CoLogger.Severity.Verbose ) )
                        {
                                // Null parts are written as the word null instead of being left
                                // out, so every line has the same four fields: RuntimeId,
                                // SystemId, SystemName and SystemType.
                                var traceString = "";
                                if ( iSystemInfo.RuntimeId != null)
                                {
                                        traceString = traceString + "RuntimeId: " + iSystemInfo.RuntimeId;
                                }
                                else
                                {
                                        traceString = traceString + "RuntimeId: null";
                                }

                                if ( iSystemInfo.SystemId != null )
                                {
                                        traceString = traceString + "  SystemId: " + iSystemInfo.SystemId;
                                }
                                else
                                {
                                        traceString = traceString + "  SystemId: null";
                                }

                                if (iSystemInfo.SystemName != null )
                                {
                                        traceString = traceString + "  SystemName: " + iSystemInfo.SystemName;
                                }
                                else
                                {
                                        traceString = traceString + "  SystemName: null";
                                }

                                // SystemType is appended without a null check. String
                                // concatenation turns a null into an empty string, so a null type
                                // leaves the field blank.
                                traceString = traceString + "  SystemType: " + iSystemInfo.SystemType;

                                common.Logging.CoLogger.Write( traceString, common.Logging.CoLogger.Severity.Verbose );
                        }
                }

                #endregion
                #endregion
        }
}
