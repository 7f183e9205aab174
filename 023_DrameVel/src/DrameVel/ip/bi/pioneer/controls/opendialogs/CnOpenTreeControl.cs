/*
 * Shows the folders and documents of an IBrowsingModel in a multi-column tree inside an open
 * dialog, and lets the user rename, delete, refresh and remove-from-role through a context menu or
 * keys. Initialize builds the columns and top-level nodes, applies the FilterState filter and
 * picks the first selection, while OnBeforeExpand loads and filters children as nodes open. Model
 * events arrive through weak handlers: a change rebuilds the tree and restores expanded paths and
 * the selection, and a deleted object is removed from the tree. Edits set SkipUpdate around model
 * calls so that the change events they trigger do not rebuild the tree mid-edit.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.pioneer.common.Images;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.bics.objectservices.generic;
using BiControls.OpenDialogs.BrowsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.command;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using BiControls.OpenDialogs.Helpers;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using BiControls.Utils;
#endregion

namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    public class CnOpenTreeControl : CnBaseControl, ICnCommandEnabledControl
    {
        /// <summary>
        /// Leaf types last pushed to the model; UpdateTreeControl compares this with
        /// _actualLeafSelection to skip rebuilds when nothing changed.
        /// </summary>
        private OsNodeTypeLeaf[] _lastRenderedLeafSelection;
        /// <summary>
        /// Leaf types most recently requested through UpdateLeafTypeSelection, kept even while the
        /// control is hidden so they can be applied once it is visible.
        /// </summary>
        private OsNodeTypeLeaf[] _actualLeafSelection;

        #region Constructor

        /// <summary>
        /// Backing field of BrowsingModel; set through the property so model event handlers move
        /// with it.
        /// </summary>
        private IBrowsingModel _model;
        /// <summary>
        /// Recreated around the current model before most tree operations, so it is never relied on
        /// to survive between calls; Uninitialize sets it to null.
        /// </summary>
        private CnOpenControlsHelper _helper;
        private bool _isInitialized;
        /// <summary>
        /// Set only by DoRefreshKeepUiState so that the next DoRefresh clears the model's cached
        /// content before rebuilding; DoRefresh resets it.
        /// </summary>
        private bool _refresh;
        /// <summary>
        /// Path of object ids handed to InitExpandedNode; when it is non-empty, Initialize selects
        /// along it in preference to ExpandedNodeIdOnInitialization.
        /// </summary>
        private List<string> _initializedExpandedNodePath = new List<string>();

        private IContainer components;
        internal CnMultiColumnTreeView MultiColumnTreeView;

        public CnOpenTreeControl()
        {
            InitializeComponent();

            // Column widths are recomputed on every resize by a fresh helper, which needs no
            // model.
            SizeChanged += CnOpenTreeControlSizeChanged;

            if (!DesignMode)
            {
                // Selection changes go through FolderTreeView_AfterSelect, which updates command
                // context and raises SelectionChanged.
                MultiColumnTreeView.AfterSelect += FolderTreeView_AfterSelect;
            }

            AutoScaleDimensions = new SizeF(6F, 13F);
            // Replaces the Font scaling mode set in InitializeComponent, so the control scales as
            // its parent does.
            AutoScaleMode = AutoScaleMode.Inherit;
        }

        private void CnOpenTreeControlSizeChanged(object sender, EventArgs e)
        {
            var helper = new CnOpenControlsHelper();
            helper.ResizeTreeColumns(MultiColumnTreeView);
        }

        public FilterStates FilterState { get; set; }
        public string ObjectView { get; private set; }

        #endregion Constructor

        #region Properties

        public IBrowsingModel BrowsingModel
        {
            get { return _model; }
            set
            {
                // Same reference: returning here keeps the handlers from being registered twice.
                if (_model == value)
                {
                    return;
                }
                if (_model is not null)
                {
                    // WeakEventManager keeps only a weak reference to this control, so a
                    // long-lived model does not keep a closed dialog alive; the handlers are
                    // detached from the old model before the new one is attached.
                    System.Windows.WeakEventManager<IBrowsingModel, EventArgs>.RemoveHandler(
                        _model, "BrowsingModelChanged", Model_BrowsingModelChanged);
                    System.Windows.WeakEventManager<IBrowsingModel, EventArgs<CoOpenTreeNode>>.RemoveHandler(
                        _model, "NodeDeleted", Model_NodeDeleted);
                }

                if (value is not null)
                {
                    // The incoming model's SystemInfo gets its runtime id before the control
                    // starts listening to the model.
                    value.SystemInfo.SetRuntimeId();
                }
                _model = value;
                if (_model is not null)
                {
                    System.Windows.WeakEventManager<IBrowsingModel, EventArgs>.AddHandler(
                        _model, "BrowsingModelChanged", Model_BrowsingModelChanged);
                    System.Windows.WeakEventManager<IBrowsingModel, EventArgs<CoOpenTreeNode>>.AddHandler(
                        _model, "NodeDeleted", Model_NodeDeleted);
                }
            }
        }

        /// <summary>
        /// While true, Model_BrowsingModelChanged ignores model changes; callers set it around
        /// their own model updates and reset it on both success and failure.
        /// </summary>
        public bool SkipUpdate { get; set; }

        public CnMultiColumnTreeView TreeView => MultiColumnTreeView;

        #endregion Properties

        #region Events

        /// <summary>
        /// Hides the base SelectionChanged and carries the CoOpenTreeNode taken from the selected
        /// tree node's Tag.
        /// </summary>
        public new event EventHandler<EventArgs<CoOpenTreeNode>> SelectionChanged;

        /// <summary>
        /// Runs as a session user action without a wait cursor; it does nothing when there is no
        /// selection or no command processor, otherwise it reports the folder path as an open-view
        /// context and then runs FolderTreeSelectionChangeHandler.
        /// </summary>
        private void FolderTreeView_AfterSelect(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                var treeView = MultiColumnTreeView;
                var node = treeView.SelectedNode;

                if (node is null)
                {
                    return;
                }

                if (ControlCommandProcessor is null)
                {
                    return;
                }

                // Context provider
                var openView = new CnOpenView
                {
                    SenderControl = CnOpenView.SenderControlEnum.DsFolderTree, Parameter = treeView.GetPathFromNode(node)
                };

                var selectables = new List<ICoSelectable>
                {
                    openView
                };
                ControlCommandProcessor.CalculateContext(selectables);

                FolderTreeSelectionChangeHandler(node);
            }), CoUseWaitCursorEnum.No);
        }

        #endregion Events

        /// <summary>
        /// Rebuilds the tree from the model: the tree is emptied, selection cleared and Initialize
        /// run again; if a refresh was requested the model's content is cleared first so it is
        /// fetched anew.
        /// </summary>
        public void DoRefresh()
        {
            if (BrowsingModel is null)
            {
                return;
            }

            if (_refresh)
            {
                BrowsingModel.Clear();
                _refresh = false;
            }

            TreeView.Nodes.Clear();
            TreeView.SelectedNode = null;
            TreeView.ActiveNode = null;

            Initialize();

            // The context menu and the key, edit and popup handlers are attached only on the first
            // call; later calls return here, so repeated refreshes add no duplicate menu items or
            // handlers.
            var cm = MultiColumnTreeView.ContextMenu;
            MultiColumnTreeView.LabelEdit = true;

            if (cm != null)
            {
                return;
            }

            // building the context menu
            MultiColumnTreeView.ContextMenu = new ContextMenu();
            // Item order matters to ContextMenu_Popup, which addresses items by index: Rename is
            // 0, Delete is 1, and index 2 is either Remove From Role or the separator.
            MultiColumnTreeView.ContextMenu.MenuItems.Add(CoLanguageOptions.GetLocalizedText("mni.OpenRename", "Rename"))
                       .Click += RenameMenuItem_Click;
            MultiColumnTreeView.ContextMenu.MenuItems.Add(CoLanguageOptions.GetLocalizedText("mni.OpenDelete", "Delete"))
                       .Click += DeleteWorkbookFromServer;
            // add RemoveFromRoleOnBw context menu entry. Display the entry only if the view is Role or RoleSave
            if (BrowsingModel is TlogoBrowsingModel || BrowsingModel is IBicsObjectsBrowsingModel)
            {
                // ObjectView is set by SetObjectView; because the menu is built once, the role
                // entry depends on the view active at the first DoRefresh.
                if (ObjectView == "Role" || ObjectView == "RoleSave")
                {
                    MultiColumnTreeView.ContextMenu.MenuItems.Add(
                                   CoLanguageOptions.GetLocalizedText("mni.RemoveFromRole", "Remove From Role")
                               ).Click += RemoveFromRoleOnBw;
                }
            }
            MultiColumnTreeView.ContextMenu.MenuItems.Add("-");
            MultiColumnTreeView.ContextMenu.MenuItems.Add(CoLanguageOptions.GetLocalizedText("mni.OpenRefresh", "Refresh"))
                       .Click += RefreshMenuItem_Click;

            MultiColumnTreeView.KeyUp += MultiColumnTreeViewKeyUp;
            MultiColumnTreeView.ContextMenu.Popup += ContextMenu_Popup;
            MultiColumnTreeView.BeforeEdit += MultiColumnTreeViewBeforeEdit;
            MultiColumnTreeView.NodeEditorValidated += RenameWorkbookOnServer;
        }

        /// <summary>
        /// Delete and F2 need a model that allows modification; F5 needs only a model. Each handled
        /// key marks the event handled.
        /// </summary>
        private void MultiColumnTreeViewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && BrowsingModel is not null && BrowsingModel.CanModifyObjects())
            {
                DeleteWorkbookFromServer(sender, null);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F2 && BrowsingModel is not null && BrowsingModel.CanModifyObjects())
            {
                RenameMenuItem_Click(sender, null);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F5 && BrowsingModel is not null)
            {
                RefreshMenuItem_Click(sender, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cancels in-place editing unless the helper allows renaming the selected node; with no
        /// selection, editing is always cancelled.
        /// </summary>
        private void MultiColumnTreeViewBeforeEdit(object sender, TreeNodeAdvBeforeEditEventArgs e)
        {
            var renameEnabled = false;
            if (MultiColumnTreeView.SelectedNode is not null)
            {
                renameEnabled =
                    CnOpenControlsHelper.CheckRename(MultiColumnTreeView.SelectedNode.Tag as CoOpenTreeNode);
            }
            e.Cancel = !renameEnabled;
        }
        /// <summary>
        /// Only starts the tree's label editor; the server rename happens in RenameWorkbookOnServer
        /// when the editor is validated.
        /// </summary>
        private void RenameMenuItem_Click(object sender, EventArgs e) { MultiColumnTreeView.BeginEdit(MultiColumnTreeView.SelectedNode); }

        /// <summary>
        /// Asks for confirmation, deletes the selected object through the model and reloads its
        /// parent's children; errors are added to the session messenger and rethrown. The message
        /// UI is shown and cleared after the user action in every case that returns normally.
        /// </summary>
        private void DeleteWorkbookFromServer(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                var objectToDelete = MultiColumnTreeView.SelectedNode?.Tag as CoOpenTreeNode;
                if (objectToDelete is null)
                {
                    CoLogger.Write("Could not get a valid node from selected node '" +
                                   MultiColumnTreeView.SelectedNode?.Text + "'", CoLogger.Severity.Error);
                    return;
                }
                // The parent tree node is captured before deletion, because the tree's selection
                // may change once the object is gone.
                var parentNodeToDelete = MultiColumnTreeView.SelectedNode.Parent;
                var text = BrowsingModel.GetOpenDeleteConfirmationDialogText(objectToDelete);
                var caption = "Analysis - " + ConnectionsControlHelper.Localize("mni.OpenDelete", "Delete");
                if (MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    CoLogger.Write("User canceled the delete request", CoLogger.Severity.Verbose);
                    return;
                }
                try
                {
                    using (BusyOverlay.Show(this))
                    {
                        var parent = objectToDelete.Parent;
                        // Keeps the model's change event from rebuilding the whole tree during the
                        // delete; the parent is reloaded below instead.
                        SkipUpdate = true;
                        if (BrowsingModel.DeleteNode(objectToDelete))
                        {
                            // The recent documents list is updated only when the model reports a
                            // successful delete.
                            RecentDocumentsListHelper.RemoveRecentDocumentsListEntries(objectToDelete, BrowsingModel);
                        }
                        SkipUpdate = false;
                        if (parent is not null && parentNodeToDelete is not null)
                        {
                            // to enforce reload
                            parent.ChildrenLoaded = false;
                            // With ChildrenLoaded false, collapsing and expanding the parent goes
                            // through OnBeforeExpand again, which loads the children anew without
                            // the deleted object.
                            parentNodeToDelete.CollapseAll();
                            parentNodeToDelete.Expand();
                        }
                    }
                }
                catch (Exception ex)
                {
                    var messageConfig =
                        new CoMessengerConfig(CoeMessageType.Error, ex, (int)CoeErrorTexts.etRightDeleteError)
                            {
                                Var1 = ex.Message
                            };
                    CnSession.Instance.Messenger.Add(messageConfig);
                    // Reset here as well so a failed delete does not leave model updates switched
                    // off.
                    SkipUpdate = false;
                    throw;
                }
            }), CoUseWaitCursorEnum.No);

            CnSession.Instance.MessageUi.Show();
            //clear the messages always per definition of capabilities
            CnSession.Instance.MessageUi.ClearMessages();
        }

        /// <summary>
        /// Shows Delete and Rename per node according to the helper checks; the third item is
        /// visible only if at least one of them is. With no selection, all three are hidden.
        /// </summary>
        private void ContextMenu_Popup(object sender, EventArgs e)
        {
            var docMenuVisible = false;
            var deleteEnabled = false;
            var renameEnabled = false;

            if (MultiColumnTreeView.SelectedNode is not null)
            {
                var node = MultiColumnTreeView.SelectedNode.Tag as CoOpenTreeNode;
                deleteEnabled = CnOpenControlsHelper.CheckDelete(node);
                renameEnabled = CnOpenControlsHelper.CheckRename(node);
            }

            if (deleteEnabled
                || renameEnabled
            )
            {
                docMenuVisible = true;
            }

            MultiColumnTreeView.ContextMenu.MenuItems[1].Visible = deleteEnabled;
            MultiColumnTreeView.ContextMenu.MenuItems[0].Visible = renameEnabled;

            MultiColumnTreeView.ContextMenu.MenuItems[2].Visible = docMenuVisible;
        }

        /// <summary>
        /// Runs after the label editor validates; the new label is written into property 0 of the
        /// node and sent to the server, and on failure the old name is restored both in the node
        /// and in the tree text before the exception is rethrown.
        /// </summary>
        private void RenameWorkbookOnServer(object sender, TreeNodeAdvEditEventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                var tree = sender as MultiColumnTreeView;
                if (tree is null)
                {
                    return;
                }

                var documentWithNewName = tree.SelectedNode.Tag as CoOpenTreeNode;
                var nodeToRename = documentWithNewName;
                // Nothing is sent when the node is missing or the label is unchanged, e.g.
                // renaming "Sales" to "Sales".
                if (nodeToRename is null || nodeToRename.GetPropertyValue(0).ToString() == e.Label)
                {
                    return;
                }
                // The old name is kept both to roll back a failed update and to find the entries
                // in the recent documents list.
                var oldName = nodeToRename.GetPropertyValue(0).ToString();
                nodeToRename.SetPropertyValue(0, e.Label);

                using (BusyOverlay.Show(this))
                {
                    try
                    {
                        SkipUpdate = true;
                        // SkipUpdate stops the model's change event from rebuilding the tree, so
                        // the edited node stays in place and its text is set directly below.
                        BrowsingModel.UpdateNode(nodeToRename);
                        SkipUpdate = false;
                        MultiColumnTreeView.SelectedNode.Text = e.Label;
                        MultiColumnTreeView.Refresh();
                        RecentDocumentsListHelper.UpdateRecentDocumentsListEntries(nodeToRename, oldName, e.Label,
                                                                                   BrowsingModel);
                    }
                    catch (Exception ex)
                    {
                        var messageConfig =
                            new CoMessengerConfig(CoeMessageType.Error, ex, (int)CoeErrorTexts.etBwpFailUdateObject)
                                {
                                    Var1 = ex.Message
                                };
                        CnSession.Instance.Messenger.Add(messageConfig);
                        nodeToRename.SetPropertyValue(0, oldName);
                        SkipUpdate = false;
                        MultiColumnTreeView.SelectedNode.Text = oldName;
                        MultiColumnTreeView.Refresh();
                        throw;
                    }
                }
            }), CoUseWaitCursorEnum.No);

            CnSession.Instance.MessageUi.Show();
            //clear the messages always per definition of capabilities
            CnSession.Instance.MessageUi.ClearMessages();
        }

        /// <summary>
        /// Removes the selected object from the role, using whichever of the two model kinds that
        /// support it is active; for any other model nothing is called.
        /// </summary>
        private void RemoveFromRoleOnBw(object sender, EventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                try
                {
                    var workbookForRemove = MultiColumnTreeView.SelectedNode.Tag as CoOpenTreeNode;

                    SkipUpdate = true;
                    if (BrowsingModel is TlogoBrowsingModel logoBrowsingModel)
                    {
                        logoBrowsingModel.RemoveFromRole(workbookForRemove);
                    }
                    else if (BrowsingModel is IBicsObjectsBrowsingModel bicsBrowsingModel)
                    {
                        bicsBrowsingModel.RemoveFromRole(workbookForRemove);
                    }
                    SkipUpdate = false;
                }
                catch (Exception ex)
                {
                    var messageConfig =
                        new CoMessengerConfig(CoeMessageType.Error, ex, (int)CoeErrorTexts.etRightDeleteError)
                            {
                                Var1 = ex.Message
                            };
                    CnSession.Instance.Messenger.Add(messageConfig);
                    SkipUpdate = false;
                    throw;
                }
            }), CoUseWaitCursorEnum.No);

            CnSession.Instance.MessageUi.Show();
            //clear the messages always per definition of capabilities
            CnSession.Instance.MessageUi.ClearMessages();
        }

        private void RefreshMenuItem_Click(object sender, EventArgs e)
        {
            DoRefreshKeepUiState();
        }

        /// <summary>
        /// Records which nodes are expanded, rebuilds with the model content cleared, then expands
        /// the same paths again; the dialog's OK button state is updated even if the rebuild
        /// throws.
        /// </summary>
        internal void DoRefreshKeepUiState()
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                try
                {
                    _refresh = true;
                    var helper = new CnOpenControlsHelper();
                    var expandedNodePaths = helper.GetExpandedNodePaths(TreeView);

                    DoRefresh();

                    helper.ExpandTreeNodes(TreeView.Nodes, expandedNodePaths);
                }
                finally
                {
                    (ParentForm as CnBaseDialog)?.UpdateOkButton();
                }
            }), CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Reports the selected node's FullPath as tree-node context to the command processor, then
        /// raises SelectionChanged with the node's CoOpenTreeNode.
        /// </summary>
        public void FolderTreeSelectionChangeHandler(TreeNodeAdv selectedNode)
        {
            if (selectedNode is null)
            {
                return;
            }

            var contextProviders = new List<ICoSelectable>();

            var contextProvider = new CnTreeNodeView { Key = selectedNode.FullPath };

            contextProviders.Add(contextProvider);

            ControlCommandProcessor.CalculateContext(contextProviders);

            if (SelectionChanged is not null)
            {
                var node = (CoOpenTreeNode)selectedNode.Tag;
                SelectionChanged(this, new EventArgs<CoOpenTreeNode>(node));
            }
        }

        /// <summary>
        /// Rebuilds the tree after a model change while keeping the user's view: expanded paths and
        /// the selected path are read first, the tree is rebuilt, each path is reopened as far as
        /// it still exists, and the selection goes to the exact node or else its deepest surviving
        /// ancestor.
        /// </summary>
        private void Model_BrowsingModelChanged(object sender, EventArgs e)
        {
            if (SkipUpdate)
            {
                return;
            }

            string selectedNodePath = null;
            if (MultiColumnTreeView.SelectedNode is not null)
            {
                selectedNodePath = MultiColumnTreeView.GetPathFromNode(MultiColumnTreeView.SelectedNode);
            }
            _helper = new CnOpenControlsHelper(_model);
            var expandedPaths = _helper.GetExpandedNodePaths(MultiColumnTreeView);

            // BeginUpdate and EndUpdate hold off repainting while the tree is rebuilt and
            // reexpanded.
            MultiColumnTreeView.BeginUpdate();

            Initialize();

            if (expandedPaths != null)
            {
                foreach (var nodePath in expandedPaths)
                {
                    GetExactOrNextBestNode(nodePath);
                }
            }

            if (selectedNodePath != null)
            {
                var nodeNew = (MultiColumnTreeView.GetNodeFromPath(selectedNodePath) ?? GetExactOrNextBestNode(selectedNodePath));
                if (nodeNew != null)
                {
                    MultiColumnTreeView.SelectedNode = nodeNew;
                }
            }

            MultiColumnTreeView.EndUpdate();
        }

        /// <summary>
        /// Walks a backslash-separated path one level at a time, expanding each node found, and
        /// returns the deepest existing one. For "A\\B\\C" with no C, it looks up "A" and "A\\B",
        /// expands both and returns B; if "A" is missing it returns null.
        /// </summary>
        private TreeNodeAdv GetExactOrNextBestNode(string pathToTreeNode)
        {
            var nodes = pathToTreeNode.Split('\\');
            TreeNodeAdv result = null;
            var currentPath = "";
            foreach (var node in nodes)
            {
                if (currentPath.Length > 0)
                {
                    currentPath += "\\";
                }
                currentPath += node;
                var treeNodeAdv = MultiColumnTreeView.GetNodeFromPath(currentPath);
                if (treeNodeAdv is null)
                {
                    break;
                }
                result = treeNodeAdv;
                result.Expand();
            }
            return result;
        }

        /// <summary>
        /// Removes the tree node of a deleted object, if it is shown, without rebuilding the tree.
        /// </summary>
        private void Model_NodeDeleted(object sender, EventArgs<CoOpenTreeNode> e)
        {
            var deletedNode = e.Data;
            var matchingNode = GetMatchingTreeNodeAdv(deletedNode);
            if (matchingNode is not null)
            {
                // The handler is detached while the node is removed and attached again afterwards,
                // so it cannot run again for any NodeDeleted raised in that span.
                System.Windows.WeakEventManager<IBrowsingModel, EventArgs<CoOpenTreeNode>>.RemoveHandler(
                    _model, "NodeDeleted", Model_NodeDeleted);
                matchingNode.Remove();
                System.Windows.WeakEventManager<IBrowsingModel, EventArgs<CoOpenTreeNode>>.AddHandler(
                    _model, "NodeDeleted", Model_NodeDeleted);
            }
        }

        /// <summary>
        /// Follows the deleted object's id path from the top-level nodes downward, one level per
        /// path element after the first, matching each level by the node's Id. It returns null when
        /// any level is missing or when the path has at most one element.
        /// </summary>
        private TreeNodeAdv GetMatchingTreeNodeAdv(CoOpenTreeNode deletedNode)
        {
            List<string> deletedObjectPath = deletedNode.GetPath(_model.GetRootFolder().Id);
            var currentNodes = MultiColumnTreeView.Nodes;
            TreeNodeAdv matchingNode = null;
            for (var i = 1; i < deletedObjectPath.Count; i++)
            {
                var partOfDeletedObjectPath = deletedObjectPath[i];
                matchingNode = null;
                foreach (TreeNodeAdv currentNode in currentNodes)
                {
                    if (((CoOpenTreeNode)currentNode.Tag).Id == partOfDeletedObjectPath)
                    {
                        matchingNode = currentNode;
                        break;
                    }
                }
                if (matchingNode is null)
                {
                    break;
                }
                currentNodes = matchingNode.Nodes;
            }
            return matchingNode;
        }

        /// <summary>
        /// Object id of a node to select on initialization; used when no id path was given through
        /// InitExpandedNode, and may be set by SetSelectedNodeOnOpen.
        /// </summary>
        public string ExpandedNodeIdOnInitialization { get; set; }

        public void InitExpandedNode(string objectId)
        {
            ExpandedNodeIdOnInitialization = objectId;
            Initialize();
        }

        internal void InitExpandedNode(List<string> objectPath)
        {
            _initializedExpandedNodePath = objectPath;
            Initialize();
        }

        /// <summary>
        /// Returns the selected object's chain from the model's root folder down to itself, or an
        /// empty list when nothing is selected.
        /// </summary>
        public List<CoOpenTreeNode> GetObjectPath()
        {
            var treeNodePath = new List<CoOpenTreeNode>();
            if (MultiColumnTreeView.SelectedNode is not null)
            {
                var currentNode = (CoOpenTreeNode)MultiColumnTreeView.SelectedNode.Tag;
                SetObjectPath(currentNode, treeNodePath);
            }
            return treeNodePath;
        }

        /// <summary>
        /// Recursion adds ancestors before the node, so the list ends up root first. For root R
        /// with child A and grandchild B, calling with B gives [R, A, B]; with null it gives [R]; a
        /// node with Id "OSS" yields only itself.
        /// </summary>
        private void SetObjectPath(CoOpenTreeNode currentNode, ICollection<CoOpenTreeNode> treeNodePath)
        {
            var rootNode = _model.GetRootFolder();
            if (currentNode?.Id == "OSS")
            {
                treeNodePath.Add(currentNode);
                return;
            }

            if ((currentNode is null) || (currentNode.Parent == rootNode))
            {
                treeNodePath.Add(rootNode);
                if (currentNode is not null)
                {
                    treeNodePath.Add(currentNode);
                }
                return;
            }

            SetObjectPath(currentNode.Parent, treeNodePath);
            treeNodePath.Add(currentNode);
        }

        /// <summary>
        /// Skipped in the designer and without a session; otherwise collapse handling is attached
        /// and the tree is built if a model is set and it has not been built yet.
        /// </summary>
        private void CnOpenTreeControl_Load(object sender, EventArgs e)
        {
            if (DesignMode || (CnSession.Instance is null))
            {
                return;
            }

            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                MultiColumnTreeView.AfterCollapse += OnAfterCollapse;

                if ((_model is not null) && !_isInitialized)
                {
                    Initialize();
                }
            }), CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// The tree does not select on Enter by itself, so the top visible node is selected when
        /// focus arrives and nothing is selected.
        /// </summary>
        private void CnOpenTreeControl_Enter(object sender, EventArgs e)
        {
            if (TreeView is not null) 
                if (TreeView.SelectedNode is null) 
                    if (TreeView.TopVisibleNode is not null)
                    {
                        TreeView.SelectedNode = TreeView.TopVisibleNode;
                    }
        }

        /// <summary>
        /// Synchronized locks on this instance, so only one thread runs Initialize at a time; the
        /// return value is whether a full build has completed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Initialize()
        {
            var bicsBrowsingModel = _model as IBicsObjectsBrowsingModel;
            // Only a BICS model that already has top-level nodes, with a populated and initialized
            // tree, skips the rebuild; any other model is rebuilt on every call.
            if (_isInitialized && MultiColumnTreeView.Nodes.Count > 0 &&
                bicsBrowsingModel is not null && bicsBrowsingModel.HasTopLevelNodes)
            {
                return true;
            }

            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                using (BusyOverlay.Show(this))
                {
                    // Order matters: columns come before nodes, SetSelectedNodeOnOpen may change
                    // ExpandedNodeIdOnInitialization and must run before the selection below, and
                    // filtering must run before a node is selected.
                    _helper = new CnOpenControlsHelper(_model);

                    // Initialize the Treeview columns
                    _helper.InitDocumentTreeColumns(MultiColumnTreeView);

                    // retrieve the nodes to be displayed as top level nodes
                    List<CoOpenTreeNode> topLevelNodes = _model.GetTopLevelNodes();

                    //  Show my Files Node for Sac Platform
                    SetSelectedNodeOnOpen(_model, out var expand);

                    // Initialize the Treeview nodes
                    _helper.InitDocumentTreeNodes(MultiColumnTreeView, topLevelNodes, _model.PropertyNames);

                    //filter nodes after initialization
                    FilterNodesByState(MultiColumnTreeView.Nodes, FilterState);

                    try
                    {
                        MultiColumnTreeView.SelectedNode = null;

                        // Selection priority: an id path from InitExpandedNode, then a single
                        // object id, then the first node.
                        if (_initializedExpandedNodePath.Count > 0)
                        {
                            //set the selction on the last found node
                            _helper.InitSelectedNode(MultiColumnTreeView, _initializedExpandedNodePath);
                        }
                        else if (!string.IsNullOrWhiteSpace(ExpandedNodeIdOnInitialization))
                        {
                            //set the selection on a node with a specific id
                            _helper.InitSelectedNode(MultiColumnTreeView, ExpandedNodeIdOnInitialization, expand);
                        }
                        else
                        {
                            // select the first node => reset to default behaviour
                            _helper.InitSelectedNode(MultiColumnTreeView.Nodes);
                        }
                        // Reached only if selecting succeeded; an exception leaves _isInitialized
                        // unchanged, while focus still moves to the tree.
                        _isInitialized = true;
                    }
                    finally
                    {
                        MultiColumnTreeView.Focus();
                    }
                }
            }), CoUseWaitCursorEnum.Yes);

            return _isInitialized;
        }

        /// <summary>
        /// Searches only the root-level nodes, comparing the info object's name with a
        /// case-sensitive ordinal Equals; nodes without a CoOpenTreeNode tag or info object wrap
        /// are skipped.
        /// </summary>
        public CoOpenTreeNode GetChildOfTopLevelTreeNodeByName(string nodeName)
        {
            if (MultiColumnTreeView is null)
            {
                return null;
            }
            foreach (var treeNode in MultiColumnTreeView.Nodes)
            {
                if (!(((TreeNodeAdv)treeNode).Tag is CoOpenTreeNode node)) continue;

                if (!(node.InfoObject is ICrInfoObjectWrap infoObject)) continue;

                if (infoObject.Name.Equals(nodeName))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Clears the built state so the next Initialize or Load builds the tree again.
        /// </summary>
        public void Uninitialize()
        {
            _helper = null;
            _isInitialized = false;
        }

        /// <summary>
        /// For a SAC platform model with a My Files node, My Files is targeted unless another node
        /// was requested, and then expand is false; in all other cases expand stays true.
        /// </summary>
        private void SetSelectedNodeOnOpen(IBrowsingModel model, out bool expand)
        {
            expand = true;
            var sacPlatformBrowsingModel = model as SacPlatformBrowsingModel;

            if (sacPlatformBrowsingModel is not null && !string.IsNullOrWhiteSpace(sacPlatformBrowsingModel.MyFilesNodeId))
            {
                if (string.IsNullOrWhiteSpace(ExpandedNodeIdOnInitialization) || sacPlatformBrowsingModel.MyFilesNodeId.Equals(ExpandedNodeIdOnInitialization))
                {
                    //Select MyFilesNode and MyFilesView
                    ExpandedNodeIdOnInitialization = sacPlatformBrowsingModel.MyFilesNodeId;
                    expand = false;
                }
            }
        }

        #region EventHandlers

        /// <summary>
        /// Loads a node's children on demand as it opens; a logon failure cancels the expansion.
        /// The expanded node becomes selected and its direct children are filtered by FilterState.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void OnBeforeExpand(object sender, TreeViewAdvCancelableNodeEventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                using (BusyOverlay.Show(this))
                {
                    MultiColumnTreeView.BeginUpdate();
                    _helper = new CnOpenControlsHelper(_model);

                    try
                    {
                        _helper.ExpandNode(e.Node);
                    }
                    catch (CrLogonException)
                    {
                        e.Cancel = true;
                    }

                    MultiColumnTreeView.SelectedNode = e.Node;

                    var node = e.Node;
                    FilterNodesByState(node.Nodes, FilterState);

                    MultiColumnTreeView.EndUpdate();
                }
            }), CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Filters only the given collection, not deeper levels; hierarchical nodes are always
        /// kept. NoState and All keep everything, ApplicationsOnly keeps workbook icons, WrapsOnly
        /// keeps query icons, ApplicationsWraps keeps both, and any other state keeps all.
        /// </summary>
        private void FilterNodesByState(TreeNodeAdvCollection nodes, FilterStates filterStates)
        {
            if (filterStates is FilterStates.NoState or FilterStates.All)
            {
                return;
            }
            var nodesToRemove = new List<TreeNodeAdv>();
            foreach (TreeNodeAdv node in nodes)
            {
                var item = (CoOpenTreeNode)node.Tag;
                if (item.HierarchicalNode)
                {
                    continue;
                }

                switch (filterStates)
                {
                    case FilterStates.ApplicationsOnly when (item.Icon != CoSharedImageList.DataSourceEnum.Ao_workbook):
                        nodesToRemove.Add(node);
                        continue;
                    case FilterStates.WrapsOnly when (item.Icon != CoSharedImageList.DataSourceEnum.Query):
                        nodesToRemove.Add(node);
                        continue;
                    case FilterStates.ApplicationsWraps:
                        {
                            if ((item.Icon != CoSharedImageList.DataSourceEnum.Ao_workbook) &&
                                (item.Icon != CoSharedImageList.DataSourceEnum.Query))
                            {
                                nodesToRemove.Add(node);
                            }

                            break;
                        }
                }
            }

            // Removal is done after the loop because removing nodes while enumerating the same
            // collection would change it mid-iteration.
            foreach (var node in nodesToRemove)
            {
                node.Remove();
            }
        }

        /// <summary>
        /// Moves the selection to the node just collapsed, so no hidden child stays selected.
        /// </summary>
        private void OnAfterCollapse(object sender, TreeViewAdvNodeEventArgs e)
        {
            CnSession.Instance.DoControlUserAction(this, new CnSession.UserActionDelegate(() =>
            {
                MultiColumnTreeView.SelectedNode = e.Node;
            }), CoUseWaitCursorEnum.Yes);
        }

        /// <summary>
        /// Records the view for the context menu and, when it differs from the model's current
        /// view, swaps in a model for that view built from the old one's system info, object types,
        /// dialog platform and the model itself, carrying over its leaf type filter before
        /// rebuilding.
        /// </summary>
        internal void SetObjectView(string objectView)
        {
            ObjectView = objectView;
            if (string.IsNullOrEmpty(objectView) || _model.BrowsingObjectView.Equals(objectView))
            {
                return;
            }

            var filterLeafTypes = BrowsingModel.GetFilterLeafTypes(true);
            var platform = (this.ParentForm as CnOpenBaseDialog)?.Platform;

            var modelProvider = _model.SystemInfo.ToBmProvider()
                .With(_model.BrowsingObjectTypes)
                .With(objectView)
                .With(platform)
                .With(_model);
            
            BrowsingModel = modelProvider.GetModel();
            BrowsingModel.SetFilterLeafTypes(filterLeafTypes);

            Initialize();
        }

        /// <summary>
        /// While hidden, the selection is only stored; UpdateTreeControl applies it once the
        /// control is visible.
        /// </summary>
        internal void UpdateLeafTypeSelection(OsNodeTypeLeaf[] selectedLeaves)
        {
            _actualLeafSelection = selectedLeaves;

            if (Visible)
            {
                UpdateTreeControl();
            }
        }

        /// <summary>
        /// Applies the stored leaf selection only for BICS models and only when it differs from the
        /// last one applied, then rebuilds through the same path as a model change.
        /// </summary>
        internal void UpdateTreeControl()
        {
            if (Visible)
            {
                var bicsBrowsingModel = BrowsingModel as IBicsObjectsBrowsingModel;
                if (bicsBrowsingModel is not null && !bicsBrowsingModel.SameLeafSelection(_actualLeafSelection, _lastRenderedLeafSelection))
                {
                    BrowsingModel.SetFilterLeafTypes(_actualLeafSelection);
                    _lastRenderedLeafSelection = _actualLeafSelection;
                    Model_BrowsingModelChanged(null, default);
                }
            }
        }

        #endregion EventHandlers

        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs) { }

        /// <summary>
        /// Replays a recorded node expansion, but only when the command is a node-expanded command
        /// from this tree's processor and its sender name matches this tree; a path no longer in
        /// the tree is ignored.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor,
                                               CoCommandDeserializedEventArgs eventArgs)
        {
            if (!(eventArgs.Command is CnMultiColumnTreeView.CommandNodeExpanded commandNodeExpanded &&
                  commandProcessor.Equals(ControlCommandProcessor) &&
                  commandNodeExpanded.SenderName.Equals(MultiColumnTreeView.Name)))
            {
                return;
            }

            var selectableToExpand = MultiColumnTreeView.GetNodeFromPath(commandNodeExpanded.ExpandedNode);
            if (selectableToExpand is not null)
            {
                _helper = new CnOpenControlsHelper(_model);
                _helper.ExpandNode(selectableToExpand);
                MultiColumnTreeView.SelectedNode = selectableToExpand;
            }
        }

        public void ContextDeserializedHandler(CoCommandProcessor sender, CoContextDeserializedEventArgs eventArgs) { }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor) { }

        /// <summary>
        /// Repaints the tree before the rest of the control.
        /// </summary>
        public override void Refresh()
        {
            MultiColumnTreeView.Refresh();
            base.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the tree with load-on-demand children, so nodes are filled in OnBeforeExpand, and
        /// wires the expand, collapse, enter and load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            var treeNodeAdvStyleInfo1 = new TreeNodeAdvStyleInfo();
            var treeNodeAdvSubItemStyleInfo1 = new TreeNodeAdvSubItemStyleInfo();
            var treeColumnAdvStyleInfo1 = new TreeColumnAdvStyleInfo();
            MultiColumnTreeView = new CnMultiColumnTreeView();
            ((ISupportInitialize)MultiColumnTreeView).BeginInit();
            SuspendLayout();
            // 
            // MultiColumnTreeView
            // 
            MultiColumnTreeView.AutoAdjustMultiLineHeight = true;
            treeNodeAdvStyleInfo1.ShowPlusMinus = false;
            treeNodeAdvStyleInfo1.ThemesEnabled = false;
            MultiColumnTreeView.BaseStylePairs.AddRange(new StyleNamePair[]
            {
                new StyleNamePair("Standard", treeNodeAdvStyleInfo1),
                new StyleNamePair("Standard - SubItem", treeNodeAdvSubItemStyleInfo1),
                new StyleNamePair("Standard - Column", treeColumnAdvStyleInfo1)
            });
            MultiColumnTreeView.Border3DStyle = Border3DStyle.Flat;
            MultiColumnTreeView.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(
                Syncfusion.Drawing.GradientStyle.BackwardDiagonal, SystemColors.Window, SystemColors.Control);
            MultiColumnTreeView.ControlCommandProcessor = null;
            MultiColumnTreeView.Dock = DockStyle.Fill;
            // 
            // 
            // 
            MultiColumnTreeView.HelpTextControl.BorderStyle = BorderStyle.FixedSingle;
            MultiColumnTreeView.HelpTextControl.Location = new Point(0, 0);
            MultiColumnTreeView.HelpTextControl.Name = "m_helpText";
            MultiColumnTreeView.HelpTextControl.Size = new Size(49, 15);
            MultiColumnTreeView.HelpTextControl.TabIndex = 0;
            MultiColumnTreeView.HelpTextControl.Text = "help text";
            MultiColumnTreeView.LoadOnDemand = true;
            MultiColumnTreeView.Location = new Point(0, 0);
            MultiColumnTreeView.Name = "MultiColumnTreeView";
            MultiColumnTreeView.ShouldSelectNodeOnEnter = false;
            MultiColumnTreeView.ShowPlusMinus = false;
            MultiColumnTreeView.Size = new Size(312, 219);
            MultiColumnTreeView.SkipFirstNodeWhileSorting = false;
            MultiColumnTreeView.DoSortingByControl = true;
            MultiColumnTreeView.TabIndex = 32;
            MultiColumnTreeView.Text = "cnMultiColumnTreeView1";
            MultiColumnTreeView.ThemesEnabled = false;
            // 
            // 
            // 
            MultiColumnTreeView.ToolTipControl.BackColor = SystemColors.Info;
            MultiColumnTreeView.ToolTipControl.BorderStyle = BorderStyle.FixedSingle;
            MultiColumnTreeView.ToolTipControl.Location = new Point(0, 0);
            MultiColumnTreeView.ToolTipControl.Name = "m_toolTip";
            MultiColumnTreeView.ToolTipControl.Size = new Size(41, 15);
            MultiColumnTreeView.ToolTipControl.TabIndex = 1;
            MultiColumnTreeView.ToolTipControl.Text = "toolTip";
            MultiColumnTreeView.BeforeExpand += OnBeforeExpand;
            MultiColumnTreeView.AfterCollapse += OnAfterCollapse;
            MultiColumnTreeView.Enter += CnOpenTreeControl_Enter;
            // 
            // CnOpenTreeControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(MultiColumnTreeView);
            Name = "CnOpenTreeControl";
            Size = new Size(312, 219);
            Load += CnOpenTreeControl_Load;
            ((ISupportInitialize)MultiColumnTreeView).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
