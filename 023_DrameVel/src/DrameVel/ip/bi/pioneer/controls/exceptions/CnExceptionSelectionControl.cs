/*
 * A WinForms panel for one characteristic of an exception definition: a combo chooses the
 * selection type (all members, members, result or hierarchy level), and a level drop-down, an info
 * text box and a value-help button are shown or enabled to match. Init copies the incoming
 * selection's members into a private working selection, fills the combo and picks the stored
 * level, then calls Redisplay. Value help and the selection-type combo run through the command
 * processor handed over by InitializeCommandsHandler, whose deserialize and finish handlers
 * rebuild the context and redisplay. UpdateSelection builds a fresh selection from what the
 * controls show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.core.commands;

namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    public class CnExceptionSelectionControl : UserControl
    {
        /// <summary>
        /// Set only by InitializeCommandsHandler; while it is null, the value-help click does
        /// nothing and CommandDeserializedHandler cannot run.
        /// </summary>
        private CoCommandProcessor mCommandProcessor;

        /// <summary>
        /// The selection handed to Init; UpdateSelection takes its characteristic from here but
        /// never writes back into it.
        /// </summary>
        private CrSelection mSelection = null;
        /// <summary>
        /// Working copy that value help edits, so the member list of the selection passed to Init
        /// is not modified by the dialog.
        /// </summary>
        private CrMemberSelection mMemberSelection = null;
        /// <summary>
        /// Created in Init only when the characteristic has a hierarchy; UpdateSelection reads the
        /// chosen level from it.
        /// </summary>
        private ICrSelectorCharacteristic mSelectorCharacteristic = null;

        /// <summary>
        /// Property object bound to the selection-type combo; its Name "SelectionType" is what
        /// ProcessingFinishedHandler looks for.
        /// </summary>
        private CrPropertySelectionType mPropertySelectionType = null;

        private IContainer components;
        private CnLabel mCharacteristicNameLabel;
        private CnTextBox mInfoTextBox;
        private CnCommandComboBox mSelectionTypeCombo;
        private CnButton mButtonSelector;
        private CnSelectorHierarchyLevelDropDown mLevelCombo;
        private CnGroupBox mSelectionGroup;
        private ToolTip mToolTip;

        /// <summary>
        /// Handlers receive this control as sender and the current selection as the tag.
        /// </summary>
        public delegate void ItemEnteredEventHandler(object iSender, object iTag);
        public event ItemEnteredEventHandler ItemEntered;

        protected virtual void RaiseItemEntered()
        {
            ItemEntered?.Invoke(this, this.mSelection);
        }

        /// <summary>
        /// Setting this does not redisplay; call Init to refresh the controls.
        /// </summary>
        public CrSelection Selection
        {
            get { return mSelection; }
            set { this.mSelection = value; }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the combo and tool tip used in the
        /// following lines.
        /// </summary>
        public CnExceptionSelectionControl()
        {
            InitializeComponent();

            this.mMemberSelection = new CrMemberSelection();
            this.mPropertySelectionType = new CrPropertySelectionType();
            this.mPropertySelectionType.Name = "SelectionType";
            this.mSelectionTypeCombo.Property = this.mPropertySelectionType;

            // init tool tip
            this.mToolTip.SetToolTip(this.mButtonSelector, CoLanguageOptions.GetLocalizedText("ttp.prompts.f4", "Show Value Help"));
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// Call after construction with the selection to edit; with iDisplayMode true, every input
        /// is disabled after the first redisplay.
        /// </summary>
        public void Init(CrSelection iSelection, bool iDisplayMode)
        {
            this.mSelection = iSelection;
            if (iSelection != null && iSelection.Characteristic != null)
            {
                this.mMemberSelection.Characteristic = iSelection.Characteristic;
                
                // A new list is created from the characteristic and filled with copyContent, so
                // later value-help edits stay in mMemberSelection.
                if (iSelection is CrMemberSelection)
                {
                    var memberSelection = (CrMemberSelection)iSelection;
                    if (memberSelection.Members != null)
                    {
                        this.mMemberSelection.Members = iSelection.Characteristic.Characteristic.createSelectionComponentList();
                        this.mMemberSelection.Members.copyContent(memberSelection.Members);
                    }
                }
            }

            // The combo is filled only for the four supported types; for any other type it stays
            // empty.
            this.mSelectionTypeCombo.Items.Clear();
            if (iSelection.SelectionType.SelectionTypeValue == CreSelectionType.AllMembers 
                || iSelection.SelectionType.SelectionTypeValue == CreSelectionType.Members
                || iSelection.SelectionType.SelectionTypeValue == CreSelectionType.Result
                || iSelection.SelectionType.SelectionTypeValue == CreSelectionType.Level)
            {
                this.mSelectionTypeCombo.Items.Add(CrPropertySelectionType.Constants.AllMembers);
                this.mSelectionTypeCombo.Items.Add(CrPropertySelectionType.Constants.Members);
                this.mSelectionTypeCombo.Items.Add(CrPropertySelectionType.Constants.Result);
                // Level is offered only when the characteristic has a hierarchy; otherwise the
                // combo holds three entries.
                if (iSelection.Characteristic != null && iSelection.Characteristic.Characteristic != null 
                                                      && iSelection.Characteristic.Characteristic.isHierarchyAssigned())
                {
                    this.mSelectionTypeCombo.Items.Add(CrPropertySelectionType.Constants.Level);

                    this.mSelectorCharacteristic = CrSelectorModelFactory.CreateSelectorCharacteristic(iSelection.Characteristic);
                    this.mLevelCombo.Characteristic = this.mSelectorCharacteristic;
                    // Defaults the drop-down to the leaf level when that entry exists, before any
                    // stored level is applied below.
                    if (this.mLevelCombo.Items.Contains(CrSelectorHierarchyLevel.LeafLevel))
                    {
                        this.mLevelCombo.SelectedItem = CrSelectorHierarchyLevel.LeafLevel;
                    }
                    // A level change made through the selector characteristic redisplays the
                    // control.
                    this.mSelectorCharacteristic.HierarchyLevelChanged += LevelChanged;
                }

                if (iSelection.SelectionType.SelectionTypeValue == CreSelectionType.Level)
                {
                    CrLevelSelection levelSelection = iSelection as CrLevelSelection;
                    if (levelSelection != null)
                    {
                        // The special Hierarchy and LeafLevel entries are matched by comparing
                        // whole level objects; every other entry is matched by its BICSLevel, so a
                        // stored level object that is a different instance of the same hierarchy
                        // level is still found.
                        foreach (CrSelectorHierarchyLevel item in this.mLevelCombo.Items)
                        {
                            if (item == CrSelectorHierarchyLevel.Hierarchy)
                            {
                                if (item.Equals(levelSelection.Level))
                                {
                                    this.mLevelCombo.SelectedItem = item;
                                    break;
                                }
                            }
                            else if (item == CrSelectorHierarchyLevel.LeafLevel)
                            {
                                if (item.Equals(levelSelection.Level))
                                {
                                    this.mLevelCombo.SelectedItem = item;
                                    break;
                                }
                            }
                            else if (item.BICSLevel != null && levelSelection.Level != null && item.BICSLevel.Equals(levelSelection.Level.BICSLevel))
                            {
                                this.mLevelCombo.SelectedItem = item;
                                break;
                            }
                        }
                    }
                }
            }

            // Redisplay runs before the display-mode check, so these three controls stay disabled
            // no matter what Redisplay enabled.
            Redisplay();
            if (iDisplayMode)
            {
                this.mButtonSelector.Enabled = false;
                this.mLevelCombo.Enabled = false;
                this.mSelectionTypeCombo.Enabled = false;
            }
        }

        /// <summary>
        /// The work runs inside the session's user-action wrapper with a wait cursor; nothing
        /// happens until a command processor and a characteristic are present.
        /// </summary>
        private void mButtonSelector_Click(object sender, EventArgs e)
        {
            // Forward doing a command to the session object
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                if (mCommandProcessor != null && mMemberSelection != null && mMemberSelection.Characteristic != null &&
                     mMemberSelection.Characteristic.Characteristic != null)
                {
                    // The view wraps the working copy, keyed by the characteristic name, so the
                    // value-help command edits mMemberSelection.
                    CnExceptionSelectionView selectionView = new CnExceptionSelectionView();
                    selectionView.ModelObject = this.mMemberSelection;
                    selectionView.Key = this.mMemberSelection.Characteristic.Characteristic.getName();

                    List<ICoSelectable> items = new List<ICoSelectable>();
                    items.Add(selectionView);
                    mCommandProcessor.CalculateContext(items);

                    // The command is looked up by its string id and executed only if the processor
                    // knows it.
                    CnCommandShowValueHelp command = (CnCommandShowValueHelp)this.mCommandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.command.showValueHelp");
                    if (command != null)
                    {
                        this.mCommandProcessor.DoExecuteCommand(command);
                    }
                }
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Wired in InitializeComponent to Enter on the control and on both combos, so focusing any
        /// of them raises ItemEntered.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            RaiseItemEntered();
        }

        private void LevelChanged(object sender, EventArgs e)
        {
            Redisplay();
        }

        /// <summary>
        /// First pushes the stored selection type into the combo's bound property and shows the
        /// characteristic text, then sets widget state from the combo's selected item.
        /// </summary>
        private void Redisplay()
        {
            if (this.mSelection != null)
            {
                this.mPropertySelectionType.SelectionTypeValue = this.mSelection.SelectionType.SelectionTypeValue;
                if (this.mSelection.Characteristic != null && this.mSelection.Characteristic.Characteristic != null)
                {
                    this.mCharacteristicNameLabel.Text = this.mSelection.Characteristic.Characteristic.getText();
                }
            }

            if (mSelectionTypeCombo.SelectedItem is CrPropertySelectionType)
            {
                CrPropertySelectionType selectionType = (CrPropertySelectionType)mSelectionTypeCombo.SelectedItem;

                // mLevelCombo and mInfoTextBox sit at the same position, so each branch shows one
                // of them; only AllMembers enables the value-help button.
                if (selectionType.SelectionTypeValue == CreSelectionType.Members)
                {
                    this.mButtonSelector.Enabled = false;
                    this.mLevelCombo.Visible = false;
                    this.mInfoTextBox.Visible = true;
                    this.mInfoTextBox.Text = "";
                }
                else if (selectionType.SelectionTypeValue == CreSelectionType.AllMembers)
                {
                    this.mButtonSelector.Enabled = true;
                    this.mLevelCombo.Visible = false;
                    this.mInfoTextBox.Visible = false;
                    this.mInfoTextBox.Visible = true;
                    // Shows the working copy's display string, which reflects members picked
                    // through value help.
                    if (this.mMemberSelection.Members != null)
                    {
                        this.mInfoTextBox.Text = this.mMemberSelection.Members.getDisplayString();
                    }
                    else
                    {
                        this.mInfoTextBox.Text = "";
                    }
                }
                else if (selectionType.SelectionTypeValue == CreSelectionType.Result)
                {
                    this.mButtonSelector.Enabled = false;
                    this.mLevelCombo.Visible = false;
                    this.mInfoTextBox.Visible = true;
                    this.mInfoTextBox.Text = "";
                }
                else if (selectionType.SelectionTypeValue == CreSelectionType.Level)
                {
                    this.mButtonSelector.Enabled = false;
                    this.mLevelCombo.Visible = true;
                    this.mInfoTextBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Returns a new selection object of the type chosen in the combo, or null if that type is
        /// none of the four handled here.
        /// </summary>
        public CrSelection UpdateSelection()
        {
            CrSelection Selection = null;

            CrPropertySelectionType tempType = (CrPropertySelectionType)mSelectionTypeCombo.SelectedItem;
            // Members and Result produce a selection carrying only the characteristic and type,
            // with no member list.
            if (tempType.SelectionTypeValue == CreSelectionType.Members)
            {
                Selection = new CrMemberSelection();
                Selection.Characteristic = this.mSelection.Characteristic;
                Selection.SelectionType.SelectionTypeValue = CreSelectionType.Members;
            }
            else if (tempType.SelectionTypeValue == CreSelectionType.AllMembers)
            {
                CrMemberSelection sel = new CrMemberSelection();
                sel.Characteristic = this.mSelection.Characteristic;
                sel.SelectionType.SelectionTypeValue = CreSelectionType.AllMembers;
                // The working copy's Members are assigned, so members picked through value help
                // are carried into the result.
                if (this.mMemberSelection != null)
                {
                    sel.Members = this.mMemberSelection.Members;
                }

                Selection = sel;
            }
            else if (tempType.SelectionTypeValue == CreSelectionType.Result)
            {
                Selection = new CrMemberSelection();
                Selection.Characteristic = this.mSelection.Characteristic;
                Selection.SelectionType.SelectionTypeValue = CreSelectionType.Result;
            }
            else if (tempType.SelectionTypeValue == CreSelectionType.Level)
            {
                CrLevelSelection sel = new CrLevelSelection();
                sel.Characteristic = this.mSelection.Characteristic;
                sel.SelectionType.SelectionTypeValue = CreSelectionType.Level;
                // Without a selector characteristic (no hierarchy), the level selection is
                // returned with no level set.
                if (this.mSelectorCharacteristic != null)
                {
                    sel.Level = this.mSelectorCharacteristic.HierarchyLevel;
                    // For the leaf level, BICSLevel is set to the hierarchy's maximum level,
                    // giving the leaf entry a concrete level.
                    if (sel.Level == CrSelectorHierarchyLevel.LeafLevel
                        && this.mSelection != null && this.mSelection.Characteristic != null
                        && this.mSelection.Characteristic.Characteristic != null
                        && this.mSelection.Characteristic.Characteristic.isHierarchyAssigned())
                    {
                        var hierachy = this.mSelection.Characteristic.Characteristic.getHierarchy();
                        if (hierachy != null)
                        {
                            sel.Level.BICSLevel = hierachy.getMaximumLevel();
                        }
                    }
                }

                Selection = sel;
            }

            return Selection;
        }

        /// <summary>
        /// Reacts only to this control's own processor and re-establishes the same context that was
        /// active when the command ran: the selection for property changes, the working copy for
        /// value help.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor iCommandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            if (this.mCommandProcessor.Equals(iCommandProcessor))
            {
                ICoModel modelObject = null;

                if (iEventArgs.Command is CrCommandMultiPropertyChange)
                {
                    modelObject = this.mSelection;
                }
                else if (iEventArgs.Command is CnCommandShowValueHelp)
                {
                    modelObject = this.mMemberSelection;
                }

                // For any other command type, modelObject stays null and the view is still
                // registered with that null model.
                CnExceptionSelectionView selectionView = new CnExceptionSelectionView();
                selectionView.ModelObject = modelObject;
                selectionView.Key = this.mSelection.Characteristic.Characteristic.getName();

                List<ICoSelectable> items = new List<ICoSelectable>();
                items.Add(selectionView);
                mCommandProcessor.CalculateContext(items);
            }
        }

        /// <summary>
        /// Must be called before value help or command handling can work; it also gives the combo
        /// the processor for its own commands.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor iCommandProcessor)
        {
            this.mCommandProcessor = iCommandProcessor;
            mSelectionTypeCombo.ControlCommandProcessor = iCommandProcessor;
        }

        /// <summary>
        /// Redisplays only for commands from this control's processor: a multi-property change
        /// touching the property named "SelectionType", or a value-help run.
        /// </summary>
        public void ProcessingFinishedHandler(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            bool executeCommandsComplete = false;
            if (iSender.Equals(this.mCommandProcessor))
            {
                if (iEventArgs.Command is CrCommandMultiPropertyChange)
                {
                    foreach (CoPropertyBase tempSourceProperty in ((CrCommandMultiPropertyChange)iEventArgs.Command).SourceProperties)
                    {
                        // search for the selection type property
                        if (tempSourceProperty.Name.Equals(this.mPropertySelectionType.Name))
                        {
                            executeCommandsComplete = true;
                            break;
                        }
                    }
                }
                else if (iEventArgs.Command is CnCommandShowValueHelp)
                {
                    executeCommandsComplete = true;
                }

                if (executeCommandsComplete)
                {
                    Redisplay();
                }
            }
        }

        /// <summary>
        /// Detaches ProcessingFinishedHandler from the processor set by InitializeCommandsHandler;
        /// it does nothing if none was set.
        /// </summary>
        public void RemoveEventHandlers()
        {
            if (this.mCommandProcessor != null)
            {
                this.mCommandProcessor.ProcessingFinished -= new CoCommandProcessor.ProcessingFinishedEventHandler(this.ProcessingFinishedHandler);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the tool tip, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the level drop-down starts hidden and shares its position with the info
        /// text box, and the group box fills the control and resizes with it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.mSelectionGroup = new CnGroupBox();
            this.mLevelCombo = new CnSelectorHierarchyLevelDropDown();
            this.mInfoTextBox = new CnTextBox();
            this.mButtonSelector = new CnButton();
            this.mSelectionTypeCombo = new CnCommandComboBox();
            this.mCharacteristicNameLabel = new CnLabel();
            this.mToolTip = new ToolTip(this.components);
            this.mSelectionGroup.SuspendLayout();
            ((ISupportInitialize)(this.mLevelCombo)).BeginInit();
            ((ISupportInitialize)(this.mSelectionTypeCombo)).BeginInit();
            this.SuspendLayout();
            // 
            // mSelectionGroup
            // 
            this.mSelectionGroup.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mSelectionGroup.Controls.Add(this.mLevelCombo);
            this.mSelectionGroup.Controls.Add(this.mInfoTextBox);
            this.mSelectionGroup.Controls.Add(this.mButtonSelector);
            this.mSelectionGroup.Controls.Add(this.mSelectionTypeCombo);
            this.mSelectionGroup.Controls.Add(this.mCharacteristicNameLabel);
            this.mSelectionGroup.Location = new Point(0, 0);
            this.mSelectionGroup.Name = "mSelectionGroup";
            this.mSelectionGroup.Size = new Size(255, 63);
            this.mSelectionGroup.TabIndex = 0;
            this.mSelectionGroup.TabStop = false;
            this.mSelectionGroup.TextKey = "";
            // 
            // mLevelCombo
            // 
            this.mLevelCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mLevelCombo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.mLevelCombo.Characteristic = null;
            this.mLevelCombo.ControlCommandProcessor = null;
            this.mLevelCombo.DisableCommand = false;
            this.mLevelCombo.DropDownWidth = 78;
            this.mLevelCombo.Location = new Point(144, 37);
            this.mLevelCombo.Name = "mLevelCombo";
            this.mLevelCombo.Size = new Size(78, 21);
            this.mLevelCombo.TabIndex = 3;
            this.mLevelCombo.TraceSerializingForSelectedItemsOnly = false;
            this.mLevelCombo.Visible = false;
            this.mLevelCombo.Enter += new EventHandler(this.Control_Enter);
            // 
            // mInfoTextBox
            // 
            this.mInfoTextBox.BorderColor = Color.Empty;
            this.mInfoTextBox.Enabled = false;
            this.mInfoTextBox.Location = new Point(144, 37);
            this.mInfoTextBox.Name = "mInfoTextBox";
            this.mInfoTextBox.Size = new Size(78, 20);
            this.mInfoTextBox.TabIndex = 2;
            this.mInfoTextBox.TextKey = "";
            // 
            // mButtonSelector
            // 
            this.mButtonSelector.BorderColor = Color.Empty;
            this.mButtonSelector.ImageListKey = "Selector.valueHelp";
            this.mButtonSelector.Location = new Point(228, 35);
            this.mButtonSelector.Name = "mButtonSelector";
            this.mButtonSelector.Size = new Size(24, 24);
            this.mButtonSelector.TabIndex = 4;
            this.mButtonSelector.TextKey = "";
            this.mButtonSelector.UseVisualStyleBackColor = true;
            this.mButtonSelector.Click += new EventHandler(this.mButtonSelector_Click);
            // 
            // mSelectionTypeCombo
            // 
            this.mSelectionTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mSelectionTypeCombo.ControlCommandProcessor = null;
            this.mSelectionTypeCombo.DisableCommand = false;
            this.mSelectionTypeCombo.Location = new Point(6, 37);
            this.mSelectionTypeCombo.Name = "mSelectionTypeCombo";
            this.mSelectionTypeCombo.Property = null;
            this.mSelectionTypeCombo.Size = new Size(132, 21);
            this.mSelectionTypeCombo.TabIndex = 1;
            this.mSelectionTypeCombo.TraceSerializingForSelectedItemsOnly = false;
            this.mSelectionTypeCombo.UseWaitCursorEnum = CoUseWaitCursorEnum.Yes;
            this.mSelectionTypeCombo.Enter += new EventHandler(this.Control_Enter);
            // 
            // mCharacteristicNameLabel
            // 
            this.mCharacteristicNameLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mCharacteristicNameLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.mCharacteristicNameLabel.ImageListKey = "";
            this.mCharacteristicNameLabel.Location = new Point(3, 16);
            this.mCharacteristicNameLabel.Name = "mCharacteristicNameLabel";
            this.mCharacteristicNameLabel.Size = new Size(249, 18);
            this.mCharacteristicNameLabel.TabIndex = 0;
            this.mCharacteristicNameLabel.Text = "QvCharacteristic Name";
            this.mCharacteristicNameLabel.TextKey = "";
            // 
            // CnExceptionSelectionControl
            // 
            this.Controls.Add(this.mSelectionGroup);
            this.Margin = new Padding(0);
            this.Name = "CnExceptionSelectionControl";
            this.Size = new Size(255, 63);
            this.Enter += new EventHandler(this.Control_Enter);
            this.mSelectionGroup.ResumeLayout(false);
            this.mSelectionGroup.PerformLayout();
            ((ISupportInitialize)(this.mLevelCombo)).EndInit();
            ((ISupportInitialize)(this.mSelectionTypeCombo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
