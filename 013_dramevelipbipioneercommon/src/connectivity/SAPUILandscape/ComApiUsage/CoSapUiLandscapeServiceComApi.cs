/*
 * Loads the SAP UI landscape through its COM library and turns it into a tree of CoOpenTreeNode
 * objects, along with flat lookup maps for systems and folders and a list of system infos. Every
 * public entry point first calls CreateOpenTreeNodes, which builds everything once and caches it
 * in mCommonFields; later calls reuse that result. Each workspace is walked twice: once collecting
 * SAPGUI services under a Connections branch and once collecting references under a Favorites
 * branch. After building, empty folders are pruned, the flat folder map is refilled, and a lone
 * workspace level is collapsed.
 */
using System;
using System.Collections.Generic;
using SAPUILandscapeLib;
using IMessageServer = SAPUILandscapeLib.IMessageServer;
using IRouter = SAPUILandscapeLib.IRouter;
using EServiceType = SAPUILandscapeLib.EServiceType;
using System.Linq;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.ConnectionService.SAPUILandscape;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Interfaces.Logging;
namespace dramevel.ip.bi.pioneer.common.connectivity.SAPUILandscape.ComApiUsage
{
    public class CoSapUiLandscapeServiceComApi : ICoSapUiLandscapeService
    {
        /// <summary>
        /// Holds the cached root node, the flat system and folder maps keyed by Uuid, the list of
        /// system infos and the optional localized texts; every method here reads or fills this one
        /// instance.
        /// </summary>
        private readonly CoSapUiLandscapeServiceCommonFields mCommonFields = new CoSapUiLandscapeServiceCommonFields();

        public CoSapUiLandscapeServiceComApi()
        {
        }

        /// <summary>
        /// Picks which server fields CreateSystemInfo fills and which Origin string it writes.
        /// </summary>
        private enum ConnectionMode
        {
            GroupServer,
            AppServer,
            UserDefined,
        }

        /// <summary>
        /// The returned list is the cached instance itself, so changes by a caller are seen by
        /// every later caller.
        /// </summary>
        public List<IBwRfcSystemInfo> GetAllSystemInfos()
        {
            CreateOpenTreeNodes();
            return mCommonFields.AllSystemInfos;
        }

        /// <summary>
        /// Returns a new dictionary on each call, but the nodes in it are the cached instances.
        /// System entries are added before folder entries.
        /// </summary>
        public Dictionary<string, CoOpenTreeNode> CreateOpenTreeNodesForSystemsAndFoldersFlat()
        {
            CreateOpenTreeNodes();
            Dictionary<string, CoOpenTreeNode> lLocalTreeNodes = new Dictionary<string, CoOpenTreeNode>();

            lLocalTreeNodes.AddRange(mCommonFields.OpenTreeNodesFlatSystem, false);
            lLocalTreeNodes.AddRange(mCommonFields.OpenTreeNodesFlatFolders, false);

            return lLocalTreeNodes;
        }

        /// <summary>
        /// Returns the root's child list, which holds the Connections and Favorites nodes unless
        /// collapsing or pruning changed that.
        /// </summary>
        public List<CoOpenTreeNode> CreateOpenTreeNodesHierarchical()
        {
            CreateOpenTreeNodes();
            return mCommonFields.RootNode.Children;
        }

        public void AddOpenTreeNodesForSystemsAndFolders(Dictionary<string, CoOpenTreeNode> iAllNodes)
        {
            Dictionary<string, CoOpenTreeNode> lLocalTreeNodes = CreateOpenTreeNodesForSystemsAndFoldersFlat();
            iAllNodes.AddRange(lLocalTreeNodes, true);
        }

        /// <summary>
        /// The nodes added here are keyed by the node object itself, not by Uuid.
        /// </summary>
        public void CreateOpenTreeNodesForSystemsFlat(ref Dictionary<object, CoOpenTreeNode> iTreeNodes)
        {
            CreateOpenTreeNodes();
            Dictionary<object, CoOpenTreeNode> lNodesForSapSystems = mCommonFields.OpenTreeNodesFlatSystem.Values.Select(element => new { Node = element }).ToDictionary(x => x.Node as object, y => y.Node);

            iTreeNodes.AddRange(lNodesForSapSystems, false);
        }

        /// <summary>
        /// This only matters if it is called before the first build, because the texts are read
        /// only while the cached tree does not exist yet.
        /// </summary>
        public void SetTextInformationForLanguageOptions(TextInformationForLanguageOptions iCoTextInformation)
        {
            mCommonFields.TextInformation = iCoTextInformation;
        }

        /// <summary>
        /// Builds the tree at most once. RootNode is assigned only at the very end, so if an
        /// exception escapes during loading, the next call starts the build again.
        /// </summary>
        private void CreateOpenTreeNodes()
        {
            if(mCommonFields.RootNode != null)
            {
                return;
            }

            string lFavoriteText = "Favorites";
            string lConnectionText = "Connections";
            if(mCommonFields.TextInformation != null)
            {
                lFavoriteText = mCommonFields.TextInformation.FavoriteText;
                lConnectionText = mCommonFields.TextInformation.ConnectionText;
            }

            Landscape lLandscape = new Landscape();

            CoLogger.Write("lLandscape.Load() begin ", CoLogger.Severity.Verbose);
            lLandscape.Load();
            CoLogger.Write("lLandscape.Load() end ", CoLogger.Severity.Verbose);

            IWorkspaces lWorkspaces = lLandscape.Workspaces;
            CoLogger.Write($"lWorkspaces.Count {lWorkspaces.Count}", CoLogger.Severity.Verbose);

            // The category nodes keep fixed internal names, and the display text goes into their
            // first property value. The second property value is empty because categories carry no
            // system id.
            CoOpenTreeNode lRootNode = new CoOpenTreeNode("Nodes", true);
            CoOpenTreeNode lConnectionsNode = new CoOpenTreeNode("Connections", true);
            lConnectionsNode.AddPropertyValue(lConnectionText);
            lConnectionsNode.AddPropertyValue(string.Empty);

            CoOpenTreeNode lFavoritesNode = new CoOpenTreeNode("Favorites", true);
            lFavoritesNode.AddPropertyValue(lFavoriteText);
            lFavoritesNode.AddPropertyValue(string.Empty);

            // Each workspace is walked once per category, so a folder appears as two separate node
            // instances (one per branch) that share a Uuid.
            foreach (IWorkspace lWorkspace in lWorkspaces)
            {
                CreateNodes(lWorkspace, lConnectionsNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType.System);
                CreateNodes(lWorkspace, lFavoritesNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite);
            }

            lRootNode.Children.Add(lConnectionsNode);
            lRootNode.Children.Add(lFavoritesNode);

            lRootNode.ChildrenLoaded = true;

            // Pruning has to come before the flat folder pass and before collapsing. The flat pass
            // expects the category children to still be workspace nodes, and pruning can drop a
            // Connections-side folder that the flat pass then replaces with the Favorites-side
            // folder of the same Uuid.
            RemoveAllEmptyNodes(lRootNode);
            foreach(CoOpenTreeNode lCategoryNode in lRootNode.Children)
            {
                foreach(CoOpenTreeNode lWorkspaceTreeNode in lCategoryNode.Children)
                {
                    AddVisibleFolderNodesFlat(lWorkspaceTreeNode);
                }
            }
            RemoveWorkspaceNodeIfOnlyOne(lConnectionsNode);
            RemoveWorkspaceNodeIfOnlyOne(lFavoritesNode);

            mCommonFields.RootNode = lRootNode;
        }

        /// <summary>
        /// Removes a hierarchical node that has no children, then checks its parent again, so a
        /// chain of folders that only held empty folders is removed all the way up. For example, if
        /// folder B inside folder A is empty and A holds nothing else, B is removed, then A, then
        /// the workspace node if it held only A. A node with no Parent is left in place.
        /// </summary>
        protected void RemoveAllEmptyNodes(CoOpenTreeNode iNodeToCheck)
        {
            if(iNodeToCheck.HierarchicalNode == true && iNodeToCheck.Children.Count == 0)
            {
                CoOpenTreeNode lParent = iNodeToCheck.Parent;
                if(lParent == null)
                {
                    return;
                }

                lParent.Children.Remove(iNodeToCheck);
                CoOpenTreeNode lFlatFolder;
                // The flat entry is removed only if it points to this exact instance. The other
                // branch's node with the same Uuid may be the one registered.
                if(iNodeToCheck.Uuid != null && mCommonFields.OpenTreeNodesFlatFolders.TryGetValue(iNodeToCheck.Uuid, out lFlatFolder) && lFlatFolder == iNodeToCheck)
                {
                    mCommonFields.OpenTreeNodesFlatFolders.Remove(iNodeToCheck.Uuid);
                }

                RemoveAllEmptyNodes(lParent);
            }
            else
            {
                // The loop runs backwards so that removing the current child does not shift the
                // children still to be visited.
                for(int i = iNodeToCheck.Children.Count - 1; i > -1; i--)
                {
                    // A cascading removal up the tree can shrink a list that an outer call is
                    // still looping over by more than one entry, so any index past the new end is
                    // skipped.
                    if(i < iNodeToCheck.Children.Count)
                    {
                        CoOpenTreeNode lChild = iNodeToCheck.Children[i];
                        RemoveAllEmptyNodes(lChild);
                    }
                }
            }
        }

        /// <summary>
        /// Adds every hierarchical descendant of a workspace node to the flat folder map unless its
        /// Uuid is already there. This registers folders whose first-seen twin was pruned. The
        /// workspace node itself is not added.
        /// </summary>
        private void AddVisibleFolderNodesFlat(CoOpenTreeNode iNode)
        {
            foreach(CoOpenTreeNode lChild in iNode.Children)
            {
                if(lChild.HierarchicalNode == true)
                {
                    if(!mCommonFields.OpenTreeNodesFlatFolders.ContainsKey(lChild.Uuid))
                    {
                        mCommonFields.OpenTreeNodesFlatFolders.Add(lChild.Uuid, lChild);
                    }
                    AddVisibleFolderNodesFlat(lChild);
                }
            }
        }

        /// <summary>
        /// When a category holds exactly one workspace, the workspace level is dropped and its
        /// children are moved up into the category. With zero or several workspaces nothing
        /// changes.
        /// </summary>
        private void RemoveWorkspaceNodeIfOnlyOne(CoOpenTreeNode iParentNode)
        {
            if(iParentNode.Children.Count != 1)
            {
                return;
            }

            CoOpenTreeNode lWorkspaceNode = iParentNode.Children[0];
            iParentNode.Children.Remove(lWorkspaceNode);
            foreach(CoOpenTreeNode lChildNode in lWorkspaceNode.Children)
            {
                iParentNode.AddChild(lChildNode);
            }
        }

        /// <summary>
        /// Builds a detached workspace node for one pass and attaches it to the category only if it
        /// got at least one child. Empty folders still count as children at this point and are
        /// removed later by pruning.
        /// </summary>
        private void CreateNodes(IWorkspace workspaceNode, CoOpenTreeNode openTreeNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceType)
        {
            string lName = workspaceNode.Name;
            string lUuid = workspaceNode.Uuid;

            CoOpenTreeNode lWorkspaceTreeNode = new CoOpenTreeNode(lName, true, lUuid);
            lWorkspaceTreeNode.AddPropertyValue(lName);
            lWorkspaceTreeNode.AddPropertyValue(string.Empty);

            CreateHierarchy(lWorkspaceTreeNode, workspaceNode, serviceType);

            if(lWorkspaceTreeNode.Children.Count > 0)
            {
                openTreeNode.AddChild(lWorkspaceTreeNode);
                openTreeNode.ChildrenLoaded = true;
                lWorkspaceTreeNode.Parent = openTreeNode;
                lWorkspaceTreeNode.ChildrenLoaded = true;
            }

            return;
        }

        /// <summary>
        /// Dispatches on the COM object's type. For a workspace, its items come before its folders.
        /// For a folder, CreateHierarchyForNode puts subfolders before items. Objects of any other
        /// type add nothing, but the parent is still marked as loaded.
        /// </summary>
        private void CreateHierarchy(CoOpenTreeNode iParentNode, object iNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType iServiceTypeToProcess)
        {
            if(iNode is SAPUILandscapeLib.IWorkspace)
            {
                SAPUILandscapeLib.IWorkspace lWorkspace = iNode as SAPUILandscapeLib.IWorkspace;
                foreach(IItem lItem in lWorkspace.Items)
                {
                    if(IsValidService(lItem))
                    {
                        CreateHierarchyForItem(iParentNode, iServiceTypeToProcess, lItem);
                    }
                }

                foreach(INode lNode in lWorkspace.Nodes)
                {
                    CreateHierarchyForNode(iParentNode, iServiceTypeToProcess, lNode);
                }
            }
            else if(iNode is SAPUILandscapeLib.INode)
            {
                SAPUILandscapeLib.INode lNode = iNode as SAPUILandscapeLib.INode;
                CreateHierarchyForNode(iParentNode, iServiceTypeToProcess, lNode);
            }
            else if(iNode is IItem)
            {
                IItem lItem = (IItem)iNode;
                if(IsValidService(lItem))
                {
                    CreateHierarchyForItem(iParentNode, iServiceTypeToProcess, lItem);
                }
            }
            iParentNode.ChildrenLoaded = true;
        }

        /// <summary>
        /// Accepts a plain SAPGUI service, or a reference whose link target is a SAPGUI service.
        /// Null items, null services and every other type are rejected.
        /// </summary>
        private bool IsValidService(IItem iSingleItem)
        {
            if(iSingleItem == null)
            {
                return false;
            }

            IService lService = iSingleItem.Service;
            if(lService == null)
            {
                return false;
            }

            if(lService.Type != EServiceType.SAPGUI && lService.Type != EServiceType.Reference)
            {
                return false;
            }

            if(lService.Type == EServiceType.Reference)
            {
                SAPUILandscapeLib.Service lLink = lService.Link;
                if(lLink == null) { return false; }

                if(lLink.Type == EServiceType.SAPGUI)
                {
                    return true;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates a folder node for each INode on both passes, even if no matching items end up
        /// inside it. Pruning removes such folders later.
        /// </summary>
        private void CreateHierarchyForNode(CoOpenTreeNode iParentNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType iServiceTypeToProcess, INode singleNode)
        {
            CoOpenTreeNode lNode = CreateTreeNode(iParentNode, singleNode.Uuid, singleNode.Name, true);
            lNode.AddPropertyValue(singleNode.Name);
            string lSystemIdValueLabelNullBecauseWorkspace = "";
            lNode.AddPropertyValue(lSystemIdValueLabelNullBecauseWorkspace);

            foreach(object lChildNode in singleNode.Nodes)
            {
                CreateHierarchy(lNode, lChildNode, iServiceTypeToProcess);
            }
            foreach(object lChildItem in singleNode.Items)
            {
                CreateHierarchy(lNode, lChildItem, iServiceTypeToProcess);
            }

            lNode.ChildrenLoaded = true;
            iParentNode.Children.Add(lNode);
            iParentNode.ChildrenLoaded = true;

            // Folders are keyed by Uuid, and the first one seen wins. The same folder reached
            // again on the Reference pass keeps its Connections-side node in the flat map,
            // unless that node is later pruned as empty.
            if(!mCommonFields.OpenTreeNodesFlatFolders.ContainsKey(lNode.Uuid))
            {
                mCommonFields.OpenTreeNodesFlatFolders.Add(lNode.Uuid, lNode);
            }
        }

        /// <summary>
        /// Adds a node only when the item's mapped type matches the current pass. On the System
        /// pass, SAPGUI items become system nodes. On the ReferenceFavorite pass, Reference items
        /// become favorite nodes. Any other combination adds nothing.
        /// </summary>
        private void CreateHierarchyForItem(CoOpenTreeNode iParentNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType iServiceTypeToProcess, IItem singleItem)
        {
            IService lService = singleItem.Service;
            EServiceType lServiceType = lService.Type;

            SapUiLandscapeServiceCommonFieldsBase.ServiceType lCoServiceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.Undefined;
            switch(lServiceType)
            {
                case EServiceType.EServiceType_None:
                    lCoServiceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.Undefined;
                    break;
                case EServiceType.SAPGUI:
                    lCoServiceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.System;
                    break;
                case EServiceType.Reference:
                    lCoServiceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite;
                    break;
                default:
                    CoLogger.Write($"CreateHierarchyForItem unknown servicetype", CoLogger.Severity.Warning);
                    break;
            }

            if(iServiceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System && lCoServiceType == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System)
            {
                CoOpenTreeNode lTreeItemNode = CreateTreeNodeWithSystemInfo(iParentNode, lService, lCoServiceType);
                if(lTreeItemNode != null)
                {
                    iParentNode.Children.Add(lTreeItemNode);

                    // The flat system map keeps the first node for each Uuid. The info list,
                    // however, gets an entry for every occurrence, so a service reached twice is
                    // listed twice.
                    if(!mCommonFields.OpenTreeNodesFlatSystem.ContainsKey(lTreeItemNode.Uuid))
                    {
                        mCommonFields.OpenTreeNodesFlatSystem.Add(lTreeItemNode.Uuid, lTreeItemNode);
                    }

                    IBwRfcSystemInfo lInfoObject = (IBwRfcSystemInfo)lTreeItemNode.InfoObject;
                    mCommonFields.AllSystemInfos.Add(lInfoObject);
                }
            }

            // Favorite nodes are not put into the flat system map or the info list, so those
            // contain only services found on the System pass.
            if(iServiceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite && lCoServiceType == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite)
            {
                CoOpenTreeNode lTreeRefNode = CreateTreeNodeWithSystemInfo(iParentNode, lService, lCoServiceType);
                if(lTreeRefNode != null)
                {
                    iParentNode.Children.Add(lTreeRefNode);
                }
            }
            return;
        }

        /// <summary>
        /// The node's Uuid and name come from the service passed in, while the connection data
        /// comes from lBestService. For a reference, that is its link target. Returns null for a
        /// shortcut reference, and the caller then skips the item. Any exception is logged and
        /// rethrown, which aborts the whole build.
        /// </summary>
        private CoOpenTreeNode CreateTreeNodeWithSystemInfo(CoOpenTreeNode iParentNode, IService iService, SapUiLandscapeServiceCommonFieldsBase.ServiceType iServiceType)
        {
            try
            {
                SAPUILandscapeLib.IService lBestService = null;

                string lService_Name = iService.Name;

                if(iServiceType == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System)
                {
                    lBestService = iService;
                }
                else
                {
                    if(iService.Shortcut == true)
                    {
                        CoLogger.Write("CreateTreeNodeWithSystemInfo shortcut is not supported", CoLogger.Severity.Warning);
                        return null;
                    }

                    lBestService = iService.Link;
                }

                string lConnectionProps_Uuid = iService.Uuid;
                CoOpenTreeNode lServiceNode = CreateTreeNode(iParentNode, lConnectionProps_Uuid, lService_Name, false);

                lServiceNode.Icon = new CoSharedImageList.DataSourceEnum?(CoSharedImageList.DataSourceEnum.Server);

                // The service's own router takes precedence. If it has none, the message server's
                // router is used, and if neither exists the router string stays empty.
                IMessageServer lMessageServer = lBestService.MessageServer;
                IRouter lRouter = lBestService.Router;
                string lSapRouter = string.Empty;
                if(lRouter != null)
                {
                    lSapRouter = lRouter.Router;
                }
                else
                {
                    if(lMessageServer != null)
                    {
                        IRouter router = lMessageServer.Router;
                        if(router != null)
                        {
                            lSapRouter = router.Router;
                        }
                    }
                }

                IBwRfcSystemInfo lSystemInfo = CreateSystemInfo(lBestService, lMessageServer, lSapRouter);

                lServiceNode.InfoObject = lSystemInfo;

                // The first property value is the service name as label, and the second is the
                // resolved system id shown beside it.
                string lDescriptionValue = lSystemInfo.SystemId;
                string lDescriptionLabel = lService_Name;
                lServiceNode.AddPropertyValue(lDescriptionLabel);
                lServiceNode.AddPropertyValue(lDescriptionValue);

                return lServiceNode;

            }
            catch(Exception lException)
            {
                CoLogger.Write("#### Exception in CreateTreeNodeWithSystemInfo", lException, CoLogger.Severity.Error);
                throw;
            }
        }

        /// <summary>
        /// Turns one service into a CoBwRfcSystemInfo. The connection mode decides between storing
        /// the raw server as a group and splitting it into group and number. It also decides the
        /// Origin, which gets an _SNC suffix when SNCop is above zero. For example, mode 1 with a
        /// message server and SNCop 0 gives MS_SEL_SERVER.
        /// </summary>
        private IBwRfcSystemInfo CreateSystemInfo(IService iService, IMessageServer iMessageServer, string routerString)
        {
            CoBwRfcSystemInfo lSysInfo = new CoBwRfcSystemInfo(false, iService.Uuid);

            ConnectionMode lConnectionMode = GetConnectionMode(iService.Mode, iService.MessageServer, iService.Name);
            bool lUsesSNC = (iService.SNCop > 0);

            // SncQuality keeps the numeric SNC option as text, for example 0 becomes "0".
            lSysInfo.SncQuality = iService.SNCop.ToString();
            lSysInfo.SncNoSso = iService.SNCNoSSO;
            lSysInfo.RuntimeId = iService.SystemID;
            lSysInfo.SapRouter = routerString;
            lSysInfo.SncPartnerName = iService.SNCName;
            lSysInfo.SystemDescription = iService.Name;

            lSysInfo.SystemName = iService.Name;
            switch(lConnectionMode)
            {
                // In group mode the whole Server string is stored as the server group and
                // SystemNumber is left unset.
                case ConnectionMode.GroupServer:
                    lSysInfo.ServerGroup = iService.Server;
                    lSysInfo.Origin = lUsesSNC ? "MS_SEL_GROUPS_SNC" : "MS_SEL_GROUPS";
                    break;
                case ConnectionMode.AppServer:
                    ApplyServerAttributeValue(iService, lSysInfo);
                    lSysInfo.Origin = lUsesSNC ? "MS_SEL_SERVER_SNC" : "MS_SEL_SERVER";
                    break;
                case ConnectionMode.UserDefined:
                default:
                    ApplyServerAttributeValue(iService, lSysInfo);
                    lSysInfo.Origin = lUsesSNC ? "USEREDIT_SNC" : "USEREDIT";
                    break;
            }

            if(iMessageServer != null)
            {
                lSysInfo.MessageServerName = iMessageServer.Host;
                lSysInfo.MessageServerService = iMessageServer.Port.ToString();
            }

            // The message server name is preferred as SystemId. An empty or missing name falls
            // back to the service's SystemID, which is also stored as RuntimeId.
            if(iMessageServer != null && !string.IsNullOrEmpty(iMessageServer.Name))
            {
                lSysInfo.SystemId = iMessageServer.Name;
            }
            else
            {
                lSysInfo.SystemId = iService.SystemID;
            }
            return lSysInfo;
        }

        /// <summary>
        /// Splits Server on colons: the first segment becomes the server group, and the last two
        /// characters of the last segment become the system number. For example, "host:3200" gives
        /// group "host" and number "00", and "host01" with no colon gives group "host01" and number
        /// "01". An empty Server leaves both fields unset. A last segment shorter than two
        /// characters makes Substring throw, and that exception reaches
        /// CreateTreeNodeWithSystemInfo.
        /// </summary>
        private void ApplyServerAttributeValue(IService dtoService, IBwRfcSystemInfo lSysInfo)
        {
            if(string.IsNullOrEmpty(dtoService.Server))
            {
                return;
            }

            string[] splitedGroup = dtoService.Server.Split(':');
            string lServerGroup = splitedGroup[0];
            string lServerNumberTemp = splitedGroup[splitedGroup.Length - 1];
            string lServerNumber = lServerNumberTemp.Substring(lServerNumberTemp.Length - 2, 2);

            lSysInfo.ServerGroup = lServerGroup;
            lSysInfo.SystemNumber = lServerNumber;
        }

        /// <summary>
        /// Modes 0 and -1 map to GroupServer. Mode 1 maps to AppServer when a message server exists
        /// and to UserDefined otherwise. Any other mode logs a warning and stays UserDefined.
        /// </summary>
        private ConnectionMode GetConnectionMode(int iMode, IMessageServer iMessageServer, string iName)
        {
            ConnectionMode lMode = ConnectionMode.UserDefined;

            switch(iMode)
            {
                case 0:
                case -1:
                    //Connecting to specific SAP System || Connecting via Group System
                    lMode = ConnectionMode.GroupServer;
                    break;
                case 1:
                    //Connecting via MessageServer
                    if(iMessageServer != null)
                    {
                        lMode = ConnectionMode.AppServer;
                    }
                    else
                    {
                        //Use default mode
                        lMode = ConnectionMode.UserDefined;
                    }
                    break;
                default:
                    TraceLog.Warn(AoPluginLogCategory.Default, $"Unsuported mode '{iMode}' not found for MessageServer. AO tries using GroupMode{iName}");
                    break;
            }

            return lMode;
        }

        /// <summary>
        /// Sets only the Parent link. The caller must still add the node to the parent's children,
        /// which is why every creator here adds it explicitly.
        /// </summary>
        private CoOpenTreeNode CreateTreeNode(CoOpenTreeNode iParentNode, string iUuid, string iName, bool isHierarchicalNode)
        {
            CoOpenTreeNode lNode = new CoOpenTreeNode(iName, isHierarchicalNode, iUuid);
            lNode.Parent = iParentNode;
            return lNode;
        }
    }
}
