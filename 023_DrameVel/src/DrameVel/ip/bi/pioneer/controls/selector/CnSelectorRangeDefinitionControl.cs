/*
 * Lets the user build the list of ranges for a selector characteristic. An embedded range editor
 * supplies the operator and up to two members, and a list shows the characteristic's current
 * ranges. Add, delete and clear each take one of two paths. If ControlCommandProcessor is set, a
 * cloned command runs and the list is updated afterwards in ProcessingFinishedHandler. Otherwise
 * the characteristic or list is changed directly and the display is updated at once.
 * CommandDeserializedHandler fills deserialized commands from this control's state, and in
 * interval-only mode the Add button is enabled only while the list is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector.commands;
using dramevel.ip.bi.pioneer.controls.smartscrolling;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.ui.smartscrolling;
using dramevel.ip.bi.pioneer.controls.pioneerlist;

using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    /// <summary>
    /// Represents a user control for defining selector ranges.
    /// </summary>
    public class CnSelectorRangeDefinitionControl : UserControl, ICrSelectorMemberContextProvider, ICrSelectorMemberReceiver, dramevel.ip.bi.pioneer.controls.commands.ICnCommandEnabledControl
    {
        #region Private attributes
        private CnButton _addRangeButton;

        /// <summary>
        /// Displays the ranges; each item's Tag is read back as a CrSelectorRange when it is
        /// deleted, and its order is expected to match the characteristic's range list.
        /// </summary>
        private CnSmartScrollingListControl _rangesList;
        private ICrSelectorCharacteristic _characteristic;
        /// <summary>
        /// Embedded editor that supplies the operator and Member1/Member2 for new ranges, and that
        /// receives applied value-help selections.
        /// </summary>
        private CnRangeControl _rangeControl;
        /// <summary>
        /// Starts hidden, because InitializeComponent sets Visible to false.
        /// </summary>
        private CnButton _clearRangesButton;

        /// <summary>
        /// When true, each add creates a CrSelectorInterval and the Add button is disabled once the
        /// list holds one item.
        /// </summary>
        private bool _onlyInterval = false;

        private CnSeparatorLabel _rulesLabel;
        #endregion

        #region Constructors
        /// <summary>
        /// Construcor
        /// </summary>
        public CnSelectorRangeDefinitionControl()
        {
            InitializeComponent();
            // Set after InitializeComponent so the control scales with its parent rather than with
            // its own font or DPI settings.
            AutoScaleMode = AutoScaleMode.Inherit;
            // Must run after InitializeComponent, because it measures the buttons' text and fonts.
            ResizeButtons();
            SetSetAccessibleNames();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the characteristic.
        /// </summary>
        /// <value>
        /// The characteristic.
        /// </value>
        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return _characteristic;
            }
            set
            {
                // Assigning null stores null but leaves the range control and the displayed list
                // as they were.
                _characteristic = value;
                if (_characteristic != null)
                {
                    this._rangeControl.Characteristic = _characteristic;
                    // Rebuilds the list from the new characteristic so the display shows its
                    // existing ranges.
                    this.RebuildRangeList();
                }
            }
        }
        #endregion

        #region UI Event Handler

        private void ClearRangesButton_Click(object sender, EventArgs e)
        {
            // With a processor, the list is cleared later when ProcessingFinishedHandler sees the
            // finished CnCommandClearRanges.
            if (ControlCommandProcessor != null)
            {
                CnCommandClearRanges command = (CnCommandClearRanges)ControlCommandProcessor.GetCommandClone("CnCommandClearRanges");
                // A null clone skips the action without any message.
                if (command != null)
                {
                    command.Characteristic = _characteristic;
                    ControlCommandProcessor.DoExecuteCommand(command);
                }
            }
            else
            {
                this.ClearRanges();
            }
        }

        /// <summary>
        /// Handles the Click event of the AddRangeButton control.
        /// Adds a range constructed by given operator and members. If the range already exists in the list,
        /// a warning will be displayed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AddRangeButton_Click(object sender, EventArgs e)
        {
            // Runs the whole add as a user action with the wait cursor shown.
            CnSession.Instance.DoControlUserAction(this, delegate
            {
                bool entryAdded = false;

                // If the entered members do not pass CheckMembers, nothing is added and no warning
                // is shown.
                if (this._rangeControl.CheckMembers())
                {
                    if (ControlCommandProcessor != null)
                    {
                        CnCommandAddRange command = (CnCommandAddRange)ControlCommandProcessor.GetCommandClone("CnCommandAddRange");
                        if (command != null)
                        {
                            command.Operator = _rangeControl.SelectorOperatorDropDown.Operator;
                            command.Member1 = _rangeControl.Member1;
                            command.Member2 = _rangeControl.Member2;
                            // Tells the command whether to build an interval instead of an
                            // operator range.
                            command.IsInterval = _onlyInterval;

                            ControlCommandProcessor.DoExecuteCommand(command);
                            // The list itself is not updated here; ProcessingFinishedHandler
                            // appends the item when the add command succeeds.
                            entryAdded = command.ExecutionResult;
                        }
                    }
                    else
                    {
                        CrSelectorRange rangeEntry;
                        if (_onlyInterval)
                        {
                            // An interval is built from the characteristic alone; the chosen
                            // operator and members are not passed.
                            rangeEntry = new CrSelectorInterval(_characteristic);
                        }
                        else
                        {
                            rangeEntry = new CrSelectorRange(this._characteristic,
                                this._rangeControl.SelectorOperatorDropDown.Operator,
                                this._rangeControl.Member1, this._rangeControl.Member2);
                        }
                     
                        // A false result means the characteristic did not accept the range, which
                        // the warning below reports as a duplicate.
                        entryAdded = _characteristic.AddRange(rangeEntry);

                        if (entryAdded)
                        {
                            // AddRangeItem appends the last entry of the characteristic's range
                            // list, so this relies on AddRange appending at the end.
                            AddRangeItem();
                        }
                    }

                    // entryAdded is also still false when the command clone was null, so that case
                    // shows the same warning.
                    if (!entryAdded)
                    {
                        using (new DefaultWinFormsDpiContextBlock(null))
                        {
                            CnWarningDialog errorDialog = new CnWarningDialog()
                            {
                                Message = "The range already exists in the list of ranges",
                                MessageTextKey = "msg.sel.rngExg"
                            };

                            // The dialog is owned by the host Office application's main window, so
                            // it is modal over that window.
                            errorDialog.ShowDialog(new CrWin32Window(new System.IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));

                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed explicitly here.
                            errorDialog.Dispose();
                        }
                    }
                    
                    if (_onlyInterval)
                    {
                        // For example, after one interval is added, Count is 1 and the Add button
                        // is disabled.
                        _addRangeButton.Enabled = _rangesList.Items.Count < 1;
                    }
                }
            }, CoUseWaitCursorEnum.Yes);
           
        }
        #endregion

        #region Methods
        #region List Handling
        /// <summary>
        /// Discards all display items and refills them from the characteristic in its list order,
        /// inside Begin/EndUpdate so the list redraws once.
        /// </summary>
        private void RebuildRangeList()
        {
            _rangesList.BeginUpdate();

            _rangesList.ClearItems();
            if (_characteristic != null)
            {
                List<CrSelectorRange> rangeList = _characteristic.GetRangeList();

                foreach (CrSelectorRange range in rangeList)
                {
                    _rangesList.AddItem(range);
                }
            }

            _rangesList.RefreshItemList();
            _rangesList.EndUpdate();

            // Re-applies the single-interval rule: with no ranges, Count is 0 and Add is enabled
            // again.
            if (_onlyInterval)
            {
                _addRangeButton.Enabled = _rangesList.Items.Count < 1;
            }
        }

        /// <summary>
        /// Removes the range item from the range list.
        /// </summary>
        /// <param name="itemIndex">Index of the item.</param>
        private void RemoveRangeItem(int itemIndex)
        {
            // Removes only the display item. The index must match the list's order, and the
            // characteristic is not changed here.
            _rangesList.BeginUpdate();
            if (_characteristic != null)
            {
                _rangesList.Items.RemoveAt(itemIndex);
            }
            _rangesList.EndUpdate();
        }

        /// <summary>
        /// Adds the range item to the range list.
        /// </summary>
        private void AddRangeItem()
        {
            _rangesList.BeginUpdate();
            if (_characteristic != null)
            {
                // The precondition is a non-empty range list; with zero ranges, Count - 1 is -1
                // and the indexer fails, so call this only after a successful add.
                var rangeList = _characteristic.GetRangeList();
                _rangesList.AddItem(rangeList[rangeList.Count - 1]);
                _rangesList.RefreshItemList();
            }
            _rangesList.EndUpdate();
        }

        /// <summary>
        /// Removes all range item from the range list.
        /// </summary>
        public void ClearRanges()
        {
            // Empties the displayed list only; the characteristic's ranges are not touched here.
            _rangesList.BeginUpdate();
            _rangesList.Items.Clear();
            _rangesList.EndUpdate();
        }

        /// <summary>
        /// Refreshes the range list.
        /// </summary>
        private void RefreshRangeList()
        {
            RebuildRangeList();
        }
        #endregion

        #region(Re-)initialization methods
        /// <summary>
        /// A range change is answered with a full rebuild from the characteristic.
        /// </summary>
        private void RefreshUIAfterRangeChange()
        {
            RefreshRangeList();
        }

        /// <summary>
        /// Value help only changes the entered members, so only the member text boxes are refreshed
        /// and the list is not rebuilt.
        /// </summary>
        private void RefreshUIAfterValueHelp()
        {
            this._rangeControl.RefreshMemberTextBoxes();
        }

        /// <summary>
        /// Refreshes the UI with the current characteristic.
        /// </summary>
        public void RefreshUI()
        {
            this._rangeControl.RefreshMemberTextBoxes();
            this.RefreshRangeList();
        }

        /// <summary>
        /// Determines if only INTERVAL operator should be displayed.
        /// </summary>
        public bool OnlyInterval
        {
            get { return _onlyInterval; }
            set
            {
                // Forwards the flag to the range editor. The Add button's enabled state is
                // re-evaluated only on the next rebuild, add or finished command.
                _onlyInterval = value;
                _rangeControl.OnlyInterval = _onlyInterval;
            }
        }

        /// <summary>
        /// Indicates if textbox 1 is focussed.
        /// </summary>
        /// <returns>``true```, if textbox1 is focussed, ``false`` otherwise.</returns>
        public bool IsMember1TextBoxFocused()
        {
            return _rangeControl.Member1TextBox.Focused;
        }

        /// <summary>
        /// Indicates if textbox 2 is focussed.
        /// </summary>
        /// <returns>``true```, if textbox2 is focussed, ``false`` otherwise.</returns>
        public bool IsMember2TextBoxFocused()
        {
            return _rangeControl.Member2TextBox.Focused;
        }
        #endregion

        /// <summary>
        /// Lays out the editor at the top, the Clear and Add buttons at the right below it, then
        /// the label and the list. It also wires the list's delete and change events.
        /// </summary>
        private void InitializeComponent()
        {
            this._clearRangesButton = new CnButton();
            this._rangeControl = new CnRangeControl();
            this._rulesLabel = new CnSeparatorLabel();
            this._rangesList = new CnSmartScrollingListControl(new CnRangeControlComponentFactory());
            this._addRangeButton = new CnButton();
            this.SuspendLayout();
            // 
            // _clearRangesButton
            // 
            this._clearRangesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._clearRangesButton.AutoSize = true;
            this._clearRangesButton.BorderColor = System.Drawing.Color.Empty;
            this._clearRangesButton.ImageListKey = "";
            this._clearRangesButton.Location = new System.Drawing.Point(170, 64);
            this._clearRangesButton.MinimumSize = new System.Drawing.Size(81, 23);
            this._clearRangesButton.Name = "_clearRangesButton";
            this._clearRangesButton.Size = new System.Drawing.Size(81, 23);
            this._clearRangesButton.TabIndex = 1;
            this._clearRangesButton.Text = "Clear Ranges";
            this._clearRangesButton.TextKey = "btn.selector.clrRanges";
            this._clearRangesButton.UseVisualStyleBackColor = true;
            this._clearRangesButton.Visible = false;
            this._clearRangesButton.Click += new System.EventHandler(this.ClearRangesButton_Click);
            // 
            // _rangeControl
            // 
            this._rangeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._rangeControl.Characteristic = null;
            this._rangeControl.ControlCommandProcessor = null;
            this._rangeControl.Location = new System.Drawing.Point(0, 0);
            this._rangeControl.Member1 = null;
            this._rangeControl.Member2 = null;
            this._rangeControl.MinimumSize = new System.Drawing.Size(170, 58);
            this._rangeControl.Name = "_rangeControl";
            this._rangeControl.OnlyInterval = false;
            this._rangeControl.SearchString = null;
            this._rangeControl.Size = new System.Drawing.Size(320, 58);
            this._rangeControl.TabIndex = 0;
            this._rangeControl.UseRangeSelector = false;
            // 
            // _rulesLabel
            // 
            this._rulesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._rulesLabel.ImageListKey = "";
            this._rulesLabel.Location = new System.Drawing.Point(3, 90);
            this._rulesLabel.Name = "_rulesLabel";
            this._rulesLabel.Size = new System.Drawing.Size(314, 13);
            this._rulesLabel.TabIndex = 0;
            this._rulesLabel.Text = "Ranges";
            this._rulesLabel.TextKey = "lbl.selector.rules";
            // 
            // _rangesList
            // 
            this._rangesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._rangesList.DrawBorder = true;
            this._rangesList.Location = new System.Drawing.Point(0, 106);
            this._rangesList.Name = "_rangesList";
            this._rangesList.NoItemsImageListKey = "";
            this._rangesList.NoItemsTextKey = "lbl.selector.NoRanges";
            this._rangesList.Padding = new System.Windows.Forms.Padding(3);
            this._rangesList.Size = new System.Drawing.Size(320, 296);
            this._rangesList.SubItemHeight = null;
            this._rangesList.SubItemWidth = null;
            this._rangesList.TabIndex = 3;
            this._rangesList.ItemDeleted += new CnSmartScrollingListControl.ItemDeletedEventHandler(this.ListControl_ItemDeleted);
            this._rangesList.ItemChanged += new CnSmartScrollingListControl.ItemChangedEventHandler(this.ListControl_ItemChanged);
            // 
            // _addRangeButton
            // 
            this._addRangeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._addRangeButton.BorderColor = System.Drawing.Color.Empty;
            this._addRangeButton.ImageListKey = "";
            this._addRangeButton.Location = new System.Drawing.Point(257, 64);
            this._addRangeButton.MinimumSize = new System.Drawing.Size(60, 23);
            this._addRangeButton.Name = "_addRangeButton";
            this._addRangeButton.Size = new System.Drawing.Size(60, 23);
            this._addRangeButton.TabIndex = 2;
            this._addRangeButton.Text = "Add";
            this._addRangeButton.TextKey = "btn.selector.add";
            this._addRangeButton.UseVisualStyleBackColor = true;
            this._addRangeButton.Click += new System.EventHandler(this.AddRangeButton_Click);
            // 
            // CnSelectorRangeDefinitionControl
            // 
            this.Controls.Add(this._clearRangesButton);
            this.Controls.Add(this._rangeControl);
            this.Controls.Add(this._rulesLabel);
            this.Controls.Add(this._rangesList);
            this.Controls.Add(this._addRangeButton);
            this.MinimumSize = new System.Drawing.Size(170, 300);
            this.Name = "CnSelectorRangeDefinitionControl";
            this.Size = new System.Drawing.Size(320, 402);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region ICrSelectorMemberContextProvider Members

        /// <summary>
        /// The parent characteristic of this selection
        /// </summary>
        dramevel.ip.bi.pioneer.core.models.ICrCharacteristic ICrSelectorMemberContextProvider.Characteristic
        {
            // Dereferences _characteristic, so Characteristic must be set before value help asks
            // for context.
            get { return this._characteristic.Characteristic; }
        }

        /// <summary>
        /// Gets the members stored in this entry
        /// </summary>
        public CrSelectorCachedMembers SelectorCachedMembers
        {
            // Reads the cached members from the characteristic on every get.
            get { return this._characteristic.GetCachedMembers(); }
        }

        /// <summary>
        /// The search string for the characteristic values list
        /// </summary>
        public String SearchString { get; set; }

        /// <summary>
        /// Determines the Range selector should be used
        /// </summary>
        public Boolean UseRangeSelector { get; set; }

        /// <summary>
        /// The selection capabilities because these can not be gathered from <code>SelectorCachedMembers</code>.
        /// </summary>
        public ICrSelectorSelectionCapabilities SelectionCapabilities
        {
            get
            {
                // Returns a new default capabilities object on each access.
                return new CrSelectorSelectionCapabilities();
            }
        }

        /// <summary>
        /// Component list originating from formula
        /// </summary>
        public IComponentList ComponentList
        {
            get { return this._rangeControl.ComponentList; }
        }

        /// <summary>
        /// Restricts the Preview to the current space. This this case always null, because
        /// we do not depend on dimensions, yet.
        /// </summary>
        public ISelection SpaceRestriction
        {
            get { return null; }
        }

        /// <summary>
        /// Returns context, in this case is <code>null</code>.
        /// </summary>
        public object ContextObject
        {
            get { return null; }
        }

        /// <summary>
        /// The Text Receiver for inserted members
        /// </summary>
        public ICrSelectorMemberReceiver Receiver
        {
            // Returning this routes members chosen in value help back through
            // applySelectionComponents below.
            get { return this; }
        }
        
        #endregion

        #region ICrSelectorMemberReceiver Members

        public bool validateComponentsBeforeApply(IComponentList iComponents)
        {
            // Accepts exactly one component. For example, a selection of two components returns
            // false and is not applied.
            return iComponents.getComponents().size() == 1;
        }

        public void applySelectionComponents(IComponentList iComponents, object iContextObject)
        {
             // The range editor decides which member field receives the applied component.
             this._rangeControl.applySelectionComponents(iComponents, iContextObject);
        }
        #endregion
        #endregion

        #region ListControl

        private void ListControl_ItemChanged(CnSmartScrollingListControl sender, CnListControlItemEventArgs eventArgs)
        {
            // An item change only redraws the list; the characteristic is not re-read.
            _rangesList.RefreshItemList();
        }

        private void ListControl_ItemDeleted(CnSmartScrollingListControl sender, CnListControlItemEventArgs eventArgs)
        {
            // Get item from event's tag and process deletion
            CrSelectorRange range = eventArgs.Tag as CrSelectorRange;

            // Items whose Tag is not a CrSelectorRange are ignored.
            if (range != null)
            {
                if (ControlCommandProcessor != null)
                {
                    CnCommandDeleteRange command = (CnCommandDeleteRange)ControlCommandProcessor.GetCommandClone("CnCommandDeleteRange");
                    if (command != null)
                    {
                        // The index comes from the list event, so it refers to the display order.
                        command.RangeIndex = eventArgs.Index;
                        command.Range = range;

                        ControlCommandProcessor.DoExecuteCommand(command);
                        // On success the list is only refreshed here; the item itself is removed
                        // when ProcessingFinishedHandler handles the delete command.
                        if (command.ExecutionResult)
                        {
                            _rangesList.RefreshItemList();
                        }
                    }
                }
                else
                {
                    // Removes the range from its owner, then rebuilds the whole list from the
                    // characteristic.
                    range.Remove();
                    RefreshUIAfterRangeChange();
                }
            }
        }
        #endregion


        #region ICnCommandEnabledControl Members

        /// <summary>
        /// Processing finished event handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="eventArgs">The commands event arguments</param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // Updates the display after a command has run through the processor, matching each
            // command type to the display change it needs.
            if (eventArgs.Command is CnCommandShowValueHelp)
            {
                this.RefreshUIAfterValueHelp();
            }
            else
            {
                // Only an add with a true ExecutionResult appends an item; a rejected duplicate
                // leaves the list as it is.
                if (eventArgs.Command is CnCommandAddRange addCommand && addCommand.ExecutionResult)
                {
                    this.AddRangeItem();
                }
                else if (eventArgs.Command is CnCommandDeleteRange deleteCommand)
                {
                    // With more than one item, only the deleted index is removed. For example,
                    // with Count 1 the last delete clears the list instead.
                    if (_rangesList.Items.Count > 1)
                    {
                        this.RemoveRangeItem(deleteCommand.RangeIndex);
                    }
                    else
                    {
                        this.ClearRanges();
                    }
                }
                else if (eventArgs.Command is CnCommandClearRanges)
                {
                    this.ClearRanges();
                }
            }

            // Re-evaluated after every finished command, including value help, so the
            // single-interval rule holds after replayed commands too.
            if (_onlyInterval)
            {
                _addRangeButton.Enabled = _rangesList.Items.Count < 1;
            }
        }

        /// <summary>
        /// Context Deserialized event handler
        /// </summary>
        /// <param name="commandProcessor">The command processor</param>
        /// <param name="iEventArgs">The commands event arguments</param>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Command Deserialized event handler
        /// </summary>
        /// <param name="commandProcessor">The command processor</param>
        /// <param name="iEventArgs">The commands event arguments</param>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // Completes replayed commands with state that exists only in this control: the context
            // provider, members, range, operator and characteristic.
            if (iEventArgs.Command is CnCommandShowValueHelp valueHelpCommand)
            {
                // An existing provider is kept; only a missing one is replaced by this control.
                if (valueHelpCommand.ContextProvider == null)
                {
                    valueHelpCommand.ContextProvider = this;
                }
            }
            else if (iEventArgs.Command is CnCommandAddRange rangeCommand)
            {
                // An empty member string keeps the editor's current member, and the editor's
                // members are then copied to the command in either case.
                if (!string.IsNullOrEmpty(rangeCommand.Member1String))
                {
                    this._rangeControl.Member1 = this.GetMemberFromText(rangeCommand.Member1String);
                }

                if (!string.IsNullOrEmpty(rangeCommand.Member2String))
                {
                    this._rangeControl.Member2 = this.GetMemberFromText(rangeCommand.Member2String);
                }

                rangeCommand.Member1 = this._rangeControl.Member1;
                rangeCommand.Member2 = this._rangeControl.Member2;
            }
            else if (iEventArgs.Command is CnCommandDeleteRange deleteCommand)
            {
                // The stored index is looked up in the characteristic's current range list, so it
                // must still be within range when the command is replayed.
                CrSelectorRange range = this._characteristic.GetRangeList()[deleteCommand.RangeIndex];
                deleteCommand.Range = range;
            }
            else if (iEventArgs.Command is CnCommandSelectOperator selectOperatorCommand)
            {
                // The operator is rebuilt from its serialized text and set on the editor's
                // drop-down.
                _rangeControl.SelectorOperatorDropDown.Operator = CrRangeOperator.Create(selectOperatorCommand.OperatorString);
            }
            else if (iEventArgs.Command is CnCommandClearRanges clearRangesCommand)
            {
                clearRangesCommand.Characteristic = _characteristic;
            }
        }

        /// <summary>
        /// Gets the member from a text
        /// </summary>
        /// <param name="text">Text representing the member key</param>
        /// <returns>The member</returns>
        private ICrSelectorMemberBase GetMemberFromText(string text)
        {
            // Looks up the member by key. For example, unknown text yields a new literal member
            // built from that text, so the result is never null.
            ICrSelectorMemberBase member = this._characteristic.GetMember(text);
            member = member ?? new CrSelectorLiteralMember(text, this._characteristic);

            return member;
        }

        /// <summary>
        /// Initialize Commands event handler
        /// </summary>
        /// <param name="commandProcessor">The command processor</param>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Registers the value help, add range, select operator and delete range commands by
            // name. A command already registered under the same name is kept.
            CnCommandShowValueHelp valueHelpCommand = new CnCommandShowValueHelp(commandProcessor);
            if (commandProcessor.GetCommand(valueHelpCommand.Name) == null)
            {
                commandProcessor.AddCommand(valueHelpCommand);
            }

            CnCommandAddRange addRangeCommand = new CnCommandAddRange(commandProcessor);
            if (commandProcessor.GetCommand(addRangeCommand.Name) == null)
            {
                commandProcessor.AddCommand(addRangeCommand);
            }

            CnCommandSelectOperator selectOperatorCommand = new CnCommandSelectOperator(commandProcessor);
            if (commandProcessor.GetCommand(selectOperatorCommand.Name) == null)
            {
                commandProcessor.AddCommand(selectOperatorCommand);
            }

            CnCommandDeleteRange deleteRangeCommand = new CnCommandDeleteRange(commandProcessor);
            if (commandProcessor.GetCommand(deleteRangeCommand.Name) == null)
            {
                commandProcessor.AddCommand(deleteRangeCommand);
            }

        }

        /// <summary>
        /// The Command Processor.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor { get; set; }

        protected void ResizeButtons()
        {
            // Width is the measured text plus 24 pixels of padding. For example, 30-pixel text
            // gives 54, and with the control at x 0 and width 320 the button's Left becomes 266.
            _addRangeButton.Width = System.Windows.Forms.TextRenderer.MeasureText(_addRangeButton.Text, _addRangeButton.Font).Width + 24;
            _addRangeButton.Left = Right - _addRangeButton.Width;

            _clearRangesButton.Width = System.Windows.Forms.TextRenderer.MeasureText(_clearRangesButton.Text, _clearRangesButton.Font).Width + 24;
            // Places Clear 6 pixels to the left of Add on the same row. For example, with Add at
            // 266 and Clear 90 wide, Clear's Left is 170.
            int lLeft = _addRangeButton.Location.X - 6 - _clearRangesButton.Width;
            _clearRangesButton.Location = new System.Drawing.Point(lLeft , _addRangeButton.Location.Y);

        }

        /// <summary>
        /// Sets the accessible names of the buttons
        /// </summary>
        private void SetSetAccessibleNames()
        {
            // Accessible names are localized, and the given English text is used as the fallback.
            _addRangeButton.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.selector.addRange", "Add Range");
            _clearRangesButton.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.selector.clrRanges", "Clear Ranges");
        }
        #endregion ICnCommandEnabledControl Members
    }
}
