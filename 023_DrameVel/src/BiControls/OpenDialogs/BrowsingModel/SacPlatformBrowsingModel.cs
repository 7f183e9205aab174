/*
 * Provides the tree behind an open/save dialog for a SAC content repository, reached over a REST
 * connection that the constructor resolves from the system's alias. GetTopLevelNodes fetches the
 * root repository view once, and LoadChildren fetches each folder when it is expanded. Both pass
 * resources through AddNodesFromResourceTree and CreateNodes to CreateSingleNode, which builds
 * each tree node and registers it in the shared AllNodes map. Which files are shown depends on the
 * host application: workbooks and Excel files inside Excel, PowerPoint files otherwise. Rename,
 * delete and search call ContentApiHelper directly, and GetPathToRoot and AddNodeToParent only
 * walk nodes that are already loaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using BiControls.OpenDialogs.Helpers;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Helpers;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;

namespace BiControls.OpenDialogs.BrowsingModel
{
    internal class SacPlatformBrowsingModel : BicsObjectsBrowsingModel, ISacBrowsingModel
    {
        /// <summary>
        /// Null until IsExcel is first read, then holds the result so the application type is
        /// checked only once.
        /// </summary>
        private bool? _isExcel = null;
        private readonly RestConnection _restConnection;

        /// <summary>
        /// The assignment inside the null-coalescing expression stores the comparison result, so
        /// later reads return the cached value.
        /// </summary>
        internal bool IsExcel => _isExcel ?? (_isExcel = CnSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSExcel).Value;

        /// <summary>
        /// Set by CreateSingleNode when it builds the node for the user's root folder; stays null
        /// until such a node exists.
        /// </summary>
        public string MyFilesNodeId { get; private set; }

        /// <summary>
        /// When systemInfo is not an ISacSystemInfo, _restConnection stays null and
        /// GetTopLevelNodes then returns without loading anything.
        /// </summary>
        public SacPlatformBrowsingModel(ISystemInfo systemInfo) : base(systemInfo, new BrowsingObjectTypes("Excel"), "MyDocuments", null, null)
        {
            Platform = PlatformTypes.SAC;
            if (systemInfo is ISacSystemInfo sacSystemInfo)
            {
                var connManager = CrSession.Instance.ConnectionManager;
                // Looks up the connection by the system's own alias first, then by the alias
                // returned for "Default"; throws if neither lookup yields a SacConnection.
                if (!((connManager.GetConnection(sacSystemInfo.Alias) ?? connManager.GetConnection(sacSystemInfo.GetAlias("Default"))) is SacConnection sacConnection)) throw new InvalidOperationException("Could not find a valid connection for alias " + sacSystemInfo.Alias);
                // The EPM user is needed later for read checks, user-root detection and the folder
                // text of each node.
                if (string.IsNullOrWhiteSpace(sacConnection.EpmUser)) throw new InvalidOperationException("No valid EPM user name in SAC connection");
                _restConnection = new RestConnection(sacConnection.SacSystemInfo, sacConnection);
            }
        }

        #region BrowsingModel functions
        public override bool CanRootFolderSaveObjects() => true;

        public override bool CanModifyObjects() => true;

        public override List<string> GetSupportedObjectViews(BrowsingModes browsingMode)
        {
            return new List<string> { CoLanguageOptions.GetLocalizedText("enm.OsNodeMyDocument", "My Documents") };
        }

        public override List<CoOpenTreeNode> GetTopLevelNodes()
        {
            // Returns the cached nodes once the list is non-empty; if the repository returned
            // nothing, the next call fetches again.
            if (_restConnection == null || TopLevelNodes?.Any() == true) return TopLevelNodes;

            TopLevelNodes = new List<CoOpenTreeNode>();
            // Passing null as the resource requests the root view; .Result blocks the calling
            // thread until the request completes.
            var resourceTree = ContentApiHelper.GetRepoViewAsync(_restConnection, null).Result;
            // The level check avoids formatting the whole resource tree when verbose logging is
            // off.
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                CoLogger.Write($"Content of user's ({_restConnection.EpmUser}) RepoView:\r\n{resourceTree}", CoLogger.Severity.Verbose);
            AddNodesFromResourceTree(resourceTree, TopLevelNodes);
            return TopLevelNodes;
        }

        public override List<CoOpenTreeNode> Search(CrSearchArguments searchArgs)
        {
            var searchResult = ContentApiHelper.Search(_restConnection, 
                searchArgs.SearchString, 
                searchArgs.SearchIn).Result;
            // Only readable files of the current application's type are kept, so folders never
            // appear in results. The null list means nodes are registered in AllNodes without
            // being attached anywhere, and ToList forces the lazy CreateNodes to run.
            return CreateNodes(searchResult.Where(IsValidAndReadableFile), null).ToList();
        }

        public override List<CnSearchComboBoxItem> GetSearchComboboxItems()
        {
            return new List<CnSearchComboBoxItem>
            {
                new CnSearchComboBoxItem(ConnectionsControlHelper.Localize("cmb.OpenDs.ConnAll", "All"), SearchProperty.NameDescription),
                new CnSearchComboBoxItem(ConnectionsControlHelper.Localize("cmb.OpenDs.OwnedByMe", "Owned by Me"), SearchProperty.Owner),
                new CnSearchComboBoxItem(ConnectionsControlHelper.Localize("cmb.OpenDs.SharedWithMe", "Shared with Me"), SearchProperty.Shared),
            };
        }

        public override void LoadChildren(CoOpenTreeNode treeNode)
        {
            // Nodes whose InfoObject is a CrDocumentInfo (analysis workbooks) are leaves and have
            // no children to load; clearing first prevents duplicate children on a reload.
            if (treeNode.ChildrenLoaded || !(treeNode.InfoObject is Resource resource)) return;
            treeNode.Children.Clear();
            switch (resource.ResourceId)
            {
                // The shared folder's children already arrived with the repository view, so they
                // are built from memory without a server call. ChildrenLoaded is not set, so each
                // call rebuilds them from the same list.
                case "SHARED":
                    {
                        // Count() is what enumerates the lazy CreateNodes; without it no nodes
                        // would be created.
                        var count = CreateNodes(resource.Children, treeNode.Children, treeNode).Count();
                        Trace.WriteLine($"Added {count} shared items.");
                        break;
                    }
                default:
                    {
                        // Any other folder is fetched from the server with that folder as the
                        // starting resource.
                        var resourceTree = ContentApiHelper.GetRepoViewAsync(_restConnection, resource).Result;
                        if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
                            CoLogger.Write($"Content of folder {resource.Name} ({resource.ResourceId}):" + (resourceTree.Root.Children.Count > 0 ? $"\r\n{resourceTree}" : " <none>"), CoLogger.Severity.Verbose);
                        AddNodesFromResourceTree(resourceTree, treeNode.Children, treeNode);
                        // Set after the nodes are added so the next expansion skips the server
                        // request.
                        treeNode.ChildrenLoaded = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Inserts a just-saved document under its parent folder, both in the tree and in the
        /// folder resource's own child list.
        /// </summary>
        public void AddNodeToParent(CrDocumentInfo documentInfo)
        {
            if (documentInfo?.Source == null)
            {
                CoLogger.Write($"Couldn't add documentInfo \"{documentInfo?.Name}\" ({documentInfo?.Id}) to BrowsingModel. Source is null.", CoLogger.Severity.Warning);
                return;
            }
            var parentId = documentInfo.Source?.ParentResId;
            if (parentId == null)
            {
                CoLogger.Write($"Couldn't add documentInfo \"{documentInfo?.Name}\" ({documentInfo?.Id}) to BrowsingModel. ParentResId is null.", CoLogger.Severity.Warning);
                return;
            }
            // Loads the root view first so AllNodes has entries to search.
            if (AllNodes == null || AllNodes.Count == 0) GetTopLevelNodes();
            // Compares each AllNodes key with the parent id; when nothing matches, FirstOrDefault
            // yields a default pair whose Value is null, so the else branch runs.
            if (AllNodes?.FirstOrDefault(n => n.Key == parentId).Value is CoOpenTreeNode parent)
            {
                // No list is passed because AddChild attaches the node to its parent.
                parent.AddChild(CreateSingleNode(documentInfo.Source, null, parent));
                // Keeps the Resource model in step with the tree, so rebuilding from the
                // resource's children also includes the new document.
                if (parent.InfoObject is Resource resourceFolder) resourceFolder.AddChild(documentInfo.Source);
            }
            else CoLogger.Write($"Couldn't find parent with Id: " + parentId + ". Fallback search.", CoLogger.Severity.Warning);
        }
        #endregion

        public override OsNodeTypeLeaf[] GetSupportedLeafTypes()
        {
            return new OsNodeTypeLeaf[0];
        }

        public override void UpdateNode(CoOpenTreeNode node)
        {
            var id = node.Id;
            // Property 0 holds the name and property 1 the description, matching the order set in
            // CreateSingleNode.
            var name = node.HasProperties ? node.GetPropertyValue(0)?.ToString().Trim() : null;
            var descr = node.HasProperties ? node.GetPropertyValue(1)?.ToString().Trim() : null;
            if (string.IsNullOrWhiteSpace(id) || string.IsNullOrWhiteSpace(name))
            {
                CoLogger.Write($"Got empty id or name. Id: {id}, NewName: {name}", CoLogger.Severity.Warning);
                return;
            }
            if (!(node.InfoObject is CrDocumentInfo documentInfo))
            {
                CoLogger.Write("Could not get a valid document info for node " + node.Id, CoLogger.Severity.Warning);
                return;
            }
            // Restores the extension if the user removed it, e.g. "Budget" with ".xlsx" becomes
            // "Budget.xlsx", while "Budget.xlsx" stays unchanged.
            if (!name.EndsWith(documentInfo.Extension)) name += documentInfo.Extension;
            ContentApiHelper.UpdateNameAndDescription(_restConnection, id, name, descr);
            CnSession.Instance.Messenger.Add(MessageHelper.CreateInfo(ConnectionsControlHelper.Localize("msg.info.wb.ren.success", $"Document was renamed to '{name}'", name), null));
        }

        public override bool DeleteNode(CoOpenTreeNode node)
        {
            var id = node?.Id;
            // Falls back to the id so the message still names the document when the node has no
            // properties.
            var name = node?.HasProperties == true ? node.GetPropertyValue(0)?.ToString() : id;
            if (string.IsNullOrWhiteSpace(id))
            {
                CoLogger.Write("Provided node / id is empty", CoLogger.Severity.Warning);
                return false;
            }
            try
            {
                // Any exception from the server call is caught below, logged, and reported to the
                // caller as false, and no success message is posted.
                ContentApiHelper.StageDeleteResource(_restConnection, id);
                CnSession.Instance.Messenger.Add(MessageHelper.CreateInfo(ConnectionsControlHelper.Localize("msg.del.doc.success", $"Document '{name}' was successfully moved to Recycle Bin (Deleted Files)", name), null));
                return true;
            }
            catch (Exception ex)
            {
                CoLogger.Write($"Error while deleting node {id}: {ex}", CoLogger.Severity.Error);
                return false;
            }
            
        }

        public override string GetOpenDeleteConfirmationDialogText(CoOpenTreeNode node)
        {
            var id = node?.Id;
            var name = node?.HasProperties == true ? node.GetPropertyValue(0)?.ToString() : id;
            // An empty string is returned when no name or id is available.
            return string.IsNullOrWhiteSpace(name) ? string.Empty : ConnectionsControlHelper.Localize("msg.del.doc.confirm", "Are you sure you want to delete '" + name + "'?", name);
        }

        public override bool SupportsLeafTypeFilter() => false;

        public override bool ObjectExists(string objectName, string extension, List<CoOpenTreeNode> objectPath, out bool differentExtension)
        {
            differentExtension = false;
            // The extension is not compared, so differentExtension is always false and a match
            // depends only on the name.
            return TryFindObjectAndGetId(objectName, objectPath, out var objectId);
        }

        public bool TryFindObjectAndGetId(string objectName, List<CoOpenTreeNode> objectPath, out string objectId)
        {
            objectId = null;
            if (objectName == null || objectPath == null || objectPath.Count == 0) return false;
            // Walks the path from its last entry backwards and skips non-folders, so only the
            // nearest folder is searched. The first folder found decides the result, e.g. for
            // [Root, FolderA, Doc] only FolderA is checked and Root is never reached.
            for (int i = objectPath.Count - 1; i >= 0; i--)
            {
                var node = objectPath[i];
                if (!(node.InfoObject is Resource resource) || !resource.ResourceType.Equals("FOLDER", StringComparison.InvariantCultureIgnoreCase)) continue;

                // Children are loaded on demand so the check also works on folders that were never
                // expanded.
                if (!node.ChildrenLoaded && node.ChildrenLoadable) LoadChildren(node);
                // Only children wrapped as CrDocumentInfo, which CreateSingleNode creates for
                // analysis workbooks, can match; the name comparison ignores case.
                var childMatchingNodeName = node.Children?.FirstOrDefault(n => n.InfoObject is CrDocumentInfo di && di.Name.Equals(objectName, StringComparison.OrdinalIgnoreCase));
                if (childMatchingNodeName != null)
                {
                    objectId = childMatchingNodeName.Id;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Column order matches the property indices 0, 1 and 2 written in CreateSingleNode.
        /// </summary>
        protected override List<string> LoadAvailablePropertyNames() => new List<string>
        {
            CoLanguageOptions.GetLocalizedText("lbl.openDsColName", "Name"),
            CoLanguageOptions.GetLocalizedText("lbl.openDsColDescription", "Description"),
            CoLanguageOptions.GetLocalizedText("lbl.openDsColLocation", "Location"),
        };

        /// <summary>
        /// Appends a node (folder or leaf node) to the nodeList, based on a resource/resource-tree loaded from
        /// SAC content server.
        /// </summary>
        private void AddNodesFromResourceTree(ResourceTree resourceTree, ICollection<CoOpenTreeNode> nodeList, CoOpenTreeNode parent = null)
        {
            foreach (var resource in resourceTree.Root.Children)
            {
                // The flag is stored on the resource itself so CreateSingleNode can later give it
                // the "My Files" title.
                resource.IsUserRoot = ResourceExtensions.IsUserRoot(resource, _restConnection.EpmUser);
                // Folders other than the user root whose id starts with "PRIVATE_" or equals
                // "SYSTEM" are flattened, so their children are added in their place; every other
                // resource is added as itself.
                IReadOnlyList<Resource> resources = !resource.IsUserRoot && resource.IsFolder && (resource.ResourceId.StartsWith("PRIVATE_") || resource.ResourceId == "SYSTEM")
                                    ? resource.Children
                                    : new[] { resource };
                // Count() forces the lazy node creation; unreadable items are filtered out before
                // any node is built.
                var count = CreateNodes(resources.Where(IsReadableItem), nodeList, parent).Count();
                Trace.WriteLine($"Added {count} nodes");
            }
        }

        /// <summary>
        /// Reads as (Excel and a workbook or Excel file) or (not Excel and a PowerPoint file), and
        /// in either case the EPM user must be able to read it.
        /// </summary>
        private bool IsValidAndReadableFile(Resource resource) => (IsExcel && (resource.IsAnalysisWorkbook || ResourceExtensions.IsValidExcelFile(resource))
                                                                    || !IsExcel && ResourceExtensions.IsPowerpoint(resource))
                                                                   && resource.CanRead(_restConnection.EpmUser);

        /// <summary>
        /// The shared folder counts as readable even without a Read authorization.
        /// </summary>
        private static bool IsReadableFolder(Resource resource) => resource.IsFolder && (resource.Authorizations.Contains(AuthorizationType.Read) || resource.ResourceId == "SHARED");

        private bool IsReadableItem(Resource resource) => IsReadableFolder(resource) || IsValidAndReadableFile(resource);

        /// <summary>
        /// This is a lazy iterator, so no node is created or added until the caller enumerates the
        /// result.
        /// </summary>
        private IEnumerable<CoOpenTreeNode> CreateNodes(IEnumerable<Resource> resources, ICollection<CoOpenTreeNode> nodeList, CoOpenTreeNode parent = null)
        {
            foreach (var resource in resources) yield return CreateSingleNode(resource, nodeList, parent);
        }

        private CoOpenTreeNode CreateSingleNode(Resource resource, ICollection<CoOpenTreeNode> nodeList, CoOpenTreeNode parent = null)
        {
            // Analysis workbooks get a CrDocumentInfo as InfoObject and everything else keeps the
            // raw Resource; LoadChildren and TryFindObjectAndGetId rely on this distinction.
            var treeNode = new CoOpenTreeNode(resource.ResourceId, false)
            {
                InfoObject = resource.IsAnalysisWorkbook
                    ? CrDocumentInfo.FromResource(resource, SystemInfo, _restConnection.EpmUser, true)
                    : (object)resource,
                Icon = resource.IsAnalysisWorkbook || ResourceExtensions.IsValidExcelFile(resource)
                    ? CoSharedImageList.DataSourceEnum.Ao_workbook
                    : CoSharedImageList.DataSourceEnum.Powerpoint_presentation,
                HierarchicalNode = resource.IsFolder
            };
            var newNode = treeNode;

            string title;
            if (resource.IsUserRoot)
            {
                title = ConnectionsControlHelper.Localize("lbl.openDsMyFiles", "My Files");
                MyFilesNodeId = resource.ResourceId;
            }
            else title = resource.Name;
            // Applied after the user-root check, so the shared folder's title wins even if it were
            // also flagged as user root.
            if (resource.ResourceId == "SHARED") title = ConnectionsControlHelper.Localize("lbl.openDsShared", "Shared");
            // Folders always show an empty description.
            string description = resource.IsFolder ? string.Empty : resource.Description ?? string.Empty;

            newNode.SetPropertyValue(0, title);
            newNode.SetPropertyValue(1, description);
            newNode.SetPropertyValue(2, resource.GetFolder(_restConnection.EpmUser));

            // The first node registered for a key is kept, but a duplicate is still added to
            // nodeList and returned.
            if (!AllNodes.ContainsKey(newNode.HashKey)) AllNodes.Add(newNode.HashKey, newNode);
            if (parent != null) newNode.Parent = parent;
            nodeList?.Add(newNode);
            return newNode;
        }

        /// <summary>
        /// Returns the chain from a top-level node down to the target, target included, or an empty
        /// list. For example, with T &gt; F &gt; D and D's id, the recursion inserts D, then F, and
        /// this loop inserts T, giving [T, F, D].
        /// </summary>
        public override List<CoOpenTreeNode> GetPathToRoot(string objectId)
        {
            var list = new List<CoOpenTreeNode>();
            if (TopLevelNodes == null) return list;
            foreach (var node in TopLevelNodes)
            {
                if (!GetPathToRoot(node, objectId, list)) continue;
                list.Insert(0, node);
                break;
            }
            return list;
        }

        private bool GetPathToRoot(CoOpenTreeNode node, string objectId, List<CoOpenTreeNode> list)
        {
            // Only children that are already loaded are searched; this never triggers a server
            // request.
            if (node.Children == null || node.Children.Count == 0) return false;
            foreach (var n in node.Children)
            {
                if (n.Id == objectId)
                {
                    list.Insert(0, n);
                    return true;
                }
                if (GetPathToRoot(n, objectId, list))
                {
                    list.Insert(0, n);
                    return true;
                }
            }
            return false;
        }
    }
}
