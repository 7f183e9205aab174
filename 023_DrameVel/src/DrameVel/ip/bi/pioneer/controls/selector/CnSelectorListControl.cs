/*
 * A user control that stacks a search panel, a display bar and a member hierarchy tree for one
 * selector characteristic. The display bar holds a hierarchy-level drop-down, a Display button
 * with an attribute menu, and a Show Selected button. Assigning Characteristic hands the same
 * object to each child and refreshes the bar, after which the tree and the drop-down work with the
 * characteristic directly. Searches from the panel or from DoSearch run a cloned
 * CnCommandFindMembers through ControlCommandProcessor, which InitializeCommandsHandler must have
 * registered. Most user-triggered work is passed as a delegate to
 * CnSession.Instance.DoControlUserAction.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector.commands;
using dramevel.ip.bi.pioneer.core.selector;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.core.Configuration;
using System.ComponentModel;
using System.Drawing;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    public class CnSelectorListControl : UserControl, ICnCommandEnabledControl
    {
        bool _singleValueSelection = false;
        bool _leafOnlySelection = false;
        private CnPanel _displayPanel;
        private CnPanel _findPanel;
        private CnPanel _selectorPanel;
        private CnSearchPanelWithAttributes _searchPanelWithAttributes;
        private CnDropDownButton _nameCaptionDropDownButton;
        private CnSelectorHierarchyLevelDropDown _selectorHierarchyLevelDropDown;
        private CnButton _showSelectedButton;
        private CnSelectorHierarchyControl _selectorHierarchyControl;
        private CnSelectorTextKeyAttributeMenuStrip _nameCaptionAttributeMenuStrip;
        private IContainer _nameCaptionAttrMenuStripContainer;
        private ICrSelectorCharacteristic _characteristic;
        /// <summary>
        /// Kept in a field so Dispose can remove the exact delegate that the constructor added.
        /// </summary>
        private readonly EventHandler<int> _treeViewWidthAdjustedHandler;

        /// <summary>
        /// Constructor
        /// </summary>
        public CnSelectorListControl()
        {
            // Must run first, because it creates every child control used below.
            InitializeComponent();
            
            if ((!DesignMode) && (CnSession.Instance != null))
            {
                // At runtime the configured value replaces the false that InitializeComponent
                // sets; in design mode or without a session it stays false.
                _selectorHierarchyLevelDropDown.ShowIndividualLevels = new core.Configuration.SelectorConfiguration().ShowIndividualLevels.Value;
                _selectorHierarchyLevelDropDown.AccessibleName = CoLanguageOptions.GetLocalizedText("cmb.sel.hier.view.jaws", "Change hierarchy view");
            }
            
            // Re-raises the tree's column-width event from this control, passing the tree's sender
            // and width on unchanged.
            _treeViewWidthAdjustedHandler = (sender, i) => TreeViewColumnsWidthAdjusted?.Invoke(sender, i);
            _selectorHierarchyControl.TreeViewColumnsWidthAdjusted += _treeViewWidthAdjustedHandler;
        }

        #region ICnCommandEnabledControl Members

        public CoCommandProcessor ControlCommandProcessor { get; set; }

        #endregion

        /// <summary>
        /// Clean up.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (_selectorHierarchyControl != null)
            {
                _selectorHierarchyControl.TreeViewColumnsWidthAdjusted -= _treeViewWidthAdjustedHandler;
                _selectorHierarchyControl?.Dispose();
            }

            if (_showSelectedButton != null)
            {
                _showSelectedButton.Click -= ShowSelectedButtonClick;
            }

            if (_characteristic != null)
            {
                // Only the currently assigned characteristic is subscribed; an earlier one was
                // unsubscribed when it was replaced through Characteristic.
                _characteristic.EmptySelectionChanged -= CharacteristicEmptySelectionChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stores the value and forwards it to the tree when the tree exists; the backing field
        /// defaults to true.
        /// </summary>
        public bool AllowNullMemberSelection
        {
            get
            {
                return _allowNullMemberSelection;
            }
            set
            {
                _allowNullMemberSelection = value;
                if (_selectorHierarchyControl != null)
                {
                    _selectorHierarchyControl.AllowNullMemberSelection = value;
                }
            }
        }

        /// <summary>
        /// Write-only: the value is only forwarded to the tree and is not stored here.
        /// </summary>
        public bool SelectSingleExistingMemberForSingleValueSelection
        {
            set
            {
                if (_selectorHierarchyControl != null)
                {
                    _selectorHierarchyControl.SelectSingleExistingMemberForSingleValueSelection = value;
                }
            }
        }

        /// <summary>
        /// Sets up the characteristic structure search.
        /// </summary>
        private void SetUpSearch()
        {
            // Reached only after a non-null characteristic is assigned; for a structure
            // characteristic that has search arguments, searches match descriptions and present
            // text.
            if (_characteristic.Characteristic.Characteristic.isStructure()
                && _characteristic.SearchArguments != null)
            {
                _characteristic.SearchArguments.SearchIn = SearchProperty.Description;
                _characteristic.SearchArguments.SearchPresentation = Presentation.TEXT;
            }
        }

        /// <summary>
        /// Gets or sets the current selector object.
        /// </summary>
        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return _characteristic;
            }
            set
            {
                if (_characteristic != null)
                {
                    _characteristic.EmptySelectionChanged -= CharacteristicEmptySelectionChanged;
                }
                _characteristic = value;
                // The drop-down must receive the characteristic before
                // RefreshHierarchyLevelDropDown below, because its visibility depends on the
                // entries the drop-down builds on assignment.
                _selectorHierarchyLevelDropDown.Characteristic = _characteristic;
                _selectorHierarchyControl.Characteristic = _characteristic;
                _nameCaptionAttributeMenuStrip.Characteristic = _characteristic;

                if (_searchPanelWithAttributes != null)
                {
                    _searchPanelWithAttributes.Characteristic = _characteristic;
                    // Columns are read after the tree has been given the new characteristic, so
                    // they belong to it.
                    _searchPanelWithAttributes.SearchColumns = _selectorHierarchyControl.GetColumns();
                }

                // With null, the children are reset but the drop-down visibility, button text and
                // search setup stay as they were.
                if (_characteristic != null)
                {
                    // The handler is added on every assignment after removing it from the previous
                    // characteristic, so only one subscription exists.
                    _characteristic.EmptySelectionChanged += CharacteristicEmptySelectionChanged;
                    RefreshHierarchyLevelDropDown();
                    RefreshShowSelectedButton();
                    SetUpSearch();
                }
            }
        }        

        /// <summary>
        /// Determines whether the display panel containing the member view drop down and the show selected button is visible.
        /// </summary>
        public bool DisplayPanelVisible
        {
            get
            {
                return _showDisplayPanel;
            }
            set
            {
                _showDisplayPanel = value;
                _displayPanel.Visible = _showDisplayPanel;
            }
        }

        /// <summary>
        /// Restores/returns expanded nodes.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> ExpandedNodes
        {
            get
            {
                return _selectorHierarchyControl.ExpandedNodes;
            }
            set
            {
                // Suppresses the tree's UI reactions to expand events while nodes are restored;
                // the finally block resets the flag even if the assignment throws.
                _selectorHierarchyControl.DisableExpandedEventUiChanges = true;
                try
                {
                    _selectorHierarchyControl.ExpandedNodes = value;
                }
                finally
                {
                    _selectorHierarchyControl.DisableExpandedEventUiChanges = false;
                }
            }
        }

        /// <summary>
        /// Returns/Sets a value if leaves are only selectable.
        /// </summary>
        public bool LeafOnlySelection
        {
            get
            {
                // The tree's value wins whenever the tree exists; the field is only a fallback.
                if (_selectorHierarchyControl != null)
                {
                    return _selectorHierarchyControl.LeafOnlySelection;
                }
                else
                {
                    return _leafOnlySelection;
                }
            }
            set
            {
                _leafOnlySelection = value;
                if (_selectorHierarchyControl != null)
                {
                    _selectorHierarchyControl.LeafOnlySelection = value;
                }
            }
        }

        /// <summary>
        /// Determines whether the find panel containing the search textbox is visible.
        /// </summary>
        public bool SearchPanelVisible
        {
            get
            {
                return _showFindPanel;
            }
            set
            {
                _showFindPanel = value;
                _findPanel.Visible = _showFindPanel;
            }
        }

        /// <summary>
        /// Determines whether single member selections are allowed only.
        /// </summary>
        public bool SingleValueSelection
        {
            get
            {
                if (_selectorHierarchyControl != null)
                {
                    return _selectorHierarchyControl.SingleValueSelection;
                }
                else
                {
                    return _singleValueSelection;
                }
            }

            set
            {
                _singleValueSelection = value;
                // The Show Selected button is hidden whenever only one member can be selected.
                _showSelectedButton.Visible = !_singleValueSelection;

                if (_selectorHierarchyControl != null)
                {
                    _selectorHierarchyControl.SingleValueSelection = value;
                }
            }
        }

        private void RefreshHierarchyLevelDropDown()
        {
            // The drop-down shows only with more than one entry. For example, a hierarchy entry
            // plus the leaf entry (2 items) shows it, while the hierarchy entry alone (1 item)
            // hides it.
            if (_characteristic != null &&
                (_characteristic.IsHierarchyAssigned() ||
                _characteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Hierarchical ||
                _characteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.FlatList))
            {
                _selectorHierarchyLevelDropDown.Visible = _selectorHierarchyLevelDropDown.Items.Count > 1;
            }
            else
            {
                _selectorHierarchyLevelDropDown.Visible = false;
            }
        }

        private void CharacteristicEmptySelectionChanged(object sender, EventArgs e)
        {
            RefreshShowSelectedButton();
        }

        private void RefreshShowSelectedButton()
        {
            // In show-selected-only mode the button offers Show All and its Enabled state is left
            // unchanged. Otherwise it offers Show Selected and is disabled while the
            // characteristic's selection is empty.
            if (_selectorHierarchyControl.ShowSelectedOnly)
            {
                _showSelectedButton.Text = "Show All";
                _showSelectedButton.TextKey = "btn.Selector.ShowAll";
            }
            else
            {
                _showSelectedButton.Text = "Show Selected";                
                _showSelectedButton.TextKey = "btn.Selector.ShowSelected";
                if (_characteristic != null)
                {
                    _showSelectedButton.Enabled = !_characteristic.EmptySelection;
                }
            }
        }

        private void ShowSelectedButtonClick(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                // Toggles the tree's filter, then relabels the button to offer the opposite
                // action.
                _selectorHierarchyControl.ShowSelectedOnly = !_selectorHierarchyControl.ShowSelectedOnly;
                RefreshShowSelectedButton();
            }));
        }

        /// <summary>
        /// The search panel is created only at runtime with a session, so
        /// _searchPanelWithAttributes is null in design mode or without one. Controls are added
        /// last-to-top because WinForms docks later-added controls first: the find panel takes the
        /// top, the display panel sits below it, and the selector panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            _nameCaptionAttrMenuStripContainer = new System.ComponentModel.Container();
            _findPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            _displayPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            _selectorHierarchyLevelDropDown = new dramevel.ip.bi.pioneer.controls.selector.CnSelectorHierarchyLevelDropDown();
            _nameCaptionDropDownButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnDropDownButton();
            _nameCaptionAttributeMenuStrip = new dramevel.ip.bi.pioneer.controls.selector.CnSelectorTextKeyAttributeMenuStrip(_nameCaptionAttrMenuStripContainer, _characteristic);
            _showSelectedButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            _selectorHierarchyControl = new dramevel.ip.bi.pioneer.controls.selector.CnSelectorHierarchyControl();
            _selectorPanel = new CnPanel();
            _findPanel.SuspendLayout();
            _displayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_selectorHierarchyLevelDropDown)).BeginInit();
            _selectorPanel.SuspendLayout();
            this.SuspendLayout();

            if ((!DesignMode) && (CnSession.Instance != null))
            {
                _searchPanelWithAttributes = new CnSearchPanelWithAttributes();
                _findPanel.Controls.Add(_searchPanelWithAttributes);
            }

            _findPanel.Dock = System.Windows.Forms.DockStyle.Top;
            _findPanel.Location = new System.Drawing.Point(0, 0);
            _findPanel.Name = "_findPanel";
            _findPanel.Size = new System.Drawing.Size(308, 28);
            _findPanel.TabIndex = 10;
            // 
            // _searchPanelWithAttributes
            // 
            if (_searchPanelWithAttributes != null)
            {
                _searchPanelWithAttributes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                _searchPanelWithAttributes.BackColor = System.Drawing.Color.Transparent;
                _searchPanelWithAttributes.Characteristic = null;
                _searchPanelWithAttributes.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
                _searchPanelWithAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
                _searchPanelWithAttributes.ForeColor = System.Drawing.SystemColors.ControlText;
                _searchPanelWithAttributes.Location = new System.Drawing.Point(0, 0);
                _searchPanelWithAttributes.Name = "_searchPanelWithAttributes";
                _searchPanelWithAttributes.Size = new System.Drawing.Size(308, 28);
                _searchPanelWithAttributes.TabIndex = 3;
                _searchPanelWithAttributes.SearchButtonClicked += SearchPanelWithAttributesSearchButtonClicked;
                _searchPanelWithAttributes.SearchLabelText = CoLanguageOptions.GetLocalizedText("cmd.selector.findMem", "Find Members");
            }
            // 
            // _displayPanel
            // 
            _displayPanel.Controls.Add(_selectorHierarchyLevelDropDown);
            _displayPanel.Controls.Add(_nameCaptionDropDownButton);
            _displayPanel.Controls.Add(_showSelectedButton);
            _displayPanel.Dock = System.Windows.Forms.DockStyle.Top;
            _displayPanel.Location = new System.Drawing.Point(0, 28);
            _displayPanel.Name = "_displayPanel";
            _displayPanel.Padding = new System.Windows.Forms.Padding(3, 1, 3, 0);
            _displayPanel.Size = new System.Drawing.Size(308, 26);
            _displayPanel.TabIndex = 20;
            // 
            // _selectorHierarchyLevelDropDown
            // 
            _selectorHierarchyLevelDropDown.Characteristic = null;
            _selectorHierarchyLevelDropDown.ControlCommandProcessor = null;
            _selectorHierarchyLevelDropDown.DisableCommand = false;
            _selectorHierarchyLevelDropDown.Dock = System.Windows.Forms.DockStyle.Fill;
            _selectorHierarchyLevelDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _selectorHierarchyLevelDropDown.DropDownWidth = 144;
            _selectorHierarchyLevelDropDown.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            _selectorHierarchyLevelDropDown.Location = new System.Drawing.Point(72, 1);
            _selectorHierarchyLevelDropDown.Name = "_selectorHierarchyLevelDropDown";
            _selectorHierarchyLevelDropDown.ShowHierarchyEntry = true;
            _selectorHierarchyLevelDropDown.ShowIndividualLevels = false;
            _selectorHierarchyLevelDropDown.Size = new System.Drawing.Size(144, 23);
            _selectorHierarchyLevelDropDown.TabIndex = 4;
            _selectorHierarchyLevelDropDown.TraceSerializingForSelectedItemsOnly = false;
            // 
            // _nameCaptionDropDownButton
            // 
            _nameCaptionDropDownButton.ArrowEnabled = true;
            _nameCaptionDropDownButton.AutoSize = true;
            _nameCaptionDropDownButton.ContextMenuStrip = _nameCaptionAttributeMenuStrip;
            _nameCaptionDropDownButton.ControlCommandProcessor = null;
            _nameCaptionDropDownButton.Dock = System.Windows.Forms.DockStyle.Left;
            _nameCaptionDropDownButton.ImageListKey = "";
            _nameCaptionDropDownButton.Location = new System.Drawing.Point(3, 1);
            _nameCaptionDropDownButton.MaximumSize = new System.Drawing.Size(0, 23);
            _nameCaptionDropDownButton.Name = "_nameCaptionDropDownButton";
            _nameCaptionDropDownButton.Size = new System.Drawing.Size(69, 23);
            _nameCaptionDropDownButton.SplitMenuStrip = _nameCaptionAttributeMenuStrip;
            _nameCaptionDropDownButton.TabIndex = 3;
            _nameCaptionDropDownButton.Text = "Display";
            _nameCaptionDropDownButton.TextKey = "mnh.selector.Display";
            _nameCaptionDropDownButton.UseVisualStyleBackColor = true;
            // 
            // _nameCaptionAttributeMenuStrip
            // 
            _nameCaptionAttributeMenuStrip.Characteristic = null;
            _nameCaptionAttributeMenuStrip.ControlCommandProcessor = null;
            _nameCaptionAttributeMenuStrip.Name = "_nameCaptionAttributeMenuStrip";
            _nameCaptionAttributeMenuStrip.ParentInfoVisible = false;
            _nameCaptionAttributeMenuStrip.Size = new System.Drawing.Size(61, 4);
            _nameCaptionAttributeMenuStrip.Text = "";
            // 
            // _showSelectedButton
            // 
            _showSelectedButton.AutoSize = true;
            _showSelectedButton.BorderColor = System.Drawing.Color.Empty;
            _showSelectedButton.Dock = System.Windows.Forms.DockStyle.Right;
            _showSelectedButton.ImageListKey = "";
            _showSelectedButton.Location = new System.Drawing.Point(216, 1);
            _showSelectedButton.MaximumSize = new System.Drawing.Size(0, 23);
            _showSelectedButton.Name = "_showSelectedButton";
            _showSelectedButton.Size = new System.Drawing.Size(89, 23);
            _showSelectedButton.TabIndex = 5;
            _showSelectedButton.Text = "Show Selected";
            _showSelectedButton.TextKey = "btn.Selector.ShowSelected";
            _showSelectedButton.UseVisualStyleBackColor = true;
            _showSelectedButton.Click += ShowSelectedButtonClick;
            // 
            // _selectorHierarchyControl
            // 
            _selectorHierarchyControl.Characteristic = null;
            _selectorHierarchyControl.ControlCommandProcessor = null;
            _selectorHierarchyControl.DisableExpandedEventUiChanges = false;
            _selectorHierarchyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _selectorHierarchyControl.LeafOnlySelection = false;
            _selectorHierarchyControl.Location = new System.Drawing.Point(0, 0);
            _selectorHierarchyControl.MemberDisplayMode = CrSelectorMemberDisplayMode.FlatList;
            _selectorHierarchyControl.Name = "_selectorHierarchyControl";
            _selectorHierarchyControl.Padding = new System.Windows.Forms.Padding(3);
            _selectorHierarchyControl.SelectSingleExistingMemberForSingleValueSelection = false;
            _selectorHierarchyControl.ShowSelectedOnly = false;
            _selectorHierarchyControl.SingleValueSelection = false;
            _selectorHierarchyControl.Size = new System.Drawing.Size(308, 332);
            _selectorHierarchyControl.TabIndex = 6;
            // 
            // _selectorPanel
            // 
            _selectorPanel.Controls.Add(_selectorHierarchyControl);
            _selectorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _selectorPanel.Location = new System.Drawing.Point(0, 54);
            _selectorPanel.Name = "_selectorPanel";
            _selectorPanel.Size = new System.Drawing.Size(308, 332);
            _selectorPanel.TabIndex = 21;
            // 
            // CnSelectorListControl
            // 
            Controls.Add(_selectorPanel);
            Controls.Add(_displayPanel);
            Controls.Add(_findPanel);
            Name = "CnSelectorListControl";
            Size = new System.Drawing.Size(308, 386);
            _findPanel.ResumeLayout(false);
            _findPanel.PerformLayout();
            _displayPanel.ResumeLayout(false);
            _displayPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_selectorHierarchyLevelDropDown)).EndInit();
            _selectorPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        private void SearchPanelWithAttributesSearchButtonClicked(object sender, CrSearchArguments searchArguments)
        {
            // Hands the search to CnSession.Instance.DoControlUserAction as a delegate, with the
            // arguments the panel supplied.
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                Search(searchArguments);
            }));
        }

        /// <summary>
        /// Forwards the call to <see cref="CnSelectorHierarchyControl"/> to reduce flickering when performing many modifications.
        /// 
        /// Do not forget to call <see cref="EndUpdate"/> after modifications.
        /// </summary>
        public void BeginUpdate()
        {          
            // Marks an update as pending, so EndUpdate forwards to the tree once.
            _performUpdates = false;
            _selectorHierarchyControl.BeginUpdate();
        }

        /// <summary>
        /// Forwards the call to <see cref="CnSelectorHierarchyControl"/> and updates tree view.
        /// Used together with <see cref="BeginUpdate"/>
        /// </summary>
        public void EndUpdate()
        {
            // Only the first EndUpdate after BeginUpdate reaches the tree; further calls do
            // nothing.
            if (!_performUpdates)
            {
                _performUpdates = true;
                _selectorHierarchyControl.EndUpdate();
            }
        }

        public void DeselectAllNodes()
        {
            _selectorHierarchyControl.DeselectAllMembers();
        }

        /// <summary>
        /// Clears characteristic's search.
        /// </summary>
        public void ClearSearch()
        {
            // The arguments are cloned before the search string is cleared, so the previous
            // arguments object is left unchanged; this needs a characteristic with non-null
            // SearchArguments.
            _characteristic.SearchArguments = (CrSearchArguments)_characteristic.SearchArguments.Clone();
            _characteristic.SearchArguments.SearchString = "";
            // Leaving search mode restores the display mode that was active before the search.
            if (_characteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.Search)
            {
                _characteristic.MemberDisplayMode = _characteristic.MemberDisplayModeBeforeSearch;
            }
        }

        /// <summary>
        /// Select text in the search box.
        /// </summary>
        /// <param name="selectText">true to select text and false otherwise</param>
        public void SelectSearchTextBox(bool selectText)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                _searchPanelWithAttributes.FocusTextBox();
                _searchPanelWithAttributes.SelectTextBox(selectText);
            }));
        }

        public bool IsSearchTextBoxFocused()
        {
            bool focused = false;
            // focused stays false unless the delegate runs before DoControlUserAction returns.
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                focused = _searchPanelWithAttributes.IsTextBoxFocused();
            }));
            return focused;
        }

        /// <summary>
        /// Clear search textbox.
        /// </summary>
        public void ClearSearchTextBox()
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                _searchPanelWithAttributes.ClearTextBox();
            }));
        }

        /// <summary>
        /// Performs search.
        /// </summary>
        /// <param name="searchPattern">String to search</param>
        /// <returns>true if search finished (even if nothing found) and false in case of failure.</returns>
        public bool DoSearch(string searchPattern)
        {
            // The term is written into the panel first, so GetSearchArguments below returns it.
            _searchPanelWithAttributes.SetSearchTerm(searchPattern);

            bool result = false;
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                result = Search(_searchPanelWithAttributes.GetSearchArguments());
                // The first node is selected and the tree is focused whether or not the search
                // succeeded.
                _selectorHierarchyControl.SelectNode(0);
                _selectorHierarchyControl.SelectTreeView();
            }));

            return result;
        }

        private bool Search(CrSearchArguments searchArguments)
        {
            // Invalid arguments clear any active search and report failure; null arguments skip
            // this check and go straight to the command.
            if (searchArguments != null && !searchArguments.IsValidForSearch())
            {
                ClearSearch();
                return false;
            }

            // Takes a clone of the command registered by InitializeCommandsHandler, so
            // ControlCommandProcessor must be set and the command registered first; the clone's
            // ExecutionResult becomes the return value.
            CnCommandFindMembers command = (CnCommandFindMembers)ControlCommandProcessor.GetCommandClone("CnCommandFindMembers");
            command.SearchArguments = searchArguments;
            command.Characteristic = _characteristic;
            ControlCommandProcessor.DoExecuteCommand(command);

            return command.ExecutionResult;
        }

        public void RefreshUI()
        {
            _selectorHierarchyControl.RefreshUI();
        }

        public void Reset()
        {
            _selectorHierarchyControl.ResetHierarchyRootNode();
        }

        #region ICnDirectSerializerHandler Members

        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// Rebinds a deserialized find command to this control's current characteristic, so it
        /// searches the same members.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            CnCommandFindMembers command = iEventArgs.Command as CnCommandFindMembers;
            if (command != null)
            {
                command.Characteristic = _characteristic;
            }
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        #endregion

        #region ICnCommandInitializer Members

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // Adds the find command only if the processor has none, so repeated calls register it
            // once.
            if (commandProcessor.GetCommand("CnCommandFindMembers") == null)
            {
                var cnCommandFindMembers = new CnCommandFindMembers(commandProcessor);
                commandProcessor.AddCommand(cnCommandFindMembers);
            }
        }
        #endregion ICnCommandInitializer Members

        public event EventHandler<int> TreeViewColumnsWidthAdjusted;
        /// <summary>
        /// Both panels start visible, null member selection is allowed, and no update is pending.
        /// </summary>
        private bool _showDisplayPanel = true;
        private bool _showFindPanel = true;
        private bool _allowNullMemberSelection = true;
        private bool _performUpdates = true;
    }
}
