/*
 * Displays the settings of one grid item in a task pane and turns the user's edits into commands.
 * SetTableItem copies the item's name, alias, data source, location and flags into the views and
 * checkboxes, and raises mIgnoreEvents while it does so, so that these programmatic updates do not
 * send commands back. Each checkbox handler clones the matching model property, sets the new
 * value, and sends it through ControlCommandProcessor as a multi-property change. While that
 * command runs, the property sits on the structure pane's ignore list. Name, alias and location
 * edits go through a modal dialog or a move command. ControlCommandProcessor and StructurePane
 * must be assigned, and SetTableItem called, before any handler fires.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;

using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.PropertyEditor;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.common.Configuration;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;


#endregion // Using directives

namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
    /// <summary>
    /// The TableGridPropertiesPane displays the properties of area, lines and cells and enables the user to edit them.
    /// </summary>
    public class EaTablePropertiesControl : UserControl
    {
        /// <summary>
        /// Outermost container that holds mContentPanel. Its border color comes from the current
        /// theme in RefreshAccordingToTheme, not from the designer value.
        /// </summary>
        CnRoundBorderControl mBorderPanel;
        #region Fields

        /// <summary>
        /// Item currently shown. Every handler and most of SetTableItem dereference it without a
        /// null check, so SetTableItem must run before the user can interact with the control.
        /// </summary>
        private EaItemGrid mTableItem;
        /// <summary>
        /// Source of every command this control issues, both through GetCommandClone and
        /// GetCommand. It stays null until the ControlCommandProcessor property is assigned.
        /// </summary>
        private CoCommandProcessor mControlCommandProcessor = null;
        /// <summary>
        /// Pane whose ignore list receives each edited property for the duration of its command.
        /// </summary>
        private EaStructurePane mStructurePane;
        /// <summary>
        /// Re-entrancy guard. While it is true, every change handler below returns at once, so
        /// setting Checked, Value or SelectedIndex from code does not issue a command.
        /// </summary>
        private bool mIgnoreEvents;
        /// <summary>
        /// Designed height of the row that holds mApplyNumberFormatsCheckbox, captured once in the
        /// constructor. SetTableItem collapses that row to 0 to hide it, and restores it to this
        /// value to show it again.
        /// </summary>
        private float mApplyNumberFormatsCheckboxRowStyleHeight;

        private System.ComponentModel.IContainer components;
        private CnPropertyViewChangeable mCrossTabNameView;
        private CnPropertyViewChangeable mCrossTabAliasView;
        private CnPropertyView mDataSourceNameView;
        private CnPropertyViewChangeable mLocationView;
        private CnCheckBox mApplyFormattingCheckbox;
        private CnCheckBox mApplyNumberFormatsCheckbox;
        private CnCheckBox mDisplaySymbolsForParentMembersCheckbox;
        private CnCheckBox mOptimalCellSizeCheckbox;
        private CnCheckBox mRepeatMembersCheckbox;
        private CnCheckBox mRepeatTitlesCheckbox;
        private CnNumericUpDown mNumberOfNewLinesNumericUpDown;
        private CnLabel mNumberOfNewLinesLabel;
        private System.Windows.Forms.TableLayoutPanel mNumberOfNewLinesTableLayoutPanel1;
        private System.Windows.Forms.ToolTip mToolTip;
        private System.Windows.Forms.TableLayoutPanel mCheckBoxesTableLayoutPanel;
        private CnComboBox mCheckModeNewLinesComboBox;
        private CnLabel mCheckModeNewLinesLabel;
        private CnPanel mContentPanel;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TableGridPropertiesPane class.
        /// </summary>
        public EaTablePropertiesControl()
        {
            // Must run first: it creates every control that the following lines subscribe to and
            // read.
            InitializeComponent();

            // Add event listeners to all ChangeIconLabels
            mCrossTabNameView.ChangeIconLabel.Click +=
                new EventHandler(EhChangeCrossTabNameClick);
            mCrossTabAliasView.ChangeIconLabel.Click +=
                new EventHandler(EhChangeCrossTabAliasClick);
            mLocationView.ChangeIconLabel.Click +=
                new EventHandler(EhChangeLocationClick);

           
            // Prepare ToolTips.
            mToolTip.SetToolTip(
                mCrossTabNameView.ChangeIconLabel,
                CoLanguageOptions.GetLocalizedText("ttp.pane.editName", "Edit Name"));

            mToolTip.SetToolTip(
                mCrossTabAliasView.ChangeIconLabel,
                CoLanguageOptions.GetLocalizedText("ttp.pane.edFormAlias", "Edit Formula Alias"));

            mToolTip.SetToolTip(
                mLocationView.ChangeIconLabel,
                CoLanguageOptions.GetLocalizedText("ttp.pane.editCell", "Edit Cell"));

          
            // The parent is mCheckBoxesTableLayoutPanel, where the checkbox sits in row 1 with an
            // absolute height of 25. That 25 is stored here before SetTableItem can ever set the
            // row to 0.
            TableLayoutPanel parentTableLayoutPanel = mApplyNumberFormatsCheckbox.Parent as TableLayoutPanel;
            int rowIndex = parentTableLayoutPanel.GetRow(mApplyNumberFormatsCheckbox);
            // GetRow returns -1 when the control has no row position. In that case nothing is
            // stored, and the field keeps its default of 0.
            if (rowIndex != -1)
            {
                mApplyNumberFormatsCheckboxRowStyleHeight = parentTableLayoutPanel.RowStyles[rowIndex].Height;
            }

            // Fills the validation-mode list once. SetTableItem later only searches these items,
            // it never adds to them.
            PrepareNewLinesValidationDropDown();

            // Set after InitializeComponent so that font-based scaling applies to the finished
            // control tree.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            RefreshAccordingToTheme();
        }

        /// <summary>
        /// Copies the theme's task-pane border color onto the border panel. In the shown code it is
        /// called only once, from the constructor.
        /// </summary>
        private void RefreshAccordingToTheme()
        {
            var borderColor = CnThemeHelper.Taskpane.PanelBorderColor;
            mBorderPanel.BorderColor = borderColor;
        }
        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the associated command processor.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get
            {
                return mControlCommandProcessor;
            }
            // Stored without any check. Every handler casts what this processor returns, so it
            // must hold a processor that knows the command names used below.
            set
            {
                mControlCommandProcessor = value;
            }
        }
      
       
        /// <summary>
        /// Sets and gets the Structure Pane.
        /// </summary>
        public EaStructurePane StructurePane
        {
            get
            {
                return mStructurePane;
            }
            // Stored without any check. The checkbox, up-down and combo handlers call
            // AddPropertyToBeIgnored and RemovePropertyToBeIgnored on it, so it must be set before
            // those handlers run.
            set
            {
                mStructurePane = value;
            }
        }
       
        #endregion // Properties

        #region Public methods

        /// <summary>
        /// Updates the properties controls with the values from a line.
        /// </summary>
        public void SetTableItem(EaItemGrid iItem)
        {
            // Replaces the shown item outright. Nothing from the previous item is cleared, except
            // what the steps below overwrite.
            mTableItem = iItem;

            // Enable Edit... for table and cross tab name.
            mCrossTabAliasView.ChangeIconLabel.Enabled = true;
           
            mCrossTabNameView.ChangeIconLabel.Enabled = true;
            

            // Enable Edit... for item dependent on location.
            // if the Table was inserted with "select cells" and it is a dependent
            // the resulting range is the question
            // so if someone moves the sel cell... it makes no sense to move the table cell
            if (mTableItem.IsPartOfGridContainer && mTableItem.IsDependent)
            {
                // A dependent item that lives inside a grid container gets its range from its
                // master's selection, so moving it on its own is blocked. A standalone item, or a
                // master, keeps the location edit icon enabled.
                mLocationView.ChangeIconLabel.Enabled = false;
            }
            else
            {
                mLocationView.ChangeIconLabel.Enabled = true;
            }

            // Data Source 
            if (mTableItem.DataProvider != null)
            {
                // Three outcomes are possible. A provider with source info shows its description
                // with key. A provider without source info, or no provider at all, shows the
                // localized "No Data Source" text.
                if (mTableItem.DataProvider.DataSourceInfo != null)
                {                                      
                    // The chained assignment writes the same string to both the view's Value and
                    // its visible label.
                    mDataSourceNameView.ValueLabel.Text = mDataSourceNameView.Value = mTableItem.DataProvider.GetDescriptionWithKey();
                }
                else // If the provider exists, but there is no DS-Info the DS is broken. 
                {
                    mDataSourceNameView.ValueLabel.Text = mDataSourceNameView.Value = CoLanguageOptions.GetLocalizedText("prp.NoDataSource", "No Data Source");
                }
            }
            else // If there is no provider, it means that no query was inserted
            {
                mDataSourceNameView.ValueLabel.Text = mDataSourceNameView.Value = CoLanguageOptions.GetLocalizedText("prp.NoDataSource", "No Data Source");
            }
           
            // Set the relevant values in the textboxes.
            
            mCrossTabAliasView.ValueLabel.Text = mCrossTabAliasView.Value = mTableItem.Key.StringValue;
            
            // The name view shows Description and the alias view shows Key. These are the same two
            // properties that the name and alias dialogs edit.
            mCrossTabNameView.ValueLabel.Text = mCrossTabNameView.Value = mTableItem.Description.StringValue;  
            
            // When EaRange is null, the location view is left untouched and keeps the text of the
            // previously shown item.
            if (mTableItem.EaRange != null)
            {
                // The requested range wins whenever it exists and differs from the actual range
                // according to P.IsEqual. For example, a requested range of one cell and an actual
                // range that has grown to a larger block shows the requested one. Otherwise the
                // actual range is shown.
                if (mTableItem.EaRangeRequested != null && !mTableItem.EaRange.P.IsEqual(mTableItem.EaRangeRequested.P))
                {
                    mLocationView.ValueLabel.Text = mLocationView.Value = mTableItem.EaRangeRequested.GetAddressInWorkbook();
                }
                else
                {
                    mLocationView.ValueLabel.Text = mLocationView.Value = mTableItem.EaRange.GetAddressInWorkbook();
                }
            }
         
            // Must be raised before the Checked, Value and SelectedIndex assignments below. Each
            // of them raises a change event, and without the flag every refresh would send toggle
            // commands for all the checkboxes.
            mIgnoreEvents = true;
            {
                mApplyFormattingCheckbox.Checked = mTableItem.ApplyFormatting.BoolValue;
                mApplyNumberFormatsCheckbox.Checked = mTableItem.ApplyNumberFormats.BoolValue;
                mOptimalCellSizeCheckbox.Checked = mTableItem.AutoFit.BoolValue; 
                mRepeatMembersCheckbox.Checked = mTableItem.DisplayRepeatedTexts.BoolValue;
                mRepeatTitlesCheckbox.Checked = mTableItem.DisplayRepeatedTitles.BoolValue;
                mDisplaySymbolsForParentMembersCheckbox.Checked = mTableItem.HierarchyDisplayType.BoolValue;

                // Dependent items cannot change these four flags here. Apply number formats and
                // repeat titles stay enabled for dependents.
                mApplyFormattingCheckbox.Enabled = (!mTableItem.IsDependent);
                mOptimalCellSizeCheckbox.Enabled = (!mTableItem.IsDependent);
                mRepeatMembersCheckbox.Enabled = (!mTableItem.IsDependent);
                mDisplaySymbolsForParentMembersCheckbox.Enabled = (!mTableItem.IsDependent);

                // Both controls are always shown. The condition below only decides whether they
                // are enabled.
                mNumberOfNewLinesLabel.Visible = true;
                mNumberOfNewLinesNumericUpDown.Visible = true;
			    mNumberOfNewLinesNumericUpDown.Value = mTableItem.NumberOfNewLines.IntegerValue;


                // The && binds tighter than ||, so the editor is enabled only on a BW system that
                // is offline, or on one that has new lines enabled and is not part of a grid
                // container. For example, an online BW system with new lines enabled inside a
                // container stays disabled. The null-conditional chain yields false when the
                // provider, source info or system info is missing.
                if (mTableItem.DataProvider?.DataSourceInfo?.SystemInfo?.SystemType.IsBwSystem() == true
                    && (mTableItem.DataProvider.IsOffline() || mTableItem.DataProvider.AreNewLinesEnabled && !mTableItem.IsPartOfGridContainer))
                {
                    mNumberOfNewLinesLabel.Enabled = true;
                    mNumberOfNewLinesNumericUpDown.Enabled = true;
                }
                else
                {
                    mNumberOfNewLinesLabel.Enabled = false;
                    mNumberOfNewLinesNumericUpDown.Enabled = false;
                }

                // A configuration switch decides whether the number-format checkbox appears. It
                // also decides which label and text key the formatting checkbox uses.
                if (NumberFormatConfiguration.Instance.ShowApplyNumberFormatsToggleButton.Value)
                {
                    // Restores the height captured in the constructor, so that a row collapsed by
                    // an earlier call becomes visible again.
                    TableLayoutPanel parentTableLayoutPanel = mApplyNumberFormatsCheckbox.Parent as TableLayoutPanel;
                    int rowIndex = parentTableLayoutPanel.GetRow(mApplyNumberFormatsCheckbox);
                    if (rowIndex != -1)
                    {
                        parentTableLayoutPanel.RowStyles[rowIndex].Height = mApplyNumberFormatsCheckboxRowStyleHeight;
                    }

                    mApplyNumberFormatsCheckbox.Visible = true;
                    // When the separate number-format toggle is shown, the formatting checkbox is
                    // relabelled to cover analysis styles only. Both the text and its localization
                    // key are switched together.
                    mApplyFormattingCheckbox.Text = "Apply Analysis Styles";
                    mApplyFormattingCheckbox.TextKey = "chk.ApplyAnalysisStyles";
                }
                else
                {
                    TableLayoutPanel parentTableLayoutPanel = mApplyNumberFormatsCheckbox.Parent as TableLayoutPanel;
                    int rowIndex = parentTableLayoutPanel.GetRow(mApplyNumberFormatsCheckbox);
                    if (rowIndex != -1)
                    {
                        // A zero-height absolute row hides the slot completely. Setting Visible to
                        // false alone would leave an empty 25-pixel gap.
                        parentTableLayoutPanel.RowStyles[rowIndex].Height = 0;
                    }

                    mApplyNumberFormatsCheckbox.Visible = false;
                    mApplyFormattingCheckbox.Text = "Apply Default Formats";
                    mApplyFormattingCheckbox.TextKey = "chk.ApplyFormatting";
                }
            }
            // Clear the flag only after all programmatic control updates above are done. Controls
            // changed after this point raise their change handlers as normal, unless the flag is
            // set again around the change.
            mIgnoreEvents = false;

            // check generic conditions for edit buttons and name, key, location
            if (!ProtectionCheck.Instance.IsActionAllowed())
            {
                // Runs after every enabling step above, so that protection overrides them. Moving
                // this block earlier would let the location and name logic re-enable the icons.
                mCrossTabAliasView.ChangeIconLabel.Enabled = false;
                mCrossTabNameView.ChangeIconLabel.Enabled = false;
                mLocationView.ChangeIconLabel.Enabled = false;
            }

            // The service check receives the grid through iItem?.Grid, but mTableItem is
            // dereferenced right after, in the same condition.
            if (CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(iItem?.Grid) && !mTableItem.IsPartOfGridContainer)
            {
                // A null or empty mode leaves the combo selection unchanged from the previous
                // item.
                var newLineValidationMode = string.Empty;
                if (iItem.NewLineCheckMode != null)
                {
                    newLineValidationMode = iItem.NewLineCheckMode.StringValue;
                }

                if (!string.IsNullOrEmpty(newLineValidationMode))
                {
                    // The match ignores case because both sides are lowered. For example, a stored
                    // "lines" matches the item valued "LINES" at index 2. When nothing matches,
                    // the previous selection stays.
                    for (var index = 0; index < mCheckModeNewLinesComboBox.Items.Count; index++)
                    {
                        if (((EaComboBoxItem<string>) mCheckModeNewLinesComboBox.Items[index]).Value.ToString().ToLower() ==
                            newLineValidationMode.ToLower())
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged. mIgnoreEvents is
                            // set around it, so the change handler returns at once.
                            mIgnoreEvents = true;
                            mCheckModeNewLinesComboBox.SelectedIndex = index;
                            mIgnoreEvents = false;
                            break;
                        }
                    }
                }
                // The controls are enabled whether or not a stored mode matched an item.
                mCheckModeNewLinesLabel.Enabled = true;
                mCheckModeNewLinesComboBox.Enabled = true;
            }
            else
            {
                mCheckModeNewLinesLabel.Enabled = false;
                mCheckModeNewLinesComboBox.Enabled = false;
            }
        }
        #endregion // Public methods

        #region Private methods

        /// <summary>
        /// Edits the formula alias, which is held in the item's Key property. An EaKeyCheckerItem
        /// built from the current item serves as the dialog's input checker. The command is sent
        /// only when the user confirms with OK and the new text differs from the current key.
        /// </summary>
        private void EhChangeCrossTabAliasClick(object sender, System.EventArgs e)
        {
            // Open Change Name Dialog.
            CnSession.Instance.DoControlUserAction(sender as Control, delegate()
            {
                // New item used for key checking.
                var item = new EaKeyCheckerItem(mTableItem);

                // The DPI context block stays open for the whole life of the dialog and is closed
                // after the dialog has been disposed.
                using (new DefaultWinFormsDpiContextBlock())
                {
                    using (var dialog = new CnPropertyChangeControl())
                    {
                        dialog.InputChecker = item;
                        dialog.Property = mTableItem.Key;                        
                        dialog.Text = CoLanguageOptions.GetLocalizedText("lbl.FormulaAlias", "Formula Alias");

                        // The dialog is made modal to the Office application's main window through
                        // its Hwnd. The stored-exception check runs right after the dialog closes,
                        // before the result is acted on.
                        DialogResult result = dialog.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                        CnSession.Instance.CheckThrowStoredException();

                        // assure proper painting of parent
                        Application.DoEvents();

                        // Store result in table item and execute command
                        if (result == DialogResult.OK && 
                            !mTableItem.Key.StringValue.Equals(dialog.ResultValue))
                        {
                            // The edit goes to a clone, so the live Key only changes when the
                            // command runs. No TargetModels are added here, unlike in the checkbox
                            // handlers.
                            CoPropertyBase newName = (CoPropertyBase)mTableItem.Key.Clone();
                            newName.Value = dialog.ResultValue;
                            // The command is looked up by its string name. The cast throws
                            // InvalidCastException if the processor returns a different command
                            // type.
                            CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                            actionProperties.SourceProperties.Add(newName);

                            // we want comments to be synchronized
                            actionProperties.IsSyncComments = true;

                            // we want the values to be transferred AND the comments and styles
                            actionProperties.IsTransferringPlanValues = true;
                            this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                        }
                    }
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Same flow as the alias edit, but it targets the Description property and sets no input
        /// checker.
        /// </summary>
        private void EhChangeCrossTabNameClick(object sender, System.EventArgs e)
        {
            // Open Change Name Dialog.
            CnSession.Instance.DoControlUserAction(sender as Control, delegate()
            {
                using (new DefaultWinFormsDpiContextBlock())
                {
                    using (var dialog = new CnPropertyChangeControl())
                    {
                        dialog.Property = mTableItem.Description;
                        dialog.Text = CoLanguageOptions.GetLocalizedText("tit.Name", "Name");

                        DialogResult result = dialog.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                        CnSession.Instance.CheckThrowStoredException();

                        // assure proper painting of parent
                        Application.DoEvents();

                        // Store result in table item and execute command
                        if (result == DialogResult.OK && 
                            !mTableItem.Description.StringValue.Equals(dialog.ResultValue))
                        {
                            // The clone carries the new description, while the shown item's
                            // Description stays unchanged until the command executes.
                            CoPropertyBase newName = (CoPropertyBase)mTableItem.Description.Clone();
                            newName.Value = dialog.ResultValue;
                            CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                            actionProperties.SourceProperties.Add(newName);

                            // we want comments to be synchronized
                            actionProperties.IsSyncComments = true;

                            // we want the values to be transferred AND the comments and styles
                            actionProperties.IsTransferringPlanValues = true;
                            this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                        }
                    }
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Clones the registered move command with the processor's current context and executes it.
        /// No dialog or model data from this control is involved.
        /// </summary>
        private void EhChangeLocationClick(object sender, System.EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(sender as Control, delegate()
            {
                // Call MoveItemsTo command
                var newStartRange = (EaCommandMoveItemsTo)this.ControlCommandProcessor.GetCommand(CoSharedConstants.MoveItemsTo).Clone(this.ControlCommandProcessor.CommandContext);
                this.ControlCommandProcessor.DoExecuteCommand(newStartRange);
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// This is the pattern shared by the flag handlers below. The new value is the negation of
        /// the model's current value, not the checkbox state, so a model value of true becomes
        /// false. The command targets the item and, when the item is a master, all of its
        /// container's dependents.
        /// </summary>
        private void EhApplyFormattingCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }
            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    // Added before the command and removed in finally, so the property leaves the
                    // ignore list even when the command throws.
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.ApplyFormatting);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                    actionProperties.TargetModels.Add(mTableItem);

                    CoPropertyBool newApplyFormatting = (CoPropertyBool)mTableItem.ApplyFormatting.Clone();
                    // Because the value is derived from the model rather than the checkbox, a
                    // checkbox out of sync with the model still flips the model's actual state.
                    newApplyFormatting.BoolValue = !mTableItem.ApplyFormatting.BoolValue;

                    actionProperties.SourceProperties.Add(newApplyFormatting);

                    // add dependents to targets
                    if (mTableItem.IsMaster)
                    {
                        foreach (EaItemGrid item in mTableItem.GridContainer.Dependents)
                        {
                            actionProperties.TargetModels.Add(item);
                        }
                    }

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.ApplyFormatting);
                }
            }, CoUseWaitCursorEnum.No);
        }
      
        /// <summary>
        /// Toggles ApplyNumberFormats on the shown item only. Dependents are not added, even when
        /// the item is a master.
        /// </summary>
        private void EhApplyNumberFormatsCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }
            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.ApplyNumberFormats);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                    actionProperties.TargetModels.Add(mTableItem);

                    CoPropertyBool newApplyFormatNumbers = (CoPropertyBool)mTableItem.ApplyNumberFormats.Clone();
                    newApplyFormatNumbers.BoolValue = !mTableItem.ApplyNumberFormats.BoolValue;

                    actionProperties.SourceProperties.Add(newApplyFormatNumbers);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.ApplyNumberFormats);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Toggles HierarchyDisplayType. For a master, the change spreads to its dependents.
        /// </summary>
        private void EhDisplaySymbolsForParentMembersCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }
            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.HierarchyDisplayType);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                    actionProperties.TargetModels.Add(mTableItem);

                    // add dependents to targets
                    if (mTableItem.IsMaster)
                    {
                        foreach (EaItemGrid item in mTableItem.GridContainer.Dependents)
                        {
                            actionProperties.TargetModels.Add(item);
                        }
                    }

                    CoPropertyBool newHierarchyDisplayType = (CoPropertyBool)mTableItem.HierarchyDisplayType.Clone();
                    newHierarchyDisplayType.BoolValue = !mTableItem.HierarchyDisplayType.BoolValue;

                    actionProperties.SourceProperties.Add(newHierarchyDisplayType);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.HierarchyDisplayType);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Toggles AutoFit. For a master, the change spreads to its dependents. The checkbox is
        /// disabled for dependent items, so only masters and standalone items reach this handler
        /// from the user interface.
        /// </summary>
        private void EhOptimalCellSizeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }            

            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.AutoFit);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

                    actionProperties.TargetModels.Add(mTableItem);

                    // add dependents to targets
                    if (mTableItem.IsMaster)
                    {
                        foreach (EaItemGrid item in mTableItem.GridContainer.Dependents)
                        {
                            actionProperties.TargetModels.Add(item);
                        }
                    }
                    CoPropertyBool newAutoFit = (CoPropertyBool)mTableItem.AutoFit.Clone();
                    newAutoFit.BoolValue = !mTableItem.AutoFit.BoolValue;

                    actionProperties.SourceProperties.Add(newAutoFit);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.AutoFit);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Toggles DisplayRepeatedTexts. For a master, the change spreads to its dependents.
        /// </summary>
        private void EhRepeatMembersCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }
            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.DisplayRepeatedTexts);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

                    actionProperties.TargetModels.Add(mTableItem);

                    // add dependents to targets
                    if (mTableItem.IsMaster)
                    {
                        foreach (EaItemGrid item in mTableItem.GridContainer.Dependents)
                        {
                            actionProperties.TargetModels.Add(item);
                        }
                    }

                    CoPropertyBool newDisplayRepeatHeaders = (CoPropertyBool)mTableItem.DisplayRepeatedTexts.Clone();
                    newDisplayRepeatHeaders.BoolValue = !mTableItem.DisplayRepeatedTexts.BoolValue;

                    actionProperties.SourceProperties.Add(newDisplayRepeatHeaders);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.DisplayRepeatedTexts);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Toggles DisplayRepeatedTitles. For a master, the change spreads to its dependents, and
        /// unlike the repeat-members checkbox it stays enabled for dependent items.
        /// </summary>
        private void EhRepeatTitlesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }

            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.DisplayRepeatedTitles);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

                    actionProperties.TargetModels.Add(mTableItem);

                    // add dependents to targets
                    if (mTableItem.IsMaster)
                    {
                        foreach (EaItemGrid item in mTableItem.GridContainer.Dependents)
                        {
                            actionProperties.TargetModels.Add(item);
                        }
                    }

                    CoPropertyBool newRepeatTitle = (CoPropertyBool)mTableItem.DisplayRepeatedTitles.Clone();
                    newRepeatTitle.BoolValue = !mTableItem.DisplayRepeatedTitles.BoolValue;

                    actionProperties.SourceProperties.Add(newRepeatTitle);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.DisplayRepeatedTitles);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Toggles WrapHeaderTextWithLinebreak on the shown item only. It uses the same
        /// ignore-list, sync and transfer settings as the other flag handlers.
        /// </summary>
        private void EhWrapHeadersCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }

            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.WrapHeaderTextWithLinebreak);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

                    actionProperties.TargetModels.Add(mTableItem);

                    CoPropertyBool newWrapHeaders = (CoPropertyBool)mTableItem.WrapHeaderTextWithLinebreak.Clone();
                    newWrapHeaders.BoolValue = !mTableItem.WrapHeaderTextWithLinebreak.BoolValue;

                    actionProperties.SourceProperties.Add(newWrapHeaders);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.WrapHeaderTextWithLinebreak);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Toggles ColHeaderVisible on the shown item only.
        /// </summary>
        private void EhColumnHeaderVisibleCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }
            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.ColHeaderVisible);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

                    actionProperties.TargetModels.Add(mTableItem);

                    CoPropertyBool newColumnVisible = (CoPropertyBool)mTableItem.ColHeaderVisible.Clone();
                    newColumnVisible.BoolValue = !mTableItem.ColHeaderVisible.BoolValue;

                    actionProperties.SourceProperties.Add(newColumnVisible);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.ColHeaderVisible);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Toggles RowHeaderVisible on the shown item only.
        /// </summary>
        private void EhRowHeaderVisibleCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }
            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.RowHeaderVisible);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

                    actionProperties.TargetModels.Add(mTableItem);

                    CoPropertyBool newRowVisible = (CoPropertyBool)mTableItem.RowHeaderVisible.Clone();
                    newRowVisible.BoolValue = !mTableItem.RowHeaderVisible.BoolValue;

                    actionProperties.SourceProperties.Add(newRowVisible);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.RowHeaderVisible);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Toggles DataCellsVisible on the shown item only.
        /// </summary>
        private void EhDataCellsVisibleCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }
            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.DataCellsVisible);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

                    actionProperties.TargetModels.Add(mTableItem);

                    CoPropertyBool newDataCellsVisible = (CoPropertyBool)mTableItem.DataCellsVisible.Clone();
                    newDataCellsVisible.BoolValue = !mTableItem.DataCellsVisible.BoolValue;

                    actionProperties.SourceProperties.Add(newDataCellsVisible);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = true;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.DataCellsVisible);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Unlike the flag handlers, this one reads the new count from the control rather than
        /// negating the model value. It also sets IsTransferringPlanValues to false.
        /// </summary>
        private void EhNumberOfNewLinesNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }
            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    mStructurePane.AddPropertyToBeIgnored(mTableItem.NumberOfNewLines);

                    CrCommandMultiPropertyChange actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");

                    actionProperties.TargetModels.Add(mTableItem);

                    CoPropertyInt newNumberOfNewLines = (CoPropertyInt)mTableItem.NumberOfNewLines.Clone();
                    // The explicit decimal-to-int cast truncates toward zero and throws
                    // OverflowException for values outside the int range. For example, 3 stays 3.
                    newNumberOfNewLines.IntegerValue = (int) mNumberOfNewLinesNumericUpDown.Value;

                    actionProperties.SourceProperties.Add(newNumberOfNewLines);

                    // we want comments to be synchronized
                    actionProperties.IsSyncComments = true;

                    // we do not want the values to be transferred AND the comments and styles
                    actionProperties.IsTransferringPlanValues = false;

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.NumberOfNewLines);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Sends the selected validation mode through its own named command. If the selected item
        /// is not an EaComboBoxItem&lt;string&gt;, the handler returns before anything is added to
        /// the ignore list. The finally block still calls RemovePropertyToBeIgnored in that case.
        /// </summary>
        private void mCheckModeNewLinesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mIgnoreEvents)
            {
                return;
            }
            EaSession.Instance.DoControlUserAction(this, delegate()
            {
                try
                {
                    if (!(mCheckModeNewLinesComboBox.SelectedItem is EaComboBoxItem<string> selectedItem))
                    {
                        return;
                    }

                    mStructurePane.AddPropertyToBeIgnored(mTableItem.NewLineCheckMode);

                    // The command is looked up by a different name than the flag handlers use, but
                    // it is still cast to CrCommandMultiPropertyChange. The sync-comments and
                    // transfer flags are not set here.
                    var actionProperties = (CrCommandMultiPropertyChange)this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.setNewLineValidationMode");
                    actionProperties.TargetModels.Add(mTableItem);

                    var newLineValidationMode = (CoPropertyString)mTableItem.NewLineCheckMode.Clone();
                    // The stored value is the fixed item value, for example "MEMBERS", not the
                    // localized display text.
                    newLineValidationMode.StringValue = selectedItem.Value.ToString();

                    actionProperties.SourceProperties.Add(newLineValidationMode);

                    this.ControlCommandProcessor.DoExecuteCommand(actionProperties);
                }
                finally
                {
                    mStructurePane.RemovePropertyToBeIgnored(mTableItem.NewLineCheckMode);
                }
            }, CoUseWaitCursorEnum.No);
        }

        /// <summary>
        /// Item order defines the indexes: NONE at 0, MEMBERS at 1, LINES at 2. Only the display
        /// texts are localized. SetTableItem matches stored modes against the fixed values, so
        /// renaming a value would break that lookup.
        /// </summary>
        private void PrepareNewLinesValidationDropDown()
        {
            var nonLocalizedText = CoLanguageOptions.GetLocalizedText("lbl.NewLineVal.None", "None");
            var columnsLocalizedText = CoLanguageOptions.GetLocalizedText("lbl.NewLineVal.Members", "Members");
            var rowsLocalizedText = CoLanguageOptions.GetLocalizedText("lbl.NewLineVal.Lines", "Lines");
            mCheckModeNewLinesComboBox.Items.Add(new EaComboBoxItem<string>(nonLocalizedText, "NONE"));
            mCheckModeNewLinesComboBox.Items.Add(new EaComboBoxItem<string>(columnsLocalizedText, "MEMBERS"));
            mCheckModeNewLinesComboBox.Items.Add(new EaComboBoxItem<string>(rowsLocalizedText, "LINES"));
        }
        #endregion // Private methods

        #region InitializeComponent
      
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the ToolTip. It is disposed only on an explicit
            // Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs in every case, after the container has been handled.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mNumberOfNewLinesTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mNumberOfNewLinesLabel = new CnLabel();
            this.mNumberOfNewLinesNumericUpDown = new CnNumericUpDown();
            this.mCheckModeNewLinesLabel = new CnLabel();
            this.mCheckModeNewLinesComboBox = new CnComboBox();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mCheckBoxesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mApplyNumberFormatsCheckbox = new CnCheckBox();
            this.mDisplaySymbolsForParentMembersCheckbox = new CnCheckBox();
            this.mOptimalCellSizeCheckbox = new CnCheckBox();
            this.mRepeatMembersCheckbox = new CnCheckBox();
            this.mRepeatTitlesCheckbox = new CnCheckBox();
            this.mApplyFormattingCheckbox = new CnCheckBox();
            this.mLocationView = new CnPropertyViewChangeable();
            this.mDataSourceNameView = new CnPropertyView();
            this.mCrossTabAliasView = new CnPropertyViewChangeable();
            this.mCrossTabNameView = new CnPropertyViewChangeable();
            this.mContentPanel = new CnPanel();
            this.mBorderPanel = new CnRoundBorderControl();
            this.mNumberOfNewLinesTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNumberOfNewLinesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckModeNewLinesComboBox)).BeginInit();
            this.mCheckBoxesTableLayoutPanel.SuspendLayout();
            this.mContentPanel.SuspendLayout();
            mBorderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mNumberOfNewLinesTableLayoutPanel1
            // 
            this.mNumberOfNewLinesTableLayoutPanel1.AutoSize = true;
            this.mNumberOfNewLinesTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mNumberOfNewLinesTableLayoutPanel1.ColumnCount = 2;
            this.mNumberOfNewLinesTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mNumberOfNewLinesTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mNumberOfNewLinesTableLayoutPanel1.Controls.Add(this.mNumberOfNewLinesLabel, 0, 0);
            this.mNumberOfNewLinesTableLayoutPanel1.Controls.Add(this.mNumberOfNewLinesNumericUpDown, 1, 0);
            this.mNumberOfNewLinesTableLayoutPanel1.Controls.Add(this.mCheckModeNewLinesLabel, 0, 1);
            this.mNumberOfNewLinesTableLayoutPanel1.Controls.Add(this.mCheckModeNewLinesComboBox, 1, 1);
            this.mNumberOfNewLinesTableLayoutPanel1.Location = new System.Drawing.Point(3, 169);
            this.mNumberOfNewLinesTableLayoutPanel1.Name = "mNumberOfNewLinesTableLayoutPanel1";
            this.mNumberOfNewLinesTableLayoutPanel1.RowCount = 2;
            this.mNumberOfNewLinesTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mNumberOfNewLinesTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mNumberOfNewLinesTableLayoutPanel1.Size = new System.Drawing.Size(305, 54);
            this.mNumberOfNewLinesTableLayoutPanel1.TabIndex = 23;
            // 
            // mNumberOfNewLinesLabel
            // 
            this.mNumberOfNewLinesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mNumberOfNewLinesLabel.AutoSize = true;
            this.mNumberOfNewLinesLabel.ImageListKey = "";
            this.mNumberOfNewLinesLabel.Location = new System.Drawing.Point(0, 7);
            this.mNumberOfNewLinesLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mNumberOfNewLinesLabel.Name = "mNumberOfNewLinesLabel";
            this.mNumberOfNewLinesLabel.Size = new System.Drawing.Size(150, 13);
            this.mNumberOfNewLinesLabel.TabIndex = 22;
            this.mNumberOfNewLinesLabel.Text = "Planning: Number of new lines";
            this.mNumberOfNewLinesLabel.TextKey = "lbl.NumberOfNewLines";
            // 
            // mNumberOfNewLinesNumericUpDown
            // 
            this.mNumberOfNewLinesNumericUpDown.BeforeTouchSize = new System.Drawing.Size(149, 20);
            this.mNumberOfNewLinesNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mNumberOfNewLinesNumericUpDown.Location = new System.Drawing.Point(153, 3);
            this.mNumberOfNewLinesNumericUpDown.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mNumberOfNewLinesNumericUpDown.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.mNumberOfNewLinesNumericUpDown.Name = "Planning Number of new lines";
            this.mNumberOfNewLinesNumericUpDown.Size = new System.Drawing.Size(149, 20);
            this.mNumberOfNewLinesNumericUpDown.TabIndex = 21;
            this.mNumberOfNewLinesNumericUpDown.ThemesEnabled = true;
            this.mNumberOfNewLinesNumericUpDown.ValueChanged += new System.EventHandler(this.EhNumberOfNewLinesNumericUpDown_ValueChanged);
            // 
            // mCheckModeNewLinesLabel
            // 
            this.mCheckModeNewLinesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mCheckModeNewLinesLabel.AutoSize = true;
            this.mCheckModeNewLinesLabel.ImageListKey = "";
            this.mCheckModeNewLinesLabel.Location = new System.Drawing.Point(0, 34);
            this.mCheckModeNewLinesLabel.Margin = new System.Windows.Forms.Padding(0);
            this.mCheckModeNewLinesLabel.Name = "mCheckModeNewLinesLabel";
            this.mCheckModeNewLinesLabel.Size = new System.Drawing.Size(150, 13);
            this.mCheckModeNewLinesLabel.TabIndex = 24;
            this.mCheckModeNewLinesLabel.Text = "Planning: New line validation";
            this.mCheckModeNewLinesLabel.TextKey = "lbl.NewLineValidationMode";
            // 
            // mCheckModeNewLinesComboBox
            // 
            this.mCheckModeNewLinesComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.mCheckModeNewLinesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCheckModeNewLinesComboBox.ControlCommandProcessor = null;
            this.mCheckModeNewLinesComboBox.DisableCommand = false;
            this.mCheckModeNewLinesComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCheckModeNewLinesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCheckModeNewLinesComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.mCheckModeNewLinesComboBox.Location = new System.Drawing.Point(153, 30);
            this.mCheckModeNewLinesComboBox.Name = "mCheckModeNewLinesComboBox";
            this.mCheckModeNewLinesComboBox.Size = new System.Drawing.Size(149, 21);
            this.mCheckModeNewLinesComboBox.TabIndex = 23;
            this.mCheckModeNewLinesComboBox.TraceSerializingForSelectedItemsOnly = false;
            this.mCheckModeNewLinesComboBox.SelectedIndexChanged += new System.EventHandler(this.mCheckModeNewLinesComboBox_SelectedIndexChanged);
            // 
            // mCheckBoxesTableLayoutPanel
            // 
            this.mCheckBoxesTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mCheckBoxesTableLayoutPanel.ColumnCount = 1;
            this.mCheckBoxesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mCheckBoxesTableLayoutPanel.Controls.Add(this.mApplyNumberFormatsCheckbox, 0, 1);
            this.mCheckBoxesTableLayoutPanel.Controls.Add(this.mDisplaySymbolsForParentMembersCheckbox, 0, 2);
            this.mCheckBoxesTableLayoutPanel.Controls.Add(this.mOptimalCellSizeCheckbox, 0, 3);
            this.mCheckBoxesTableLayoutPanel.Controls.Add(this.mRepeatMembersCheckbox, 0, 4);
            this.mCheckBoxesTableLayoutPanel.Controls.Add(this.mRepeatTitlesCheckbox, 0, 5);
            this.mCheckBoxesTableLayoutPanel.Controls.Add(this.mApplyFormattingCheckbox, 0, 0);
            this.mCheckBoxesTableLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.mCheckBoxesTableLayoutPanel.Location = new System.Drawing.Point(3, 240);
            this.mCheckBoxesTableLayoutPanel.Name = "mCheckBoxesTableLayoutPanel";
            this.mCheckBoxesTableLayoutPanel.RowCount = 9;
            this.mCheckBoxesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mCheckBoxesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mCheckBoxesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mCheckBoxesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mCheckBoxesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mCheckBoxesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mCheckBoxesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mCheckBoxesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mCheckBoxesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mCheckBoxesTableLayoutPanel.Size = new System.Drawing.Size(200, 192);
            this.mCheckBoxesTableLayoutPanel.TabIndex = 25;
            // 
            // mApplyNumberFormatsCheckbox
            // 
            this.mApplyNumberFormatsCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mApplyNumberFormatsCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mApplyNumberFormatsCheckbox.Location = new System.Drawing.Point(0, 25);
            this.mApplyNumberFormatsCheckbox.Margin = new System.Windows.Forms.Padding(0);
            this.mApplyNumberFormatsCheckbox.Name = "mApplyNumberFormatsCheckbox";
            this.mApplyNumberFormatsCheckbox.Size = new System.Drawing.Size(392, 25);
            this.mApplyNumberFormatsCheckbox.TabIndex = 14;
            this.mApplyNumberFormatsCheckbox.Text = "Apply Number Formats";
            this.mApplyNumberFormatsCheckbox.TextKey = "chk.ApplyNumberFormats";
            this.mApplyNumberFormatsCheckbox.UseVisualStyleBackColor = true;
            this.mApplyNumberFormatsCheckbox.Visible = false;
            this.mApplyNumberFormatsCheckbox.CheckedChanged += new System.EventHandler(this.EhApplyNumberFormatsCheckbox_CheckedChanged);
            // 
            // mDisplaySymbolsForParentMembersCheckbox
            // 
            this.mDisplaySymbolsForParentMembersCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mDisplaySymbolsForParentMembersCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mDisplaySymbolsForParentMembersCheckbox.Location = new System.Drawing.Point(0, 50);
            this.mDisplaySymbolsForParentMembersCheckbox.Margin = new System.Windows.Forms.Padding(0);
            this.mDisplaySymbolsForParentMembersCheckbox.Name = "mDisplaySymbolsForParentMembersCheckbox";
            this.mDisplaySymbolsForParentMembersCheckbox.Size = new System.Drawing.Size(392, 25);
            this.mDisplaySymbolsForParentMembersCheckbox.TabIndex = 15;
            this.mDisplaySymbolsForParentMembersCheckbox.Text = "Display Symbols for Parent Members";
            this.mDisplaySymbolsForParentMembersCheckbox.TextKey = "chk.HierarchyDisplayType";
            this.mDisplaySymbolsForParentMembersCheckbox.UseVisualStyleBackColor = true;
            this.mDisplaySymbolsForParentMembersCheckbox.CheckedChanged += new System.EventHandler(this.EhDisplaySymbolsForParentMembersCheckbox_CheckedChanged);
            // 
            // mOptimalCellSizeCheckbox
            // 
            this.mOptimalCellSizeCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mOptimalCellSizeCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mOptimalCellSizeCheckbox.Location = new System.Drawing.Point(0, 75);
            this.mOptimalCellSizeCheckbox.Margin = new System.Windows.Forms.Padding(0);
            this.mOptimalCellSizeCheckbox.Name = "mOptimalCellSizeCheckbox";
            this.mOptimalCellSizeCheckbox.Size = new System.Drawing.Size(392, 25);
            this.mOptimalCellSizeCheckbox.TabIndex = 16;
            this.mOptimalCellSizeCheckbox.Text = "Optimal Cell Width / Height";
            this.mOptimalCellSizeCheckbox.TextKey = "chk.Autofit";
            this.mOptimalCellSizeCheckbox.UseVisualStyleBackColor = true;
            this.mOptimalCellSizeCheckbox.CheckedChanged += new System.EventHandler(this.EhOptimalCellSizeCheckbox_CheckedChanged);
            // 
            // mRepeatMembersCheckbox
            // 
            this.mRepeatMembersCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mRepeatMembersCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mRepeatMembersCheckbox.Location = new System.Drawing.Point(0, 100);
            this.mRepeatMembersCheckbox.Margin = new System.Windows.Forms.Padding(0);
            this.mRepeatMembersCheckbox.Name = "mRepeatMembersCheckbox";
            this.mRepeatMembersCheckbox.Size = new System.Drawing.Size(392, 25);
            this.mRepeatMembersCheckbox.TabIndex = 17;
            this.mRepeatMembersCheckbox.Text = "Repeat Members";
            this.mRepeatMembersCheckbox.TextKey = "chk.RepeatHeaderText";
            this.mRepeatMembersCheckbox.UseVisualStyleBackColor = true;
            this.mRepeatMembersCheckbox.CheckedChanged += new System.EventHandler(this.EhRepeatMembersCheckbox_CheckedChanged);
            // 
            // mRepeatTitlesCheckbox
            // 
            this.mRepeatTitlesCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mRepeatTitlesCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mRepeatTitlesCheckbox.Location = new System.Drawing.Point(0, 125);
            this.mRepeatTitlesCheckbox.Margin = new System.Windows.Forms.Padding(0);
            this.mRepeatTitlesCheckbox.Name = "mRepeatTitlesCheckbox";
            this.mRepeatTitlesCheckbox.Size = new System.Drawing.Size(392, 25);
            this.mRepeatTitlesCheckbox.TabIndex = 17;
            this.mRepeatTitlesCheckbox.Text = "Repeat Titles";
            this.mRepeatTitlesCheckbox.TextKey = "chk.RepeatTitlesText";
            this.mRepeatTitlesCheckbox.UseVisualStyleBackColor = true;
            this.mRepeatTitlesCheckbox.CheckedChanged += new System.EventHandler(this.EhRepeatTitlesCheckbox_CheckedChanged);
            // 
            // mApplyFormattingCheckbox
            // 
            this.mApplyFormattingCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mApplyFormattingCheckbox.AutoSize = true;
            this.mApplyFormattingCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mApplyFormattingCheckbox.Location = new System.Drawing.Point(0, 4);
            this.mApplyFormattingCheckbox.Margin = new System.Windows.Forms.Padding(0);
            this.mApplyFormattingCheckbox.Name = "mApplyFormattingCheckbox";
            this.mApplyFormattingCheckbox.Size = new System.Drawing.Size(392, 17);
            this.mApplyFormattingCheckbox.TabIndex = 13;
            this.mApplyFormattingCheckbox.Text = "Apply Default Formats";
            this.mApplyFormattingCheckbox.TextKey = "chk.ApplyFormatting";
            this.mApplyFormattingCheckbox.UseVisualStyleBackColor = true;
            this.mApplyFormattingCheckbox.CheckedChanged += new System.EventHandler(this.EhApplyFormattingCheckbox_CheckedChanged);
            // 
            // mLocationView
            // 
            this.mLocationView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mLocationView.AutoSize = true;
            this.mLocationView.HeaderTextKey = "lbl.Range";
            this.mLocationView.Location = new System.Drawing.Point(3, 120);
            this.mLocationView.Margin = new System.Windows.Forms.Padding(0);
            this.mLocationView.Name = "mLocationView";
            this.mLocationView.Size = new System.Drawing.Size(325, 31);
            this.mLocationView.TabIndex = 12;
            // 
            // mDataSourceNameView
            // 
            this.mDataSourceNameView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mDataSourceNameView.AutoSize = true;
            this.mDataSourceNameView.HeaderTextKey = "lbl.DataSourceName";
            this.mDataSourceNameView.Location = new System.Drawing.Point(3, 81);
            this.mDataSourceNameView.Margin = new System.Windows.Forms.Padding(0);
            this.mDataSourceNameView.Name = "mDataSourceNameView";
            this.mDataSourceNameView.Size = new System.Drawing.Size(325, 30);
            this.mDataSourceNameView.TabIndex = 11;
            // 
            // mCrossTabAliasView
            // 
            this.mCrossTabAliasView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mCrossTabAliasView.AutoSize = true;
            this.mCrossTabAliasView.HeaderTextKey = "lbl.FormulaAlias";
            this.mCrossTabAliasView.Location = new System.Drawing.Point(3, 42);
            this.mCrossTabAliasView.Margin = new System.Windows.Forms.Padding(0);
            this.mCrossTabAliasView.Name = "mCrossTabAliasView";
            this.mCrossTabAliasView.Size = new System.Drawing.Size(325, 31);
            this.mCrossTabAliasView.TabIndex = 10;
            // 
            // mCrossTabNameView
            // 
            this.mCrossTabNameView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mCrossTabNameView.AutoSize = true;
            this.mCrossTabNameView.HeaderTextKey = "lbl.Name";
            this.mCrossTabNameView.Location = new System.Drawing.Point(3, 3);
            this.mCrossTabNameView.Margin = new System.Windows.Forms.Padding(0);
            this.mCrossTabNameView.Name = "mCrossTabNameView";
            this.mCrossTabNameView.Size = new System.Drawing.Size(325, 31);
            this.mCrossTabNameView.TabIndex = 9;
            // 
            // mContentPanel
            // 
            this.mContentPanel.AutoScroll = true;
            this.mContentPanel.AutoSize = true;
            this.mContentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mContentPanel.Controls.Add(this.mCheckBoxesTableLayoutPanel);
            this.mContentPanel.Controls.Add(this.mNumberOfNewLinesTableLayoutPanel1);
            this.mContentPanel.Controls.Add(this.mLocationView);
            this.mContentPanel.Controls.Add(this.mDataSourceNameView);
            this.mContentPanel.Controls.Add(this.mCrossTabAliasView);
            this.mContentPanel.Controls.Add(this.mCrossTabNameView);
            this.mContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mContentPanel.Location = new System.Drawing.Point(2, 2);
            this.mContentPanel.Name = "mContentPanel";
            this.mContentPanel.Padding = new System.Windows.Forms.Padding(3);
            this.mContentPanel.Size = new System.Drawing.Size(391, 438);
            this.mContentPanel.TabIndex = 26;
            // 
            // mBorderPanel
            // 
            this.mBorderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mBorderPanel.BorderColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.mBorderPanel.Controls.Add(this.mContentPanel);
            this.mBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.mBorderPanel.Name = "mBorderPanel";
            this.mBorderPanel.Padding = new System.Windows.Forms.Padding(2);
            this.mBorderPanel.RoundBorder = false;
            this.mBorderPanel.Size = new System.Drawing.Size(395, 442);
            this.mBorderPanel.TabIndex = 26;
            // 
            // EaTablePropertiesControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mBorderPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EaTablePropertiesControl";
            this.Size = new System.Drawing.Size(395, 442);
            this.mNumberOfNewLinesTableLayoutPanel1.ResumeLayout(false);
            this.mNumberOfNewLinesTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNumberOfNewLinesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckModeNewLinesComboBox)).EndInit();
            this.mCheckBoxesTableLayoutPanel.ResumeLayout(false);
            this.mCheckBoxesTableLayoutPanel.PerformLayout();
            this.mContentPanel.ResumeLayout(false);
            this.mContentPanel.PerformLayout();
            mBorderPanel.ResumeLayout(false);
            mBorderPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion // InitializeComponent
    }
}
