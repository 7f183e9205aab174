/*
 * Fills and maintains the columns and nodes of the open dialog's multi-column tree view and list
 * view from a browsing model, and later finds, selects and re-expands nodes in them. Each view
 * node is built from a CoOpenTreeNode kept in its Tag, which the expand, select and path methods
 * read back; children are loaded lazily through the model when a hierarchical node is expanded.
 * Column widths for both views come from one shared split of the control width. A view's expanded
 * and selected state can be saved as full paths and restored with ExpandTreeNodes and SelectNode.
 * Static checks decide from a node's info object whether delete or rename applies.
 */
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.boe;

namespace dramevel.ip.bi.pioneer.controls.opendialogs
{
    public class CnOpenControlsHelper
    {
        /// <summary>
        /// Null when the parameterless constructor is used; every method that reads it besides
        /// InitListViewColumns and DisplayNonBwConnections then throws.
        /// </summary>
        private readonly IBrowsingModel _model;
        /// <summary>
        /// One font instance shared by every tree column and sub item this helper creates.
        /// </summary>
        private readonly System.Drawing.Font _msSansSerifFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);

        public CnOpenControlsHelper(IBrowsingModel model)
        {
            _model = model;
        }

        /// <summary>
        /// A helper for the tree layout only; the methods that read the browsing model need the
        /// other constructor.
        /// </summary>
        public CnOpenControlsHelper() : this(null)
        {
        }


        /// <summary>
        /// Rebuilds the columns from scratch, one per model property name, each given the same
        /// width.
        /// </summary>
        public void InitDocumentTreeColumns(CnMultiColumnTreeView multiColumnTreeView)
        {
            multiColumnTreeView.Columns.Clear();
            List<string> titles = _model.PropertyNames;
            int width = CalculateColWidth(multiColumnTreeView.Width, titles.Count);

            foreach (string title in titles)
            {
                var column = new TreeColumnAdv(title)
                {
                    Width = width,
                    HorizontalAlignment = System.Drawing.StringAlignment.Near,
                    Font = _msSansSerifFont,
                };

                column.HorizontalAlignment = System.Drawing.StringAlignment.Near;
                column.Border3DStyle = Border3DStyle.Flat;
                column.BorderSides = Border3DSide.Middle;

                multiColumnTreeView.Columns.Add(column);
            }
        }

        /// <summary>
        /// Gives the existing columns an equal share of the current control width, for use after
        /// the control is resized.
        /// </summary>
        public void ResizeTreeColumns(CnMultiColumnTreeView multiColumnTreeView)
        {
            int count = multiColumnTreeView.Columns.Count;
            int width = CalculateColWidth(multiColumnTreeView.Width, count);
            foreach (TreeColumnAdv c in multiColumnTreeView.Columns)
            {
                c.Width = width;
            }
        }

        /// <summary>
        /// Reserves 25 pixels and divides the rest evenly, truncating toward zero; a 425 pixel
        /// control with 4 columns gives (425 - 25) / 4 = 100 per column.
        /// </summary>
        private static int CalculateColWidth(int controlWidth, int colCount)
        {
            return (int)((controlWidth - 25) * 1.0 / colCount);
        }



        /// <summary>
        /// Replaces all top-level nodes; children are not built here but when a node is expanded.
        /// </summary>
        public void InitDocumentTreeNodes(CnMultiColumnTreeView multiColumnTreeView, List<CoOpenTreeNode> topNodes, List<string> titles)
        {
            multiColumnTreeView.Nodes.Clear();

            var nodes = new List<TreeNodeAdv>();
            // Painting is suspended while the nodes are built and added, then resumed by EndUpdate
            // before the refresh.
            multiColumnTreeView.BeginUpdate();

            foreach (CoOpenTreeNode openTreeNode in topNodes)
            {

                TreeNodeAdv treeNode = BuildTreeNode(openTreeNode, titles);

                nodes.Add(treeNode);
            }
            // The nodes are collected first and added in one AddRange call instead of one at a
            // time.
            if (nodes.Count > 0)
            {
                multiColumnTreeView.Nodes.AddRange(nodes);
            }

            // Sorting happens after all top-level nodes are in place so the view's comparer orders
            // the whole level.
            multiColumnTreeView.Sort();

            multiColumnTreeView.EndUpdate();
            multiColumnTreeView.Refresh();
        }

        //Required to prevent concurrent list modifications on MultiColumnTreeView instance
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public bool ExpandNode(TreeNodeAdv node)
        {
            // Returns true without doing anything when the node carries no CoOpenTreeNode, such as
            // a node the view created itself.
            if(!(node.Tag is CoOpenTreeNode iTreeNode))
            {
                return true;
            }

            if (iTreeNode.HierarchicalNode)
            {
                // Children are fetched from the model only once per node; later expansions reuse
                // iTreeNode.Children.
                if (!iTreeNode.ChildrenLoaded)
                {
                    _model.LoadChildren(iTreeNode);
                    UpdateTreeNodeImage(node, iTreeNode);
                }

                // The child view nodes are rebuilt on every call, so clearing first keeps repeated
                // expansions from adding duplicates.
                node.Nodes.Clear();

                var childrenNodes = new List<TreeNodeAdv>();

                foreach (CoOpenTreeNode childOpenTreeNode in iTreeNode.Children)
                {
                    // Children take their sub item count from the model's property names, not from
                    // the titles passed when the top level was built.
                    TreeNodeAdv childNode = BuildTreeNode(childOpenTreeNode, _model.PropertyNames);

                    childrenNodes.Add(childNode);
                }

                node.Nodes.AddRange(childrenNodes.ToArray());

                // If the node has no tree view, the children stay added but unsorted and true is
                // returned instead of false.
                var iTreeView = (CnMultiColumnTreeView)(object)node.TreeView;
                if (iTreeView == null)
                {
                    CoLogger.Write("Got a null CnMultiColumnTreeView as the TreeView of the node " + node.Text + ". So it's not refreshed or sorted.", CoLogger.Severity.Error);
                    return true;
                }

                iTreeView.Refresh();
                // Children are sorted with the same comparer the view used for the top level in
                // InitDocumentTreeNodes.
                node.Nodes.Sort(iTreeView.Comparer);
            }

            return false;
        }

        /// <summary>
        /// Walks the whole tree depth first, expanding each hierarchical node whose model node is
        /// flagged IsExpanded; it descends into every node that already has children, expanded or
        /// not.
        /// </summary>
        public void InitSelectedNode(Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvCollection nodeCollection)
        {
            foreach (TreeNodeAdv currLeveLockTreeNode in nodeCollection)
            {
                if (currLeveLockTreeNode.Tag is CoOpenTreeNode info)
                {
                    if (info.IsExpanded && info.HierarchicalNode)
                    {
                        currLeveLockTreeNode.Expand();
                    }
                    if (currLeveLockTreeNode.HasNodes)
                    {
                        InitSelectedNode(currLeveLockTreeNode.Nodes);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves an object id to its chain of ids from the root and selects that chain in the
        /// tree; an empty id does nothing.
        /// </summary>
        public void InitSelectedNode(CnMultiColumnTreeView multiColumnTreeView, string objectId, bool expandLastNode = true)
        {
            if (string.IsNullOrEmpty(objectId))
            {
                return;
            }

            try
            {
                var initializedExpandedNodePath = _model.GetPathToRoot(objectId);

                // When the model finds no path, a one-element path holding just the id is used, so
                // the id is still looked for among the top-level nodes.
                if (initializedExpandedNodePath.Count == 0)
                {
                    initializedExpandedNodePath.Add(new CoOpenTreeNode(objectId, false, ""));
                }

                var idList = initializedExpandedNodePath.Select(n => n.Id).ToList();

                InitSelectedNode(multiColumnTreeView, idList, expandLastNode);
            }
            catch (Exception ex)
            {
                // Any failure while resolving or selecting is shown to the user as an error
                // message carrying the object id instead of being thrown.
                var messengerConfig = new CoMessengerConfig(CoeMessageType.Error, 105095)
                {
                    Exception = ex,
                    Var1 = objectId
                };

                CoSession.Instance.Messenger.Add(messengerConfig);
            }

        }

        /// <summary>
        /// Walks the id list level by level from the top nodes, selecting each match, so the last
        /// matched node ends up selected.
        /// </summary>
        public void InitSelectedNode(CnMultiColumnTreeView multiColumnTreeView, List<string> initializedExpandedNodePath, bool expandLastNode = true)
        {
            var currLevelTreeNodeCollection = multiColumnTreeView.Nodes;

            //Iterate through all levels
            int i = 0;
            for (; i < initializedExpandedNodePath.Count; i++)
            {
                // Only the last id may be left collapsed, and only when expandLastNode is false;
                // every earlier match is expanded.
                var isLastNode = (i == initializedExpandedNodePath.Count - 1);

                //Iterate over /match all treenodes in the current level
                foreach (TreeNodeAdv currLevelTreeNode in currLevelTreeNodeCollection)
                {
                    // Every node at a searched level must carry a CoOpenTreeNode Tag; the cast
                    // throws otherwise.
                    var treeNodeIOpenTreeNode = (CoOpenTreeNode)currLevelTreeNode.Tag;
                    if (treeNodeIOpenTreeNode.Id.Equals(initializedExpandedNodePath[i]))
                    {
                        var isExpandNode = !isLastNode || expandLastNode;
                        if (treeNodeIOpenTreeNode.HierarchicalNode)
                        {
                            // ExpandNode runs after Expand so the children, loaded on first use,
                            // are in place before the search moves down into them.
                            if (isExpandNode)
                            {
                                currLevelTreeNode.Expand();
                                ExpandNode(currLevelTreeNode);
                            }

                            // Only hierarchical matches move the search down a level; after a leaf
                            // match, or when an id has no match, the next id is searched in the
                            // same collection.
                            currLevelTreeNodeCollection = currLevelTreeNode.Nodes;

                        }

                        multiColumnTreeView.SelectedNode = currLevelTreeNode;
                        break;
                    }
                }
            }

            if (i < initializedExpandedNodePath.Count)
            {
                CoLogger.Write($"Node id  {initializedExpandedNodePath[i]} was expanded at level {i}", CoLogger.Severity.Information);
            }
        }

        /// <summary>
        /// Leaves the list view without columns when there is no model or the model has no property
        /// names.
        /// </summary>
        public void InitListViewColumns(CnListView listView)
        {
            listView.Columns.Clear();
            int count;
            if (_model?.PropertyNames != null)
            {
                count = _model.PropertyNames.Count;
            }
            else
            {
                return;
            }

            int width = CalculateColWidth(listView.Width, count);
            foreach (string title in _model.PropertyNames)
            {
                listView.Columns.Add(title).Width = width;
            }
        }

        /// <summary>
        /// Same equal split as for the tree columns, applied to the list view's existing columns.
        /// </summary>
        public void ResizeListViewColumns(CnListView listView)
        {
            int colCount = listView.Columns.Count;
            int width = CalculateColWidth(listView.Width, colCount);
            foreach (ColumnHeader c in listView.Columns)
            {
                c.Width = width;
            }
        }

        public CnListViewItem BuildListViewItem(CoOpenTreeNode treeNode)
        {
            // The sub item count comes from the model's available property names, which may differ
            // from the names used for the columns.
            int count = _model.GetAvailablePropertyNames().Count;
            var item = new CnListViewItem()
            {
                Tag = treeNode,
            };

            var col0Text = GetCol0Text(treeNode);
            item.Text = col0Text;

            // Index 0 is the item text, so sub items start at property 1; with 3 available
            // properties, properties 1 and 2 become sub items.
            for (int i = 1; i < count; i++)
            {
                var subText = GetSubText(treeNode, col0Text, i);

                item.SubItems.Add(subText);
            }

            if (treeNode.Icon != null)
            {
                // The icon value is used directly as the list view's image index.
                item.ImageIndex = (int)treeNode.Icon;
            }

            return item;
        }

        /// <summary>
        /// A node's own icon takes priority; hierarchical nodes without one get the folder image,
        /// and leaves without one only cause error logging, leaving the images as they were.
        /// </summary>
        public void UpdateTreeNodeImage(TreeNodeAdv treeNodeAdv, CoOpenTreeNode openTreeNode)
        {
            if (openTreeNode.HierarchicalNode)
            {
                treeNodeAdv.ShowPlusMinus = true;
            }

            if (openTreeNode.Icon != null)
            {
                var image = CoSharedImageList.GetImage(openTreeNode.Icon.Value, CoSharedImageList.ImageSizesEnum.Image16x16);
                treeNodeAdv.ClosedImage = image;
                treeNodeAdv.OpenImage = image;
                treeNodeAdv.NoChildrenImage = image;
            }
            else if (openTreeNode.HierarchicalNode)
            {
                var image = CoSharedImageList.GetImage(CoSharedImageList.DataSourceEnum.Folder, CoSharedImageList.ImageSizesEnum.Image16x16);
                treeNodeAdv.ClosedImage = image;
                treeNodeAdv.OpenImage = image;
                treeNodeAdv.NoChildrenImage = image;
            }
            else
            {
                CoLogger.Write("iOpenTreeNode.Icon == NULL &&  iOpenTreeNode.HierarchicalNode == false for node with Id: " + openTreeNode.Id, CoLogger.Severity.Error);
                CoLogger.Write($"HierarchicalNode: {openTreeNode.HierarchicalNode}", CoLogger.Severity.Error);
                CoLogger.Write($"iTreeNodeAdv.ClosedImage == null: {treeNodeAdv.ClosedImage == null}", CoLogger.Severity.Error);
                CoLogger.Write($"iTreeNodeAdv.OpenImage == null: {treeNodeAdv.OpenImage == null}", CoLogger.Severity.Error);
                CoLogger.Write($"iTreeNodeAdv.NoChildrenImage == null: {treeNodeAdv.NoChildrenImage == null}", CoLogger.Severity.Error);
            }
        }

        /// <summary>
        /// Builds one view node with the given number of columns; the first column's text is the
        /// node text and the rest become sub items, all with line breaks flattened.
        /// </summary>
        private TreeNodeAdv BuildTreeNode(CoOpenTreeNode treeNode, IReadOnlyCollection<string> titles)
        {
            var nodeAdv = new TreeNodeAdv()
            {
                Tag = treeNode
            };

            var col0Text = GetCol0Text(treeNode);
            // Line breaks are removed from the displayed text only; col0Text keeps them because
            // GetSubText may copy it into the second column.
            nodeAdv.Text = RemoveLineBreaks(col0Text);

            for (var i = 1; i < titles.Count; i++)
            {
                var subText = GetSubText(treeNode, col0Text, i);

                var subItem = new TreeNodeAdvSubItem(RemoveLineBreaks(subText))
                {
                    Font = _msSansSerifFont,
                    LeftImagePadding = 4
                };

                nodeAdv.SubItems.Add(subItem);
            }

            UpdateTreeNodeImage(nodeAdv, treeNode);

            return nodeAdv;
        }

        /// <summary>
        /// A null first property gives an empty text; for models other than IBoeBrowsingModel, an
        /// empty first property falls back to the second one when the node has more than one.
        /// </summary>
        private string GetCol0Text(CoOpenTreeNode treeNode)
        {
            var colName = treeNode.GetPropertyValue(0);

            var col0Text = colName == null ? "" : colName.ToString();

            if ((string.IsNullOrEmpty(col0Text) && !(_model is IBoeBrowsingModel) && treeNode.GetPropertyCount() > 1))
            {
                col0Text = treeNode.GetPropertyValue(1).ToString();
            }

            return col0Text;
        }

        private string GetSubText(CoOpenTreeNode treeNode, string col0Text, int i)
        {
            var subText = treeNode.GetPropertyValue(i).ToString();
            // For an IBoeBrowsingModel the fallback runs the other way: an empty second column
            // shows the first column's text, so first "Sales" and second "" display "Sales" in
            // both.
            if ((i == 1) && string.IsNullOrEmpty(subText) && _model is IBoeBrowsingModel)
            {
                subText = col0Text;
            }

            return subText;
        }

        private static string RemoveLineBreaks(string text)
        {
            // Each "\r\n", lone "\r" or lone "\n" becomes one space, so "a\r\nb" turns into "a b"
            // rather than "a  b".
            return Regex.Replace(text, @"\r\n?|\n", " ");
        }

        /// <summary>
        /// Delete applies to documents, to wrapped info objects of the kinds accepted by
        /// IsValidKind, and to data sources whose browsing type is "QueryView"; a null node gives
        /// false.
        /// </summary>
        public static bool CheckDelete(CoOpenTreeNode selectedNode)
        {
            var deletable = false;

            if (selectedNode != null)
            {
                var info = selectedNode.InfoObject;

                if (info is CoDocumentInfo)
                {
                    deletable = true;
                }
                else if (info is ICrInfoObjectWrap)
                {
                    if (IsValidKind((info as ICrInfoObjectWrap)!))
                    {
                        deletable = true;
                    }
                }
                else if (info is IDataSourceInfo dsInfo && dsInfo.BrowsingType == "QueryView")
                {
                    deletable = true;
                }
            }

            return deletable;
        }

        /// <summary>
        /// Same rules as CheckDelete except that "QueryView" data sources cannot be renamed.
        /// </summary>
        public static bool CheckRename(CoOpenTreeNode selectedNode)
        {
            var deletable = false;

            if (selectedNode is null)
            {
                return false;
            }

            var info = selectedNode.InfoObject;

            if (info is CoDocumentInfo)
            {
                deletable = true;
            }
            else if (info is ICrInfoObjectWrap boeObject)
            {
                if (IsValidKind(boeObject))
                {
                    deletable = true;
                }
            }

            return deletable;
        }

        /// <summary>
        /// Decides whether Non-BW-Combinations are displayed or not.
        /// </summary>
        public bool DisplayNonBwConnections()
        {
            // Without a model, the connections are shown.
            if (_model != null)
            {
                if (_model is TlogoBrowsingModel or
                    BiControls.OpenDialogs.BrowsingModel.SacPlatformBrowsingModel)
                {
                    return false;
                }

                // Planning and BEx conversion browsing also hide them, whatever the model's type.
                if (_model.BrowsingObjectTypes.IsPlanning() ||
                    _model.BrowsingObjectTypes.IsBexConversion())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Restores expansion saved by GetExpandedNodePaths, matching nodes by full path.
        /// </summary>
        public void ExpandTreeNodes(TreeNodeAdvCollection currentLevelTreeNodes, List<string> previouslyExpandedNodePaths)
        {
            if (previouslyExpandedNodePaths == null || !previouslyExpandedNodePaths.Any())
            {
                return;
            }

            foreach (TreeNodeAdv upperLevelNode in currentLevelTreeNodes)
            {
                // Recursion only enters nodes whose own path is listed, so a listed child is not
                // reached when its parent's path is missing from the list.
                if (!previouslyExpandedNodePaths.Contains(upperLevelNode.FullPath))
                {
                    continue;
                }

                // Expanding before recursing lets the child level be searched once the expansion
                // has filled it.
                upperLevelNode.Expand();
                ExpandTreeNodes(upperLevelNode.Nodes, previouslyExpandedNodePaths);
            }
        }

        /// <summary>
        /// Collects the full path of each node the view reports as expanded, for a later
        /// ExpandTreeNodes call.
        /// </summary>
        public List<string> GetExpandedNodePaths(CnMultiColumnTreeView openTreeControl)
        {
            var resultList = new List<string>();

            if (openTreeControl.Nodes.Count > 0)
            {
                foreach (TreeNodeAdv currentNode in openTreeControl.ExpandedNodes)
                {
                    resultList.Add(currentNode.FullPath);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Depth first search in display order: each node is checked before its subtree, and the
        /// subtree before the next sibling; the first selected node wins and null means none is
        /// selected.
        /// </summary>
        public string GetSelectedNodePath(CnMultiColumnTreeView openTreeControl)
        {
            string nodePath = null;
            if (openTreeControl.Nodes.Count > 0)
            {
                foreach (TreeNodeAdv currentNode in openTreeControl.Nodes)
                {
                    if (currentNode.IsSelected)
                    {
                        return currentNode.FullPath;
                    }

                    var nodePathFromChildren = GetSelectedNodePath(currentNode);
                    if (!string.IsNullOrEmpty(nodePathFromChildren))
                    {
                        nodePath = nodePathFromChildren;
                        break;
                    }
                }
            }
            return nodePath;
        }

        private static string GetSelectedNodePath(TreeNodeAdv node)
        {
            string nodePath = null;

            foreach (TreeNodeAdv currentNode in node.Nodes)
            {
                if (currentNode.IsSelected)
                {
                    return currentNode.FullPath;
                }

                var nodePathFromChildren = GetSelectedNodePath(currentNode);
                if (!string.IsNullOrEmpty(nodePathFromChildren))
                {
                    nodePath = nodePathFromChildren;
                    break;
                }
            }

            return nodePath;
        }

        /// <summary>
        /// Selects the node at the saved path and, when a system is given, makes sure the selected
        /// node's info object equals it; on any failure the previous selection is put back and
        /// false is returned.
        /// </summary>
        public bool SelectNode(CnMultiColumnTreeView openTreeControl, string path, ISystemInfo systemInfo)
        {
            var previousSelectedNode = openTreeControl.SelectedNode;
            TreeNodeAdv selectingNode = null;

            if (!string.IsNullOrEmpty(path))
            {
                selectingNode = openTreeControl.GetNodeFromPath(path);
            }

            if (selectingNode != null)
            {
                openTreeControl.SelectedNode = selectingNode;

                // Without a system to compare, the node found at the path is accepted as it is.
                if (systemInfo == null)
                    return true;

                if (selectingNode.Tag is CoOpenTreeNode { InfoObject: not null } currentSelectedNodeInfo)
                {
                    if ((currentSelectedNodeInfo.InfoObject).Equals(systemInfo))
                    {
                        return true;
                    }

                    // Siblings can share a full path when their texts are equal, so each same-path
                    // sibling is selected in turn until one holds an info object equal to the
                    // system.
                    foreach (TreeNodeAdv currnode in selectingNode.Parent.Nodes)
                    {
                        if ((currnode.FullPath == selectingNode.FullPath) && (currnode != selectingNode))
                        {
                            openTreeControl.SelectedNode = currnode;
                            if (currnode.Tag is CoOpenTreeNode { InfoObject: not null } openTreeNodeInfo && openTreeNodeInfo.InfoObject.Equals(systemInfo))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            openTreeControl.SelectedNode = previousSelectedNode;
            return false;
        }

        /// <summary>
        /// Looks up the item by the system description, starting at the first item, and selects it
        /// when found.
        /// </summary>
        public bool SelectNode(CnListView listView, ISystemInfo systemInfo)
        {
            ListViewItem reqItem = FindNode(listView, systemInfo.SystemDescription, systemInfo, 0);

            if (reqItem != null)
            {
                reqItem.Selected = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check HTTP system objects if they have same properties.
        /// Used for nodes selection process.
        /// </summary>
        /// <param name="sysInfo1">Existing system object from UI</param>
        /// <param name="sysInfo2">New system object to compare</param>
        /// <returns>True if systems have same properties, else false</returns>
        public static bool HaveEqualProperties(IHttpSystemInfo sysInfo1, IHttpSystemInfo sysInfo2)
        {
            // Systems count as equal only when both are given and the first has a name equal to
            // the second's.
            if (sysInfo1 == null || sysInfo2 == null)
            {
                return false;
            }

            return sysInfo1.SystemName != null && sysInfo1.SystemName.Equals(sysInfo2.SystemName);
        }

        /// <summary>
        /// Searches from index onward and recurses past each candidate whose system properties
        /// differ, returning null once the start index runs past the last item.
        /// </summary>
        private static ListViewItem FindNode(CnListView listView, string text, ISystemInfo systemInfo, int index)
        {
            if (index >= listView.Items.Count)
            {
                return null;
            }

            // WinForms matches the start of the item text only, since sub items are excluded, so
            // one description can find several candidates in turn.
            var item = listView.FindItemWithText(text, false, index);

            // A missing item, or one without a CoOpenTreeNode holding an info object, is returned
            // as it is with no property check.
            if (item?.Tag is not CoOpenTreeNode { InfoObject: not null } info)
            {
                return item;
            }

            // The configuration setting decides whether HTTP system names or the legacy ODBC
            // properties are compared.
            if (new HanaConfiguration().UseIna.Value)
            {
                if (!HaveEqualProperties(info.InfoObject as IHttpSystemInfo, systemInfo as IHttpSystemInfo))
                {
                    // The next search starts just after the rejected item, so each item is
                    // examined at most once.
                    item = FindNode(listView, text, systemInfo, item.Index + 1);
                }
            }
            else
            {
#pragma warning disable 0618
                if (!LegacyDataSourceHelper.HaveEqualProperties(info.InfoObject as IDeprecatedHanaOdbcSystemInfo, systemInfo as IDeprecatedHanaOdbcSystemInfo))
                {
                    item = FindNode(listView, text, systemInfo, item.Index + 1);
                }
#pragma warning restore 0618
            }

            return item;
        }

        /// <summary>
        /// Accepts the batch, desktop, Webi, Lumira and Explorer kinds, comparing the object's Kind
        /// string with the mapper's string for each.
        /// </summary>
        private static bool IsValidKind(ICrInfoObjectWrap boeObject)
        {
            var mapper = new CrInfoObjectKindMapper();
            return
                boeObject.Kind == mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Batch) ||
                boeObject.Kind == mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Desktop) ||
                boeObject.Kind == mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Webi) ||
                boeObject.Kind == mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Lumira) ||
                boeObject.Kind == mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Explorer);
        }
    }
}
