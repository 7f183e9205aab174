/*
 * Reads the SAP UI landscape through its COM library and turns it into a tree of destination
 * nodes, together with flat lookups and a list of connection settings. Each public query first
 * calls CreateOpenTreeNodes, which builds the tree once per instance and caches the root in the
 * shared common fields. Each workspace is walked twice: once for a Connections branch that holds
 * SAPGUI services, and once for a Favorites branch that holds references whose link points to a
 * SAPGUI service. After the walk, empty folders are pruned and the remaining folders are
 * registered in the flat folder map. A Connections or Favorites branch that holds a single
 * workspace then has that workspace level removed.
 */
namespace DrameVel.Cof.ConnectionService.SAPUILandscape.ComApiUsage
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.InteropServices;
  using SAPUILandscapeLib;
  using DrameVel.Cof.Framework.Extensions;
  using DrameVel.Cof.Framework.Logging;
  using DrameVel.Cof.Interfaces.Connection;
  using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
  using DrameVel.Cof.Interfaces.Connection.Destination;
  using DrameVel.Cof.Interfaces.Logging;
  using DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc;
  using DrameVel.Cof.ConnectionService.Hierarchy;
  using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;

  /// <summary>
  /// This class get all the details of the SAPUILandscapeLib DLL methods and properties and add the same to the openedTreeNodes using private methods
  /// </summary>
  public class SapUiLandscapeServiceComApi : ISapUiLandscapeService
  {
    /// <summary>
    /// Shared state for every build step: the cached root, the flat system and folder maps, the
    /// system info list and the optional localized texts.
    /// </summary>
    private readonly SapUiLandscapeServiceCommonFields _commonFields = new SapUiLandscapeServiceCommonFields();

    public SapUiLandscapeServiceComApi()
    {
    }

    public List<IDestination> GetAllSystemInfos()
    {
      this.CreateOpenTreeNodes();
      return _commonFields.AllSystemInfos;
    }

    public Dictionary<string, IDestinationNode> CreateOpenTreeNodesForSystemsAndFoldersFlat()
    {
      this.CreateOpenTreeNodes();
      Dictionary<string, IDestinationNode> lAllNodes = new Dictionary<string, IDestinationNode>();
      // Systems and folders are copied into a new dictionary, so the caller's changes do not reach
      // the cached maps.
      lAllNodes.AddRange(_commonFields.OpenTreeNodesFlatSystem, false);
      lAllNodes.AddRange(_commonFields.OpenTreeNodesFlatFolders, false);
      return lAllNodes;
    }

    public List<IDestinationNode> CreateOpenTreeNodesHierarchical()
    {
      this.CreateOpenTreeNodes();
      // Returns the children of the hidden root, which are the Connections and Favorites category
      // nodes.
      return _commonFields.RootNode.Nodes;
    }

    public void AddOpenTreeNodesForSystemsAndFolders(Dictionary<string, IDestinationNode> iAllNodes)
    {
      // The flat merge is built first and then added into the caller's dictionary with the true
      // flag, unlike the new dictionary built in the merge.
      Dictionary<string, IDestinationNode> lOpenTreeNodes = this.CreateOpenTreeNodesForSystemsAndFoldersFlat();
      iAllNodes.AddRange(lOpenTreeNodes, true);
    }

    public void CreateOpenTreeNodesForSystemsFlat(ref Dictionary<Object, IDestinationNode> iTreeNodes)
    {
      this.CreateOpenTreeNodes();
      // Each system node becomes both key and value. The anonymous wrapper is only a projection
      // step.
      Dictionary<object, IDestinationNode> lOpenTreeNodesSystemsNew = _commonFields.OpenTreeNodesFlatSystem.Values.Select(element => new {
        Node = element
      }).ToDictionary(x => (object)x.Node, y => y.Node);
      iTreeNodes.AddRange(lOpenTreeNodesSystemsNew, false);
    }

    public void SetTextInformationForLanguageOptions(TextInformationForLanguageOptions textInformation)
    {
      // This only changes category names if it is called before the first query, because the tree
      // is built once and then reused.
      _commonFields.TextInformation = textInformation;
    }

    /// <summary>
    /// This methods create the CIC tree which will be having all the workspaces, foldes and CIC
    /// </summary>
    private void CreateOpenTreeNodes()
    {
      // Build-once guard. Later calls reuse the cached tree, so landscape changes made after the
      // first build are not picked up.
      if (null != _commonFields.RootNode)
      {
        return;
      }

      string lFavortiesText = "Favorites";
      string lConnectionsText = "Connections";

      // Without localized texts, the English defaults above are used as display names.
      if (null != _commonFields.TextInformation)
      {
        lFavortiesText = _commonFields.TextInformation.FavoriteText;
        lConnectionsText = _commonFields.TextInformation.ConnectionText;
      }
      // The landscape object is created from the COM class registered under this CLSID.
      Type type = Marshal.GetTypeFromCLSID(new Guid("B08BCABE-C53A-448B-8262-7596A135B435"));
      Landscape lLandscape = (Landscape) Activator.CreateInstance(type);
      
      TraceLog.Debug(FrameworkLogCategory.Default, "lLandscape.Load() begin ");
      // Workspaces is read only after Load has run on the landscape object.
      lLandscape.Load();
      TraceLog.Debug(FrameworkLogCategory.Default, "lLandscape.Load() end ");

      IWorkspaces lWorkspaces = (IWorkspaces) lLandscape.Workspaces ;

      TraceLog.Debug(FrameworkLogCategory.Default, "lWorkspaces.Count "+lWorkspaces.Count);
      // The category nodes keep fixed ids of "Connections" and "Favorites". Only their display
      // Name takes the localized text.
      DestinationNode lConnectionRootNode = new DestinationNode("Nodes", DestinationNodeType.HierarchyNode);
      DestinationNode lConnectionFN = new DestinationNode("Connections", DestinationNodeType.HierarchyNode);

      lConnectionFN.Name = lConnectionsText;
      DestinationNode lFavoriteFN = new DestinationNode("Favorites", DestinationNodeType.HierarchyNode);
      lFavoriteFN.Name = lFavortiesText;
      // Each workspace is processed once per category. A workspace adds a node to a category only
      // when it produced children for that category's service type.
      foreach (IWorkspace workspace in lWorkspaces)
      {
          this.CreateNodes(workspace, lConnectionFN, SapUiLandscapeServiceCommonFieldsBase.ServiceType.System);
          this.CreateNodes(workspace, lFavoriteFN, SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite);
      }

      lConnectionRootNode.Nodes.Add(lConnectionFN);
      lConnectionRootNode.Nodes.Add(lFavoriteFN);
      //Remove all the folder nodes which empty nodes
      this.RemoveAllEmptyNodes(lConnectionRootNode);
      // Flattening starts below the workspace level, so workspace nodes themselves are not added
      // to the flat folder map.
      foreach (IDestinationNode lCategoryNode in lConnectionRootNode.Nodes)
      {
        foreach (IDestinationNode lWorkspaceNode in lCategoryNode.Nodes)
        {
          this.AddVisibleFolderNodesFlat(lWorkspaceNode);
        }
      }
      // Collapsing runs after flattening, so the flat maps still hold every folder whatever the
      // final shape.
      this.RemoveWorkspaceNodeIfOnlyOne(lConnectionFN);
      this.RemoveWorkspaceNodeIfOnlyOne(lFavoriteFN);
      // RootNode is set only at the end, so a build that throws leaves the guard open and the next
      // call builds again.
      _commonFields.RootNode = lConnectionRootNode;
    }

    protected void RemoveAllEmptyNodes(IDestinationNode iNodeToCheck)
    {
      // An empty hierarchy node is removed. For example, if folder A holds only an empty folder B,
      // B is removed, A becomes empty and is removed in turn, and this continues upward until a
      // node with children remains.
      if (iNodeToCheck.Type == DestinationNodeType.HierarchyNode && iNodeToCheck.Nodes.Count == 0)
      {
        IDestinationNode lParent = iNodeToCheck.Parent;
        // A node with no Parent cannot be detached, which ends the upward cascade.
        if (null == lParent)
        {
          return;
        }

        lParent.Nodes.Remove(iNodeToCheck);
        IDestinationNode lFlatFolder;
        // The flat entry is removed only when it is this exact node, so another node sharing the
        // UniqueId keeps its entry.
        if (iNodeToCheck.UniqueId != null && _commonFields.OpenTreeNodesFlatFolders.TryGetValue(iNodeToCheck.UniqueId, out lFlatFolder) && lFlatFolder == iNodeToCheck)
        {
          _commonFields.OpenTreeNodesFlatFolders.Remove(iNodeToCheck.UniqueId);
        }

        this.RemoveAllEmptyNodes(lParent);
      }
      else
      {
        // Children are visited last to first so removals do not shift the ones still to visit. The
        // re-check on the parent at 329 can rescan this node and remove several children, hence
        // the count test.
        for (int id = iNodeToCheck.Nodes.Count - 1; id > -1; id--)
        {
          if (id < iNodeToCheck.Nodes.Count)
          {
            IDestinationNode lTreeNodeChild = iNodeToCheck.Nodes[id];
            this.RemoveAllEmptyNodes(lTreeNodeChild);
          }
        }
      }
    }

    /// <summary>
    /// Registers every hierarchy descendant under its UniqueId. An id that is already present keeps
    /// its first node. Destination nodes are not descended into.
    /// </summary>
    private void AddVisibleFolderNodesFlat(IDestinationNode iNode)
    {
      foreach (IDestinationNode lChild in iNode.Nodes)
      {
        if (lChild.Type == DestinationNodeType.HierarchyNode)
        {
          if (_commonFields.OpenTreeNodesFlatFolders.ContainsKey(lChild.UniqueId) == false)
          {
            _commonFields.OpenTreeNodesFlatFolders.Add(lChild.UniqueId, lChild);
          }
          this.AddVisibleFolderNodesFlat(lChild);
        }
      }
    }

    /// <summary>
    /// This method is to remove the first lavel node which is the workspace and just add all the folders/Cics under the workspace to folder/server
    /// </summary>
    /// <param name="iParentNode"></param>
    private void RemoveWorkspaceNodeIfOnlyOne(DestinationNode iParentNode)
    {
      // Only a category with exactly one workspace is collapsed. With zero or several workspaces
      // it is left as it is.
      if (iParentNode.Nodes.Count != 1)
      {
        return;
      }

      IDestinationNode lWorkSpaceNode = iParentNode.Nodes[0];
      // The workspace is detached before its children are moved up into the category.
      iParentNode.Nodes.Remove(lWorkSpaceNode);

      foreach (IDestinationNode lTreeNode in lWorkSpaceNode.Nodes)
      {
        iParentNode.AddChild((DestinationNode)lTreeNode);
      }
    }

    private void CreateNodes(IWorkspace workspaceNode, DestinationNode openTreeNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceType)
    {
      string lName = workspaceNode.Name;
      string lUuuid = workspaceNode.Uuid;
      // The workspace node is keyed by the workspace Uuid and named after the workspace.
      DestinationNode lDestinationNode = new DestinationNode(lName, DestinationNodeType.HierarchyNode, lUuuid);
      lDestinationNode.Name = lName;
      this.CreateHierarchy(lDestinationNode, workspaceNode, serviceType);
      // Folders are attached even when empty, so this count can be above zero with nothing
      // visible. Those folders are pruned later.
      if (lDestinationNode.Nodes.Count > 0)
      {
        openTreeNode.AddChild(lDestinationNode);
        lDestinationNode.Parent = openTreeNode;
      }
    }

    private void CreateHierarchy(IDestinationNode iParentNode, Object iNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType iServiceTypeToProcess)
    {
      // Dispatches on the COM interface the object implements. For a workspace, items come before
      // folders. Objects that are none of the three types are ignored.
      if (iNode is IWorkspace)
      {
        IWorkspace lNode = iNode as IWorkspace;

        // Create Items
        foreach (IItem lItemElement in lNode.Items)
        {
          // An item outside both service kinds adds nothing in either category pass.
          if (!this.IsValidService(lItemElement))
          {
              continue;
          }

          this.CreateHierarchyForItem(iParentNode, iServiceTypeToProcess, lItemElement);
        }
        // Create child folder node(s)
        foreach (INode lNodesElement in lNode.Nodes)
        {
          this.CreateHierarchyForNode(iParentNode, iServiceTypeToProcess, lNodesElement);
        }
      }
      else
      {
        if (iNode is INode)
        {
          INode lNode = iNode as INode;
          this.CreateHierarchyForNode(iParentNode, iServiceTypeToProcess, lNode);
        }
        else
        {
          if (iNode is IItem)
          {
            IItem lItemElement = (IItem) iNode;

            // Ignore artifact if not valid
            if (!this.IsValidService(lItemElement))
            {
                return;
            }

            this.CreateHierarchyForItem(iParentNode, iServiceTypeToProcess, lItemElement);
          }
        }
      }
    }

    /// <summary>
    /// Accepts a SAPGUI service, or a Reference whose Link is a SAPGUI service. A null item, a null
    /// service, any other type, or a reference with a null or non-SAPGUI link returns false.
    /// </summary>
    private bool IsValidService(IItem iSingleItem)
    {
      if (iSingleItem == null)
      {
        return false;
      }

      IService lService = iSingleItem.Service;
      if (null == lService)
      {
        return false;
      }

      if ((!lService.Type.Equals(EServiceType.SAPGUI)) && ((! lService.Type.Equals(EServiceType.Reference))))
      {
        return false;
      }

      //service is type of reference
      if (((lService.Type.Equals(EServiceType.Reference))))
      {
        //check whether the reference links to a SAPGUI service
        Service serviceLink = lService.Link;
        if (serviceLink == null)
        {
          return false;
        }

        if (((serviceLink.Type.Equals(EServiceType.SAPGUI))))
        {
          return true;
        }

        return false;
      }

      return true;
    }

    /// <summary>
    /// A folder node is created, filled recursively (subfolders before items), attached to its
    /// parent and registered in the flat folder map, even if nothing below it matched.
    /// </summary>
    private void CreateHierarchyForNode(IDestinationNode iParentNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType iServiceTypeToProcess, INode singleNode)
    {
      // Custom node/folder created in the landscape.
      DestinationNode lTreeNodeCustom = this.CreateTreeNode(iParentNode, singleNode.Uuid, singleNode.Name, DestinationNodeType.HierarchyNode);
      lTreeNodeCustom.Name = singleNode.Name;

      // Process Child Nodes
      foreach (Object lValue in singleNode.Nodes)
      {
        this.CreateHierarchy(lTreeNodeCustom, lValue, iServiceTypeToProcess);
      }

      // Process Child items
      foreach (Object lValue in singleNode.Items)
      {
        this.CreateHierarchy(lTreeNodeCustom, lValue, iServiceTypeToProcess);
      }

      // Add custom node to Landscape
      iParentNode.Nodes.Add(lTreeNodeCustom);

      // Add folder node to flat structure.
      if (_commonFields.OpenTreeNodesFlatFolders.ContainsKey(lTreeNodeCustom.UniqueId) == false)
      {
        _commonFields.OpenTreeNodesFlatFolders.Add(lTreeNodeCustom.UniqueId, lTreeNodeCustom);
      }
    }

    private void CreateHierarchyForItem(IDestinationNode iParentNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType iServiceTypeToProcess, IItem singleItem)
    {
      IService lService = singleItem.Service;
      EServiceType lServiceType = lService.Type;

      SapUiLandscapeServiceCommonFieldsBase.ServiceType lProcessingServiceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.Undefined;
      // The COM service type is mapped to a processing type. Types that are not listed stay
      // Undefined and produce no node.
      switch (lServiceType)
      {
        case EServiceType.EServiceType_None:
          lProcessingServiceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.Undefined;
          break;
        case EServiceType.SAPGUI:
          lProcessingServiceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.System;
          break;
        case EServiceType.Reference:
          lProcessingServiceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite;
          break;
        default:
          break;
      }

      // Create tree node for system.
      if (iServiceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System && lProcessingServiceType == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System)
      {
        IDestinationNode lTreeNode = this.CreateTreeNodeWithSystemInfo(iParentNode, lService, lProcessingServiceType);
        if (null != lTreeNode)
        {
          iParentNode.Nodes.Add(lTreeNode);

          // Add node to flat structure.
          if (_commonFields.OpenTreeNodesFlatSystem.ContainsKey(lTreeNode.Id) == false)
          {
            _commonFields.OpenTreeNodesFlatSystem.Add(lTreeNode.Id, lTreeNode);
          }

          // Add info to system info list.
          IDestination lSysInfo = lTreeNode.Destination;
          this._commonFields.AllSystemInfos.Add(lSysInfo);
        }
      }

      // Browser logon reference favorite under favorite folders create tree node.
      if (iServiceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite && lProcessingServiceType == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite)
      {
        IDestinationNode lTreeNodeReference = this.CreateTreeNodeWithSystemInfo(iParentNode, lService, lProcessingServiceType);
        if (lTreeNodeReference != null)
        {
          iParentNode.Nodes.Add(lTreeNodeReference);
        }
      }
    }

    private IDestinationNode CreateTreeNodeWithSystemInfo(IDestinationNode iParentNode, IService iService, SapUiLandscapeServiceCommonFieldsBase.ServiceType iServiceType)
    {
      IService lService = null;
      string lServiceName = iService.Name;

      // In case of RefereceFavorite, get link value to access Service.
      if (iServiceType == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System)
      {
        // A system's own service supplies the connection data.
        lService = iService;
      }
      else
      {
        // A reference marked as a shortcut gives no node, so the caller skips it.
        if (iService.Shortcut)
        {
          return null;

        }
        else
        {
          // For a favorite, connection data comes from the linked service, while the node's name
          // and Uuid come from the reference itself.
          lService = iService.Link;
        }
      }

      string lUuid = iService.Uuid;
      // Create treeNode for CIC.
      DestinationNode lTreeNodeCIC = this.CreateTreeNode(iParentNode, lUuid, lServiceName, DestinationNodeType.DestinationNode);

      // Get information related to CIC.
      IMessageServer iMessageServer = lService.MessageServer;
      // The router is taken from the service itself first, then from its message server. With
      // neither, the router string stays empty.
      IRouter lRouter = lService.Router;
      string lRouterString = string.Empty;
      if (lRouter != null)
      {
        lRouterString = lRouter.Router;
      }
      else if (iMessageServer != null)
      {
        IRouter lMSRouter = iMessageServer.Router;
        if (lMSRouter != null)
        {
          lRouterString = lMSRouter.Router;
        }
      }
      
      // CreateSystemInfo receives the same message server that was read from lService, so both
      // sources agree.
      IRfcDestination lSystemInfo = this.CreateSystemInfo(lService, iMessageServer, lRouterString);
      lTreeNodeCIC.Destination = lSystemInfo;
      string lSystemId = lSystemInfo.SystemId;

      lTreeNodeCIC.Name = lServiceName;

      // Set description.
      lTreeNodeCIC.Description = lSystemId;
      return lTreeNodeCIC;
    }

    /// <summary>
    /// This method is to create a object with all the connection details which are needed to create a destination
    /// </summary>
    /// <param name="iService"></param>
    /// <param name="iMessageServer"></param>
    /// <param name="routerString"></param>
    /// <returns>IRfcDestination</returns>
    private IRfcDestination CreateSystemInfo(IService iService, IMessageServer iMessageServer, string routerString)
    {
      // Fills a new RfcDestination from the service. The connection mode decides which server
      // fields are set and which Origin string is used.
      RfcDestination lSystemInfo = new RfcDestination();
      ConnectionMode lConnectionMode = this.GetConnectionMode(iService.Mode, iService.MessageServer, iService.Name);

      // SNC counts as active when SNCop is positive. The raw number is kept as SncQuality.
      bool lSncActive = iService.SNCop > 0;
      lSystemInfo.SncQuality = iService.SNCop.ToString();
      
      //Skip SSO only if value is True.
      lSystemInfo.SncNoSso = iService.SNCNoSSO ? "1" : "0";
      lSystemInfo.SapRouter = routerString;
      lSystemInfo.SncPartnerName = iService.SNCName;
      lSystemInfo.Description = iService.Name;
      lSystemInfo.Name = iService.Name;
      lSystemInfo.Uuid = iService.Uuid;

      // MS Mode - Creating SystemInfo
      switch (lConnectionMode)
      {
        case ConnectionMode.GroupServer:
          lSystemInfo.ServerGroup = iService.Server;
          // Each mode has two Origin values, and the _SNC variant is chosen when SNC is active.
          lSystemInfo.Origin = lSncActive ? "MS_SEL_GROUPS_SNC" : "MS_SEL_GROUPS";
          break;

        case ConnectionMode.AppServer:
          // App server mode takes host and system number from Server instead of using it as a
          // group name.
          ApplyServerAttributeValue(iService, lSystemInfo);
          lSystemInfo.Origin = lSncActive ? "MS_SEL_SERVER_SNC" : "MS_SEL_SERVER";
          break;

        case ConnectionMode.UserDefined:
        default:
          // Unknown modes are handled like user-defined ones.
          ApplyServerAttributeValue(iService, lSystemInfo);
          lSystemInfo.Origin = lSncActive ? "USEREDIT_SNC" : "USEREDIT";
          break;
      }

      // The message server host and port are set only when a message server exists.
      if (iMessageServer != null)
      {
        lSystemInfo.MessageServerName = iMessageServer.Host;
        lSystemInfo.MessageServerService = iMessageServer.Port.ToString();
      }

      if (iMessageServer != null && !string.IsNullOrEmpty(iMessageServer.Name))
      {
        lSystemInfo.SystemId = iMessageServer.Name; // For SAPSID the MS-Name is mandatory; Otherwise the logon to the CIC will failed
      }
      else
      {
        lSystemInfo.SystemId = iService.SystemID;
      }

      return lSystemInfo;
    }

    /// <summary>
    /// This method is to set the application server and the systemnumber from the "ApplicationServer"
    /// </summary>
    /// <param name="dtoService"></param>
    /// <param name="lSysInfo"></param>
    private void ApplyServerAttributeValue(IService dtoService, IRfcDestination lSysInfo)
    {
      // An empty Server leaves ServerGroup and SystemNumber unset.
      if (string.IsNullOrEmpty(dtoService.Server))
      {
        return;
      }

      // Server is split on ':'. The first part is the host, and the last two characters of the
      // last part are the system number. For example, "app01:3200" gives ServerGroup "app01" and
      // SystemNumber "00".
      string[] lServerArr = dtoService.Server.Split(new char[] { ':' });
      string lAppServer = lServerArr[0];
      string lServerNumber = lServerArr[lServerArr.Length - 1];
      string lSysNumber = lServerNumber.Substring(lServerNumber.Length - 2, 2);

      lSysInfo.ServerGroup = lAppServer;
      lSysInfo.SystemNumber = lSysNumber;
    }

    /// <summary>
    /// This method is to get the connection mode
    /// </summary>
    /// <param name="iMode"></param>
    /// <param name="iMessageServer"></param>
    /// <param name="iName"></param>
    /// <returns>ConnectionMode</returns>
    private ConnectionMode GetConnectionMode(int iMode, IMessageServer iMessageServer, string iName)
    {
        // Mode -1 or 0 gives GroupServer. Mode 1 gives AppServer only when a message server
        // exists, and otherwise UserDefined. Any other mode stays UserDefined and logs a warning.
        ConnectionMode lConnectionMode = ConnectionMode.UserDefined;
        if (this.IsGroupServer(iMode))
        {
            lConnectionMode = ConnectionMode.GroupServer;
        }
        else if (this.IsAppServer(iMode))
        {
            if (iMessageServer != null)
            {
                lConnectionMode = ConnectionMode.AppServer;
            }
            else
            {
                lConnectionMode = ConnectionMode.UserDefined;
            }
        }
        else
        {
            TraceLog.Warn(FrameworkLogCategory.Default, "Unsuported mode '" + iMode + "' not found for MessageServer. AO tries using GroupMode" + iName);
        }

        return lConnectionMode;
    }

    private bool IsGroupServer(int iMode)
    {
        // Both -1 and 0 count as group mode.
        if (iMode == -1 || iMode == 0)
        {
            return true;
        }

        return false;
    }

    private bool IsAppServer(int iMode)
    {
        // Only 1 counts as application server mode.
        if (iMode == 1)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// This method is to create tree node
    /// </summary>
    /// <param name="iParentNode"></param>
    /// <param name="iUuid"></param>
    /// <param name="iName"></param>
    /// <param name="type"></param>
    /// <returns>IDestinationNode</returns>
    private DestinationNode CreateTreeNode(IDestinationNode iParentNode, string iUuid, string iName, DestinationNodeType type)
    {
      // The node's Parent is set here, but the node is not added to the parent's Nodes. Each
      // caller adds it itself.
      DestinationNode lDestinationNode = new DestinationNode(iName, type, iUuid);
      lDestinationNode.Parent = iParentNode;
      // Intentionally not setting IDestinationNode.Destination here.
      return lDestinationNode;
    }

    /// <summary>
    /// Chooses which server fields CreateSystemInfo fills and which Origin string family it uses.
    /// </summary>
    private enum ConnectionMode
    {
      GroupServer,
      AppServer,
      UserDefined
    }
  }
}
