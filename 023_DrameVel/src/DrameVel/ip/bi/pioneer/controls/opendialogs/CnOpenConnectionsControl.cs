#region Using Directives

using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Logging;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.connections;
using CTypes = dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.SystemType;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.uiservices;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Interop;

using BiControls.Connections;
using BiControls.Connections.BocConnectionsDialog;
using BiControls.OpenDialogs.BrowsingModel;
using BiControls.OpenDialogs.Helpers;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using System.Linq;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.common.Credentials;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.Connections;

#endregion

namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    /// <summary>
    /// Exposes the command-processor callbacks (processing finished, command and context
    /// deserialized, initialize) and reports user intent to the hosting dialog through
    /// EnterPressed, EscPressed, NextPressed and SelectionChanged; the platform itself is kept on
    /// the parent CnOpenBaseDialog.
    /// </summary>
    public class CnOpenConnectionsControl : UserControl, ICnCommandEnabledControl
    {
        /// <summary>
        /// Backing field for ControlCommandProcessor. This control listens to its ContextChanged
        /// event to rebuild the context menu, and ProcessingFinishedHandler and
        /// ContextDeserializedHandler ignore callbacks that come from any other processor.
        /// </summary>
        private CoCommandProcessor _commandProcessor;
        /// <summary>
        /// True until OnControlFirstTimeLoaded has finished its initial display. Refresh(true) sets
        /// it again so the next DialogLoad repeats that display, and the Local branch of
        /// CreateBrowsingModel treats it like NeedToRefresh when it asks for a model.
        /// </summary>
        private bool _firstTime = true;
        /// <summary>
        /// Side result of each CheckShowAsTree call: true when the current filter and environment
        /// allow a tree at all, whatever the user's tree/list preference is. RefreshList and
        /// RefreshTree read it to decide whether the mode buttons stay visible.
        /// </summary>
        private bool _showTreeOption;
        /// <summary>
        /// Node for which the context menu was last built; CreateContextMenu skips the rebuild
        /// while the selection stays on the same node. SetupContextMenuDefinitions clears it so the
        /// next build always runs.
        /// </summary>
        private CoOpenTreeNode _lastSelectedNode;

        /// <summary>
        /// Reentrancy guard for Redisplay(FilterStates): a call made while a redisplay is already
        /// running returns at once instead of nesting a second refresh.
        /// </summary>
        private volatile bool _isRedisplayInProgress;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// When true (the default), the Local browsing model also includes the HANA, SAC_NODE,
        /// DWC_NODE and S4_NODE types. When false, ShowCreateMenu hides every Create entry.
        /// </summary>
        public bool DisplayHanaSystems { get; set; } = true;

        /// <summary>
        /// Raised for the Return key, for a double-click on a list item or on a tree node that does
        /// not just expand, and after a create or edit that asked for direct logon.
        /// </summary>
        public event EventHandler<KeyEventArgs> EnterPressed;
        /// <summary>
        /// Raised when Escape is pressed in this control, in one of its direct child controls or in
        /// the tree view.
        /// </summary>
        public event EventHandler<KeyEventArgs> EscPressed;
        /// <summary>
        /// Carries the CoOpenTreeNode behind the first selected list item, or the last node of the
        /// tree's object path (null when that path is empty). RefreshList raises it with null event
        /// args when the model returns no items.
        /// </summary>
        public event EventHandler<browsingModel.EventArgs<CoOpenTreeNode>> SelectionChanged;
        /// <summary>
        /// Raised by the force-logon menu item after the selected cloud system's logon type has
        /// been set to UserCredentials; the menu's sender and args are passed on.
        /// </summary>
        public event EventHandler<EventArgs> NextPressed;

        /// <summary>
        /// InitializeComponent must run first because InitDialog localizes the columns and wires
        /// the events of the child controls it creates. The Load handler is registered through
        /// WeakEventManager rather than with +=.
        /// </summary>
        public CnOpenConnectionsControl()
        {
            InitializeComponent();
            // On Load, menu definitions are registered before SetTreeViewControls and
            // CreateContextMenu run. CreateContextMenu would register them itself if none existed.
            WeakEventManager<CnOpenConnectionsControl, EventArgs>.AddHandler(this, "Load", (o, args) =>
            {
                SetupContextMenuDefinitions();
                SetTreeViewControls();
                CreateContextMenu();
            });

            InitDialog();

            // A Closing handler that clears the shared ContextMenuProvider is attached only when a
            // parent form is already found at this point.
            var form = FindForm();
            if (form != null)
            {
                WeakEventManager<Form, dramevel.ip.bi.pioneer.controls.connections.CancelEventArgs>.AddHandler(form, "Closing", (o, args) => ContextMenuProvider.Clear());
            }
        }

        /// <summary>
        /// Request for a newly built browsing model. Mode toggles and menu actions set it before a
        /// redisplay; CreateBrowsingModel consumes and resets it, and Redisplay() also clears it.
        /// </summary>
        internal bool NeedToRefresh { get; set; }

        /// <summary>
        /// Tree alternative to _connectionListView; RefreshList, RefreshTree and
        /// SetTreeViewControls keep only one of the two visible at a time.
        /// </summary>
        public CnOpenTreeControl ConnectionsTree { get; private set; }

        public PlatformTypes? Platform
        {
            get
            {
                // Any parent that is not a CnOpenBaseDialog, or no parent at all, yields null.
                // CreateBrowsingModel then matches neither BW nor SAC.
                return (ParentForm as CnOpenBaseDialog)?.Platform;
            }
            set
            {
                // Only an unset platform is filled, so the first value assigned to the dialog wins
                // and later assignments are ignored.
                if (ParentForm is CnOpenBaseDialog form && !form.Platform.HasValue)
                {
                    form.Platform = value;
                }
            }
        }

        /// <summary>
        /// Moves the ContextChanged subscription from the old processor to the new one. Assigning
        /// the same instance does nothing, and assigning null only unsubscribes.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get { return _commandProcessor; }
            set
            {
                if (value == _commandProcessor) return;

                if (_commandProcessor != null)
                    _commandProcessor.ContextChanged -= ControlCommandProcessor_ContextChanged;

                _commandProcessor = value;
                if (_commandProcessor == null) return;

                // Removing before adding keeps the handler attached once, even if this processor
                // already had it.
                ControlCommandProcessor.ContextChanged -= ControlCommandProcessor_ContextChanged;
                ControlCommandProcessor.ContextChanged += ControlCommandProcessor_ContextChanged;
            }
        }

        /// <summary>
        /// With force true, the next DialogLoad command runs the initial filter selection and
        /// redisplay again; the base call only repaints.
        /// </summary>
        public void Refresh(bool force)
        {
            if (force) _firstTime = true;
            base.Refresh();
        }

        /// <summary>
        /// Runs after the command processor has executed a command. The visible effect of each
        /// CnOpenDialogsCommand happens here, so actions sent through ExecuteCommand take effect at
        /// this point; other command types are ignored.
        /// </summary>
        public void ProcessingFinishedHandler(Object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (!(eventArgs.Command is CnOpenDialogsCommand command)) return;
            // Callbacks raised by any processor other than this control's own are ignored.
            if (!sender.Equals(ControlCommandProcessor)) return;

            switch (command.Action)
            {
                case CnOpenDialogsCommand.ActionEnum.DialogLoad:
                    // DialogLoad has an effect only while _firstTime is still true.
                    OnControlFirstTimeLoaded();
                    break;

                case CnOpenDialogsCommand.ActionEnum.Back:
                    OnBackClicked();
                    break;

                case CnOpenDialogsCommand.ActionEnum.ConnDropdown_SelectionChanged:
                    OnConnectionFilterSelectionChanged(command);
                    break;

                case CnOpenDialogsCommand.ActionEnum.ConnList_Sort:
                    // The parameter holds the clicked column index, for example 1 for the
                    // technical-name column set up in InitDialog.
                    OnConnectionListSort(Convert.ToInt32(command.Parameter));
                    break;

                case CnOpenDialogsCommand.ActionEnum.TreeMode_Selected:
                    // The parameter is true for tree mode and false for list mode.
                    OnTreeModeSelected(Convert.ToBoolean(command.Parameter));
                    break;
            }
        }

        /// <summary>
        /// Applies the state of a replayed command: DialogLoad restores the LogonSkipped flag,
        /// filter changes set the combo index, and the tree mode is applied here as well as in
        /// ProcessingFinishedHandler.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs eventArgs)
        {
            if (!(eventArgs.Command is CnOpenDialogsCommand command)) return;

            switch (command.Action)
            {
                case CnOpenDialogsCommand.ActionEnum.DialogLoad:
                    // The parameter recorded by the Load handler is the LogonSkipped flag as it
                    // was when the command was recorded.
                    CnSession.Instance.BoeHandler.LogonSkipped = Convert.ToBoolean(command.Parameter);
                    break;

                case CnOpenDialogsCommand.ActionEnum.ConnDropdown_SelectionChanged:
                    // System entries are reloaded before the index is set when the recorded
                    // command asked for it.
                    if (command.ForceRefreshSystems)
                    {
                        CnSession.Instance.SapLogonIniHelper.RefreshSystemEntries();
                    }

                    // Setting the index raises SelectedIndexChanged if the value differs, which
                    // runs ConnectionFilterComboBox_SelectedIndexChanged.
                    _connectionFilterComboBox.SelectedIndex = Convert.ToInt32(command.Parameter);
                    break;

                case CnOpenDialogsCommand.ActionEnum.TreeMode_Selected:
                    OnTreeModeSelected(Convert.ToBoolean(command.Parameter));
                    break;
            }
        }

        /// <summary>
        /// Restores a recorded selection. For the list, the parameter is an item id matched through
        /// TryGetId; for the tree, it is a path resolved by GetNodeFromPath. Null contexts, first
        /// views that are not a CnOpenView, and other processors are ignored.
        /// </summary>
        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs eventArgs)
        {
            if (eventArgs.Context == null ||
                !(eventArgs.Context.FirstView is CnOpenView context) ||
                !commandProcessor.Equals(ControlCommandProcessor)) return;

            switch (context.SenderControl)
            {
                case CnOpenView.SenderControlEnum.ConnectionList:
                    if (context.Parameter != null)
                    {

                        // Stays -1 when no item carries the recorded id, and then the current
                        // selection is left unchanged.
                        int indexToClick = -1;
                        string connID = (string)context.Parameter;
                        foreach (ListViewItem item in _connectionListView.Items)
                        {

                            // Items whose id cannot be read are skipped, and the first match wins.
                            if (ConnectionsControlHelper.TryGetId(item, out string id))
                            {
                                if (connID == id)
                                {
                                    indexToClick = item.Index;
                                    break;
                                }
                            }
                        }

                        if (indexToClick >= 0)
                        {
                            // Selecting the item raises the list's SelectedIndexChanged, which
                            // reports the context and raises SelectionChanged.
                            _connectionListView.Items[indexToClick].Selected = true;
                        }
                    }
                    else
                    {
                        // A null parameter means the recording had no selection, so the first
                        // selected item is deselected.
                        if (_connectionListView?.SelectedItems != null && _connectionListView.SelectedItems.Count > 0)
                        {
                            _connectionListView.SelectedItems[0].Selected = false;
                        }
                    }

                    break;

                case CnOpenView.SenderControlEnum.ConnectionTree:
                    // The explicit call afterwards raises SelectionChanged with the restored node
                    // and updates the context menu.
                    ConnectionsTree.TreeView.SelectedNode = ConnectionsTree.TreeView.GetNodeFromPath((string)context.Parameter);
                    OnConnectionTreeSelectionChanged();
                    break;
            }
        }

        /// <summary>
        /// Leaves the list view without a command processor of its own. List selection reaches the
        /// processor through ConnectionListView_SelectedIndexChanged and its CnOpenView context.
        /// </summary>
        public virtual void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            _connectionListView.ControlCommandProcessor = null;
        }

        #region Event handling

        /// <summary>
        /// Sends DialogLoad with the current LogonSkipped flag as parameter; the first display
        /// happens when ProcessingFinishedHandler receives the command. In the designer nothing is
        /// sent.
        /// </summary>
        private void CnOpenDataSourceConnectionsControl_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;

            ConnectionsControlHelper.ExecuteCommand(this, CnOpenDialogsCommand.ActionEnum.DialogLoad, CnSession.Instance.BoeHandler.LogonSkipped);
        }

        private void CnOpenDataSourceConnectionsControl_KeyDown(object sender, KeyEventArgs e)
        {
            RefreshOnKeyPress(e);
        }

        /// <summary>
        /// Double-click provides plain EventArgs, so a Return KeyEventArgs is built for
        /// EnterPressed unless the args already are key args.
        /// </summary>
        private void ConnectionListView_DoubleClick(object sender, EventArgs e)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                var keyArgs = e as KeyEventArgs ?? new KeyEventArgs(Keys.Return);
                EnterPressed?.Invoke(this, keyArgs);
            });
        }

        /// <summary>
        /// Reports the list selection to the command processor as a CnOpenView context. Its
        /// parameter is the item id, or null when nothing is selected, for example while
        /// RefreshList clears the items. SelectionChanged is raised afterwards. Exceptions are
        /// logged and not rethrown, so a failing context calculation ends the handler quietly.
        /// </summary>
        private void ConnectionListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                try
                {
                    // By default set to null, if user selects valid node update context.
                    var context = new CnOpenView { SenderControl = CnOpenView.SenderControlEnum.ConnectionList, Parameter = null };

                    //IF there is no selected item , then the context should be null , this is the case, while the selection changed is comming from a forced Refresh
                    if (_connectionListView?.SelectedIndices != null && _connectionListView.SelectedIndices.Count > 0)
                    {
                        // An item whose id cannot be read leaves the parameter null, the same as
                        // having no selection.
                        if (ConnectionsControlHelper.TryGetId(_connectionListView.SelectedItems[0], out string id))
                            context.Parameter = id;
                    }

                    var viewList = new List<ICoSelectable>() { context };
                    ControlCommandProcessor.CalculateContext(viewList);
                    OnConnectionListSelectionChanged();
                    // The menu is updated only while an item is still selected.
                    if (_connectionListView?.SelectedItems.Count > 0)
                    {
                        UpdateContextMenu();
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Error("Error while handling connectionListView selectionChanged event: " + ex.Message);
                    return;
                }
            });
        }

        /// <summary>
        /// Sorting goes through the command processor; OnConnectionListSort applies it once the
        /// command is processed.
        /// </summary>
        private void ConnectionListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ConnectionsControlHelper.ExecuteCommand(this, CnOpenDialogsCommand.ActionEnum.ConnList_Sort, e.Column);
        }

        /// <summary>
        /// Each filter change becomes a ConnDropdown_SelectionChanged command carrying the new
        /// index, and the redisplay runs in OnConnectionFilterSelectionChanged.
        /// </summary>
        private void ConnectionFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConnectionsControlHelper.ExecuteCommand(this, CnOpenDialogsCommand.ActionEnum.ConnDropdown_SelectionChanged, _connectionFilterComboBox.SelectedIndex);
        }

        private void ConnectionTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            RefreshOnKeyPress(e);
        }

        /// <summary>
        /// Shared key handling for the control, its direct children and the tree view. Return and
        /// Escape are forwarded as events, and F5 runs the same full refresh as the Refresh menu
        /// item, with null sender and args.
        /// </summary>
        private void RefreshOnKeyPress(KeyEventArgs e)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    EnterPressed?.Invoke(this, e);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    EscPressed?.Invoke(this, e);
                }
                else if (e.KeyCode == Keys.F5)
                {
                    RefreshMenuItem_Click(null, null);
                }
            });
        }

        /// <summary>
        /// In a tree that expands on double-click, double-clicking the node with id SAC_REMOTE_NODE
        /// or any hierarchical node only expands it. Every other double-click raises EnterPressed
        /// with a built Return key and the tree view as sender.
        /// </summary>
        private void ConnectionTreeView_DoubleClick(object sender, EventArgs e)
        {
            var control = sender as CnMultiColumnTreeView;

            if (control != null && control.ExpandOnDoubleClick)
            {
                if (control.ActiveNode?.Tag is CoOpenTreeNode clickedNode)
                {
                    if (clickedNode.Id == "SAC_REMOTE_NODE" ||
                        clickedNode.HierarchicalNode        // here in hieratical we must not run the Enter Command
                       )
                    {
                        return;
                    }
                }
            }

            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                EnterPressed?.Invoke(sender, new KeyEventArgs(Keys.Return));
            });
        }

        /// <summary>
        /// Turns the selected tree node into its path string, which ContextDeserializedHandler can
        /// resolve again with GetNodeFromPath, and reports it as the processor context. A null
        /// SelectedNode is ignored.
        /// </summary>
        private void ConnectionTreeView_AfterSelect(object sender, EventArgs e)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                var node = ConnectionsTree.TreeView.SelectedNode;
                if (node == null) return;

                var context = new CnOpenView { SenderControl = CnOpenView.SenderControlEnum.ConnectionTree, Parameter = ConnectionsTree.TreeView.GetPathFromNode(node) };
                var viewList = new List<ICoSelectable>() { context };

                ControlCommandProcessor.CalculateContext(viewList);
                OnConnectionTreeSelectionChanged();

                if (_connectionListView.SelectedItems.Count > 0)
                {
                    UpdateContextMenu();
                }
            });
        }

        private void ListModeButton_Click(object sender, EventArgs e)
        {
            ToggleTreeMode(false);
        }

        private void TreeModeButton_Click(object sender, EventArgs e)
        {
            ToggleTreeMode(true);
        }

        /// <summary>
        /// Marks the model for rebuilding, sends TreeMode_Selected (stored and redisplayed in
        /// OnTreeModeSelected), then SetTreeViewControls reads the stored preference to swap
        /// visibility and button states.
        /// </summary>
        private void ToggleTreeMode(bool mode)
        {
            // Set before the command so the redisplay it triggers builds a new model instead of
            // reusing the cached one.
            this.NeedToRefresh = true;

            ConnectionsControlHelper.ExecuteCommand(this, CnOpenDialogsCommand.ActionEnum.TreeMode_Selected, mode);

            this.SetTreeViewControls();
        }

        #endregion

        #region Action methods

        /// <summary>
        /// Stores the tree/list choice in the shared DataSourceConfiguration setting, which
        /// CheckShowAsTree and SetTreeViewControls read, then redisplays with the current filter.
        /// </summary>
        private void OnTreeModeSelected(bool treeMode)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                DataSourceConfiguration.Instance.OpenDSTreeView.Value = treeMode;
                // The combo index is cast directly, so -1 with no selection becomes a negative
                // filter, which CheckShowAsTree maps to Local or All.
                Redisplay((FilterStates) _connectionFilterComboBox.SelectedIndex);

            });
        }

        /// <summary>
        /// Does nothing once _firstTime is false. Without a logon, the combo is locked on Local;
        /// otherwise it starts on All and stays enabled. The weak handlers from AddEventHandlers
        /// are removed around the selection and redisplay and registered again afterwards.
        /// </summary>
        private void OnControlFirstTimeLoaded()
        {
            if (!_firstTime) return;

            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                RemoveEventHandlers();

                if (CnSession.Instance.BoeHandler.LogonSkipped)
                {
                    SelectInComboBox(_connectionFilterComboBox, (int)FilterStates.Local, false);
                    Redisplay(FilterStates.Local);
                }
                else
                {
                    SelectInComboBox(_connectionFilterComboBox, (int)FilterStates.All, true);
                    Redisplay(FilterStates.All);
                }

                // Reports the item that RefreshList selected to the SelectionChanged subscribers.
                this.OnConnectionListSelectionChanged();

                AddEventHandlers();

                // Cleared only after the display is complete, so a later DialogLoad repeats it if
                // this point was never reached.
                _firstTime = false;
            });
        }

        /// <summary>
        /// Selects index when the combo has that many items. Otherwise it falls back to 0 only if
        /// nothing is selected yet: index 4 in a combo holding items 0 to 3 with no selection gives
        /// 0, while an existing selection is kept. Errors are logged, and Enabled is applied in
        /// finally so the lock state is set even when selecting fails.
        /// </summary>
        private static void SelectInComboBox(ComboBox comboBox, int index, bool enabled)
        {
            try
            {
                if (index < comboBox.Items.Count)
                {
                    comboBox.SelectedIndex = index;
                }
                else if (comboBox.Items.Count > 0 && comboBox.SelectedIndex < 0)
                {
                    comboBox.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                TraceLog.Error($@"Failed to select {index} in comboBox: {e}");
            }
            finally
            {
                comboBox.Enabled = enabled;
            }
        }

        /// <summary>
        /// Restores the filter combo for the current logon state, as the first load does, scrolls
        /// the selected list item back into view when it lies outside the visible area, and
        /// refreshes the menu.
        /// </summary>
        private void OnBackClicked()
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                // During back operation we have to reset the logon type, if it was forced.
                if (!CnSession.Instance.BoeHandler.LogonSkipped)
                {
                    ((CnDataSourceSelectorService)CnSession.Instance.DataSourceSelector).ForceBoeLogon();
                }

                // LogonSkipped is read again after ForceBoeLogon, so the combo follows the flag as
                // it stands now. Setting SelectedIndex raises SelectedIndexChanged when the value
                // changes, which routes a filter command.
                if (CnSession.Instance.BoeHandler.LogonSkipped)
                {
                    _connectionFilterComboBox.SelectedIndex = (int)FilterStates.Local;
                    _connectionFilterComboBox.Enabled = false;
                }
                else
                {
                    _connectionFilterComboBox.SelectedIndex = (int)FilterStates.All;
                    _connectionFilterComboBox.Enabled = true;
                }

                // Rectangle.Contains needs the whole item bounds inside the client area; a partly
                // hidden item also becomes TopItem and is scrolled to the top.
                if (_connectionListView != null && _connectionListView.Visible && _connectionListView.SelectedItems.Count > 0 && _connectionListView.SelectedItems[0] != null)
                {
                    if (!_connectionListView.ClientRectangle.Contains(_connectionListView.SelectedItems[0].Bounds))
                    {
                        _connectionListView.TopItem = _connectionListView.SelectedItems[0];
                    }
                }

                UpdateContextMenu();
            });
        }

        /// <summary>
        /// The parameter is the combo index cast to FilterStates. With ForceRefreshSystems set,
        /// system entries are reloaded before the redisplay so the new view includes them.
        /// </summary>
        private void OnConnectionFilterSelectionChanged(CnOpenDialogsCommand dsCommand)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                var filterState = (FilterStates)Convert.ToInt32(dsCommand.Parameter);

                if (dsCommand.ForceRefreshSystems)
                {
                    CnSession.Instance.SapLogonIniHelper.RefreshSystemEntries();
                }

                this.Redisplay(filterState);
            });
        }

        /// <summary>
        /// Clicking the current sort column flips its direction; clicking another column starts
        /// ascending. Sorted by column 0 ascending, a click on 0 gives descending, then a click on
        /// 1 gives column 1 ascending.
        /// </summary>
        private void OnConnectionListSort(int colIndex)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                // The cast expects the CnListViewColumnSorterBase that InitDialog or RefreshList
                // installed.
                var sorter = (CnListViewColumnSorterBase) _connectionListView.ListViewItemSorter;

                if (colIndex == sorter.SortColumn)
                {
                    // Reverse the current sort direction for this column.
                    sorter.Order = sorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    sorter.SortColumn = colIndex;
                    sorter.Order = SortOrder.Ascending;
                }

                // Perform the sort with these new sort options.
                _connectionListView.Sort();
            });
        }

        /// <summary>
        /// Raises SelectionChanged with the CoOpenTreeNode stored in the first selected item's Tag;
        /// nothing is raised while no item is selected.
        /// </summary>
        private void OnConnectionListSelectionChanged()
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                if (_connectionListView?.SelectedItems != null && _connectionListView.SelectedItems.Count > 0)
                {
                    var node = (CoOpenTreeNode) _connectionListView.SelectedItems[0].Tag;
                    SelectionChanged?.Invoke(this, new browsingModel.EventArgs<CoOpenTreeNode>(node));
                }
            });
        }

        private void OnConnectionTreeSelectionChanged()
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                var treeViewPath = this.ConnectionsTree.GetObjectPath();
                // The last element of the object path is the selected node: a path [root, folder,
                // system] yields the system node, and an empty or null path yields null so
                // subscribers see no selection.
                var node = (treeViewPath == null || treeViewPath.Count <= 0) ? null : treeViewPath[treeViewPath.Count - 1];
                SelectionChanged?.Invoke(this, new browsingModel.EventArgs<CoOpenTreeNode>(node));
                UpdateContextMenu();
            });
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Refreshes the view that CheckShowAsTree chooses for the filter, then updates the context
        /// menu. A nested call returns at once, and the flag is cleared in finally so an exception
        /// does not block later redisplays.
        /// </summary>
        private void Redisplay(FilterStates filterStates)
        {
            if (_isRedisplayInProgress) return;

            CoLogger.Write($"Start redisplay with filter {filterStates}", CoLogger.Severity.Verbose);

            try
            {
                _isRedisplayInProgress = true;


                if (this.CheckShowAsTree(filterStates))
                {
                    RefreshTree(filterStates);
                }
                else
                {
                    RefreshList(filterStates);
                }

                this.UpdateContextMenu();
            }
            finally
            {
                _isRedisplayInProgress = false;
            }
        }

        /// <summary>
        /// Decides between tree and list. A tree is possible when IsSacRestrictedVersion is true;
        /// for Local when a logon tree path exists or the logon mode is not the landscape fallback;
        /// for other filters when the active version's major number is 14 or higher. The result
        /// also needs the user's tree preference: filter All with version 13 gives the list
        /// whatever the preference.
        /// </summary>
        private bool CheckShowAsTree(FilterStates filterState)
        {
            // Reset first so the flag reflects only this call's filter.
            _showTreeOption = false;

            if (filterState < 0)
            {
                // A negative value, -1 when the combo has no selection, falls back to Local
                // without logon and to All with logon.
                filterState = CnSession.Instance.BoeHandler.LogonSkipped ? FilterStates.Local : FilterStates.All;
            }

            if (FrameworkGlobals.CofOfficeApplication?.IsSacRestrictedVersion == true)
            {
                _showTreeOption = true;
            }
            else if (filterState == FilterStates.Local)
            {
                // If filter is local entries and sapLogon.ini is accessible, we should show the tree.
                var landscapeInfo = CnSession.Instance.SapLogonIniHelper;
                // A logon tree path alone is enough, and so is any logon mode other than
                // UseSapUiLandscapeFallback.
                if (landscapeInfo.GetSapLogonTreePath() != null ||
                    landscapeInfo.SapLogonMode != DrameVel.Cof.ConnectionService.SAPUILandscape.SapLogonMode.UseSapUiLandscapeFallback)
                {
                    _showTreeOption = true;
                }
            }
            else
            {
                var version = CnSession.Instance.BoeHandler.GetActiveBoeVersion();
                // A missing version keeps the list.
                if (version != null && version.Major >= 14)
                {
                    _showTreeOption = true;
                }
            }

            // _showTreeOption ignores the user's choice; the return value adds it.
            return _showTreeOption && DataSourceConfiguration.Instance.OpenDSTreeView.Value;
        }

        /// <summary>
        /// Shows the tree or the list according to the stored preference and disables the button of
        /// the active mode, so only the other mode can be chosen. Both buttons are made visible
        /// here; RefreshList hides them again when no tree is possible.
        /// </summary>
        private void SetTreeViewControls()
        {
            _listModeButton.Visible = true;
            _treeModeButton.Visible = true;

            if (DataSourceConfiguration.Instance.OpenDSTreeView.Value)
            {
                ConnectionsTree.Visible = true;
                _treeModeButton.Enabled = false;
                _connectionListView.Visible = false;
                _listModeButton.Enabled = true;
            }
            else
            {
                ConnectionsTree.Visible = false;
                _treeModeButton.Enabled = true;
                _connectionListView.Visible = true;
                _listModeButton.Enabled = false;
            }
        }

        /// <summary>
        /// Null when the list view does not exist.
        /// </summary>
        protected ListView.ListViewItemCollection GetListViewItems()
        {
            return _connectionListView?.Items;
        }

        /// <summary>
        /// If the tree already has a selected node path, the initial reset is skipped and only
        /// _firstTime is cleared. Otherwise the first-load display runs, which does nothing once
        /// _firstTime is false. NeedToRefresh is cleared in finally on both paths.
        /// </summary>
        protected internal virtual void Redisplay()
        {
            try
            {
                var cnOpenControlsHelper = new CnOpenControlsHelper(null);
                if (!string.IsNullOrWhiteSpace(cnOpenControlsHelper.GetSelectedNodePath(ConnectionsTree.TreeView)))
                {
                    _firstTime = false;
                    return;
                }

                OnControlFirstTimeLoaded();
            }
            finally
            {
                this.NeedToRefresh = false;
            }
        }

        /// <summary>
        /// Rebuilds only when the list is the visible view; the tree is left as it is.
        /// </summary>
        internal void RefreshListControlWithCurrentFilterState()
        {
            if (this._connectionListView.Visible)
            {
                RefreshList((FilterStates)this._connectionFilterComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Rebuilds the items from a new browsing model while keeping the previous sort column and
        /// direction and the selected position. The list view's own SelectedIndexChanged handler is
        /// detached for the rebuild and reattached at the end. When the model returns no items,
        /// SelectionChanged is raised with null args.
        /// </summary>
        protected virtual void RefreshList(FilterStates filterState)
        {
            CoLogger.Write($"Refreshing connections list with filter {filterState}", CoLogger.Severity.Verbose);

            //Save sorter for filling later
            CnListViewColumnSorterBase sorter = (CnListViewColumnSorterBase) _connectionListView.ListViewItemSorter;
            // Create new sorter, otherwise we get problems when comparing Cultures between different SAPLogon.ini systems

            this._connectionListView.SelectedIndexChanged -= this._connectionListView.CnListView_SelectedIndexChanged;

            // Only the position is kept, so after a rebuild the item at that index is selected
            // even if the order of connections changed.
            var selectedIndex = 0;

            if (_connectionListView.SelectedItems.Count > 0)
            {
                selectedIndex = _connectionListView.SelectedItems[0].Index;
            }

            _connectionListView.Items.Clear();

            // The tree's current model is passed along so the Local branch can compare against it.
            var browsingModel = CreateBrowsingModel(filterState, ConnectionsTree.BrowsingModel);

            
            // A sorter without direction falls back to ascending, so the rebuilt list is still
            // sorted.
            int colIndex = sorter.SortColumn;
            SortOrder order = sorter.Order;
            if ( order == SortOrder.None ) 
                order = SortOrder.Ascending;

            // ConnectionsBrowsingModel items are compared ordinally ignoring case; other models
            // compare by current culture ignoring case.
            if (!(browsingModel is ConnectionsBrowsingModel))
            {
                sorter = new CnListViewCurrentCultureIgnoreCaseColumnSorter();
            }
            else
            {
                sorter = new CnListViewOrdinalIgnoreCaseColumnSorter();
            }
            sorter.Order = order;
            sorter.SortColumn = colIndex;

            _connectionListView.ListViewItemSorter = sorter;

            CnOpenControlsHelper cnOpenControlsHelper = new CnOpenControlsHelper(browsingModel);
            // Columns are set up by the model-specific helper before any item is added.
            cnOpenControlsHelper.InitListViewColumns(_connectionListView);

            var list = browsingModel.GetList();
            CoLogger.Write($"BrowsingModel.GetList(): {browsingModel.GetList().Count}", CoLogger.Severity.Verbose);

            if (list != null && list.Count > 0)
            {
                foreach (var node in list)
                {
                    // A node is added unless the model is an IBoeBrowsingModel and CanContinue
                    // returns true for it; null items from BuildListViewItem are dropped.
                    if (!(browsingModel is IBoeBrowsingModel model) || !ConnectionsControlHelper.CanContinue(model, node))
                    {
                        var item = cnOpenControlsHelper.BuildListViewItem(node);

                        if (item != null)
                        {
                            _connectionListView.Items.Add(item);
                        }
                    }
                }

                if (_connectionListView.Items.Count > 0)
                {
                    // The old position is restored if it still exists, otherwise the first item is
                    // used: with item 5 selected before and 3 items now, item 0 is selected.
                    int index = _connectionListView.Items.Count > selectedIndex ? selectedIndex : 0;

                    _connectionListView.Items[index].Selected = true;
                    _connectionListView.Items[index].Focused = true;
                }
            }
            else
            {
                SelectionChanged?.Invoke(this, null);
            }

            // The list is shown, focused and put in front of the tree, even if the tree was
            // visible before.
            _connectionListView.Refresh();
            _connectionListView.Select();

            _connectionListView.Visible = true;
            this.ConnectionsTree.Visible = false;

            // When the filter cannot show a tree, both mode buttons are hidden so there is nothing
            // to switch to.
            if (!_showTreeOption)
            {
                _listModeButton.Visible = false;
                _treeModeButton.Visible = false;
            }

            this._connectionListView.SelectedIndexChanged += this._connectionListView.CnListView_SelectedIndexChanged;
        }

        /// <summary>
        /// Uninitializes the tree, builds a model for the filter, sets the filter state and model,
        /// and initializes again. The mode buttons are shown only when a tree is allowed.
        /// </summary>
        private void RefreshTree(FilterStates filterState)
        {
            this.ConnectionsTree.Uninitialize();

            var existingModel = ConnectionsTree.BrowsingModel;
            // Detached before the new model is built; the old one is still handed over as
            // existingModel for the retry check.
            this.ConnectionsTree.BrowsingModel = null;
            var browsingModel = CreateBrowsingModel(filterState, existingModel);

            this.ConnectionsTree.FilterState = filterState;
            this.ConnectionsTree.BrowsingModel = browsingModel;

            this.ConnectionsTree.Initialize();

            _connectionListView.Visible = false;
            this.ConnectionsTree.Visible = true;

            if (_showTreeOption)
            {
                _listModeButton.Visible = true;
                _treeModeButton.Visible = true;
            }
        }

        /// <summary>
        /// For Local, builds a provider for the object types allowed by Platform and
        /// DisplayHanaSystems and asks for a fresh model when NeedToRefresh or _firstTime is set.
        /// For other filters, builds a model from the active system and returns null when there is
        /// none; a BoeConnectionsHelper, if present, receives the filter state. NeedToRefresh is
        /// reset in both branches once a model has been requested.
        /// </summary>
        private IBrowsingModel CreateBrowsingModel(FilterStates filterState, IBrowsingModel existingModel)
        {
            if (filterState == FilterStates.Local)
            {
                var browsingObject = new BrowsingObjectTypes();

                if (Platform == PlatformTypes.BW) browsingObject.AddType("BW", false);
                else if (Platform == PlatformTypes.SAC) browsingObject.AddType("SAC_NODE", false);

                if (DisplayHanaSystems == true)
                {
                    browsingObject.AddType("HANA", false);
                    browsingObject.AddType("SAC_NODE", false);
                    browsingObject.AddType("DWC_NODE", false);
                    browsingObject.AddType("S4_NODE", false);
                }
                // The provider is narrowed to the 'system' type and the current platform before a
                // model is requested.
                var result = browsingObject.ToBmProvider().With("system").With(Platform);
                var newModel = result.GetModel(NeedToRefresh || _firstTime);
                if (!(newModel is ConnectionsBrowsingModel))
                {
                    // The mismatch is logged with a stack trace to show which call path obtained
                    // the unexpected model type.
                    var searchString = "Could not get a valid connections browsing model. ExistingType: "
                                         + (existingModel?.GetType().Name ?? "<none>") + ", "
                                         + $"Type: {newModel.GetType().Name}. needFreshModel: {NeedToRefresh || _firstTime}";
                    CoLogger.Write($"{searchString}\r\n{new StackTrace()}", CoLogger.Severity.Verbose);

                    // A forced fresh model is requested once more only when the previous model had
                    // the expected type.
                    if (existingModel is ConnectionsBrowsingModel)
                    {
                        newModel = result.GetModel(true);
                        CoLogger.Write($"Retrieved browsing model type {newModel?.GetType().Name} with systemInfo {newModel?.SystemInfo?.Alias ?? "<none>"}", CoLogger.Severity.Verbose);
                    }
                }

                // Reset here so one refresh request is used by exactly one model build.
                NeedToRefresh = false;

                return newModel;
            }

            var activeSystem = CnSession.Instance.BoeHandler.GetActiveBoeSystem();
            if (activeSystem == null)
            {
                return null;
            }

            var browsingObject2 = new BrowsingObjectTypes(new[]
            {
                "CommonConnection",
                "CCIS.DataConnection"
            });
            // Non-local filters ask for a fresh model only on NeedToRefresh; _firstTime is not
            // taken into account.
            var model = activeSystem.ToBmProvider().With(browsingObject2).With("CommonConnection")
                .GetModel(NeedToRefresh);
            NeedToRefresh = false;

            var boeBrowsingModel = model as BoeBrowsingModel;
            if (boeBrowsingModel == null)
            {
                return model;
            }

            // Without a BoeBrowsingModel or a BoeConnectionsHelper, the model is returned without
            // a filter state.
            BoeConnectionsHelper boeConnectionsHelper = boeBrowsingModel.HierarchicalNodeHelper as BoeConnectionsHelper;
            if (boeConnectionsHelper == null)
            {
                return model;
            }

            boeConnectionsHelper.FilterState = filterState;

            return model;
        }

        /// <summary>
        /// Sets images, sorter and localized texts, and wires all event handlers. It returns early
        /// in the designer or when there is no session, and then nothing is wired. Filter entries
        /// are added by index, so index i is the value cast to FilterStates everywhere else.
        /// </summary>
        private void InitDialog()
        {
            //set some constant add'l properties that don't need language  specific handling
            if (this.DesignMode || CnSession.Instance == null) return;

            _connectionListView.SmallImageList = CoSharedImageList.GetImageList(CoSharedImageList.ImageSizesEnum.Image16x16);
            // Default sorter until RefreshList picks one based on the model type.
            _connectionListView.ListViewItemSorter = new CnListViewCurrentCultureIgnoreCaseColumnSorter();

            //set text for the column heads
            _connectionListView.Columns[0].Text = ConnectionsControlHelper.Localize("lbl.openDsColDescription", "Description");
            _connectionListView.Columns[1].Text = ConnectionsControlHelper.Localize("lbl.openDsColTechName", "Technical Name");

            //add the items in the filter combo
            _connectionFilterComboBox.Items.AddRange(new object[] { "0", "1", "2", "3" });
            _connectionFilterComboBox.Items[0] = ConnectionsControlHelper.Localize("cmb.OpenDs.ConnAll", "All");
            _connectionFilterComboBox.Items[1] = ConnectionsControlHelper.Localize("cmb.OpenDs.ConnSystems", "System");
            _connectionFilterComboBox.Items[2] = ConnectionsControlHelper.Localize("cmb.OpenDs.ConnCubes", "Cube / InfoProvider");
            _connectionFilterComboBox.Items[3] = ConnectionsControlHelper.Localize("cmb.OpenDs.ConnQueries", "Query / QueryView");
            // Set before the SelectedIndexChanged handler is wired below, so no command is sent
            // for it.
            _connectionFilterComboBox.SelectedIndex = 0;
            _connectionFilterComboBox.Enabled = true;

            var platform = CnSession.Instance.PreferredPlatform;
            // A fifth entry at index 4 is offered only with no preferred platform, BW or SAC.
            // Without a logon it is preselected and the combo is locked.
            if (platform == PlatformTypes.None || platform == PlatformTypes.BW || platform == PlatformTypes.SAC)
            {
                _connectionFilterComboBox.Items.Add("4");
                _connectionFilterComboBox.Items[4] = ConnectionsControlHelper.Localize("cmb.OpenDs.ConnLocal", "Local System");

                if (CnSession.Instance.BoeHandler.LogonSkipped)
                {
                    _connectionFilterComboBox.SelectedIndex = 4;
                    _connectionFilterComboBox.Enabled = false;
                }
            }

            _toolTip.SetToolTip(_listModeButton, ConnectionsControlHelper.Localize("ttp.listView", "List View"));
            _toolTip.SetToolTip(_treeModeButton, ConnectionsControlHelper.Localize("ttp.treeView", "Tree View"));

            // Handlers are wired last, after all the programmatic selection above.
            this.Load += CnOpenDataSourceConnectionsControl_Load;
            _connectionFilterComboBox.SelectedIndexChanged += ConnectionFilterComboBox_SelectedIndexChanged;
            _connectionListView.SelectedIndexChanged += ConnectionListView_SelectedIndexChanged;
            _connectionListView.DoubleClick += ConnectionListView_DoubleClick;
            _connectionListView.ColumnClick += ConnectionListView_ColumnClick;
            this.ConnectionsTree.TreeView.Name = "CnOpenConnectionsTreeView";
            this.ConnectionsTree.TreeView.AfterSelect += ConnectionTreeView_AfterSelect;
            this.ConnectionsTree.TreeView.DoubleClick += ConnectionTreeView_DoubleClick;
            this.ConnectionsTree.TreeView.KeyDown += ConnectionTreeView_KeyDown;
            this.KeyDown += CnOpenDataSourceConnectionsControl_KeyDown;

            // Only direct children get the key handler; the tree view gets its own KeyDown handler
            // above.
            foreach (Control subControl in this.Controls)
            {
                subControl.KeyDown += CnOpenDataSourceConnectionsControl_KeyDown;
            }
            // Resizing the control resizes the list columns.
            this.SizeChanged += CnOpenConnectionsControl_SizeChanged;

            this.ConnectionsTree.TreeView.DoSortingByControl = true;
        }

        /// <summary>
        /// Registers the menu entries per system type (localization key, default text, click
        /// handler). The chained Setup adds the visibility predicates, and ClearCredentials entries
        /// get a second predicate from EnableClearCredentials. Clearing _lastSelectedNode makes the
        /// next CreateContextMenu rebuild.
        /// </summary>
        private void SetupContextMenuDefinitions()
        {
            _lastSelectedNode = null;

            ContextMenuProvider.Clear();

            ContextMenuProvider.Setup(CTypes.BW_SYSTEM, MenuType.Refresh, "mni.OpenRefresh", "Refresh", RefreshMenuItem_Click);

            ContextMenuProvider.Setup(CTypes.HANA_SYSTEM, MenuType.Create, "mni.CreateHanaConnection", "Create New HANA Connection ...", CreateHanaHttpConnectionMenuItem_Click)
                .Setup(() => ShowCreateMenu("HANA", CTypes.HANA_SYSTEM));

            ContextMenuProvider.Setup(CTypes.HANA_SYSTEM, MenuType.Edit, "mni.EditHanaConnection", "Edit HANA Connection ...", EditHanaHttpConnectionMenuItem_Click)
                .Setup(ShowHanaEditDelMenus);
            ContextMenuProvider.Setup(CTypes.HANA_SYSTEM, MenuType.Delete, "mni.DeleteHanaConnection", "Delete HANA Connection ...", DeleteHanaHttpConnectionMenuItem_Click)
                .Setup(ShowHanaEditDelMenus);

            ContextMenuProvider.Setup(CTypes.BOC, MenuType.Create, "mni.CreateBocConnection", "Create New SAP Analytics Cloud Connection ...", CreateSacHttpConnectionMenuItem_Click)
                .Setup(() => ShowCreateMenu("SAC_NODE", CTypes.BOC));

            ContextMenuProvider.Setup(CTypes.BOC, MenuType.Edit, "mni.EditBocConnection", "Edit SAP Analytics Cloud Connection ...", EditSacHttpConnectionMenuItem_Click)
                .Setup(ShowSacEditDelMenus);
            // Delete for cloud types reuses DeleteHanaHttpConnectionMenuItem_Click, which calls
            // DeleteConnection when the system is an ICloudSystemInfo.
            ContextMenuProvider.Setup(CTypes.BOC, MenuType.Delete, "mni.DeleteBocConnection", "Delete SAP Analytics Cloud Connection ...", DeleteHanaHttpConnectionMenuItem_Click)
                .Setup(ShowSacEditDelMenus);

            ContextMenuProvider.Setup(CTypes.BOC, MenuType.ForceLogon, "mni.ForceLogonBoc", "Logon as (forced Window) ...", ForceLogonSacMenuItem_Click)
                .Setup(ShowSacEditDelMenus);

            ContextMenuProvider.Setup(CTypes.BOC, MenuType.ClearCredentials, "mni.ClearBocCred", "Clear Credentials for this Connection", ClearCredMenuItemClick)
                .Setup(ShowSacEditDelMenus, () => EnableClearCredentials(CTypes.BOC));


            ContextMenuProvider.Setup(CTypes.DWC, MenuType.Create, "mni.CreateDwcConnection", "Create New SAP Datasphere Connection ...", CreateDwcConnectionMenuItem_Click)
                .Setup(() => ShowCreateMenu("DWC_NODE", CTypes.DWC));

            ContextMenuProvider.Setup(CTypes.DWC, MenuType.Edit, "mni.EditDwcConnection", "Edit SAP Datasphere Connection ...", EditDwcConnectionMenuItem_Click).Setup(ShowDwcEditDelMenus);
            ContextMenuProvider.Setup(CTypes.DWC, MenuType.Delete, "mni.DeleteDwcConnection", "Delete SAP Datasphere Connection ...", DeleteHanaHttpConnectionMenuItem_Click).Setup(ShowDwcEditDelMenus);
            // DWC reuses the force-logon handler and the localization keys of the BOC entries.
            ContextMenuProvider.Setup(CTypes.DWC, MenuType.ForceLogon, "mni.ForceLogonBoc", "Logon as (forced Window) ...", ForceLogonSacMenuItem_Click).Setup(ShowDwcEditDelMenus);
            ContextMenuProvider.Setup(CTypes.DWC, MenuType.ClearCredentials, "mni.ClearBocCred", "Clear Credentials for this Connection", ClearCredMenuItemClick).
                Setup(ShowDwcEditDelMenus, () => EnableClearCredentials(CTypes.DWC));

            ContextMenuProvider.Setup(CTypes.S4HC, MenuType.Create, "mni.CreateS4HanaCloudConnection", "Create New SAP S/4HANA Cloud Connection ...", CreateS4HcConnectionMenuItem_Click)
                .Setup(() => ShowCreateMenu("S4_NODE", CTypes.S4HC));

            ContextMenuProvider.Setup(CTypes.S4HC, MenuType.Edit, "mni.EditS4HanaCloudConnection", "Edit SAP S/4HANA Cloud Connection ...", EditS4HcConnectionMenuItem_Click).Setup(ShowS4HcEditDelMenus);
            ContextMenuProvider.Setup(CTypes.S4HC, MenuType.Delete, "mni.DeleteS4HanaCloudConnection", "Delete SAP S/4HANA Cloud Connection ...", DeleteHanaHttpConnectionMenuItem_Click).Setup(ShowS4HcEditDelMenus);
        }

        /// <summary>
        /// Synchronized because it runs from Load and from ContextChanged and may run off the UI
        /// thread; the menu is assigned through Invoke when needed. The finally block applies
        /// defaultMenu even after the early returns: an empty menu for the remote node, and
        /// refresh-only for BW, provider-supplied or non-local systems.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void CreateContextMenu()
        {
            // Read before the definitions check; GetSelectedNode also updates
            // CoConnectionInfo.Instance.
            var selectedNode = GetSelectedNode();
            if (!ContextMenuProvider.HasDefinitions())
            {
                SetupContextMenuDefinitions();
            }

            // Two null selections in a row still rebuild; the same non-null node returns before
            // the try, so nothing is updated.
            if (_lastSelectedNode != null || selectedNode != null)
            {
                if ( _lastSelectedNode == selectedNode )
                {
                    return;
                }
            }

            // Stored before building, so a failure below still suppresses a rebuild for the same
            // node.
            _lastSelectedNode = selectedNode;
            var defaultMenu = ContextMenuProvider.Empty;
            try
            {
                var preferences = CnSession.Instance.PreferredPlatform;
                // no ContextMenu for mouse right click ..
                if (ConnectionsControlHelper.IsSacRemoteNode(selectedNode)) return;
                defaultMenu = ContextMenuProvider.RefreshOnly;

                if (selectedNode?.InfoObject is ISystemInfo info)
                {
                    if (info.SystemType == CTypes.BW_SYSTEM ||
                        info.IsProvidedBySystemInfoProvider ||
                        !info.IsLocal)
                        return;
                }

                // Separators and per-type entries are added to the refresh-only menu; the cloud
                // types follow only when the preferred platform is None or SAC.
                ContextMenuProvider
                    .WithSeparator(defaultMenu, ShowHanaEditDelMenus)
                    .WithSystemType(CTypes.HANA_SYSTEM);

                if (preferences == PlatformTypes.None || preferences == PlatformTypes.SAC)
                {
                    ContextMenuProvider
                        .WithSeparator(defaultMenu, ShowSacEditDelMenus)
                        .WithSystemType(CTypes.BOC)
                        .WithSeparator(ShowDwcEditDelMenus)
                        .WithSystemType(CTypes.DWC)
                        .WithSeparator(ShowS4HcEditDelMenus)
                        .WithSystemType(CTypes.S4HC);
                }
            }
            finally
            {
                ContextMenuProvider.Update(defaultMenu);

                Action function = () => SetContextMenu(defaultMenu);

                if (this.InvokeRequired)
                {
                    Invoke(function);
                }
                else
                {
                    function();
                }
            }
        }

        /// <summary>
        /// Both views share one menu instance.
        /// </summary>
        private void SetContextMenu(ContextMenu contextMenu)
        {
            _connectionListView.ContextMenu = contextMenu;
            ConnectionsTree.ContextMenu = contextMenu;
        }

        /// <summary>
        /// A context change can mean a new selection, so the menu is rebuilt; the MethodInvoker
        /// call runs synchronously on the current thread.
        /// </summary>
        private void ControlCommandProcessor_ContextChanged(object sender, CoContextChangedEventArgs eventArgs)
        {
            new MethodInvoker(CreateContextMenu).Invoke();
        }

        /// <summary>
        /// Full refresh that keeps the user's place. In tree mode it saves expanded paths and the
        /// selected path, remembers the selected system info, sends the current filter as a
        /// ConnDropdown_SelectionChanged command so the redisplay builds a new model, then expands
        /// and selects again. In list mode it selects again by system info only. The wait cursor is
        /// shown throughout.
        /// </summary>
        private void RefreshMenuItem_Click(object sender, EventArgs e)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                // Force a complete redisplay on mouse click on 'Refresh'
                this.NeedToRefresh = true;
                string nodePath = null;
                var expandedPaths = new List<string>();
                ISystemInfo lastSelectedInfo = null;

                // Evaluated before the redisplay so the state is taken from the view shown right
                // now.
                bool showInTreeMode = this.CheckShowAsTree((FilterStates)this._connectionFilterComboBox.SelectedIndex);
                var cnOpenControlsHelper = new CnOpenControlsHelper(null);

                if (showInTreeMode)
                {
                    expandedPaths = cnOpenControlsHelper.GetExpandedNodePaths(this.ConnectionsTree.TreeView);
                    nodePath = cnOpenControlsHelper.GetSelectedNodePath(ConnectionsTree.TreeView);
                }

                // The system info is kept so the same connection can be found among the rebuilt
                // items.
                if (this.GetSelectedNode()?.InfoObject is ISystemInfo info)
                {
                    lastSelectedInfo = info;
                }

                // Force a complete redisplay through the command processor.
                ConnectionsControlHelper.ExecuteCommand(ControlCommandProcessor, CnOpenDialogsCommand.ActionEnum.ConnDropdown_SelectionChanged, _connectionFilterComboBox.SelectedIndex, "dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");

                if (showInTreeMode)
                {
                    cnOpenControlsHelper.ExpandTreeNodes(this.ConnectionsTree.TreeView.Nodes, expandedPaths);
                    cnOpenControlsHelper.SelectNode(ConnectionsTree.TreeView, nodePath, lastSelectedInfo);
                }
                else if (lastSelectedInfo != null)
                {
                    cnOpenControlsHelper.SelectNode(_connectionListView, lastSelectedInfo);
                }
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Works on CoConnectionInfo.Instance.SystemInfo, which GetSelectedNode keeps in step with
        /// the selection. Stored credentials for the root of the server URL are cleared; the logon
        /// type goes back to UserCredentials and the menu is updated even if clearing throws.
        /// </summary>
        private void ClearCredMenuItemClick(object sender, EventArgs e)
        {
            if (!(CoConnectionInfo.Instance.SystemInfo is ICloudSystemInfo selectedSystemInfo))
                return;

            try
            {
                SacCredentialManager.Clear(selectedSystemInfo.GetServerUrl().GetRootUrl(), null);
            }
            finally
            {
                selectedSystemInfo.LogonType = CloudLogonTypes.UserCredentials;
                UpdateContextMenu();
            }
        }

        /// <summary>
        /// Sets UserCredentials logon on the selected cloud system and raises NextPressed with the
        /// menu's sender and args; finally sets the same logon type again.
        /// </summary>
        private void ForceLogonSacMenuItem_Click(object sender, EventArgs e)
        {
            if (!(CoConnectionInfo.Instance.SystemInfo is ICloudSystemInfo selectedSystemInfo))
                return;
            try
            {
                selectedSystemInfo.LogonType = CloudLogonTypes.UserCredentials;

                ConnectionsControlHelper.DoUserAction(this, () =>
                {
                    NextPressed?.Invoke(sender, e);
                });
            }
            finally
            {
                selectedSystemInfo.LogonType = CloudLogonTypes.UserCredentials;
            }
        }

        /// <summary>
        /// The view model starts empty; the text given to CreateCloudConnection is the tree folder
        /// name that AddNodeToTree expands and uses as path prefix.
        /// </summary>
        private void CreateSacHttpConnectionMenuItem_Click(object sender, EventArgs e)
        {
            var viewModel = new SacSystemInfoViewModel();
            this.CreateCloudConnection(viewModel, "SAP Analytics Cloud");
        }

        private void CreateDwcConnectionMenuItem_Click(object sender, EventArgs e)
        {
            var viewModel = new DwcSystemInfoViewModel(null);
            this.CreateCloudConnection(viewModel, "SAP Datasphere");
        }

        /// <summary>
        /// Uses the BW WS editing dialog with no existing system. Cancel returns quietly, a result
        /// that is not an IBwWsSystemInfo throws, and a failed save shows an error message and logs
        /// it before returning.
        /// </summary>
        private void CreateS4HcConnectionMenuItem_Click(object sender, EventArgs e)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                if (!ConnectionsControlHelper.TryEditBwWsConnection(null,
                    out var systemInfo, this.ParentForm))
                    return;

                if (!(systemInfo is IBwWsSystemInfo tempBwWsSystemInfo))
                    throw new InvalidOperationException("Could not get valid BW WS System Info to create new S/4HANA Cloud connection");

                CnSession.Instance.ConnectionManager.SetSystemRuntimeId(tempBwWsSystemInfo);

                if (!CrDataSourceHelper.Instance.AddConnection(tempBwWsSystemInfo))
                {
                    CnSession.Instance.Messenger.Add(
                             new CoMessengerConfig(
                                 CoeMessageType.Error,
                                 CoLanguageOptions.GetLocalizedText("msg.CreatingConnectionFailed", "Could not create connection")));

                    CoLogger.Write($"Could not save S/4HANA Cloud connection to file.", CoLogger.Severity.Error);
                    return;
                }

                // The text is the tree folder name that is expanded and used as path prefix.
                AddNodeToTree("SAP S/4HANA Cloud", tempBwWsSystemInfo);
            });
        }

        /// <summary>
        /// Shows the dialog owned by the host form's handle, or IntPtr.Zero without one; only an
        /// explicit true result goes on. The system info is read from the dialog's view model,
        /// saved, and shown in the tree or list through AddNodeToTree.
        /// </summary>
        private void CreateCloudConnection(ICloudSystemInfoViewModel viewModel, string treeViewNodeText)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                using (var dialog = new CnBocConnectionDialog(viewModel))
                {
                    // A false or null result (cancel) ends without changes.
                    if (dialog.ShowDialog(ParentForm?.Handle ?? IntPtr.Zero) != true)
                        return;
                    var systemInfoTemp = ((CloudSystemInfoViewModel)dialog.DataContext).SystemInfo;
                    CnSession.Instance.ConnectionManager.SetSystemRuntimeId(systemInfoTemp);

                    // When saving fails, nothing is redisplayed.
                    if (!CrDataSourceHelper.Instance.AddConnection(systemInfoTemp))
                        return;
                    this.AddNodeToTree(treeViewNodeText, systemInfoTemp);
                }
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Forces a fresh model, saves expanded paths in tree mode, replays the current filter to
        /// redisplay, then expands the folder named treeViewNodeText and selects folder plus
        /// backslash plus description: folder X and description Prod give the path X\Prod. In list
        /// mode the item is found by system info.
        /// </summary>
        private void AddNodeToTree(string treeViewNodeText, ISystemInfo systemInfo)
        {
            // Trigger complete redisplay
            this.NeedToRefresh = true;
            List<string> expandedPaths = null;

            var cnOpenControlsHelper = new CnOpenControlsHelper(null);

            // Save expanded nodes to restore after redisplay
            bool showInTreeMode = this.CheckShowAsTree((FilterStates)this._connectionFilterComboBox.SelectedIndex);
            if (showInTreeMode)
            {
                expandedPaths = cnOpenControlsHelper.GetExpandedNodePaths(this.ConnectionsTree.TreeView);
            }

            // Force a complete redisplay through the command processor.
            ConnectionsControlHelper.ExecuteCommand(ControlCommandProcessor, CnOpenDialogsCommand.ActionEnum.ConnDropdown_SelectionChanged, _connectionFilterComboBox.SelectedIndex, "dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");

            if (showInTreeMode)
            {
                // Adding the folder name makes sure the new node's parent gets expanded; the
                // Contains check avoids a duplicate entry.
                if (!expandedPaths.Contains(treeViewNodeText))
                {
                    // if node was not expanded yet, add node path to expanded list, to expand TreeNode during refresh
                    expandedPaths.Add(treeViewNodeText);
                }

                cnOpenControlsHelper.ExpandTreeNodes(this.ConnectionsTree.TreeView.Nodes, expandedPaths);

                cnOpenControlsHelper.SelectNode(this.ConnectionsTree.TreeView, treeViewNodeText + "\\" + systemInfo.SystemDescription, systemInfo);
            }
            else
            {
                cnOpenControlsHelper.SelectNode(_connectionListView, systemInfo);
            }
        }

        /// <summary>
        /// Shows the dialog in the default WinForms DPI context. After OK the system is registered
        /// and added to the INA systems, then handled like AddNodeToTree, but with the HANA id for
        /// expansion and a separate display-name prefix for selection. When direct logon was
        /// chosen, EnterPressed follows.
        /// </summary>
        private void CreateHanaHttpConnectionMenuItem_Click(object sender, EventArgs e)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                DialogResult dialogResult;
                IHttpSystemInfo hanaHttpSystemInfo;
                bool directLogon;

                // The dialog's values are copied out inside the using blocks, so the dialog and
                // DPI block end before the model is refreshed.
                using (new DefaultWinFormsDpiContextBlock())
                {
                    using (var cnHttpConnDialog = new CnHanaHttpConnectionDialog())
                    {
                        // Owner is the containing form, or the office application's window handle
                        // when no form is found.
                        dialogResult = cnHttpConnDialog.ShowDialog(new CrWin32Window(this.FindForm()?.Handle ?? new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                        hanaHttpSystemInfo = cnHttpConnDialog.HanaHttpSystemInfo;
                        directLogon = cnHttpConnDialog.DirectLogon;
                    }
                }

                if (dialogResult != DialogResult.OK) return;

                CnSession.Instance.ConnectionManager.SetSystemRuntimeId(hanaHttpSystemInfo);

                if (!CrDataSourceHelper.Instance.AddHttpConnectionToInaSystems(hanaHttpSystemInfo)) return;

                // Trigger complete redisplay
                this.NeedToRefresh = true;
                List<string> expandedPaths = null;

                var cnOpenControlsHelper = new CnOpenControlsHelper(null);

                // Save expanded nodes to restore after redisplay
                bool showInTreeMode = this.CheckShowAsTree((FilterStates)this._connectionFilterComboBox.SelectedIndex);
                if (showInTreeMode)
                {
                    expandedPaths = cnOpenControlsHelper.GetExpandedNodePaths(this.ConnectionsTree.TreeView);
                }

                // Force a complete redisplay through the command processor.
                ConnectionsControlHelper.ExecuteCommand(ControlCommandProcessor,
                    CnOpenDialogsCommand.ActionEnum.ConnDropdown_SelectionChanged,
                    _connectionFilterComboBox.SelectedIndex, "dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");

                if (showInTreeMode)
                {
                    if (!expandedPaths.Contains("HANA"))
                    {
                        // if node was not expanded yet, add node path to expanded list, to expand TreeNode during refresh
                        expandedPaths.Add("HANA");
                    }

                    cnOpenControlsHelper.ExpandTreeNodes(this.ConnectionsTree.TreeView.Nodes, expandedPaths);

                    cnOpenControlsHelper.SelectNode(this.ConnectionsTree.TreeView, @"SAP HANA\" + hanaHttpSystemInfo.SystemDescription, hanaHttpSystemInfo);
                }
                else
                {
                    cnOpenControlsHelper.SelectNode(_connectionListView, hanaHttpSystemInfo);
                }

                // Direct logon goes on immediately, as if Return had been pressed on the new
                // selection.
                if (directLogon)
                {
                    EnterPressed?.Invoke(this, e as KeyEventArgs ?? new KeyEventArgs(Keys.Return));
                }

            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Only HTTP systems can be deleted, cloud ones through DeleteConnection and others from
        /// the INA systems. After a successful delete it redisplays and expands the saved tree
        /// paths again; no selection is restored because the item is gone. The paths are saved
        /// whatever the view mode.
        /// </summary>
        private void DeleteHanaHttpConnectionMenuItem_Click(object sender, EventArgs e)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                if (!(GetSelectedNode()?.InfoObject is IHttpSystemInfo selectedConnection))
                    return;

                var deleteConnectionOk = selectedConnection is ICloudSystemInfo cloudSystemInfo ?
                                            CrDataSourceHelper.Instance.DeleteConnection(cloudSystemInfo) :
                                            CrDataSourceHelper.Instance.DeleteHttpConnectionFromInaSystems(selectedConnection);
                if (!deleteConnectionOk)
                    return;

                // Trigger complete redisplay
                this.NeedToRefresh = true;

                var cnOpenControlsHelper = new CnOpenControlsHelper(null);

                // Save expanded nodes to restore after redisplay
                var expandedPaths = cnOpenControlsHelper.GetExpandedNodePaths(ConnectionsTree.TreeView);

                // Force a complete redisplay through the command processor.
                ConnectionsControlHelper.ExecuteCommand(ControlCommandProcessor,
                    CnOpenDialogsCommand.ActionEnum.ConnDropdown_SelectionChanged,
                    _connectionFilterComboBox.SelectedIndex, "dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");

                cnOpenControlsHelper.ExpandTreeNodes(ConnectionsTree.TreeView.Nodes, expandedPaths);
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// SAC, DWC and S4HC edits share the HANA handler, which branches on the interfaces of the
        /// selected system info.
        /// </summary>
        private void EditSacHttpConnectionMenuItem_Click(object sender, EventArgs e)
        {
            EditHanaHttpConnectionMenuItem_Click(sender, e);
        }

        private void EditDwcConnectionMenuItem_Click(object sender, EventArgs e)
        {
            EditHanaHttpConnectionMenuItem_Click(sender, e);
        }

        private void EditS4HcConnectionMenuItem_Click(object sender, EventArgs e)
        {
            EditHanaHttpConnectionMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Edits the selected HTTP system. Cloud systems use the cloud dialog; others use the HTTP
        /// dialog, which can also ask for direct logon. After the edit is saved against the
        /// original, it redisplays and, in tree mode, selects again by replacing the old name in
        /// the saved path with the new description. Without a change or a save, nothing is
        /// redisplayed.
        /// </summary>
        private void EditHanaHttpConnectionMenuItem_Click(object sender, EventArgs e)
        {
            ConnectionsControlHelper.DoUserAction(this, () =>
            {
                var coOpenTreeNode = GetSelectedNode();

                if (!(coOpenTreeNode?.InfoObject is IHttpSystemInfo tempHttpSystemInfo))
                    return;

                bool connEditSucceeded;
                bool directLogon = false;
                IHttpSystemInfo editedSystemInfo;

                // For a live-data-connections container, the edit applies to its provider system,
                // which replaces the info used by the dialog and by EditConnection.
                if (tempHttpSystemInfo is ISacSystemInfo sacSysInfo &&
                    sacSysInfo.IsLiveDataConnectionsContainer &&
                    sacSysInfo.SystemInfoProvider is ISacSystemInfo systemInfoProvider)
                {
                    tempHttpSystemInfo = systemInfoProvider;
                }

                if (tempHttpSystemInfo is ICloudSystemInfo tempCloudSystemInfo)
                {
                    // The cloud overload takes the form; the HTTP overload takes its handle and
                    // also reports direct logon.
                    connEditSucceeded = ConnectionsControlHelper.TryEditConnection(tempCloudSystemInfo, out editedSystemInfo, this.FindForm());
                }
                else
                {
                    connEditSucceeded = ConnectionsControlHelper.TryEditConnection(tempHttpSystemInfo,
                        this.FindForm()?.Handle, out editedSystemInfo, out directLogon);
                }

                if (!connEditSucceeded || editedSystemInfo == null)
                    return;

                CnSession.Instance.ConnectionManager.SetSystemRuntimeId(editedSystemInfo);

                // The edited info is saved against the info first selected, or its provider.
                if (!CrDataSourceHelper.Instance.EditConnection(editedSystemInfo, tempHttpSystemInfo))
                    return;

                // Trigger complete redisplay
                this.NeedToRefresh = true;
                List<string> expandedPaths = null;
                string selectedNodePath = null;

                var cnOpenControlsHelper = new CnOpenControlsHelper(null);

                // Save expanded nodes to restore after redisplay
                bool showInTreeMode = this.CheckShowAsTree((FilterStates)this._connectionFilterComboBox.SelectedIndex);
                if (showInTreeMode)
                {
                    expandedPaths = cnOpenControlsHelper.GetExpandedNodePaths(this.ConnectionsTree.TreeView);
                    selectedNodePath = cnOpenControlsHelper.GetSelectedNodePath(ConnectionsTree.TreeView);
                }

                // Force a complete redisplay through the command processor.
                ConnectionsControlHelper.ExecuteCommand(ControlCommandProcessor, CnOpenDialogsCommand.ActionEnum.ConnDropdown_SelectionChanged, _connectionFilterComboBox.SelectedIndex, "dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand");

                if (showInTreeMode)
                {
                    cnOpenControlsHelper.ExpandTreeNodes(this.ConnectionsTree.TreeView.Nodes, expandedPaths);
                    // The value of property 0 is the path segment being replaced; if it is not a
                    // string, the tree selection is not restored.
                    if (coOpenTreeNode.GetPropertyValue(0) is string selectedNodeOldName)
                    {
                        // Path A\Old with new description New becomes A\New.
                        selectedNodePath = selectedNodePath.Replace(@"\" + selectedNodeOldName, @"\" + editedSystemInfo.SystemDescription);
                        cnOpenControlsHelper.SelectNode(this.ConnectionsTree.TreeView, selectedNodePath, editedSystemInfo);
                    }
                }
                else
                {
                    cnOpenControlsHelper.SelectNode(_connectionListView, editedSystemInfo);
                }

                if (directLogon)
                {
                    EnterPressed?.Invoke(sender, e as KeyEventArgs ?? new KeyEventArgs(Keys.Return));
                }
            }, CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Column widths follow the control size.
        /// </summary>
        private void CnOpenConnectionsControl_SizeChanged(object sender, EventArgs e)
        {
            CnOpenControlsHelper cnOpenControlsHelper = new CnOpenControlsHelper(null);
            cnOpenControlsHelper.ResizeListViewColumns(this._connectionListView);
        }

        /// <summary>
        /// Reevaluates the existing menu's predicates; before a menu has been assigned to the tree,
        /// nothing happens.
        /// </summary>
        private void UpdateContextMenu()
        {
            var contextMenu = this.ConnectionsTree.ContextMenu;
            if (contextMenu == null) return;
            ContextMenuProvider.Update(contextMenu);
        }

        /// <summary>
        /// True only for a selected cloud system with stored credentials for its logon URL. With
        /// zero stored credentials the lookup is skipped. DWC reads a different external-browser
        /// setting than the other types and passes it to the lookup.
        /// </summary>
        private bool EnableClearCredentials(CTypes systemType)
        {
            if (GetSelectedNode()?.InfoObject is ICloudSystemInfo cloudSystemInfo)
            {
                if (SacCredentialManager.CredentialCount < 1) 
                    return false;
                var addressInput = cloudSystemInfo.LogonUrl;
                var useExternalBrowser = systemType == CTypes.DWC
                    ? ExternalBrowserConfiguration.Instance.UseExternalBrowserForDwcLogon.Value
                    : ExternalBrowserConfiguration.Instance.UseExternalBrowserForSacLogon.Value;

                return SacCredentialManager.HasCredentials(addressInput, true, useExternalBrowser);
            }

            return false;
        }

        /// <summary>
        /// Reads the selection from the view that CheckShowAsTree chooses, which also resets
        /// _showTreeOption. It copies the node's system info (null for nodes without one) into
        /// CoConnectionInfo.Instance, which the credential and logon handlers read.
        /// </summary>
        private CoOpenTreeNode GetSelectedNode()
        {
            CoOpenTreeNode selectedNode = null;

            // Need to call Invoke on UI-Thread to avoid Autocad crash when asking node.SelectedNode on right-mouse-click
            Action getSelectedNodeMethod = () =>
            {
                if (this.CheckShowAsTree((FilterStates)this._connectionFilterComboBox.SelectedIndex))
                {
                    if (ConnectionsTree.TreeView.SelectedNode != null)
                    {
                        selectedNode = ConnectionsTree.TreeView.SelectedNode.Tag as CoOpenTreeNode;
                    }
                }
                else
                {
                    if (_connectionListView?.SelectedItems != null && _connectionListView.SelectedItems.Count > 0)
                    {
                        selectedNode = _connectionListView.SelectedItems[0].Tag as CoOpenTreeNode;
                    }

                }

                if (selectedNode != null)
                {
                    // Update the selection, because the right mouse click changes the selection in the listView
                    CoConnectionInfo.Instance.SystemInfo = selectedNode.InfoObject as ISystemInfo;
                }
            };

            // Invoke blocks until the delegate has run on the UI thread, so selectedNode is set
            // when it is returned.
            if (this.InvokeRequired)
            {
                this.Invoke(getSelectedNodeMethod);
            }
            else
            {
                getSelectedNodeMethod();
            }

            return selectedNode;
        }

        /// <summary>
        /// Registered through WeakEventManager, in contrast to the += subscriptions made in
        /// InitDialog.
        /// </summary>
        private void AddEventHandlers()
        {
            WeakEventManager<CnComboBox, EventArgs>.AddHandler(_connectionFilterComboBox, "SelectedIndexChanged", ConnectionFilterComboBox_SelectedIndexChanged);
            WeakEventManager<CnListView, EventArgs>.AddHandler(_connectionListView, "SelectedIndexChanged", ConnectionListView_SelectedIndexChanged);
        }

        private void RemoveEventHandlers()
        {
            WeakEventManager<CnComboBox, EventArgs>.RemoveHandler(_connectionFilterComboBox, "SelectedIndexChanged", ConnectionFilterComboBox_SelectedIndexChanged);
            WeakEventManager<CnListView, EventArgs>.RemoveHandler(_connectionListView, "SelectedIndexChanged", ConnectionListView_SelectedIndexChanged);
        }

        private bool ShowSacEditDelMenus()
        {
            return ConnectionsControlHelper.CanShowSacEditDeleteMenus(GetSelectedNode());
        }

        private bool ShowDwcEditDelMenus()
        {
            return ConnectionsControlHelper.CanShowDwcEditDeleteMenus(GetSelectedNode());
        }

        private bool ShowS4HcEditDelMenus()
        {
            return ConnectionsControlHelper.CanShowS4HcEditDeleteMenus(GetSelectedNode());
        }

        private bool ShowHanaEditDelMenus()
        {
            return ConnectionsControlHelper.CanShowHanaEditDeleteMenus(GetSelectedNode());
        }

        /// <summary>
        /// Create entries need DisplayHanaSystems. In tree mode they show when nothing is selected,
        /// when the selected node or its parent has parentId, or on the hierarchical Connections
        /// node, and only while the tree's filter is Local. In list mode they need the Local filter
        /// and either no selection or a system of the same type not supplied by a provider.
        /// </summary>
        private bool ShowCreateMenu(string parentId, CTypes systemType)
        {
            if (this.DisplayHanaSystems == false) return false;

            var selectedNode = GetSelectedNode();
            var selectedFilter = (FilterStates)this._connectionFilterComboBox.SelectedIndex;

            var showTree = this.CheckShowAsTree(selectedFilter);
            var selectedTreeNode = ConnectionsTree.TreeView.SelectedNode;
            // Always false outside tree mode.
            var supportedParent = showTree && (parentId.Equals(selectedNode?.Id) || parentId.Equals(selectedNode?.Parent?.Id));

            // if node in tree mode
            if (showTree)
            {
                bool isConnectionsNode = selectedNode?.HierarchicalNode == true && "Connections".Equals(selectedNode.Id);

                // The tree's own FilterState, set by RefreshTree, must be Local as well.
                return (selectedTreeNode == null || supportedParent || isConnectionsNode) && ConnectionsTree.FilterState == FilterStates.Local;
            }

            // if node in flat list mode
            bool isAnyRoot = selectedNode == null || (selectedNode.InfoObject is ISystemInfo nodeSystemInfo && nodeSystemInfo.SystemType == systemType && !nodeSystemInfo.IsProvidedBySystemInfoProvider);

            return selectedFilter == FilterStates.Local && isAnyRoot;
        }

        #endregion Private methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip, so disposing it also disposes _toolTip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ConnectionsTree = new CnOpenTreeControl();
            this._treeModeButton = new CnButton();
            this._listModeButton = new CnButton();
            this._connectionFilterLabel = new CnLabel();
            this._connectionFilterComboBox = new CnComboBox();
            this._connectionListView = new CnListView();
            this._nameColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._techColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._connectionFilterComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ConnectionsTree
            // 
            this.ConnectionsTree.AlreadyShowed = false;
            this.ConnectionsTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ConnectionsTree.BrowsingModel = null;
            this.ConnectionsTree.ControlCommandProcessor = null;
            this.ConnectionsTree.DialogAcceptButton = null;
            this.ConnectionsTree.DialogCancelButton = null;
            this.ConnectionsTree.DialogHeight = -1;
            this.ConnectionsTree.DialogIconKey = "";
            this.ConnectionsTree.DialogLocation = new System.Drawing.Point(0, 0);
            this.ConnectionsTree.DialogWidth = -1;
            this.ConnectionsTree.FilterState = FilterStates.All;
            this.ConnectionsTree.FormContainer = null;
            this.ConnectionsTree.FormDialogResult = System.Windows.Forms.DialogResult.None;
            this.ConnectionsTree.Header = null;
            this.ConnectionsTree.HeaderTextKey = "";
            this.ConnectionsTree.Initialized = false;
            this.ConnectionsTree.Location = new System.Drawing.Point(3, 31);
            this.ConnectionsTree.Name = "ConnectionsTree";
            this.ConnectionsTree.Size = new System.Drawing.Size(487, 329);
            this.ConnectionsTree.SkipUpdate = false;
            this.ConnectionsTree.TabIndex = 3;
            this.ConnectionsTree.UseType = CnBaseControl.Types.Taskpane;
            this.ConnectionsTree.Visible = false;
            // 
            // _treeModeButton
            // 
            this._treeModeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._treeModeButton.BorderColor = System.Drawing.Color.Empty;
            this._treeModeButton.ImageListKey = "Selector_HierView";
            this._treeModeButton.Location = new System.Drawing.Point(462, 3);
            this._treeModeButton.Name = "_treeModeButton";
            this._treeModeButton.Size = new System.Drawing.Size(28, 23);
            this._treeModeButton.TabIndex = 2;
            this._treeModeButton.TextKey = "";
            this._treeModeButton.UseVisualStyleBackColor = true;
            this._treeModeButton.Visible = false;
            this._treeModeButton.Click += new System.EventHandler(this.TreeModeButton_Click);
            // 
            // _listModeButton
            // 
            this._listModeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._listModeButton.BorderColor = System.Drawing.Color.Empty;
            this._listModeButton.ImageListKey = "Selector_FlatView";
            this._listModeButton.Location = new System.Drawing.Point(435, 3);
            this._listModeButton.Name = "_listModeButton";
            this._listModeButton.Size = new System.Drawing.Size(28, 23);
            this._listModeButton.TabIndex = 1;
            this._listModeButton.TextKey = "";
            this._listModeButton.UseVisualStyleBackColor = true;
            this._listModeButton.Visible = false;
            this._listModeButton.Click += new System.EventHandler(this.ListModeButton_Click);
            // 
            // _connectionListView
            // 
            this._connectionListView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this._connectionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._nameColumnHeader,
            this._techColumnHeader});
            this._connectionListView.ControlCommandProcessor = null;
            this._connectionListView.HideSelection = false;
            this._connectionListView.Location = new System.Drawing.Point(8, 31);
            this._connectionListView.MultiSelect = false;
            this._connectionListView.Name = "_connectionListView";
            this._connectionListView.SelectionChangeViaIndex = true;
            this._connectionListView.ShowItemToolTips = true;
            this._connectionListView.Size = new System.Drawing.Size(482, 329);
            this._connectionListView.TabIndex = 4;
            this._connectionListView.TraceSerializingForSelectedItemsOnly = false;
            this._connectionListView.UseCompatibleStateImageBehavior = false;
            this._connectionListView.View = System.Windows.Forms.View.Details;
            // 
            // _nameColumnHeader
            // 
            this._nameColumnHeader.Text = "Name";
            this._nameColumnHeader.Width = 250;
            // 
            // _techColumnHeader
            // 
            this._techColumnHeader.Text = "Technical Name";
            this._techColumnHeader.Width = 150;
            // 
            // _connectionFilterComboBox
            // 
            this._connectionFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._connectionFilterComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._connectionFilterComboBox.ControlCommandProcessor = null;
            this._connectionFilterComboBox.DisableCommand = false;
            this._connectionFilterComboBox.Location = new System.Drawing.Point(129, 4);
            this._connectionFilterComboBox.Name = "_connectionFilterComboBox";
            this._connectionFilterComboBox.Size = new System.Drawing.Size(300, 21);
            this._connectionFilterComboBox.TabIndex = 2;
            this._connectionFilterComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // _connectionFilterLabel
            // 
            this._connectionFilterLabel.AutoSize = true;
            this._connectionFilterLabel.ImageListKey = "";
            this._connectionFilterLabel.Location = new System.Drawing.Point(5, 8);
            this._connectionFilterLabel.Name = "_connectionFilterLabel";
            this._connectionFilterLabel.Size = new System.Drawing.Size(102, 13);
            this._connectionFilterLabel.TabIndex = 0;
            this._connectionFilterLabel.Text = "Show Connections: ";
            this._connectionFilterLabel.TextKey = "lbl.openDsShowConn";
            // 
            // CnOpenConnectionsControl
            // 
            this.Controls.Add(this.ConnectionsTree);
            this.Controls.Add(this._treeModeButton);
            this.Controls.Add(this._listModeButton);
            this.Controls.Add(this._connectionListView);
            this.Controls.Add(this._connectionFilterComboBox);
            this.Controls.Add(this._connectionFilterLabel);
            this.Name = "CnOpenConnectionsControl";
            this.Size = new System.Drawing.Size(493, 364);
            ((System.ComponentModel.ISupportInitialize)(this._connectionFilterComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CnLabel _connectionFilterLabel;

        /// <summary>
        /// Its selected index is cast to FilterStates throughout; the items are filled in
        /// InitDialog.
        /// </summary>
        private CnComboBox _connectionFilterComboBox;

        /// <summary>
        /// Each item's Tag holds its CoOpenTreeNode; ListViewItemSorter is replaced on every
        /// RefreshList.
        /// </summary>
        private CnListView _connectionListView;

        private ColumnHeader _nameColumnHeader;

        private ColumnHeader _techColumnHeader;

        /// <summary>
        /// Disabled while list mode is active, and hidden when the filter cannot show a tree.
        /// </summary>
        private CnButton _listModeButton;

        private CnButton _treeModeButton;

        /// <summary>
        /// Created with components, so it is disposed together with them.
        /// </summary>
        private ToolTip _toolTip;


        #endregion Designer generated code
    }
}
