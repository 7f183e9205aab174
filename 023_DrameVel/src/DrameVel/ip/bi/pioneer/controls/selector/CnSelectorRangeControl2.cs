/*
 * Lets the user edit the value ranges of a selector characteristic, with a range input control on
 * top and a scrolling list of the current ranges below. Members picked in the input control become
 * equal-operator ranges. Without a ControlCommandProcessor each change is applied to the
 * characteristic and the list right away. With one, the change goes out as a command, and the list
 * is refreshed later in ProcessingFinishedHandler. CommandDeserializedHandler refills replayed
 * commands with live objects (members, ranges, the characteristic) before they run.
 */
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.smartscrolling;
using dramevel.ip.bi.pioneer.controls.pioneerlist;
using dramevel.ip.bi.pioneer.controls.selector.commands;
using dramevel.ip.bi.pioneer.controls.smartscrolling;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    /// <summary>
    /// The control to edit ranges
    /// </summary>
    public class CnSelectorRangeControl2 : System.Windows.Forms.UserControl, ICrSelectorMemberContextProvider, ICrSelectorMemberReceiver, ICnCommandEnabledControl
    {
        private CnSmartScrollingListControl _rangesList;
        private ICrSelectorCharacteristic _characteristic;
        private CnRangeControl2 _rangeControl;

        private ICrSelectorSelectionCapabilities _selectionCapabilities;

        private dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel _rulesLabel;

        private bool _doCommandProcessing = true;

        public CnSelectorRangeControl2()
        {
            // Child controls are created here, so the MembersSelected subscription below must come
            // after this call.
            InitializeComponent();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            _rangesList.ListBackColor = System.Drawing.Color.White;
            
            _rangeControl.MembersSelected += RangeControl_MembersSelected;
        }
    
        /// <summary>
        /// Write-only. The value is also passed to the range control, and while it is false
        /// ProcessingFinishedHandler ignores every finished command.
        /// </summary>
        public bool DoCommandProcessing
        {
            set
            {
                _doCommandProcessing = value;
                _rangeControl.DoCommandProcessing = value;
            }
        }

        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return _characteristic;
            }
            set
            {
                // Setting null stores null but keeps the previous characteristic in the range
                // control.
                if (_characteristic != null)
                {
                    // Unsubscribing before the field is replaced stops the old characteristic from
                    // triggering rebuilds of this list.
                    _characteristic.NameCaptionDisplayModeChanged -= _characteristic_NameCaptionDisplayModeChanged;
                }
                _characteristic = value;
                if (_characteristic != null)
                {
                    _rangeControl.Characteristic = _characteristic;
                    _characteristic.NameCaptionDisplayModeChanged += _characteristic_NameCaptionDisplayModeChanged;
                    RebuildRangeList();
                }
            }
        }

        public CrSelectorCachedMembers SelectorCachedMembers
        {
            get
            {
                // Needs a non-null characteristic.
                return _characteristic.GetCachedMembers();
            }
        }

        public string SearchString
        {
            get;
            set;
        }

        public bool UseRangeSelector
        {
            get;
            set;
        }

        private void _characteristic_NameCaptionDisplayModeChanged(object sender, EventArgs e)
        {
            RebuildRangeList();
        }

        /// <remarks>The selected members are added as an OR selection to the GUI range set</remarks> 
        private void RangeControl_MembersSelected()
        {
            // An empty selection removes every range; it is not treated as a no-op.
            if (_rangeControl.Members.Count == 0)
            {
                if (this.ControlCommandProcessor != null)
                {
                    CnCommandClearRanges iCommand = (CnCommandClearRanges)ControlCommandProcessor.GetCommandClone("CnCommandClearRanges");

                    if (iCommand != null)
                    {
                        iCommand.Characteristic = _characteristic;
                        ControlCommandProcessor.DoExecuteCommand(iCommand);
                    }
                }
                else
                {
                    _characteristic?.RemoveAllRanges(false);
                    ClearRanges();
                }
                return;                
            }

            // Equivalent to "multiple components are not supported". In that case existing ranges
            // are cleared before the new ones are added, so the selection replaces them instead of
            // being ORed in. Example: ranges [A], user picks B; without multi-component support
            // the list ends as [B], with it as [A, B]. SelectionCapabilities must be set before
            // any non-empty selection arrives.
            if ((_selectionCapabilities.supportsMultipleComponents() != false) == false)
            {
                if (this.ControlCommandProcessor != null)
                {
                    CnCommandClearRanges iCommand = (CnCommandClearRanges)ControlCommandProcessor.GetCommandClone("CnCommandClearRanges");
                    if (iCommand != null)
                    {
                        iCommand.Characteristic = _characteristic;                        
                        ControlCommandProcessor.DoExecuteCommand(iCommand);
                    }
                }
                else
                {
                    _characteristic?.RemoveAllRanges(false);
                    ClearRanges();
                }
            }

            // When a processor is present, the list is not updated here; it is rebuilt from the
            // characteristic once CnCommandAddRanges finishes.
            if (this.ControlCommandProcessor != null)
            {
                CnCommandAddRanges iCommand = (CnCommandAddRanges)ControlCommandProcessor.GetCommandClone("CnCommandAddRanges");

                if (iCommand != null)
                {
                    iCommand.OperatorString = CrRangeOperatorConstants.Equal.RangeOperator.getName();
                    
                    iCommand.Members = _rangeControl.Members;
                    iCommand.IsInterval = false; // false, so [A..A] becomes [A] -> the presentation layer selects the member [A]
                    ControlCommandProcessor.DoExecuteCommand(iCommand);                    
                }
            }
            else
            {
                foreach (ICrSelectorMember member in _rangeControl.Members)
                {
                    // One range is created per selected member, each with the equal operator and
                    // no upper bound.
                    CrSelectorRange range = new CrSelectorRange(_characteristic, CrRangeOperatorConstants.Equal /* IsInterval must be false */, member, null);
                    _characteristic.AddRange(range);
                }
                // AddRangeItems appends every range of the characteristic, so the list is cleared
                // first.
                ClearRanges();
                AddRangeItems();
            }
        }
    
        /// <remarks>Refreshes the complete ranges list (that is the underlying controls)</remarks>         
        private void RebuildRangeList()
        {
            // Unlike ClearRanges and AddRangeItems, this path runs without BeginUpdate/EndUpdate.
            // It accepts a null range list and then leaves the list empty.
            _rangesList.Items.Clear();

            if (_characteristic != null)
            {
                List<CrSelectorRange> rangeList = _characteristic.GetRangeList();
                if (rangeList != null)
                {
                    foreach(CrSelectorRange range in rangeList)
                    {
                        _rangesList.AddItem(range);
                    }
                }
            }

            _rangesList.RefreshItemList();
        }

        /// <remarks>Removes a single range item from the GUI</remarks>
        private void RemoveRangeItem(int iItemIndex)
        {
            // The GUI item is removed only while a characteristic is set; the characteristic
            // itself is not changed here.
            _rangesList.BeginUpdate();

            if (_characteristic != null)
            {
                _rangesList.RemoveItem(iItemIndex, this);
                _rangesList.RefreshItemList();
            }

            _rangesList.EndUpdate();
        }

        /// <remarks>Refreshes the complete ranges GUI</remarks>
        internal void AddRangeItems()
        {
            // Appends to whatever the list already holds, so callers clear first to avoid
            // duplicates. GetRangeList is assumed non-null here, unlike in RebuildRangeList.
            _rangesList.BeginUpdate();

            if (_characteristic != null)
            {
                foreach (CrSelectorRange range in _characteristic.GetRangeList())
                {
                    _rangesList.AddItem(range);
                }
                _rangesList.RefreshItemList();
            }

            _rangesList.EndUpdate();
        }

        /// <remarks>Removes all ranges from the GUI ( but it doesnt remove the ranges from the characteristic)</remarks>
        internal void ClearRanges()
        {
            _rangesList.BeginUpdate();

            _rangesList.ClearItems();

            _rangesList.EndUpdate();
        }

        /// <remarks>Update the ranges list</remarks> 
        private void RefreshRangeList()
        {
            // RefreshRangeList, RefreshUIAfterRangeChange and RefreshUI all end in a full
            // RebuildRangeList.
            this.RebuildRangeList();
        }

        /// <remarks>Update the ranges list</remarks> 
        private void RefreshUIAfterRangeChange()
        {
            this.RefreshRangeList();
        }
        private void RefreshUIAfterValueHelp()
        {
            // no op
        }

        public void RefreshUI()
        {
            this.RefreshRangeList();
        }

        /// <summary>
        /// Stacks the range control at the top, the "Members" label at y 38 and the list at y 53.
        /// Only the list is anchored to the bottom, so it absorbs any extra height. The list's
        /// ItemDeleted and Load events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this._rangeControl = new dramevel.ip.bi.pioneer.controls.selector.CnRangeControl2();
            this._rulesLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel();
            this._rangesList = new dramevel.ip.bi.pioneer.controls.smartscrolling.CnSmartScrollingListControl(new dramevel.ip.bi.pioneer.controls.smartscrolling.CnRangeControl2ComponentFactory());
            this.SuspendLayout();
            // 
            // _rangeControl
            // 
            this._rangeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._rangeControl.BackColor = System.Drawing.SystemColors.Control;
            this._rangeControl.Characteristic = null;
            this._rangeControl.ControlCommandProcessor = null;
            this._rangeControl.Location = new System.Drawing.Point(0, 0);
            this._rangeControl.MinimumSize = new System.Drawing.Size(170, 28);
            this._rangeControl.Name = "_rangeControl";
            this._rangeControl.Size = new System.Drawing.Size(320, 35);
            this._rangeControl.TabIndex = 0;
            // 
            // _rulesLabel
            // 
            this._rulesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._rulesLabel.ImageListKey = "";
            this._rulesLabel.Location = new System.Drawing.Point(3, 38);
            this._rulesLabel.Name = "_rulesLabel";
            this._rulesLabel.Size = new System.Drawing.Size(314, 13);
            this._rulesLabel.TabIndex = 0;
            this._rulesLabel.Text = "Members";
            this._rulesLabel.TextKey = "lbl.selector.members";
            // 
            // _rangesList
            // 
            this._rangesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._rangesList.DrawBorder = true;
            this._rangesList.Location = new System.Drawing.Point(0, 53);
            this._rangesList.Name = "_rangesList";
            this._rangesList.NoItemsImageListKey = "";
            this._rangesList.NoItemsTextKey = "lbl.selector2.exFtchLim";
            this._rangesList.Padding = new System.Windows.Forms.Padding(3);
            this._rangesList.Size = new System.Drawing.Size(320, 346);
            this._rangesList.SubItemHeight = null;
            this._rangesList.SubItemWidth = null;
            this._rangesList.TabIndex = 3;
            this._rangesList.ItemDeleted += new dramevel.ip.bi.pioneer.controls.smartscrolling.CnSmartScrollingListControl.ItemDeletedEventHandler(this.ListControl_ItemDeleted);
            this._rangesList.Load += new System.EventHandler(this.RangesList_Load);
            // 
            // CnSelectorRangeControl2
            // 
            this.Controls.Add(this._rangeControl);
            this.Controls.Add(this._rulesLabel);
            this.Controls.Add(this._rangesList);
            this.MinimumSize = new System.Drawing.Size(170, 300);
            this.Name = "CnSelectorRangeControl2";
            this.Size = new System.Drawing.Size(320, 402);
            this.ResumeLayout(false);

        }
        #region ICrSelectorMemberContextProvider Member
        dramevel.ip.bi.pioneer.core.models.ICrCharacteristic ICrSelectorMemberContextProvider.Characteristic
        {
            get
            {
                // Returns the model characteristic wrapped by the selector characteristic; needs a
                // non-null characteristic.
                return _characteristic.Characteristic;
            }
        }

        public ICrSelectorSelectionCapabilities SelectionCapabilities
        {
            get 
            { 
                return _selectionCapabilities; 
            }
            set 
            { 
                // Kept in step with the range control, which receives the same capabilities.
                _selectionCapabilities = value;
                _rangeControl.SelectionCapabilities = value;
            }
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList ComponentList
        {
            get
            {
                return _rangeControl.ComponentList;
            }
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection SpaceRestriction
        {
            // No space restriction and no context object are offered to value help; both are
            // always null.
            get { return null; }
        }

        public Object ContextObject
        {
            get { return null; }
        }

        public dramevel.ip.bi.pioneer.core.selector.context.ICrSelectorMemberReceiver Receiver
        {
            // This control is the receiver, so members chosen in value help come back through
            // applySelectionComponents.
            get { return this; }
        }
        #endregion

        #region ICrSelectorMemberReceiver
        public bool validateComponentsBeforeApply(IComponentList iComponents)
        {
            // multiselection is not allowed
            return iComponents.getComponents().size() == 1;
        }

        public void applySelectionComponents(IComponentList iComponents, Object iContextObject)
        {
            // Members are handed to the range control, which then raises MembersSelected and so
            // reaches RangeControl_MembersSelected.
            _rangeControl.applySelectionComponents(iComponents, iContextObject);
        }
        #endregion ICrSelectorMemberReceiver

        private void ListControl_ItemDeleted(CnSmartScrollingListControl sender, CnListControlItemEventArgs eventArgs)
        {
            // List items whose tag is not a CrSelectorRange are ignored.
            CrSelectorRange range = eventArgs.Tag as CrSelectorRange;

            if (range != null)
            {
                if (this.ControlCommandProcessor != null)
                {
                    CnCommandDeleteMassDataEntry iCommand = (CnCommandDeleteMassDataEntry)ControlCommandProcessor.GetCommandClone("CnCommandDeleteMassDataEntry");

                    if (iCommand != null)
                    {
                        // Both the index and the range are recorded; the index is used when the
                        // GUI item is removed after the command finishes.
                        iCommand.RangeIndex = eventArgs.Index;
                        iCommand.Range = range;
                        ControlCommandProcessor.DoExecuteCommand(iCommand);
                    }
                }
                else
                {
                    // Without a processor the range is removed directly and the whole list is
                    // rebuilt, instead of removing one item.
                    range.Remove();
                    this.RefreshUIAfterRangeChange();
                }
            }
        }

        public void ProcessingFinishedHandler(Object sender, dramevel.ip.bi.pioneer.common.commands.CoProcessingFinishedEventArgs eventArgs)
        {
            if (!this._doCommandProcessing)
            {
                return;
            }

            if (this._characteristic == null)
            {
                return;
            }

            if (eventArgs.Command is CnCommandShowValueHelp)
            {
                RefreshUIAfterValueHelp();
                return;
            }
            // The checks below are separate if statements, not an else chain, and each compares
            // the finished command with one command type.
            if (eventArgs.Command is CnCommandAddRanges)
            {
                this.ClearRanges();
                // Rebuilt from the characteristic, so the list shows the ranges as the command
                // left them.
                this.AddRangeItems();
            }
            CnCommandDeleteMassDataEntry deleteEntryCommand;
            if ((deleteEntryCommand = eventArgs.Command as CnCommandDeleteMassDataEntry) != null)
            {
                // With more than one item, only the item at the recorded index is removed. For the
                // last item the whole list is cleared instead.
                if (_rangesList.Items.Count > 1)
                {
                    this.RemoveRangeItem(deleteEntryCommand.RangeIndex);
                }
                else
                {
                    this.ClearRanges();
                }
            }
            if (eventArgs.Command is CnCommandClearRanges)
            {
                this.ClearRanges();
            }
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            CnCommandShowValueHelp showValueHelpCommand;
            if ((showValueHelpCommand = iEventArgs.Command as CnCommandShowValueHelp) != null)
            {
                // A provider already set on the command is kept; this control is used only when
                // none is recorded.
                if (showValueHelpCommand.ContextProvider == null)
                {
                    showValueHelpCommand.ContextProvider = this;
                }
            }
            else
            {
                CnCommandAddRanges addRangeCommand;
                if ((addRangeCommand = iEventArgs.Command as CnCommandAddRanges) != null)
                {
                    if (addRangeCommand.MembersAsStrings != null)
                    {
                        // Member objects are rebuilt from the recorded names, because a
                        // deserialized command carries names rather than live members.
                        _rangeControl.Members = GetMembersFromText(addRangeCommand.MembersAsStrings);
                    }
                    // The command always ends up holding this control's member list, including
                    // when no member names were recorded and no rebuild happened.
                    addRangeCommand.Members = this._rangeControl.Members;

                }
                else
                {
                    CnCommandDeleteMassDataEntry deleteEntryCommand;
                    CnCommandClearRanges ClearRangesCommand;
                    if ((deleteEntryCommand = iEventArgs.Command as CnCommandDeleteMassDataEntry) != null)
                    {
                        // The range is looked up by its recorded index in the characteristic's
                        // current list. This needs a set characteristic and an index within that
                        // list's bounds.
                        CrSelectorRange range = _characteristic.GetRangeList()[deleteEntryCommand.RangeIndex];
                        deleteEntryCommand.Range = range;
                    }
                    if ((ClearRangesCommand = iEventArgs.Command as CnCommandClearRanges) != null)
                    {
                        // Binds the replayed clear command to this control's current
                        // characteristic.
                        ClearRangesCommand.Characteristic = this._characteristic;
                    }
                }
            }
        }

        /// <summary>
        /// Returns one member per text, in input order. Each name is looked up on the
        /// characteristic, and an unknown name becomes a literal member. Example: ["A", "X"] with
        /// only A known gives [member A, literal member X]. Needs a non-null characteristic.
        /// </summary>
        private List<ICrSelectorMemberBase> GetMembersFromText(List<string> textList)
        {
            List<ICrSelectorMemberBase> members = new List<ICrSelectorMemberBase>();
            foreach (String text in textList)
            {
                ICrSelectorMemberBase member = _characteristic.GetMember(text);
                if (member == null)
                {
                    member = new CrSelectorLiteralMember(text, _characteristic);
                }
                members.Add(member);
            }
            return members;
        }

        /// <summary>
        /// Adds each of the four commands only when no command with that name is registered yet, so
        /// several controls can share one processor without duplicate registrations.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            CnCommandShowValueHelp showValueHelp = new CnCommandShowValueHelp(commandProcessor);
            if (commandProcessor.GetCommand(showValueHelp.Name) == null)
            {
                commandProcessor.AddCommand(showValueHelp);
            }

            CnCommandAddRange addRange = new CnCommandAddRange(commandProcessor);
            if (commandProcessor.GetCommand(addRange.Name) == null)
            {
                commandProcessor.AddCommand(addRange);
            }

            CnCommandSelectOperator selectOperator = new CnCommandSelectOperator(commandProcessor);
            if (commandProcessor.GetCommand(selectOperator.Name) == null)
            {
                commandProcessor.AddCommand(selectOperator);
            }

            CnCommandDeleteMassDataEntry deleteEntry = new CnCommandDeleteMassDataEntry(commandProcessor);
            if (commandProcessor.GetCommand(deleteEntry.Name) == null)
            {
                commandProcessor.AddCommand(deleteEntry);
            }
        }

        /// <summary>
        /// When null, every change is applied directly to the characteristic and the list, with no
        /// commands.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get;
            set;
        }

        private void RangesList_Load(object sender, System.EventArgs e)
        {
            // The list's own size-changed handler runs on load, so items are laid out for the size
            // the list has when it first appears.
            _rangesList.CnListControl_SizeChanged(sender, e);
        }
    }
}
