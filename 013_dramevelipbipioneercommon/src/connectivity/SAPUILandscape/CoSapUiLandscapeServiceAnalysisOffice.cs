/*
 * Builds a cached tree of SAP connection entries from landscape XML data that several parsers
 * supply, and offers it as a hierarchy, as flat lookups and as a list of system-info objects. The
 * constructor gathers the parsers. The first public call that needs data runs CreateOpenTreeNodes
 * once. That call merges every parser's services, favorites, message servers and routers into the
 * shared _commonFields dictionaries. It then walks the workspace elements twice, once for
 * connections and once for favorites, and hangs both subtrees under one root node. Every later
 * call reuses that root and the flat dictionaries filled during the walk. Text set afterwards
 * therefore has no effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DrameVel.Cof.ConnectionService.SAPUILandscape;
using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;
using DrameVel.Cof.ConnectionService.SAPUILandscape.SapUiLandscapeDTOs;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.common.connectivity.SAPUILandscape
{
    /// <summary>
    /// Reads the systems from a SAPUILandscape xml that is configured for Analysis Office
    /// and provides the data as CoOpenTreeNode objects.
    /// </summary>
    public class CoSapUiLandscapeServiceAnalysisOffice : ICoSapUiLandscapeService
    {
        /// <summary>
        /// Holds all state shared between calls: the merged DTO dictionaries, the flat node
        /// lookups, the system-info list, the optional display texts and the root node whose
        /// presence marks the tree as built.
        /// </summary>
        private readonly CoSapUiLandscapeServiceCommonFields _commonFields = new CoSapUiLandscapeServiceCommonFields();

        /// <summary>
        /// Parsers that were created successfully, in the order their factories were enumerated;
        /// CreateOpenTreeNodes reads them in this order.
        /// </summary>
        private readonly List<ISapUiLandscapeXmlParser> _xParsers = new List<ISapUiLandscapeXmlParser>();

        /// <summary>
        /// Only a null sequence is rejected. A factory that throws is logged and skipped, and one
        /// that returns null is silently ignored, so the service can end up with zero parsers and
        /// an empty tree.
        /// </summary>
        public CoSapUiLandscapeServiceAnalysisOffice(IEnumerable<ISapUiLandscapeXmlParserCreate> parserCreates)
        {
            if (parserCreates == null)
            {
                throw new ArgumentNullException(nameof(parserCreates));
            }

            foreach (var parserCreate in parserCreates)
            {
                try
                {
                    var parser = parserCreate.CreateParser();
                    if (parser != null)
                    {
                        _xParsers.Add(parser);
                    }
                }
                catch (Exception e)
                {
                    CoLogger.Write($"Failed to create parser for {parserCreate}. Error: {e}", CoLogger.Severity.Error, null);
                }
            }
        }



        /// <summary>
        /// Supplies the localized captions for the Connections and Favorites nodes. They are read
        /// only while the tree is first built, so this must be called before any method that
        /// triggers CreateOpenTreeNodes.
        /// </summary>
        public void SetTextInformationForLanguageOptions(TextInformationForLanguageOptions textInformation)
        {
            _commonFields.TextInformation = textInformation;
        }


        /// <summary>
        /// Reads the systems from the SapUiLandscape.xml file and returns CoOpenTreeNodes
        /// with the Children set up in a hierarchical way.
        /// </summary>
        /// <returns></returns>
        public List<CoOpenTreeNode> CreateOpenTreeNodesHierarchical()
        {
            // Builds the tree on the first call only. If no systems or no workspaces were found,
            // the root was stored without children.
            CreateOpenTreeNodes();

            return _commonFields.RootNode.Children;
        }


        /// <summary>
        /// Converts the flat Dictionary of systems to OpenTreeNode objects again as a flat Dictionary. This means they do not have
        /// a parent or children set. This is useful for quick grouping operations or for filtering of systems in the search dialog.
        /// </summary>
        /// <param name="treeNodes"></param>
        public void CreateOpenTreeNodesForSystemsFlat(ref Dictionary<object, CoOpenTreeNode> treeNodes)
        {
            // Each system node serves as both key and value. The nodes come from
            // OpenTreeNodesFlatSystem, which holds the first node built per system Uuid, so a
            // system placed in several folders appears once.
            CreateOpenTreeNodes();

            Dictionary<object, CoOpenTreeNode> dictCoOpenTreeNodes =
                _commonFields.OpenTreeNodesFlatSystem.Values.Select(
                        element => new { Node = element })
                    .ToDictionary(x => (object)x.Node, y => y.Node);

            // The ref parameter is not reassigned; entries are merged into the caller's existing
            // dictionary.
            treeNodes.AddRange(dictCoOpenTreeNodes, false);
        }


        /// <summary>
        /// The list gets one entry per system item encountered, so a system referenced in several
        /// folders contributes several entries even though the flat node dictionary keeps only one.
        /// </summary>
        public List<IBwRfcSystemInfo> GetAllSystemInfos()
        {
            CreateOpenTreeNodes();
            return _commonFields.AllSystemInfos;
        }

        /// <summary>
        /// Returns a flat dictionary that contains systems and folders.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CoOpenTreeNode> CreateOpenTreeNodesForSystemsAndFoldersFlat()
        {
            // Builds a new dictionary on every call. System entries are added first and folder
            // entries second, and both are keyed by node Uuid.
            CreateOpenTreeNodes();

            Dictionary<string, CoOpenTreeNode> childDictionary = new Dictionary<string, CoOpenTreeNode>();

            childDictionary.AddRange(_commonFields.OpenTreeNodesFlatSystem, false);
            childDictionary.AddRange(_commonFields.OpenTreeNodesFlatFolders, false);

            return childDictionary;
        }


        public void AddOpenTreeNodesForSystemsAndFolders(Dictionary<string, CoOpenTreeNode> nodes)
        {
            // Reuses the merged systems-and-folders view and pushes it into the caller's
            // dictionary with the extension's flag set to true, unlike the flat getter above.
            var newDictionary = CreateOpenTreeNodesForSystemsAndFoldersFlat();
            nodes.AddRange(newDictionary, true);
        }

        /// <summary>
        /// Looks up the top-level node by its fixed Id rather than its localized caption. Returns
        /// null when no node matches.
        /// </summary>
        public CoOpenTreeNode GetFavoritesNodeFromRootNode(IEnumerable<CoOpenTreeNode> nodes)
        {
            return nodes.Where(element => element.Id == "Favorites").FirstOrDefault();
        }


        /// <summary>
        /// Same lookup as the favorites variant, using the fixed Id "Connections"; null when
        /// absent.
        /// </summary>
        public CoOpenTreeNode GetConnectionsNodeFromRootNode(IEnumerable<CoOpenTreeNode> nodes)
        {
            return nodes.Where(element => element.Id == "Connections").FirstOrDefault();
        }


        #region private methods

        /// <summary>
        /// Builds the whole tree once and caches it in _commonFields. All public data methods call
        /// this first, so its side effects on the shared dictionaries happen exactly once per
        /// instance.
        /// </summary>
        private void CreateOpenTreeNodes()
        {
            TraceLog.Info(AoPluginLogCategory.Default, "Entering CreateOpenTreeNodes");

            // A non-null root means a previous call already ran. Returning here keeps nodes, flat
            // lookups and AllSystemInfos from being filled twice.
            if (_commonFields.RootNode != null)
            {
                return;
            }

            // Default captions are used when no TextInformation was set. Node Ids stay fixed
            // regardless, so the lookup methods keep working with localized captions.
            string nameFavoriteNodes = "Favorites";
            string nameConnectionNodes = "Connections";

            if (_commonFields.TextInformation != null)
            {
                nameFavoriteNodes = _commonFields.TextInformation.FavoriteText;
                nameConnectionNodes = _commonFields.TextInformation.ConnectionText;
            }

            SAPUILandscapeXmlToDto converter = new SAPUILandscapeXmlToDto();
            List<XElement> listWorkspaces = new List<XElement>();

            // Each converter call below replaces this set through its out parameter, so it always
            // holds only the duplicates of the category just converted.
            HashSet<string> duplicateUuidsFromAll = new HashSet<string>();

            TraceLog.Info(AoPluginLogCategory.Default, "Number of parsers: {0}", _xParsers.Count);

            foreach (var xParser in _xParsers)
            {
                var servicesData = xParser.GetServicesData();

                // Every parser's systems are merged into one shared dictionary, so later lookups
                // by service id see the systems of all parsers.
                var servicesSystemDictPerParser = converter.SetupServicesSystemDict(servicesData, out duplicateUuidsFromAll);
                _commonFields.DictServicesSystem.AddRange(servicesSystemDictPerParser, true);

                if (duplicateUuidsFromAll.Count > 0)
                {
                    ConcatenateDuplicateUuidsForMessage(duplicateUuidsFromAll);
                }

                // Reference favorites are kept apart from systems. During the tree walk each one
                // is resolved through its Link to a system entry.
                var servicesReferenceFavoritesDictPerParser = converter.SetupServicesReferenceFavoriteDict(servicesData, out duplicateUuidsFromAll);
                _commonFields.DictServicesReferenceFavorite.AddRange(servicesReferenceFavoritesDictPerParser, true);

                if (duplicateUuidsFromAll.Count > 0)
                {
                    string duplicatesConcatFavorites = ConcatenateDuplicateUuidsForMessage(duplicateUuidsFromAll);
                    TraceLog.Warn(
                        AoPluginLogCategory.Default,
                        "The following keys occur more than once within the siblings for favorites: {0}!",
                        duplicatesConcatFavorites);
                }

                // Message servers and routers are read per parser but merged into shared
                // dictionaries, so a service from one parser can point to a message server or
                // router that another parser supplied.
                var messageServerData = xParser.GetMessageServerData();
                var messageServerDictPerParser = converter.SetupMessageServersDict(messageServerData, out duplicateUuidsFromAll);
                _commonFields.DictMessageServers.AddRange(messageServerDictPerParser, true);

                if (duplicateUuidsFromAll.Count > 0)
                {
                    string duplicatesConcatMessageServer = ConcatenateDuplicateUuidsForMessage(duplicateUuidsFromAll);
                    TraceLog.Warn(
                        AoPluginLogCategory.Default,
                        "The following keys occur more than once within the siblings for message servers: {0}!",
                        duplicatesConcatMessageServer);
                }

                var routersData = xParser.GetRoutersData();
                var routerDictPerParser = converter.SetupRoutersDict(routersData, out duplicateUuidsFromAll);
                _commonFields.DictRouters.AddRange(routerDictPerParser, true);

                if (duplicateUuidsFromAll.Count > 0)
                {
                    string duplicatesConcatRouters = ConcatenateDuplicateUuidsForMessage(duplicateUuidsFromAll);
                    TraceLog.Warn(
                        AoPluginLogCategory.Default,
                        "The following keys occur more than once within the siblings for routers: {0}!",
                        duplicatesConcatRouters);
                }

                // Workspace elements are only collected here; nodes are built after all parsers
                // finish, so every item can resolve against the full merged dictionaries.
                var workspaceElements = xParser.GetWorkspaceData();
                listWorkspaces.AddRange(workspaceElements);
            }

            // The root Id "Nodes" is internal; callers only see its children.
            CoOpenTreeNode rootNode = new CoOpenTreeNode("Nodes", true, "");

            CoOpenTreeNode connectionNode = new CoOpenTreeNode("Connections", true, "");
            // The first property value is the caption shown for the node and the second is left
            // empty, matching the layout of folder nodes, where the second column holds extra
            // info.
            connectionNode.AddPropertyValue(nameConnectionNodes);
            connectionNode.AddPropertyValue(string.Empty);

            CoOpenTreeNode favoriteNode = new CoOpenTreeNode("Favorites", true, "");
            favoriteNode.AddPropertyValue(nameFavoriteNodes);
            favoriteNode.AddPropertyValue(string.Empty);

            // The root is stored before the emptiness checks. With no systems or no workspaces the
            // cached root stays childless and later calls do not retry.
            _commonFields.RootNode = rootNode;

            if (_commonFields.DictServicesSystem.Count == 0) { return; }

            if (listWorkspaces.Count == 0) { return; }

            // With several workspaces, each one gets its own grouping node under both Connections
            // and Favorites. Example: workspaces A and B, where only A contains systems, leave one
            // child under Connections, which the flattening step below then removes.
            if (listWorkspaces.Count > 1)
            {
                foreach (XElement workspace in listWorkspaces)
                {
                    CreateNodes(workspace, connectionNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType.System);

                    CreateNodes(workspace, favoriteNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite);
                }

                // When only one workspace produced content, its grouping node is dropped and its
                // children are lifted one level up.
                this.RemoveWorkspaceNodeIfOnlyOne(connectionNode);
                this.RemoveWorkspaceNodeIfOnlyOne(favoriteNode);
            }
            else
            {
                // A single workspace needs no grouping level, so its direct child elements are
                // walked straight under Connections and Favorites.
                var nodesOrItems = listWorkspaces[0].Elements();

                // The same elements are walked twice. The System pass ignores favorite items, and
                // the ReferenceFavorite pass ignores system items and drops folders that end up
                // empty.
                this.CreateHierarchy(connectionNode, nodesOrItems, SapUiLandscapeServiceCommonFieldsBase.ServiceType.System);
                this.CreateHierarchy(favoriteNode, nodesOrItems, SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite);
            }

            // Connections always precedes Favorites in the returned list.
            rootNode.Children.Add(connectionNode);
            rootNode.Children.Add(favoriteNode);
            rootNode.ChildrenLoaded = true;
        }


        /// <summary>
        /// Concatenates duplicateUuids to one string using seperator ','.
        /// This is intended to be used for writing a log.
        /// </summary>
        /// <param name="messages"></param>
        /// <returns></returns>
        private string ConcatenateDuplicateUuidsForMessage(HashSet<string> messages)
        {
            // Joins the set in enumeration order with ", " between entries. Example: {"a","b","c"}
            // gives "a, b, c"; an empty set gives an empty string.
            var sb = new StringBuilder();

            int count = 0;
            int length = messages.Count;
            foreach (var message in messages)
            {
                sb.Append(message);

                // count is the zero-based index of the current entry. The separator is skipped
                // only for index length-1, the last entry.
                if (count < (length - 1)) //do not add the seperator after the last string
                {
                    sb.Append(", ");
                }
                count++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Does nothing unless exactly one child exists. That child is detached, and its own
        /// children are re-added to parentNode through AddChild in their original order.
        /// </summary>
        private void RemoveWorkspaceNodeIfOnlyOne(CoOpenTreeNode parentNode)
        {
            if (parentNode.Children.Count == 1)
            {
                var subParentNode = parentNode.Children[0];

                parentNode.Children.Remove(subParentNode);

                foreach (var child in subParentNode.Children)
                {
                    parentNode.AddChild(child);
                }

            }
        }

        /// <summary>
        /// Creates one grouping node per workspace from its "name" and "uuid" attributes, which
        /// this method expects to be present. It fills the node from the workspace's child elements
        /// for the given pass.
        /// </summary>
        private void CreateNodes(XElement workspaceNode, CoOpenTreeNode openTreeNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceType)
        {
            var items = workspaceNode.Elements();
            string name = workspaceNode.Attribute("name").Value;
            string uuid = workspaceNode.Attribute("uuid").Value;

            var hierarchyParentNode = new CoOpenTreeNode(name, true, uuid);

            hierarchyParentNode.AddPropertyValue(name);
            hierarchyParentNode.AddPropertyValue(string.Empty);
            
            CreateHierarchy(hierarchyParentNode, items, serviceType);
            
            // Workspaces that produce nothing for this pass are discarded. A workspace holding
            // only favorites therefore adds no empty group under Connections.
            if (hierarchyParentNode.Children.Count > 0)
            {
                openTreeNode.AddChild(hierarchyParentNode);
                openTreeNode.ChildrenLoaded = true;

                hierarchyParentNode.Parent = openTreeNode;
                hierarchyParentNode.ChildrenLoaded = true;
            }
        }

        /// <summary>
        /// Returns an empty string, never null, when the attribute is absent. Callers can pass the
        /// result straight on as a dictionary key or a name.
        /// </summary>
        private string SelectAttributeValue(string attributeName, XElement singleNodeOrItem)
        {
            if (singleNodeOrItem.Attribute(attributeName) != null)
            {
                return singleNodeOrItem.Attribute(attributeName).Value;
            }

            return string.Empty;
        }

        // parentNode
        //  node
        //   item1
        //  node
        //   item2
        //  item3
        private void CreateHierarchy(CoOpenTreeNode parentNode, IEnumerable<XElement> nodesOrItems, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceTypeToProcess)
        {
            // Elements are compared by XName against plain "Node" and "Item", which carry no
            // namespace. Elements in any XML namespace therefore fall into the warning branch.
            foreach (XElement singleNodeOrItem in nodesOrItems)
            {
                if (singleNodeOrItem.Name == "Node")
                {
                    CreateHierarchyForNode(parentNode, serviceTypeToProcess, singleNodeOrItem);
                    continue;

                }

                if (singleNodeOrItem.Name == "Item")
                {
                    CreateHierarchyForItem(parentNode, serviceTypeToProcess, singleNodeOrItem);
                    continue;
                }

                TraceLog.Warn(AoPluginLogCategory.Default, "the name of the node have to be 'Item' or 'Node'. It is '{0}' and is not supported due to this.", singleNodeOrItem.Name.LocalName);
            }

            // Set even when no child was added, so the node counts as fully expanded and is not
            // loaded again later.
            parentNode.ChildrenLoaded = true;
        }


        private void CreateHierarchyForItem(CoOpenTreeNode parentNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceTypeToProcess, XElement singleNodeOrItem)
        {
            // A missing serviceid attribute yields an empty string, which matches no entry, so the
            // item is skipped.
            string serviceId = SelectAttributeValue("serviceid", singleNodeOrItem);

            // Finds which dictionary holds the id, so the item's real type can be compared with
            // the pass currently running.
            SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceTypeSelected = GetServciceDtoFromDictionaries(serviceId, out ServiceDto foundService);

            if (foundService == null)
            {
                return;
            }

            // Only items that resolve to a system are built during the System pass. In the
            // favorites pass such items are skipped, as are favorites in the System pass.
            if (serviceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System
                && serviceTypeSelected == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System)
            {
                var treeNode = CreateTreeNodeWithSystemInfo(parentNode, foundService);
                parentNode.Children.Add(treeNode);

                var sysInfo = treeNode.InfoObject as IBwRfcSystemInfo;
                // The flat lookup keeps the first node per Uuid, while AllSystemInfos gets an
                // entry for every occurrence. Example: a system placed in two folders yields one
                // flat entry and two system infos.
                if (!_commonFields.OpenTreeNodesFlatSystem.ContainsKey(treeNode.Uuid))
                {
                    _commonFields.OpenTreeNodesFlatSystem.Add(treeNode.Uuid, treeNode);
                }
                _commonFields.AllSystemInfos.Add(sysInfo);
            }

            if (serviceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite
                && serviceTypeSelected == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite)
            {
                // A favorite is shown as a node for the system it links to, not for its own entry.
                // If the link cannot be resolved, the item is dropped.
                var referenceService = ResolveReferenceToSystem(foundService);
                if (referenceService == null)
                {
                    return;
                }

                // Favorite system nodes are not added to the flat lookups or to AllSystemInfos, so
                // searches and system lists cover only the Connections subtree.
                var sysTreeNodeFavorites = CreateTreeNodeWithSystemInfo(parentNode, referenceService);
                parentNode.Children.Add(sysTreeNodeFavorites);
            }

        }


        /// <summary>
        /// Builds a folder node and fills it recursively before deciding whether to attach it, so
        /// the decision can depend on how many children it got.
        /// </summary>
        private void CreateHierarchyForNode(CoOpenTreeNode parentNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceTypeToProcess, XElement singleNodeOrItem)
        {
            // The folder name doubles as its technical key in the first property value; the second
            // value stays empty.
            string name = SelectAttributeValue("name", singleNodeOrItem);
            string uuid = SelectAttributeValue("uuid", singleNodeOrItem);
            string technicalKey = name;
            string additionalInfo = string.Empty;

            var treeNode = CreateTreeNode(parentNode, uuid, name, true);
            treeNode.AddPropertyValue(technicalKey);
            treeNode.AddPropertyValue(additionalInfo);

            var items = singleNodeOrItem.Elements();

            // Recursing first means nested empty favorite folders are pruned from the bottom up:
            // an inner empty folder is not attached, which can leave its parent empty too.
            CreateHierarchy(treeNode, items, serviceTypeToProcess);

            treeNode.ChildrenLoaded = true;

            // In the System pass a folder is attached even when empty and is registered in the
            // folder lookup. Folders without a uuid attribute all share the empty key, so only the
            // first of them is recorded.
            if (serviceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System)
            {
                parentNode.Children.Add(treeNode);
                parentNode.ChildrenLoaded = true;

                if (!_commonFields.OpenTreeNodesFlatFolders.ContainsKey(treeNode.Uuid))
                {
                    _commonFields.OpenTreeNodesFlatFolders.Add(treeNode.Uuid, treeNode);
                }
            }
            else if (serviceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite && treeNode.Children.Count > 0)
            {
                parentNode.Children.Add(treeNode);
                parentNode.ChildrenLoaded = true;
            }
        }


        /// <summary>
        /// Creates the tree node without setting children.
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="uuid"></param>
        /// <param name="name"></param>
        /// <param name="isHierarchicalNode"></param>
        /// <returns></returns>
        private CoOpenTreeNode CreateTreeNode(CoOpenTreeNode parentNode, string uuid, string name, bool isHierarchicalNode)
        {
            // Sets Parent on the new node but does not add it to parentNode.Children; callers
            // attach it themselves once they decide to keep it.
            var treeNode = new CoOpenTreeNode(name, isHierarchicalNode, uuid) { Parent = parentNode };
            return treeNode;
        }


        /// <summary>
        /// Produces a leaf node (isHierarchicalNode false) with the server icon. Its InfoObject
        /// holds the system info built from the service plus any message server and router it
        /// references.
        /// </summary>
        private CoOpenTreeNode CreateTreeNodeWithSystemInfo(CoOpenTreeNode parentNode, DrameVel.Cof.ConnectionService.SAPUILandscape.SapUiLandscapeDTOs.ServiceDto serviceDto)
        {
            string messageServerId = serviceDto.MsId;
            string nameService = serviceDto.Name;
            string serviceUuid = serviceDto.UuId;

            var treeNode = CreateTreeNode(parentNode, serviceUuid, nameService, false);

            treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;

            MessageServerDto messageServerDto = GetMessageServerDtoFromDictionary(messageServerId);

            string routerId = serviceDto.RouterId;

            string routerString = string.Empty;

            // Router selection order: the service's own RouterId first, then the RouterId of its
            // message server. If neither resolves, routerString stays empty.
            RouterDto routerDto = GetRouterDtoFromDictionary(routerId);

            if (routerDto != null)
            {
                routerString = routerDto.Router;
            }
            else if (messageServerDto != null)
            {
                routerId = messageServerDto.RouterId;
                routerDto = GetRouterDtoFromDictionary(routerId);

                if (routerDto != null)
                {
                    routerString = routerDto.Router;
                }
            }

            var sysInfo = CreateSystemInfo(serviceDto, messageServerDto, routerString);

            treeNode.InfoObject = sysInfo;

            // The second property value is the resolved system id, which may come from the message
            // server name rather than the service, as CreateSystemInfo decides.
            string ualSid = sysInfo.SystemId;

            string ualName = nameService;

            treeNode.AddPropertyValue(ualName);
            treeNode.AddPropertyValue(ualSid);

            return treeNode;
        }

        /// <summary>
        /// reference of systems defined by a 3rd system that is marked with the spot icon in the legacy tree nodes (aka moveable node)
        /// can be used for different servers or is the clipping between multiple landscapes
        /// </summary>
        /// <param name="iDtoService"></param>
        private ServiceDto ResolveReferenceToSystem(ServiceDto iDtoService)
        {
            // Favorites point to a system through Link, which is matched against the keys of the
            // merged system dictionary.
            string link = iDtoService.Link;

            if (string.IsNullOrEmpty(link))
            {
                TraceLog.Warn(AoPluginLogCategory.Default, $"link property of iDtoService with uuid {iDtoService.UuId} type {iDtoService.Type} is not set");
                return null;
            }

            if (!DictServicesSystem.ContainsKey(link))
            {
                TraceLog.Warn(AoPluginLogCategory.Default, "DictServicesSystem does not contain a system with linked from iDtoService.Link with the value {0}", link);
                return null;
            }

            // Cloning before renaming keeps the favorite's display name from overwriting the name
            // of the shared system entry that the Connections tree also uses.
            var foundDto = (ServiceDto)DictServicesSystem[link].Clone();

            // The favorite's own name wins when set; otherwise the linked system's name is kept.
            if (!string.IsNullOrEmpty(iDtoService.Name))
            {
                foundDto.Name = iDtoService.Name;
            }
            return foundDto;
        }


        private IBwRfcSystemInfo CreateSystemInfo(ServiceDto serviceDto, MessageServerDto messageServerDto, string routerString)
        {

            // The info object is keyed by the service uuid. For favorites that is the linked
            // system's uuid, because the resolved DTO is a clone of the system entry.
            var systemInfoService = new dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBwRfcSystemInfo(false, serviceDto.UuId);

            ConnectionMode group = GetConnectionMode(serviceDto.Mode, serviceDto.MsId, serviceDto.Name);

            systemInfoService.SncNoSso = serviceDto.SncNoSso.ToBool();

            // SNC settings default to quality "0" and SNC off. A non-empty Sncop is stored as
            // given, but SNC is on only if it parses as an integer above zero. Example: "9"
            // enables SNC, while "0" or "abc" are stored but leave it off.
            string sncQuality = "0";
            bool snc = false;

            if (!string.IsNullOrEmpty(serviceDto.Sncop))
            {
                sncQuality = serviceDto.Sncop;

                if (Int32.TryParse(serviceDto.Sncop, out int sncQualityInt))
                {
                    snc = sncQualityInt > 0;
                }
            }

            systemInfoService.SncQuality = sncQuality;
            systemInfoService.RuntimeId = serviceDto.SystemId;
            systemInfoService.SapRouter = routerString;
            systemInfoService.SncPartnerName = serviceDto.SncName;
            systemInfoService.SystemDescription = serviceDto.Name;
            systemInfoService.SystemName = serviceDto.Name;

            // The mode decides both how the server fields are filled and the Origin tag. The SNC
            // flag picks the "_SNC" variant of each tag, e.g. a group connection with Sncop "9"
            // gets "MS_SEL_GROUPS_SNC".
            switch (group)
            {
                case ConnectionMode.GroupServer:
                    {
                        // For group connections the whole Server value is used as the group name,
                        // with no splitting.
                        systemInfoService.ServerGroup = serviceDto.Server;
                        systemInfoService.Origin = snc ? "MS_SEL_GROUPS_SNC" : "MS_SEL_GROUPS";
                        break;
                    }

                case ConnectionMode.AppServer:
                    {
                        ApplyServerAttributeValue(serviceDto, systemInfoService);

                        systemInfoService.Origin = snc ? "MS_SEL_SERVER_SNC" : "MS_SEL_SERVER";
                        break;
                    }
                // Any mode other than group or application server, including the explicit
                // user-defined mode, takes the same path as the application server case but with
                // the USEREDIT origin.
                case ConnectionMode.UserDefined:
                default:
                    {
                        ApplyServerAttributeValue(serviceDto, systemInfoService);

                        systemInfoService.Origin = snc ? "USEREDIT_SNC" : "USEREDIT";

                        break;
                    }
            }

            // Host and port come from the message server only when the service references one that
            // was found.
            if (messageServerDto != null)
            {
                systemInfoService.MessageServerName = messageServerDto.Host;
                systemInfoService.MessageServerService = messageServerDto.Port;
            }

            // A non-empty message server name takes precedence over the service's SystemId, so all
            // systems behind one message server report the same system id.
            if (messageServerDto != null && !string.IsNullOrEmpty(messageServerDto.Name))
            {
                systemInfoService.SystemId = messageServerDto.Name;
            }
            else
            {
                systemInfoService.SystemId = serviceDto.SystemId;
            }

            return systemInfoService;
        }


        /// <summary>
        /// Parse mode: an empty mode or mode 0 determines GroupServer. If the mode is 1 (e.g. AppServer) and there is a message server id then this is taken
        /// otherwise UserDefined is determined;
        /// for any other mode, UserDefined is determined, as well.
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="messageServerId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private ConnectionMode GetConnectionMode(string mode, string messageServerId, string name)
        {
            // Starts as UserDefined, so every mode the switch does not handle, including a null
            // mode, which falls to default, ends up UserDefined.
            ConnectionMode group = ConnectionMode.UserDefined;

            switch (mode)
            {
                case "":
                case "0":
                    {
                        group = ConnectionMode.GroupServer;
                    }
                    break;
                case "1":
                    // Mode "1" becomes AppServer only when a message server id is present; without
                    // one the entry is treated as user defined.
                    if (!string.IsNullOrEmpty(messageServerId))
                    {
                        group = ConnectionMode.AppServer;
                    }
                    else
                    {
                        group = ConnectionMode.UserDefined;
                    }

                    break;
                default:
                    {
                        // The warning is logged, but the result for unknown modes stays
                        // UserDefined.
                        TraceLog.Warn(AoPluginLogCategory.Default, $"Unsuported mode '{mode}' not found for MessageServer. AO tries using GroupMode{name}");
                    }
                    break;
            }

            return group;
        }

        private void ApplyServerAttributeValue(ServiceDto iDtoService, IBwRfcSystemInfo sysInfo)
        {
            // An empty Server leaves ServerGroup and SystemNumber untouched on the info object.
            if (string.IsNullOrEmpty(iDtoService.Server))
            {
                return;
            }

            // The text before the first colon becomes ServerGroup, and the last two characters of
            // the text after the last colon become SystemNumber. Example: "host:3200" gives "host"
            // and "00". Without a colon both are taken from the same string, e.g. "abc" gives
            // "abc" and "bc".
            string[] strServerSys = iDtoService.Server.Split(':');

            string server = strServerSys[0];
            string sSystem = strServerSys[strServerSys.Length - 1];
            string system = sSystem.Substring(sSystem.Length - 2, 2);

            sysInfo.ServerGroup = server;
            sysInfo.SystemNumber = system;
        }

        private RouterDto GetRouterDtoFromDictionary(string sid)
        {
            RouterDto routerDto = null;

            // Null or empty ids return null without a lookup, so services without a router fall
            // back to the message server's router.
            if ((!string.IsNullOrEmpty(sid)) && DictRouters.ContainsKey(sid))
            {
                routerDto = DictRouters[sid];
            }

            return routerDto;
        }

        private MessageServerDto GetMessageServerDtoFromDictionary(string sid)
        {
            MessageServerDto messageServerDto = null;

            // Returns null when no message server is registered under the id.
            if (DictMessageServers.ContainsKey(sid))
            {
                messageServerDto = DictMessageServers[sid];
            }

            return messageServerDto;
        }

        private SapUiLandscapeServiceCommonFieldsBase.ServiceType GetServciceDtoFromDictionaries(string serviceId, out ServiceDto serviceDto)
        {
            var serviceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.Undefined;

            // The system dictionary is checked first, so an id present in both dictionaries is
            // treated as a system, never as a favorite.
            if (DictServicesSystem.ContainsKey(serviceId))
            {
                serviceDto = DictServicesSystem[serviceId];
                serviceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.System;
            }
            else if (DictServicesReferenceFavorite.ContainsKey(serviceId))
            {
                serviceDto = DictServicesReferenceFavorite[serviceId];
                serviceType = SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite;
            }
            else
            {
                serviceDto = null;

                TraceLog.Verbose(AoPluginLogCategory.Default, "the serviceId {0} was not found in any of the following dictionaries: DictServicesSystem, DictServicesReferenceFavorite", serviceId);

            }

            return serviceType;
        }

        #endregion


        #region For testing purpose

        /// <summary>
        /// Each access wraps the live dictionary in a new read-only view; entries added later show
        /// up in views already handed out. Subclasses can read but not change the merged data.
        /// </summary>
        protected System.Collections.ObjectModel.ReadOnlyDictionary<string, ServiceDto> DictServicesSystem
        {
            get
            {
                return new System.Collections.ObjectModel.ReadOnlyDictionary<string, ServiceDto>(_commonFields.DictServicesSystem);
            }
        }

        protected System.Collections.ObjectModel.ReadOnlyDictionary<string, ServiceDto> DictServicesReferenceFavorite
        {
            get
            {
                return new System.Collections.ObjectModel.ReadOnlyDictionary<string, ServiceDto>(_commonFields.DictServicesReferenceFavorite);
            }
        }

        protected System.Collections.ObjectModel.ReadOnlyDictionary<string, MessageServerDto> DictMessageServers
        {
            get
            {
                return new System.Collections.ObjectModel.ReadOnlyDictionary<string, MessageServerDto>(_commonFields.DictMessageServers);
            }
        }

        protected System.Collections.ObjectModel.ReadOnlyDictionary<string, RouterDto> DictRouters
        {
            get
            {
                return new System.Collections.ObjectModel.ReadOnlyDictionary<string, RouterDto>(_commonFields.DictRouters);
            }
        }

        #endregion
        #region Nested Types

        /// <summary>
        /// Selects how CreateSystemInfo fills server fields and which Origin tag it assigns; chosen
        /// by GetConnectionMode from the service's mode string.
        /// </summary>
        private enum ConnectionMode
        {
            GroupServer,
            AppServer,
            UserDefined
        }

        #endregion
    }

}
