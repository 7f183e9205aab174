/*
 * Builds a tree of SAP connection destinations from landscape XML supplied by a set of parsers,
 * and exposes it as a hierarchy, as flat lookups and as a list of RFC destinations. Each public
 * query first calls CreateOpenTreeNodes, which does its work only once: it merges the services,
 * reference favorites, message servers and routers of all parsers into the dictionaries held in
 * _commonFields and collects the workspace elements. It then walks the workspaces twice, once for
 * systems under a Connections node and once for favorites under a Favorites node. Items become
 * nodes by looking up their serviceid, resolving router and message server data and building an
 * RfcDestination whose mode and SNC settings come from the service attributes. Setting the root
 * node in _commonFields marks the work as done, so label texts only take effect if set before the
 * first query.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;

using DrameVel.Cof.ConnectionService.Hierarchy;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.Rfc;
using DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces;
using DrameVel.Cof.ConnectionService.SAPUILandscape.SapUiLandscapeDTOs;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Connection.BusinessWarehouse.Rfc;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape
{
    public class SapUiLandscapeServiceAnalysisOffice : ISapUiLandscapeService
    {
        #region Constants

        /// <summary>
        /// Connection style derived from a service's mode attribute by GetConnectionMode; it
        /// selects which server fields and which Origin string CreateSystemInfo writes.
        /// </summary>
        private enum ConnectionMode
        {
            GroupServer = 0,
            AppServer = 1,
            UserDefined = 2
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Shared state for one build: the merged lookup dictionaries, the flat node maps, the list
        /// of system infos, the optional label texts and the root node whose presence means the
        /// tree has already been built.
        /// </summary>
        private SapUiLandscapeServiceCommonFields _commonFields = new SapUiLandscapeServiceCommonFields();
        /// <summary>
        /// Parsers in the order their factories were enumerated; CreateOpenTreeNodes reads them in
        /// this order, so data from earlier parsers is merged into the dictionaries first.
        /// </summary>
        private List<ISapUiLandscapeXmlParser> _xParsers = new List<ISapUiLandscapeXmlParser>();

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Asks each factory for a parser once, up front; a factory that returns null is skipped,
        /// so the list can be shorter than the input or empty, in which case the tree is built with
        /// no systems.
        /// </summary>
        public SapUiLandscapeServiceAnalysisOffice(IEnumerable<ISapUiLandscapeXmlParserCreate> parserCreates)
        {
            if (parserCreates == null)
            {
                throw new ArgumentNullException(nameof(parserCreates));
            }

            foreach (ISapUiLandscapeXmlParserCreate xParserCreate in parserCreates)
            {
                ISapUiLandscapeXmlParser xParser = xParserCreate.CreateParser();
                if (xParser != null)
                {
                    _xParsers.Add(xParser);
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Only affects the labels if called before the first query, because CreateOpenTreeNodes
        /// returns early once the root node exists.
        /// </summary>
        public void SetTextInformationForLanguageOptions(TextInformationForLanguageOptions textInformation)
        {
            _commonFields.TextInformation = textInformation;
        }

        /// <summary>
        /// Returns the live child list of the root node, which holds the Connections and Favorites
        /// nodes, or is empty when the XML yielded no systems or no workspace elements.
        /// </summary>
        public List<IDestinationNode> CreateOpenTreeNodesHierarchical()
        {
            CreateOpenTreeNodes();

            return (_commonFields.RootNode.Nodes);
        }

        /// <summary>
        /// Keys of the added entries are the node objects themselves, mapped to themselves, so the
        /// caller's dictionary is looked up by node identity rather than by unique id.
        /// </summary>
        public void CreateOpenTreeNodesForSystemsFlat(ref Dictionary<object, IDestinationNode> treeNodes)
        {
            CreateOpenTreeNodes();

            var select = _commonFields.OpenTreeNodesFlatSystem.Values
                .Select(element => new { Node = element });
            var dict = select.ToDictionary(x => (object)x.Node, y => y.Node);

            treeNodes.AddRange(dict);
        }

        /// <summary>
        /// Holds one entry for each system item met during the systems pass; favorites do not add
        /// to it, and a system referenced by several items appears once for each of them.
        /// </summary>
        public List<IDestination> GetAllSystemInfos()
        {
            CreateOpenTreeNodes();

            return (_commonFields.AllSystemInfos);
        }

        /// <summary>
        /// Systems are added before folders into a new dictionary keyed by unique id, so a folder
        /// and a system sharing an id meet inside the framework AddRange extension.
        /// </summary>
        public Dictionary<string, IDestinationNode> CreateOpenTreeNodesForSystemsAndFoldersFlat()
        {
            CreateOpenTreeNodes();

            Dictionary<string, IDestinationNode> nodes = new Dictionary<string, IDestinationNode>();
            nodes.AddRange(_commonFields.OpenTreeNodesFlatSystem);
            nodes.AddRange(_commonFields.OpenTreeNodesFlatFolders);
            return nodes;
        }

        /// <summary>
        /// Builds the same combined map as CreateOpenTreeNodesForSystemsAndFoldersFlat and merges
        /// it into the caller's dictionary, passing true to the AddRange extension.
        /// </summary>
        public void AddOpenTreeNodesForSystemsAndFolders(Dictionary<string, IDestinationNode> nodes)
        {
            Dictionary<string, IDestinationNode> createdNodes = CreateOpenTreeNodesForSystemsAndFoldersFlat();
            nodes.AddRange(createdNodes, true);
        }

        /// <summary>
        /// Matches on the id given when CreateOpenTreeNodes constructs the favorites node, not on
        /// its display name, so translated labels do not change the match; returns null when
        /// absent.
        /// </summary>
        public IDestinationNode GetFavoritesNodeFromRootNode(IEnumerable<IDestinationNode> nodes)
        {
            return nodes.Where(element => element.Id == "Favorites").FirstOrDefault();
        }

        /// <summary>
        /// Same lookup as for favorites, by the fixed id of the systems node; returns null when
        /// absent.
        /// </summary>
        public IDestinationNode GetConnectionsNodeFromRootNode(IEnumerable<IDestinationNode> nodes)
        {
            return nodes.Where(element => element.Id == "Connections").FirstOrDefault();
        }

        #endregion

        #region Private methods

        private void CreateOpenTreeNodes()
        {
            // Called at the start of every public query, so this trace entry appears even when the
            // cached tree is reused.
            TraceLog.Info(FrameworkLogCategory.Default, "Entering CreateOpenTreeNodes");

            // The root node serves as the "already built" flag; because it is set before the
            // empty-data returns below, a landscape without systems is also built only once and
            // stays empty.
            if (_commonFields.RootNode != null)
            {
                // no open tree nodes to create, because a prior call of this method
                // has already created the open tree nodes
                return;
            }

            // default visually for FavoritesRootNode
            string favoriteText = "Favorites";

            // default visually for SystemsRootNode
            string connectionText = "Connections";

            // Both texts are taken together from the supplied options; without options the fixed
            // English labels are kept.
            if (_commonFields.TextInformation != null)
            {
                favoriteText = _commonFields.TextInformation.FavoriteText;
                connectionText = _commonFields.TextInformation.ConnectionText;
            }

            // One converter is reused for all parsers; each Setup call returns a fresh dictionary
            // for one parser plus the set of keys that appeared more than once in its data.
            SAPUILandscapeXmlToDto xDto = new SAPUILandscapeXmlToDto();

            List<XElement> listXml = new List<XElement>();

            TraceLog.Info(FrameworkLogCategory.Default, "Number of parsers: {0}", _xParsers.Count);

            // outer loop, read from xml file
            foreach (ISapUiLandscapeXmlParser xParser in _xParsers)
            {
                // Services data feeds two dictionaries, systems and reference favorites, which
                // GetServciceDtoFromDictionaries later checks in that order.
                XElement servicesData = xParser.GetServicesData();

                // inner loop, for all elements of a particular xml file
                Dictionary<string, ServiceDto> dictServicesSystem = xDto.SetupServicesSystemDict(servicesData, out HashSet<string> dictServicesSystemDuplicates);
                // Merged into the shared dictionary across parsers; lookups later see the merged
                // result, not the data of a single parser.
                _commonFields.DictServicesSystem.AddRange(dictServicesSystem, true);

                if (dictServicesSystemDuplicates.Count > 0)
                {
                    // concatenate keys
                    string duplicateMessage = ConcatenateDuplicateUuidsForMessage(dictServicesSystemDuplicates);
                }

                // Reference favorites are kept apart from systems; ResolveReferenceToSystem later
                // follows their Link into the systems dictionary.
                Dictionary<string, ServiceDto> dictServicesReferenceFavorite = xDto.SetupServicesReferenceFavoriteDict(servicesData, out HashSet<string> dictServicesReferenceFavoriteDuplicates);
                _commonFields.DictServicesReferenceFavorite.AddRange(dictServicesReferenceFavorite, true);

                if (dictServicesReferenceFavoriteDuplicates.Count > 0)
                {
                    // concatenate keys
                    string duplicateMessage = ConcatenateDuplicateUuidsForMessage(dictServicesReferenceFavoriteDuplicates);
                    TraceLog.Warn(FrameworkLogCategory.Default, "The following keys occurred more than once within the siblings for favorites: {0}!", duplicateMessage);
                }

                XElement wMessageServerData = xParser.GetMessageServerData();
                Dictionary<string, MessageServerDto> dictMessageServers = xDto.SetupMessageServersDict(wMessageServerData, out HashSet<string> dictMessageServersDuplicates);
                _commonFields.DictMessageServers.AddRange(dictMessageServers, true);

                if (dictMessageServersDuplicates.Count > 0)
                {
                    string duplicateMessage = ConcatenateDuplicateUuidsForMessage(dictMessageServersDuplicates);
                    TraceLog.Warn(FrameworkLogCategory.Default, "The following keys occurred more than once within the siblings for message servers: {0}!", duplicateMessage);
                }

                XElement wRoutersData = xParser.GetRoutersData();
                Dictionary<string, RouterDto> dictRouters = xDto.SetupRoutersDict(wRoutersData, out HashSet<string> dictRoutersDuplicates);
                _commonFields.DictRouters.AddRange(dictRouters, true);

                if (dictRoutersDuplicates.Count > 0)
                {
                    string duplicateMessage = ConcatenateDuplicateUuidsForMessage(dictRoutersDuplicates);
                    TraceLog.Warn(FrameworkLogCategory.Default, "The following keys occurred more than once within the siblings for routers: {0}!", duplicateMessage);
                }

                // Workspace elements from all parsers are pooled, so the count checked below is
                // over all files together, not per file.
                List<XElement> wWorkspaceElements = xParser.GetWorkspaceData();
                listXml.AddRange(wWorkspaceElements);
            }

            // root node: "root *", Id="Nodes"
            DestinationNode rootNode = new DestinationNode("Nodes", DestinationNodeType.HierarchyNode, "");

            // "no open tree node": Id="Connections"
            DestinationNode systemsRootNode = new DestinationNode("Connections", DestinationNodeType.HierarchyNode, "")
            {
                Name = connectionText
            };

            // Favorites and Connections nodes are built even when the method returns early, but
            // are only attached to the root at the end, so an early return leaves the root without
            // children.
            DestinationNode favoritesRootNode = new DestinationNode("Favorites", DestinationNodeType.HierarchyNode, "")
            {
                Name = favoriteText
            };

            // Set before the data checks so that the caching check above holds for every outcome.
            _commonFields.RootNode = rootNode;

            // if there are no systems
            if (_commonFields.DictServicesSystem.Count == 0)
            {
                // no data from xml, non-valid connection
                return;
            }

            // if there are no xml elements
            if (listXml.Count == 0)
            {
                // no data from xml, non-valid connection
                return;
            }

            // With several workspaces each one gets its own folder below Connections and
            // Favorites, named from its name attribute; a workspace that yields no nodes for a
            // pass is left out of that pass.
            if (listXml.Count > 1)
            {
                // if we have multiple workspace nodes in one xml, then we handle each root node individually
                foreach (XElement workspaceNode in listXml)
                {
                    // iteration1: systems
                    CreateNodes(workspaceNode, systemsRootNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType.System);

                    // iteration2: favorites
                    CreateNodes(workspaceNode, favoritesRootNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite);
                }

                // If only one workspace produced nodes for a branch, its folder is dropped and its
                // children are moved up, so the tree looks the same as in the single-workspace
                // case.
                RemoveWorkspaceNodeIfOnlyOne(systemsRootNode);
                RemoveWorkspaceNodeIfOnlyOne(favoritesRootNode);
            }
            else
            {
                // we have one xml with one workspace node

                IEnumerable<XElement> xNodeElements = listXml[0].Elements();

                // iteration1: systems
                CreateHierarchy(systemsRootNode, xNodeElements, SapUiLandscapeServiceCommonFieldsBase.ServiceType.System);

                // iteration2: favorites
                CreateHierarchy(favoritesRootNode, xNodeElements, SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite);
            }

            // Connections is added before Favorites, so consumers reading by index see systems
            // first.
            rootNode.Nodes.Add(systemsRootNode);
            rootNode.Nodes.Add(favoritesRootNode);
        }

        /// <summary>
        /// Joins the keys with ", " between them and none after the last, using the count to spot
        /// the final key; for three keys a, b and c it yields "a, b, c", for an empty set an empty
        /// string; the order follows the set's enumeration.
        /// </summary>
        private string ConcatenateDuplicateUuidsForMessage(HashSet<string> messages)
        {
            StringBuilder sb = new StringBuilder();
            int n = 0;
            int messagesCount = messages.Count;
            foreach (string key in messages)
            {
                sb.Append(key);
                if (n < (messagesCount - 1))
                {
                    sb.Append(", ");
                }

                n += 1;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Works on one branch root: with exactly one child, that child is removed and its children
        /// are re-added directly to the branch root through AddChild; with zero or several children
        /// nothing changes.
        /// </summary>
        private void RemoveWorkspaceNodeIfOnlyOne(DestinationNode parentNode)
        {
            // if there is only one Node in xml, then there is one child node below the given root node this one is discarded
            if (parentNode.Nodes.Count == 1)
            {
                IDestinationNode tempNode = parentNode.Nodes[0];
                parentNode.Nodes.Remove(tempNode);
                foreach (IDestinationNode newNode in tempNode.Nodes)
                {
                    parentNode.AddChild((DestinationNode)newNode);
                }
            }
        }

        /// <summary>
        /// Builds one workspace folder for one pass; the folder's first constructor argument is the
        /// workspace name and its uuid is passed last, in the same order CreateTreeNode uses.
        /// </summary>
        private void CreateNodes(XElement workspaceNode, DestinationNode openTreeNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceType)
        {
            IEnumerable<XElement> workspaceElements = workspaceNode.Elements();

            string wsName = workspaceNode.Attribute("name").Value;
            string wsUuid = workspaceNode.Attribute("uuid").Value;

            // create the root element
            DestinationNode wsNode = new DestinationNode(wsName, DestinationNodeType.HierarchyNode, wsUuid)
            {
                Name = wsName
            };

            // Fills the folder from the workspace's direct Node and Item children, recursing into
            // nested folders.
            CreateHierarchy(wsNode, workspaceElements, serviceType);

            // Empty workspace folders are not attached, which is what lets
            // RemoveWorkspaceNodeIfOnlyOne see only workspaces that contributed nodes.
            if (wsNode.Nodes.Count > 0)
            {
                openTreeNode.AddChild(wsNode);

                wsNode.Parent = openTreeNode;
            }
        }

        /// <summary>
        /// Returns an empty string instead of null when the attribute is absent, so callers can
        /// pass the result straight to dictionary lookups and node constructors.
        /// </summary>
        private string SelectAttributeValue(string iAttributeName, System.Xml.Linq.XElement singleNodeOrItem)
        {
            if (singleNodeOrItem.Attribute(iAttributeName) != null)
            {
                return singleNodeOrItem.Attribute(iAttributeName).Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Dispatches each element by local name: "Node" becomes a folder and recurses, "Item"
        /// becomes a destination, and any other name is logged and skipped without affecting its
        /// siblings.
        /// </summary>
        private void CreateHierarchy(IDestinationNode parentNode, IEnumerable<XElement> nodesOrItems, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceTypeToProcess)
        {
            // nodeType either "Item" or "Node"
            foreach (XElement iNodeOrItem in nodesOrItems)
            {
                if (iNodeOrItem.Name == "Node")
                {
                    CreateHierarchyForNode(parentNode, serviceTypeToProcess, iNodeOrItem);
                }
                else if (iNodeOrItem.Name == "Item")
                {
                    CreateHierarchyForItem(parentNode, serviceTypeToProcess, iNodeOrItem);
                }
                else
                {
                    TraceLog.Warn(FrameworkLogCategory.Default, "the name of the node have to be 'Item' or 'Node'. It is '{0}' and is not supported due to this.", iNodeOrItem.Name.LocalName);
                }
            }
        }

        /// <summary>
        /// Handles one Item for one pass: an item is only turned into a node when its service was
        /// found in the dictionary matching the current pass, so the systems pass skips favorites
        /// and the favorites pass skips plain systems.
        /// </summary>
        private void CreateHierarchyForItem(IDestinationNode parentNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceTypeToProcess, XElement singleNodeOrItem)
        {
            // A missing serviceid attribute yields an empty id, which is looked up like any other
            // and normally ends in the not-found path.
            string serviceId = SelectAttributeValue("serviceid", singleNodeOrItem);

            // either it has been found in services or in reference favorites
            SapUiLandscapeServiceCommonFieldsBase.ServiceType getServiceFromEnum = GetServciceDtoFromDictionaries(serviceId, out ServiceDto service);

            // Items whose service is in neither dictionary produce no node and are silently
            // skipped, apart from the debug trace in the lookup.
            if (service == null)
            {
                return;
            }

            if (serviceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System && getServiceFromEnum == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System)
            {
                // Parent is set inside CreateTreeNodeWithSystemInfo, but the node must still be
                // added to the parent's list here.
                IDestinationNode tempNode = CreateTreeNodeWithSystemInfo(parentNode, service);
                parentNode.Nodes.Add(tempNode);

                IRfcDestination tempRfc = tempNode.Destination as IRfcDestination;
                // The first node seen for a unique id wins in the flat system map, while the
                // system info list below still receives every occurrence.
                if (!_commonFields.OpenTreeNodesFlatSystem.ContainsKey(tempNode.UniqueId))
                {
                    _commonFields.OpenTreeNodesFlatSystem.Add(tempNode.UniqueId, tempNode);
                }
                _commonFields.AllSystemInfos.Add(tempRfc);
            }

            // handle favorites/ reference families after the system node hierarchy was created, because in some cases reference favorites have system descriptions
            if (serviceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite && getServiceFromEnum == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite)
            {
                // A favorite is shown as a copy of the system its Link points to; when that link
                // is missing or unknown, the favorite is left out of the tree with a warning.
                ServiceDto refServiceDto = ResolveReferenceToSystem(service);

                if (refServiceDto != null)
                {
                    // Favorite nodes are only placed in the tree; they are not added to the flat
                    // maps or to the system info list.
                    IDestinationNode settingsNode = CreateTreeNodeWithSystemInfo(parentNode, refServiceDto);
                    parentNode.Nodes.Add(settingsNode);
                }
            }
        }

        /// <summary>
        /// Handles one Node element: the folder is created and filled recursively before deciding
        /// whether to attach it, so the child count check below sees the finished subtree.
        /// </summary>
        private void CreateHierarchyForNode(IDestinationNode parentNode, SapUiLandscapeServiceCommonFieldsBase.ServiceType serviceTypeToProcess, XElement singleNodeOrItem)
        {
            string name = SelectAttributeValue("name", singleNodeOrItem);
            string uuid = SelectAttributeValue("uuid", singleNodeOrItem);

            string folderName = name;
            string folderDescription = string.Empty;

            // CreateTreeNode already sets the parent reference, but the folder only becomes
            // visible once it is added to the parent's Nodes list below.
            DestinationNode tempParentNode = CreateTreeNode(parentNode, uuid, name, DestinationNodeType.HierarchyNode);
            tempParentNode.Name = folderName;
            tempParentNode.Description = folderDescription;

            IEnumerable<XElement> xItemElements = singleNodeOrItem.Elements();

            // recursive method call
            CreateHierarchy(tempParentNode, xItemElements, serviceTypeToProcess);

            // In the systems pass every folder is kept, even an empty one, and recorded in the
            // flat folder map with the first node winning for a repeated unique id.
            if (serviceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.System)
            {
                parentNode.Nodes.Add(tempParentNode);
                if (!_commonFields.OpenTreeNodesFlatFolders.ContainsKey(tempParentNode.UniqueId))
                {
                    _commonFields.OpenTreeNodesFlatFolders.Add(tempParentNode.UniqueId, tempParentNode);
                }
            }
            else if (serviceTypeToProcess == SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite)
            {
                // do not add empty "folder" nodes, because we are on the favorite branch and these folders are visible on the management branch anyway
                if (tempParentNode.Nodes.Count > 0)
                {
                    // A favorites folder is kept if anything survived below it, including a nested
                    // folder that in turn holds favorites, so empty chains are pruned from the
                    // bottom up.
                    parentNode.Nodes.Add(tempParentNode);
                }
            }
        }

        /// <summary>
        /// Sets only the parent reference; the caller is responsible for adding the node to the
        /// parent's Nodes list, so nodes can be built and then discarded.
        /// </summary>
        private DestinationNode CreateTreeNode(IDestinationNode parentNode, string uuid, string name, DestinationNodeType destinationNodeType)
        {
            DestinationNode retVal = new DestinationNode(name, destinationNodeType, uuid)
            {
                Parent = parentNode
            };

            return (retVal);
        }

        /// <summary>
        /// Builds a destination node for a service: the node gets the service name as its name and
        /// the resulting system id as its description.
        /// </summary>
        private IDestinationNode CreateTreeNodeWithSystemInfo(IDestinationNode parentNode, ServiceDto serviceDto)
        {
            string messageServerId = serviceDto.MsId;
            string systemDescription = serviceDto.Name;
            string uuid = serviceDto.UuId;
            DestinationNode treeNode = CreateTreeNode(parentNode, uuid, systemDescription, DestinationNodeType.DestinationNode);

            MessageServerDto messageServerDto = GetMessageServerDtoFromDictionary(messageServerId);

            string routerId = serviceDto.RouterId;
            string routerString = string.Empty;
            // The router is chosen from the service's own router id first; only if that finds
            // nothing is the message server's router id tried, and with neither the router string
            // stays empty.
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

            // The router string, not the router id, is passed on, so CreateSystemInfo needs no
            // access to the router dictionary.
            IRfcDestination systemInfo = CreateSystemInfo(serviceDto, messageServerDto, routerString);

            treeNode.Destination = systemInfo;

            string systemId = systemInfo.SystemId;
            string name = systemDescription;

            treeNode.Name = name;
            treeNode.Description = systemId;

            return treeNode;
        }

        /// <summary>
        /// Returns a clone of the linked system so that renaming it for the favorite leaves the
        /// shared system entry unchanged; a favorite without a name keeps the system's name.
        /// </summary>
        private ServiceDto ResolveReferenceToSystem(ServiceDto serviceDto)
        {
            string link = serviceDto.Link;
            if (string.IsNullOrEmpty(link))
            {
                TraceLog.Warn(FrameworkLogCategory.Default, "link property of iDtoService with uuid " + serviceDto.UuId + " type " + serviceDto.Type + " is not set");
                return null;
            }
            else if (!this.DictServicesSystem.ContainsKey(link))
            {
                TraceLog.Warn(FrameworkLogCategory.Default, "DictServicesSystem does not contain a system with linked from iDtoService.Link with the value {0}", link);
                return null;
            }
            
            // if the favorite has got a name, use with preference
            ServiceDto refServiceDto = (ServiceDto)this.DictServicesSystem[link].Clone();
            if (!string.IsNullOrEmpty(serviceDto.Name)) refServiceDto.Name = serviceDto.Name;
            
            return refServiceDto;
        }

        /// <summary>
        /// Maps a service and its optional message server onto a new RfcDestination; SNC, naming
        /// and uuid fields are set for every mode, and the mode decides the server fields and the
        /// Origin value.
        /// </summary>
        private IRfcDestination CreateSystemInfo(ServiceDto serviceDto, MessageServerDto messageServerDto, string routerString)
        {
            RfcDestination sysInfo = new RfcDestination();

            ConnectionMode connectionMode = GetConnectionMode(serviceDto.Mode, serviceDto.MsId, serviceDto.Name);

            // Both SNC settings default to "0" when the service leaves them empty.
            string sncQuality = "0";
            string sncNoSso = "0";
            if (!string.IsNullOrEmpty(serviceDto.SncNoSso))
            {
                sncNoSso = serviceDto.SncNoSso;
            }
            sysInfo.SncNoSso = sncNoSso;

            bool enableSncFlag = false;

            // The quality string is copied as given, but SNC is only switched on when it parses as
            // an integer above zero: "9" enables it, "0" or "abc" do not, although "abc" still
            // becomes the quality value.
            if (!string.IsNullOrEmpty(serviceDto.Sncop))
            {
                sncQuality = serviceDto.Sncop;
                if (int.TryParse(serviceDto.Sncop, out int intValue))
                {
                    // '0' is no SNC, anything greater enables SNC
                    enableSncFlag = intValue > 0;
                }
            }
            sysInfo.SncQuality = sncQuality;
            sysInfo.SapRouter = routerString;
            sysInfo.SncPartnerName = serviceDto.SncName;
            sysInfo.Description = serviceDto.Name;
            sysInfo.Name = serviceDto.Name;
            sysInfo.Uuid = serviceDto.UuId;

            // Origin takes one of six values, the mode's base name with an "_SNC" suffix when SNC
            // is enabled, for example MS_SEL_SERVER_SNC for an application server with quality 9.
            switch (connectionMode)
            {
                case ConnectionMode.GroupServer:
                    {
                        // For a group server the whole Server attribute is used as the group name,
                        // without splitting off a port or instance part.
                        sysInfo.ServerGroup = serviceDto.Server;
                        sysInfo.Origin = (enableSncFlag ? "MS_SEL_GROUPS_SNC" : "MS_SEL_GROUPS");
                        break;
                    }
                case ConnectionMode.AppServer:
                    {
                        ApplyServerAttributeValue(serviceDto, sysInfo);
                        sysInfo.Origin = (enableSncFlag ? "MS_SEL_SERVER_SNC" : "MS_SEL_SERVER");
                        break;
                    }
                case ConnectionMode.UserDefined:
                default:
                    {
                        // AO uses the same approach regardless of given mode

                        // e.g. "host:3210" or "host:sapgw10"
                        ApplyServerAttributeValue(serviceDto, sysInfo);
                        sysInfo.Origin = (enableSncFlag ? "USEREDIT_SNC" : "USEREDIT");
                        break;
                    }
            }

            // attach information from message server
            if (messageServerDto != null)
            {
                sysInfo.MessageServerName = messageServerDto.Host;
                sysInfo.MessageServerService = messageServerDto.Port;
            }


            // The message server's name takes precedence for the system id; the service's own
            // system id is used when there is no message server or its name is empty.
            if ((messageServerDto != null) && (!string.IsNullOrEmpty(messageServerDto.Name)))
            {
                // set the system id based on the message server data
                sysInfo.SystemId = messageServerDto.Name;
            }
            else
            {
                // some weird DRS systems do not have a message server
                sysInfo.SystemId = serviceDto.SystemId;
            }

            return sysInfo;
        }

        /// <summary>
        /// Maps the mode attribute: "" or "0" give GroupServer, "1" gives AppServer only when a
        /// message server id is present and UserDefined otherwise, and any other value, including
        /// null, is logged and gives UserDefined.
        /// </summary>
        private ConnectionMode GetConnectionMode(string mode, string messageServerId, string name)
        {
            ConnectionMode retValue = ConnectionMode.UserDefined;
            switch (mode)
            {
                case "":
                case "0":
                    {
                        retValue = ConnectionMode.GroupServer;
                        break;
                    }
                case "1":
                    {
                        retValue = string.IsNullOrEmpty(messageServerId) ? ConnectionMode.UserDefined : ConnectionMode.AppServer;
                        break;
                    }
                default:
                    {
                        TraceLog.Warn(FrameworkLogCategory.Default, "Unsupported mode '" + mode + "' not found for MessageServer. AO tries using GroupMode" + name);
                        break;
                    }
            }
            return retValue;
        }

        /// <summary>
        /// Splits the Server attribute on colons; the first part becomes the server group and the
        /// last two characters of the last part become the system number.
        /// </summary>
        private void ApplyServerAttributeValue(ServiceDto serviceDto, RfcDestination sysInfo)
        {
            if (string.IsNullOrEmpty(serviceDto.Server))
            {
                return;
            }

            // server can be "myServerName:myApplicationServerName"
            string[] serverNames = serviceDto.Server.Split(new[] { ':' });
            // For "host:sapgw10" this gives "host" and, from "sapgw10", the system number "10";
            // for "host:3210" it is again "10".
            string serverName = serverNames[0];
            // Without a colon the first and last parts are the same string, so "host42" gives
            // server "host42" and system number "42".
            string vAppFromServer = serverNames[serverNames.Length - 1];
            string systemNumber = vAppFromServer.Substring(vAppFromServer.Length - 2, 2);
            sysInfo.ServerGroup = serverName;
            sysInfo.SystemNumber = systemNumber;
        }

        /// <summary>
        /// Empty or null ids and unknown ids both return null, which CreateTreeNodeWithSystemInfo
        /// treats as "no router".
        /// </summary>
        private RouterDto GetRouterDtoFromDictionary(string sid)
        {
            RouterDto retVal = null;
            if (!string.IsNullOrEmpty(sid) && DictRouters.ContainsKey(sid))
            {
                retVal = DictRouters[sid];
            }
            return retVal;
        }

        /// <summary>
        /// Returns null for an id that is not in the merged message server dictionary; callers then
        /// fall back to service data.
        /// </summary>
        private MessageServerDto GetMessageServerDtoFromDictionary(string sid)
        {
            MessageServerDto retVal = null;
            if (DictMessageServers.ContainsKey(sid))
            {
                retVal = DictMessageServers[sid];
            }
            return retVal;
        }

        /// <summary>
        /// Systems are checked before reference favorites, so an id present in both is always
        /// treated as a system; the out value is null exactly when Undefined is returned.
        /// </summary>
        private SapUiLandscapeServiceCommonFieldsBase.ServiceType GetServciceDtoFromDictionaries(string serviceId, out ServiceDto serviceDto)
        {
            SapUiLandscapeServiceCommonFieldsBase.ServiceType retVal = SapUiLandscapeServiceCommonFieldsBase.ServiceType.Undefined;
            if (DictServicesSystem.ContainsKey(serviceId))
            {
                serviceDto = DictServicesSystem[serviceId];
                retVal = SapUiLandscapeServiceCommonFieldsBase.ServiceType.System;
            }
            else if (DictServicesReferenceFavorite.ContainsKey(serviceId))
            {
                serviceDto = DictServicesReferenceFavorite[serviceId];
                retVal = SapUiLandscapeServiceCommonFieldsBase.ServiceType.ReferenceFavorite;
            }
            else
            {
                serviceDto = null;
                TraceLog.Debug(FrameworkLogCategory.Default, "the serviceId {0} was not found in any of the following dictionaries: DictServicesSystem, DictServicesReferenceFavorite", serviceId);
            }
            return retVal;
        }

        /// <summary>
        /// Each access wraps the live shared dictionary in a new read-only view, so later merges
        /// are visible through it, but callers cannot change the data through it.
        /// </summary>
        protected ReadOnlyDictionary<string, ServiceDto> DictServicesSystem
        {
            get
            {
                return new ReadOnlyDictionary<string, ServiceDto>(_commonFields.DictServicesSystem);
            }
        }

        protected ReadOnlyDictionary<string, ServiceDto> DictServicesReferenceFavorite
        {
            get
            {
                return new ReadOnlyDictionary<string, ServiceDto>(_commonFields.DictServicesReferenceFavorite);
            }
        }

        protected ReadOnlyDictionary<string, MessageServerDto> DictMessageServers
        {
            get
            {
                return new ReadOnlyDictionary<string, MessageServerDto>(_commonFields.DictMessageServers);
            }
        }

        protected ReadOnlyDictionary<string, RouterDto> DictRouters
        {
            get
            {
                return new ReadOnlyDictionary<string, RouterDto>(_commonFields.DictRouters);
            }
        }

        #endregion
    }
}
