/*
 * Builds the tree of systems shown by an open dialog. GetTopLevelNodes collects the root nodes: BW
 * logon entries, local files, Hana, SAC, DWC and S4 cloud systems, and an optional OSS system.
 * LoadChildren then fills a node's children on expansion, choosing a loader by the node Id. BW
 * nodes come either from a landscape service or from a logon tree XML read once in the
 * constructor, matched against logon ini entries that are read lazily and cached. Each
 * Get*TopLevelNodes call keeps its systems in a per-source list that the matching Add*TreeNodes
 * method reads later, so GetTopLevelNodes must run before those roots are expanded. Most created
 * nodes are also registered in the inherited AllNodes dictionary.
 */
using BiControls.OpenDialogs.Helpers;
using DrameVel.Cof.ConnectionService.BusinessWarehouse.SapLogonIniParsing;
using DrameVel.Cof.ConnectionService.SAPUILandscape;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    /// <summary>
    /// Browsing model whose objects are systems rather than documents. The base gets no parent, the
    /// view name "system" (the only view GetSupportedObjectViews reports) and the optional
    /// platform.
    /// </summary>
    class ConnectionsBrowsingModel : BrowsingModelBase
    {
        /// <summary>
        /// Logon tree XML read by the constructor. It stays an empty document when no load happens
        /// or the path is empty, and becomes null after a failed load; GetRootFolder and
        /// GetLostChildren both check for that null.
        /// </summary>
        private XmlDocument _sapLogonTree = new XmlDocument();

        /// <summary>
        /// Systems found by the last Get*TopLevelNodes call for each source. Each list is cleared
        /// and refilled there, and read by the matching Add*TreeNodes method when its root is
        /// expanded.
        /// </summary>
        private readonly List<ISystemInfo> _hanaSystemInfos = new List<ISystemInfo>();
        private readonly List<ISystemInfo> _sacSystemInfos = new List<ISystemInfo>();
        private readonly List<ISystemInfo> _dwcSystemInfos = new List<ISystemInfo>();
        private readonly List<ISystemInfo> _fileSystemInfos = new List<ISystemInfo>();
        private readonly List<ISystemInfo> _s4SystemInfos = new List<ISystemInfo>();

        //is fetched only once so we can use in in an openTreeNode, when this node is expanded in the UI
        //system -> remote systems
        readonly Dictionary<string, List<ISystemInfo>> _sacRemoteSystems = new Dictionary<string, List<ISystemInfo>>();

        /// <summary>
        /// Set only by PerformListRecursive, and only when the logon mode is not
        /// UseSapUiLandscapeComApi.
        /// </summary>
        private ICoSapUiLandscapeService _sapUiLandscapeService;

        /// <summary>
        /// Logon ini entries used to resolve Item elements of the logon tree and to find lost
        /// systems. Null until InitSystemInfos succeeds, and still null after a failed read, so
        /// later calls read again.
        /// </summary>
        private List<IBwRfcSystemInfo> _systemInfos;

        /// <summary>
        /// Root node Ids double as the case labels in LoadChildren, so changing one changes which
        /// Add*TreeNodes method expands that root; the *Text constants are the display
        /// descriptions.
        /// </summary>
        internal const string HanaRootNodeText = "SAP HANA";
        internal const string HanaRootNodeId = "HANA";
        internal const string SacRootNodeText = "SAP Analytics Cloud";
        internal const string SacRootNodeId = "SAC_NODE";

        /// <summary>
        /// Shared Id of every SAC remote-connections container, whatever system it belongs to; the
        /// per-system AllNodes key is the cloned SystemId with the same suffix.
        /// </summary>
        internal const string SacRemoteNodeId = "SAC_REMOTE_NODE";

        internal const string DwcRootNodeText = "SAP Datasphere";
        internal const string DwcRootNodeId = "DWC_NODE";

        internal const string S4RootNodeId = "S4_NODE";
        internal const string S4RootNodeText = "SAP S/4HANA Cloud";

        /// <summary>
        /// Reads the logon tree only when a platform is set and the mode is
        /// UseSapUiLandscapeComApi; for PlatformTypes.None or any other mode, _sapLogonTree stays
        /// an empty document.
        /// </summary>
        public ConnectionsBrowsingModel ( BrowsingObjectTypes browsingObjectTypes, PlatformTypes? platform = null )
            : base( null, browsingObjectTypes, "system", platform )
        {
            if ( Platform != PlatformTypes.None )
            {
                // Read the logon tree once
                if ( ( ( CoSession ) CnSession.Instance ).SapLogonIniHelper.SapLogonMode == SapLogonMode.UseSapUiLandscapeComApi )
                {
                    var path = ( ( CoSession ) CnSession.Instance ).SapLogonIniHelper
                                                                   .GetSapLogonTreePath();
                    // An empty path keeps the empty document, so GetRootFolder later finds no
                    // DocumentElement, logs and returns null.
                    if ( string.IsNullOrEmpty( path ) )
                    {
                        return;
                    }

                    try
                    {
                        // The using block disposes the reader from FortifiedXmlReaderFactory even
                        // when Load throws.
                        using ( XmlReader reader = FortifiedXmlReaderFactory.Create( path ) )
                        {
                            _sapLogonTree.Load( reader );
                        }
                    }
                    catch ( Exception ex )
                    {
                        // Null marks the tree as unavailable: GetRootFolder returns null, and
                        // GetBwTopLevelNodes then lists every ini entry as a lost system.
                        _sapLogonTree = null;
                        CoLogger.Write( "Not able to load SapLogonTree from " + path,
                                        ex,
                                        CoLogger.Severity.Error );
                    }
                }
            }
        }

        /// <summary>
        /// The root list is built once. A call that produced no nodes leaves TopLevelNodes empty,
        /// so the next call computes it again.
        /// </summary>
        public override List<CoOpenTreeNode> GetTopLevelNodes()
        {
            if ( TopLevelNodes.Count > 0 )
                return TopLevelNodes; // Already calculated

            CoLogger.Write( $"Preferred platform for loading Top Level nodes: {Platform} (Session={( ( CoSession ) CnSession.Instance ).PreferredPlatform})" +
                            $"BrowsingObjectTypes: {BrowsingObjectTypes}" );

            // An explicit platform wins; otherwise the session's preferred platform decides, and
            // that may itself be None. The BW and file block below runs for BW or None, for an
            // empty BrowsingObjectTypes, or for SAC unless the types are exactly SAC_NODE. For
            // example, SAC with {SAC_NODE} skips BW, SAC with {SAC_NODE, HANA} loads it, and any
            // other platform with a non-empty type set skips it.
            var executionPlatform = ( Platform != PlatformTypes.None )
                ? Platform
                : ( ( CoSession ) CnSession.Instance ).PreferredPlatform; // default

            // Determine which sources to retrieve
            if ( ( executionPlatform == PlatformTypes.BW ||
                   executionPlatform == PlatformTypes.None ||
                   !( !BrowsingObjectTypes.IsEmpty &&
                     ( executionPlatform != PlatformTypes.SAC || ( BrowsingObjectTypes.Count == 1 )
                       && BrowsingObjectTypes.FirstOrDefault( ) == SacRootNodeId) ) ) )
            {
                // True whenever the logon mode is anything other than UseSapUiLandscapeComApi.
                // GetBwTopLevelNodes then asks the landscape service for the BW hierarchy; when
                // false it reads the XML tree loaded in the constructor.
                var isUiLandscapeMode = ( ( ( CoSession ) CnSession.Instance ).SapLogonIniHelper.SapLogonMode != SapLogonMode.UseSapUiLandscapeComApi );
                CoLogger.Write( $"IsUiLandscapeMode: {isUiLandscapeMode}" );

                // Get BW Connections (always the saplogon tree or alternative, which is currently only in UI Landscape mode available)
                GetBwTopLevelNodes( isUiLandscapeMode );

                // The file root needs both this enablement flag and at least one local CSV system.
                if ( ( ( LegacyDataSourceHelper ) CrDataSourceHelper.Instance ).GetFileNodeEnablement())
                {
                    GetFileSystemTopLevelNodes( );
                }
            }

            // Hana roots depend only on the requested types, not on the platform.
            if ( BrowsingObjectTypes.Contains( HanaRootNodeId ) )
            {
                GetHanaTopLevelNodes( );
            }

            // Cloud roots are offered only for an unset or SAC platform. Each needs its Id among
            // the requested types and at least one system of that kind.
            if ( executionPlatform == PlatformTypes.None ||
                 executionPlatform == PlatformTypes.SAC )
            {
                if ( BrowsingObjectTypes.Contains( SacRootNodeId ) )
                {
                    // SAC cloud connections
                    GetSacTopLevelNodes( );
                }

                if ( BrowsingObjectTypes.Contains( DwcRootNodeId ) )
                {
                    // DWC cloud connections
                    GetDwcTopLevelNodes( );
                }

                if ( BrowsingObjectTypes.Contains( S4RootNodeId ) )
                {
                    // S/4HC
                    GetS4TopLevelNodes();
                }
            }

            // The OSS system is looked up on every build and appended last, after all per-source
            // roots.
            var ossSystem = OssHelper.TryGetOssSystemInfo( null );

            if ( ossSystem != null )
            {
                AddOssNode( ossSystem );
            }

            CoLogger.Write( $"Top Level nodes ({TopLevelNodes.Count}): {string.Join(", ", TopLevelNodes.Select(n => n.Id))}" );

            return TopLevelNodes;
        }

        /// <summary>
        /// Creates child tree nodes if the parent has not been loaded yet.
        /// </summary>
        public override void LoadChildren( CoOpenTreeNode treeNode )
        {
            // A node already loaded is left untouched, so a second expansion keeps its children.
            if ( treeNode.ChildrenLoaded )
            {
                return;
            }

            // Children are cleared before the hierarchy check. A leaf therefore always ends with
            // an empty list and, because it returns early, never gets ChildrenLoaded set.
            treeNode.Children.Clear();

            // Only hierarchical nodes might require loading
            if ( !treeNode.HierarchicalNode )
            {
                return;
            }

            // Root Ids pick a source-specific loader. Any other Id, such as a folder from the
            // logon tree, is treated as BW and expanded from the XmlNode in its InfoObject.
            switch ( treeNode.Id )
            {
                case "FILE":
                    AddFileSystemTreeNodes( treeNode );
                    break;
                case SacRootNodeId:
                    AddSacSystemTreeNodes( treeNode );
                    break;
                case HanaRootNodeId:
                    AddHanaSystemTreeNodes( treeNode );
                    break;
                case DwcRootNodeId:
                    AddDwcSystemTreeNodes( treeNode );
                    break;
                case SacRemoteNodeId:
                    AddSacRemoteSystemTreeNodes( treeNode );
                    break;
                case S4RootNodeId:
                    AddS4HcSystemTreeNodes( treeNode );
                    break;
                default:
                    AddBwConnectionNodes( treeNode );
                    break;
            }

            // Set after every branch, including the SAC remote one that returns early with a
            // warning node.
            treeNode.ChildrenLoaded = true;
        }

        /// <summary>
        /// Expands a logon tree folder: its XML child elements become child nodes. The folder with
        /// Id "Connections" also receives every ini entry the tree does not list.
        /// </summary>
        private void AddBwConnectionNodes(CoOpenTreeNode parentNode)
        {
            // BW Systems are stored as nodes in the BW Logon Tree
            var node = ( XmlNode ) parentNode.InfoObject;
            // Null for a null XmlNode or when no child becomes a node (Shortcuts and unmatched
            // Items are dropped); then no regular children are added.
            var childNodes = GetChildren( node );
            if ( childNodes != null )
            {
                foreach ( var childNode in childNodes )
                {
                    parentNode.AddChild( childNode );
                    childNode.Parent = parentNode;
                    // The first node registered under a HashKey stays; later nodes with the same
                    // key join the tree but not AllNodes.
                    if ( !AllNodes.ContainsKey( childNode.HashKey ) )
                    {
                        AllNodes.Add( childNode.HashKey, childNode );
                    }
                }
            }

            // Only the "Connections" folder gets lost systems; every other folder is finished
            // here.
            if ( parentNode.Id != "Connections" )
                return;

            {
                //OSS Lost-B-Fix: PRB0041286817 - Incorrect BW Server Logon Folder Tree
                foreach ( var childNode in GetLostChildren() )
                {
                    //Doing duplicate check before adding the child node to fit Windows client designed logic - PRB0041721307, 5210811095
                    if ( parentNode.Children.Any( x => childNode.HashKey == x.HashKey ) == false )
                    {
                        parentNode.AddChild( childNode );
                    }

                    // Parent is set even on a skipped duplicate. Its HashKey is already in
                    // AllNodes from the loop above, so such a node is neither a child nor
                    // registered.
                    childNode.Parent = parentNode;
                    {
                        if ( !AllNodes.ContainsKey( childNode.HashKey ) )
                        {
                            AllNodes.Add( childNode.HashKey, childNode );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expands a SAC remote-connections container. It resolves the remote systems of the info
        /// in InfoObject, caching them per Alias. It then lists one leaf per remote system, or a
        /// single warning leaf when there are none.
        /// </summary>
        private void AddSacRemoteSystemTreeNodes(CoOpenTreeNode sacSystemNode)
        {
            //INT0046424875: NullReferenceException in Windows BW client when browsing AO in SAC connection
            //first level below sac system, fetch remote system
            if ( !( sacSystemNode.InfoObject is ISacSystemInfo sacSystem ) )
            {
                return;
            }

            // Lookup order: systems already on the info are stored in the cache; otherwise a
            // cached list is reused; otherwise the system is connected once and its live
            // connection is asked.
            if ( sacSystem.RemoteSystems?.Any() == true )
            {
                _sacRemoteSystems[ sacSystem.Alias ] = sacSystem.RemoteSystems;
            }
            else
            {
                if ( _sacRemoteSystems.TryGetValue( sacSystem.Alias, out var remoteSystems ) )
                {
                    sacSystem.RemoteSystems = remoteSystems;
                }
                else
                {
                    // Connects with the container's info, then looks the connection up by Alias. A
                    // missing connection raises CrLogonException with AUTHENTICATION_FAILED and
                    // nothing is cached, so LoadChildren does not mark the node and a later
                    // expansion connects again.
                    CoConnectionInfo connectionInfo =
                        new CoConnectionInfo( sacSystem );
                    CnSession.Instance.ConnectionManager.Connect( connectionInfo, null );
                    var name = sacSystem.Alias;

                    var getHttpSystem = CnSession.Instance.ConnectionManager.GetConnection( name )                               ?? throw new CrLogonException( LogonErrorType.AUTHENTICATION_FAILED );
                    var getSacSystem = getHttpSystem as SacConnection;
                    ISacSystemInfo getSystemInfo = getSacSystem?.SystemInfo as ISacSystemInfo;
                    // A connection that is not a SacConnection, or whose info has no remote
                    // systems, yields an empty list. That empty list is cached too, so later
                    // expansions with this Alias show the warning without connecting again.
                    sacSystem.RemoteSystems = getSystemInfo?.RemoteSystems ?? new List<ISystemInfo>( );

                    _sacRemoteSystems[ sacSystem.Alias ] = sacSystem.RemoteSystems;
                }
            }
            // Clearing again drops anything added since LoadChildren cleared the list.
            // ChildrenLoaded stays false here until the remote systems are listed, though
            // LoadChildren sets it after the warning path as well.
            sacSystemNode.Children.Clear();
            sacSystemNode.ChildrenLoaded = false;
            if ( sacSystem.RemoteSystems == null || !sacSystem.RemoteSystems.Any() )
            {
                // Add a warning node instead of a subnode so that the user knows why the SAC cloud system doesn't expand
                var noLiveConSuffix = CoLanguageOptions.GetLocalizedText( "tnt.NoLiveConsAvailable", $"No Live Data Connections available" );
                // The warning leaf has no InfoObject, so it carries no system to open; its
                // description is the localized text.
                var warningNode = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( "No Live Connections available", false, string.Empty)
                {
                }, noLiveConSuffix, string.Empty );
                sacSystemNode.AddChild( warningNode );
                return;
            }
            // Create system tree nodes for each SAC logon entry
            foreach ( var systemInfo in sacSystem.RemoteSystems )
            {
                // Remote systems get their SystemName as Id and technical name, and are not
                // registered in AllNodes.
                var childNode = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( systemInfo.SystemName , false, string.Empty)
                {
                    InfoObject = systemInfo,
                    Icon = CoSharedImageList.DataSourceEnum.Server,
                    Parent = sacSystemNode
                }, systemInfo.SystemDescription, systemInfo.SystemName );
                sacSystemNode.AddChild( childNode );
            }

            sacSystemNode.Icon = CoSharedImageList.DataSourceEnum.Server;
            sacSystemNode.ChildrenLoaded = true; // Prevent recursive population
        }
        
        /// <summary>
        /// Before the base walk, the landscape service adds nodes for its systems and folders to
        /// AllNodes. This happens only in modes other than UseSapUiLandscapeComApi, the same
        /// condition under which GetBwTopLevelNodes uses that service.
        /// </summary>
        protected override void PerformListRecursive( List<CoOpenTreeNode> topLevelNodes, Dictionary<object, CoOpenTreeNode> treeNodes )
        {
            var landscapeInfoProvider = ( ( CoSession ) CnSession.Instance ).SapLogonIniHelper;
            if ( landscapeInfoProvider.SapLogonMode != SapLogonMode.UseSapUiLandscapeComApi )
            {
                _sapUiLandscapeService = landscapeInfoProvider.CreateSapUiLandscapeService();
                _sapUiLandscapeService.AddOpenTreeNodesForSystemsAndFolders( AllNodes );
            }

            base.PerformListRecursive( topLevelNodes, treeNodes );
        }

        /// <summary>
        /// Adds the SAC root only if the data source helper returns at least one ISacSystemInfo;
        /// the list kept here is what AddSacSystemTreeNodes expands later.
        /// </summary>
        private void GetSacTopLevelNodes()
        {
            bool sysInfoActive = false;
            _sacSystemInfos.Clear();
            var sacSysInfo = CrDataSourceHelper.Instance.GetCloudSystems<ISacSystemInfo>();

            if (sacSysInfo != null && sacSysInfo.Count > 0 )
            {
                _sacSystemInfos.AddRange(sacSysInfo);
                if (_sacSystemInfos.Count > 0)
                {
                    sysInfoActive = true;
                }
            }

            if ( !sysInfoActive )
            {
                return;
            }

            var hanaRootNode = ConnectionsControlHelper.WithProperties(new CoOpenTreeNode(SacRootNodeId, true, string.Empty), SacRootNodeText, string.Empty);

            TopLevelNodes.Add(hanaRootNode);
            AllNodes.Add(hanaRootNode.HashKey, hanaRootNode);
        }

        /// <summary>
        /// Same pattern as GetSacTopLevelNodes, for IDwcSystemInfo systems and the DwcRootNodeId
        /// root.
        /// </summary>
        private void GetDwcTopLevelNodes()
        {
            bool sysInfoActive = false;
            _dwcSystemInfos.Clear();
            var dwcSysInfo = CrDataSourceHelper.Instance.GetCloudSystems<IDwcSystemInfo>();

            if ( dwcSysInfo != null && dwcSysInfo.Count > 0)
            {
                _dwcSystemInfos.AddRange(dwcSysInfo);

                if (_dwcSystemInfos.Count > 0)
                {
                    sysInfoActive = true;
                }
            }

            if ( !sysInfoActive )
            {
                return;
            }

            var hanaRootNode = ConnectionsControlHelper.WithProperties(new CoOpenTreeNode(DwcRootNodeId, true, string.Empty), DwcRootNodeText, string.Empty);

            TopLevelNodes.Add(hanaRootNode);
            AllNodes.Add(hanaRootNode.HashKey, hanaRootNode);
        }

        /// <summary>
        /// S4 systems are the cloud systems of type IBwWsSystemInfo; a null or empty result adds no
        /// root.
        /// </summary>
        private void GetS4TopLevelNodes()
        {
            _s4SystemInfos.Clear();
            var s4SysInfo = CrDataSourceHelper.Instance.GetCloudSystems<IBwWsSystemInfo>();

            if (s4SysInfo is null || !s4SysInfo.Any())
            {
                return;
            }

            _s4SystemInfos.AddRange(s4SysInfo);

            var rootNode = ConnectionsControlHelper.WithProperties(new CoOpenTreeNode(S4RootNodeId, true, string.Empty), S4RootNodeText, string.Empty);

            TopLevelNodes.Add(rootNode);

            AllNodes.Add(rootNode.HashKey, rootNode);
        }

        /// <summary>
        /// Hana systems come from the INA list when HanaConfiguration UseIna is set, otherwise from
        /// the local ODBC list. Either way the root appears only for a non-empty result.
        /// </summary>
        private void GetHanaTopLevelNodes()
        {
            bool sysInfoActive = false;
            _hanaSystemInfos.Clear();
            List<ISystemInfo> hanaSystems;
            if (HanaConfiguration.Instance.UseIna.Value)
                hanaSystems = CrDataSourceHelper.Instance.GetLocalInaSystems( );
            else
                hanaSystems = ( ( LegacyDataSourceHelper ) CrDataSourceHelper.Instance ).GetLocalOdbcHanaSystems();

            if (  hanaSystems != null && hanaSystems.Count > 0 )
            {
                _hanaSystemInfos.AddRange( hanaSystems );
                if (_hanaSystemInfos.Count > 0)
                {
                    sysInfoActive = true;
                }
            }

            if ( !sysInfoActive )
            {
                return;
            }
            var hanaRootNode = ConnectionsControlHelper.WithProperties(new CoOpenTreeNode(HanaRootNodeId, true, string.Empty), HanaRootNodeText, string.Empty);

            TopLevelNodes.Add( hanaRootNode );
            AllNodes.Add( hanaRootNode.HashKey, hanaRootNode );
        }

        /// <summary>
        /// The file root uses the literal Id "FILE", which is also its case label in LoadChildren,
        /// and "FILE" as its description.
        /// </summary>
        private void GetFileSystemTopLevelNodes()
        {
            bool sysInfoActive = false;
            _fileSystemInfos.Clear();
            var fileSysInfo = ( ( LegacyDataSourceHelper ) CrDataSourceHelper.Instance ).GetLocalFileCSVSystems();

            if ( fileSysInfo != null && fileSysInfo.Count > 0 )
            {
                _fileSystemInfos.AddRange( fileSysInfo );
                if ( _fileSystemInfos.Count > 0 )
                {
                    sysInfoActive = true;
                }
            }

            if ( !sysInfoActive )
            {
                return;
            }

            var fileRootNode = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( "FILE", true, string.Empty ), "FILE", string.Empty );

            TopLevelNodes.Add( fileRootNode );
            AllNodes.Add( fileRootNode.HashKey, fileRootNode );
        }

        /// <summary>
        /// Fills the BW part of the root list from one of three places: the landscape service
        /// hierarchy, the children of the logon tree's Nodes element, or, when the tree has no
        /// usable Nodes element, the ini entries as lost systems.
        /// </summary>
        private void GetBwTopLevelNodes( bool isUiLandscapeMode )
        {
            if ( isUiLandscapeMode )
            {
                var hierarchicalNodes = ( ( CoSession ) CnSession.Instance ).SapLogonIniHelper
                                                                            .CreateSapUiLandscapeService()
                                                                            .CreateOpenTreeNodesHierarchical();
                CoLogger.Write( $"NodesHierarchical.Count: {hierarchicalNodes.Count}" );
                TopLevelNodes.AddRange( hierarchicalNodes );
                // Keys already in AllNodes keep their first node.
                AddToAllNodes( hierarchicalNodes );
                return;
            }

            var rootFolder = GetRootFolder();
            if ( rootFolder != null )
            {
                var children = GetChildren( ( XmlNode ) rootFolder.InfoObject );
                if ( children != null )
                {
                    TopLevelNodes.AddRange( children );
                    AddToAllNodes( children );
                }
                // With a root folder present nothing else is added, even if it yields no children.
                return;
            }

            // These lost-system nodes are added to TopLevelNodes only, not to AllNodes.
            var lostChildren = GetLostChildren();
            TopLevelNodes.AddRange( lostChildren );
        }

        /// <summary>
        /// Appends a leaf for the OSS system, using its SystemId as Id and description and its
        /// SystemName as the second property.
        /// </summary>
        private void AddOssNode( IBwRfcSystemInfo ossSystemInfo )
        {
            CoLogger.Write( "Adding OSS node to tree..." );

            var ossNode = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( ossSystemInfo.SystemId, false, string.Empty )
            {
                InfoObject = ossSystemInfo
            }, ossSystemInfo.SystemId, ossSystemInfo.SystemName );

            TopLevelNodes.Add( ossNode );

            // An entry already registered under the same HashKey is replaced, so AllNodes returns
            // the OSS node for that key.
            if ( AllNodes.ContainsKey( ossNode.HashKey ) )
            {
                AllNodes.Remove( ossNode.HashKey );
            }

            AllNodes.Add( ossNode.HashKey, ossNode );
        }

        /// <summary>
        /// Registers nodes by HashKey, keeping the existing entry when a key repeats.
        /// </summary>
        private void AddToAllNodes( List<CoOpenTreeNode> children )
        {
            foreach ( var osTreeNode in children )
            {
                if ( !AllNodes.ContainsKey( osTreeNode.HashKey ) )
                {
                    AllNodes.Add( osTreeNode.HashKey, osTreeNode );
                }
            }
        }

        /// <summary>
        /// Lists the Hana systems saved by GetHanaTopLevelNodes as leaves under the Hana root.
        /// </summary>
        private void AddHanaSystemTreeNodes( CoOpenTreeNode parentTreeNode )
        {
            foreach ( var systemInfo in _hanaSystemInfos )
            {
                // A system is skipped and logged when its SystemId is already a key of AllNodes;
                // new nodes are stored under node.HashKey.
                if ( AllNodes.ContainsKey( systemInfo.SystemId ) )
                {
                    //logging
                    CoLogger.Write( "Duplicate HANA system Id " + systemInfo.SystemId, CoLogger.Severity.Error );
                    continue;
                }

                {
                    var node = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( systemInfo.SystemId, false, string.Empty )
                    {
                        InfoObject = systemInfo,
                        Icon = CoSharedImageList.DataSourceEnum.Server,
                        Parent = parentTreeNode
                    }, systemInfo.SystemDescription, systemInfo.SystemName );

                    parentTreeNode.AddChild( node );
                    AllNodes.Add( node.HashKey, node );
                }
            }

            parentTreeNode.ChildrenLoaded = true;
        }

        /// <summary>
        /// Lists the SAC systems as leaves. Outside the SAC platform, each system enabled for live
        /// data connections is followed by a hierarchical container whose children are its remote
        /// systems.
        /// </summary>
        private void AddSacSystemTreeNodes( CoOpenTreeNode parentTreeNode )
        {
            foreach ( var systemInfo in _sacSystemInfos )
            {
                if ( AllNodes.ContainsKey( systemInfo.SystemId ) )
                {
                    //logging
                    CoLogger.Write( "Duplicate SAC system Id " + systemInfo.SystemId, CoLogger.Severity.Error );
                    continue;
                }

                {
                    var node = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( systemInfo.SystemId, false, string.Empty )
                    {
                        InfoObject = systemInfo,
                        Icon = CoSharedImageList.DataSourceEnum.Server,
                        Parent = parentTreeNode
                    }, systemInfo.SystemDescription, systemInfo.SystemName );
                    parentTreeNode.AddChild( node );
                    AllNodes.Add( node.HashKey, node );

                    // The container is built from a clone, so the original info keeps its SystemId
                    // and flags. Only the clone is marked as a container, and it points back to
                    // the original through SystemInfoProvider.
                    if ( !( PlatformTypes.SAC == Platform ) && systemInfo is ISacSystemInfo sacInfo &&
                         sacInfo.EnabledForLiveDataConnections )
                    {
                        if ( ( ( ICloneable ) sacInfo ).Clone() is ISacSystemInfo sacInfoRemote )
                        {
                            sacInfoRemote.IsLiveDataConnectionsContainer = true;
                            sacInfoRemote.SystemInfoProvider = sacInfo;
                            // For example, SystemId "ABC" gives "ABC_SAC_REMOTE_NODE", which
                            // becomes the container's AllNodes key.
                            sacInfoRemote.SystemId = sacInfo.SystemId + "_SAC_REMOTE_NODE";

                            // A missing connection manager stops the whole expansion with
                            // InvalidOperationException.
                            var connectionManager = CnSession.Instance.GetConnectionManager();
                            if ( connectionManager == null )
                                throw new InvalidOperationException("No connection manager" );
                            connectionManager.SetSystemRuntimeId( sacInfoRemote );
                            // If a live connection already exists for the alias and knows remote
                            // systems, they are copied onto the clone. AddSacRemoteSystemTreeNodes
                            // then caches and lists them without connecting.
                            var livesac = connectionManager.GetConnection(sacInfoRemote.Alias)?.SystemInfo;
                            if (livesac is ISacSystemInfo cs)
                            {
                                if (cs.RemoteSystems != null && cs.RemoteSystems.Any())
                                {
                                    sacInfoRemote.RemoteSystems = cs.RemoteSystems;
                                }
                            }
                            //Enabled INT0043512765   : Error message while opening the SAC webpage in LiveDataConnection
                            var title = CoLanguageOptions.GetLocalizedText( "lbl.SacCon.LiveConsPostfix" , $"- Remote Connections" );
                            // For the description "Sales" and the fallback text, this gives "Sales
                            // - Remote Connections".
                            var liveConTitle = $"{sacInfo.SystemDescription} {title}";
                            // Every container shares the Id SacRemoteNodeId, which routes its
                            // expansion in LoadChildren to AddSacRemoteSystemTreeNodes.
                            var liveConNode = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( SacRemoteNodeId , true , string.Empty )
                            {
                                InfoObject = sacInfoRemote,
                                Icon = CoSharedImageList.DataSourceEnum.Server,
                                Parent = parentTreeNode
                            }, liveConTitle, sacInfoRemote.SystemName );
                            liveConNode.PlaceHierarchicalNodeAtTopWhenSorted = false;
                            parentTreeNode.AddChild( liveConNode );
                            // Registered under the suffixed SystemId rather than its HashKey.
                            AllNodes.Add( sacInfoRemote.SystemId , liveConNode );
                        }
                    }
                }
            }

            parentTreeNode.ChildrenLoaded = true;
        }

        /// <summary>
        /// Lists DWC systems as leaves, with the same SystemId duplicate test as the Hana and SAC
        /// loaders.
        /// </summary>
        private void AddDwcSystemTreeNodes( CoOpenTreeNode parentTreeNode )
        {
            foreach ( var systemInfo in _dwcSystemInfos)
            {
                if ( AllNodes.ContainsKey( systemInfo.SystemId ) )
                {
                    //logging
                    CoLogger.Write( "Duplicate DWC system Id " + systemInfo.SystemId, CoLogger.Severity.Error );
                    continue;
                }

                {
                    var node = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( systemInfo.SystemId, false, string.Empty )
                    {
                        InfoObject = systemInfo,
                        Icon = CoSharedImageList.DataSourceEnum.Server,
                        Parent = parentTreeNode
                    }, systemInfo.SystemDescription, systemInfo.SystemName );

                    parentTreeNode.AddChild(node);
                    AllNodes.Add(node.HashKey, node);
                }
            }

            parentTreeNode.ChildrenLoaded = true;
        }

        /// <summary>
        /// Lists S4 systems. An empty list returns before ChildrenLoaded is set here; LoadChildren
        /// then sets it anyway.
        /// </summary>
        private void AddS4HcSystemTreeNodes(CoOpenTreeNode parentTreeNode)
        {
            if (_s4SystemInfos.Count < 1)
            {
                return;
            }

            foreach (var systemInfo in _s4SystemInfos)
            {
                // The Id joins description and SystemId; for example "Prod" and "S4X" give
                // "Prod_S4X". Two entries with equal SystemId but different descriptions therefore
                // both appear.
                var node = ConnectionsControlHelper.WithProperties(new CoOpenTreeNode($"{systemInfo.SystemDescription}_{systemInfo.SystemId}", false, string.Empty)
                {
                    InfoObject = systemInfo,
                    Icon = CoSharedImageList.DataSourceEnum.Server,
                    Parent = parentTreeNode
                }, systemInfo.SystemDescription, systemInfo.SystemName);

                var key = node.HashKey;
                // Unlike the other loaders, the duplicate test runs on the built node's HashKey
                // before the node is attached.
                if (AllNodes.ContainsKey(key))
                {
                    //logging
                    CoLogger.Write("Duplicate S/4HC system Id " + systemInfo.SystemId, CoLogger.Severity.Error);
                    continue;
                }

                parentTreeNode.AddChild(node);
                AllNodes.Add(node.HashKey, node);
            }

            parentTreeNode.ChildrenLoaded = true;
        }

        /// <summary>
        /// Lists local file systems under the FILE root, skipping and logging any SystemId already
        /// in AllNodes.
        /// </summary>
        private void AddFileSystemTreeNodes( CoOpenTreeNode parentTreeNode )
        {
            foreach ( var systemInfo in _fileSystemInfos )
            {
                if ( AllNodes.ContainsKey( systemInfo.SystemId ) )
                {
                    //logging
                    CoLogger.Write( "Duplicate File system Id " + systemInfo.SystemId, CoLogger.Severity.Error );
                    continue;
                }

                var node = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( systemInfo.SystemId , false, string.Empty )
                {
                    InfoObject = systemInfo,
                    Icon = CoSharedImageList.DataSourceEnum.Server,
                    Parent = parentTreeNode
                }, systemInfo.SystemDescription, systemInfo.SystemName );

                parentTreeNode.AddChild( node );
                AllNodes.Add( node.HashKey, node );
            }

            parentTreeNode.ChildrenLoaded = true;
        }

        /// <summary>
        /// Returns a hierarchical node for the tree's Nodes element. It returns null when the tree
        /// is null, has no root element, or lacks that element.
        /// </summary>
        public override CoOpenTreeNode GetRootFolder()
        {
            if ( _sapLogonTree == null )
            {
                return null;
            }
            
            var nodesNodeList = _sapLogonTree.DocumentElement?.SelectSingleNode( "Nodes" );
            if ( nodesNodeList == null )
            {
                CoLogger.Write( "mSapLogonTree exists but 'Nodes' element has not been found!" );
                return null;
            }

            var treeNode = GetTreeNode( nodesNodeList );
            return treeNode;
        }

        /// <summary>
        /// Only the "system" view, whatever the browsing mode.
        /// </summary>
        public override List<string> GetSupportedObjectViews( BrowsingModes browsingMode )
        {
            var retVal = new List<string>
            {
                "system"
            };
            return retVal;
        }

        /// <summary>
        /// The model is read-only: nothing can be saved into its root and no object can be
        /// modified.
        /// </summary>
        public override bool CanRootFolderSaveObjects()
        {
            return false;
        }

        public override bool CanModifyObjects()
        {
            return false;
        }

        /// <summary>
        /// Systems are only listed here; no object is created, changed or deleted through this model.
        /// </summary>
        public override string CreateObject(string objectName, string objectType, object infoObject)
        {
            throw new NotSupportedException();
        }

        public override string CreateObject(string objectName, string objectType, object infoObject, CoOpenTreeNode parentNode, long size)
        {
            throw new NotSupportedException();
        }

        public override void UpdateNode(CoOpenTreeNode node)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteNode(CoOpenTreeNode node)
        {
            throw new NotSupportedException();
        }

        public override List<CoOpenTreeNode> Search(CrSearchArguments searchArgs)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Every object has the model's single view type, whatever its Id.
        /// </summary>
        public override string GetObjectViewType(string objectId)
        {
            return BrowsingObjectView;
        }

        /// <summary>
        /// An object's Id is its name; type and location are ignored.
        /// </summary>
        public override string GetObjectId(string objectName, string objectType, string serverLocation)
        {
            return objectName;
        }

        /// <summary>
        /// Reports no object as existing and never a different extension.
        /// </summary>
        public override bool ObjectExists(string objectName, string extension, List<CoOpenTreeNode> objectPath, out bool differentExtension)
        {
            differentExtension = false;
            return false;
        }

        /// <summary>
        /// Returns the chain from a top-level node down to the first node whose Id equals objectId,
        /// or an empty list when nothing matches.
        /// </summary>
        public override List<CoOpenTreeNode> GetPathToRoot(string objectId)
        {
            //That routine is used to show the path on the UI
            if ( TopLevelNodes?.Any() != true )
            {
                return new List<CoOpenTreeNode>();
            }

            List<CoOpenTreeNode> objectList = new List<CoOpenTreeNode>();
            GetPathToRootInner( objectList, TopLevelNodes, objectId );
            return objectList;
        }

        #region private mathods

        /// <summary>
        /// Searches depth-first, in list order, only through Children already loaded; string.Equals
        /// compares ordinally and case-sensitively. On a match the path is built on the way back by
        /// inserting each ancestor at the front. For A &gt; B &gt; C and match "C", C is added
        /// first, then B and A are inserted, giving [A, B, C].
        /// </summary>
        private static bool GetPathToRootInner( IList<CoOpenTreeNode> list, IEnumerable<CoOpenTreeNode> nodes, string match )
        {
            foreach ( var node in nodes )
            {
                if ( string.Equals( node.Id, match ) )
                {
                    list.Add( node );
                    return true;
                }

                var children = node.Children;
                if ( !GetPathToRootInner( list, children, match ) )
                {
                    continue;
                }

                list.Insert( 0, node );
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts a folder's XML child elements into tree nodes via GetTreeNode, dropping the
        /// ones it rejects. It returns null instead of an empty list, so callers must check for
        /// null.
        /// </summary>
        private List<CoOpenTreeNode> GetChildren(XmlNode parentXmlNode)
        {
            if ( parentXmlNode == null )
            {
                return null;
            }

            var children = new List<CoOpenTreeNode>();
            foreach ( XmlNode xmlNode in parentXmlNode.ChildNodes )
            {
                var treeNode = GetTreeNode( xmlNode );
                if ( treeNode != null )
                {
                    children.Add( treeNode );
                }
            }
            if ( children.Count <= 0 )
            {
                return null;
            }

            return children;
        }

        /// <summary>
        /// the system id is not contained in connections linked list (or the connections are fetched from other sources, then the system is missing
        /// returns trees nodes constructed for the lost nodes.
        /// </summary>
        /// <returns>trees nodes constructed for the lost nodes.</returns>
        private List<CoOpenTreeNode> GetLostChildren()
        {
            // Why to find the differences between the connections from the saplogon.ini and the connection entries
            // ('Item[@name='']') inside the 'Nodes/Connections' element of the SAP Logon Tree?
            // The answer: for some cases the two sets contents may differ.
            // This routine will find those differences
            InitSystemInfos();

            // Gets one leaf per ini entry whose name is found in the tree's Connections element
            // neither plainly nor HTML-encoded.
            List<CoOpenTreeNode> lostSystemTreeNodes = new List<CoOpenTreeNode>();

            {
                // Null means reading the ini entries failed without a parser exception; then no
                // lost systems are reported.
                if ( _systemInfos == null )
                {
                    return lostSystemTreeNodes;
                }

                // With no tree this document stays empty, so every entry counts as lost.
                XDocument lSapLogonIniDocument = new XDocument( );

                if ( _sapLogonTree != null )
                {
                    var connectionsNodeList = _sapLogonTree.DocumentElement?.SelectSingleNode( "Nodes/Connections" );
                    // The Connections content is wrapped in one root because it can hold several
                    // sibling Item elements. A missing Connections element yields an empty root,
                    // so again every entry is lost.
                    lSapLogonIniDocument = XDocument.Parse( $"<root>{connectionsNodeList?.InnerXml}</root>" );
                }

                CoLogger.Write( $"GetLostChildren: number of systemInfos: {_systemInfos.Count}", CoLogger.Severity.Verbose );

                foreach ( IBwRfcSystemInfo systemInfo in _systemInfos )
                {
                    CoLogger.Write( "GetLostChildren: checking system " + systemInfo.SystemName, CoLogger.Severity.Verbose );
                    {
                        var systemNodeFound = false;
                        try
                        {
                            // Matches an Item anywhere below the wrapper whose name attribute
                            // equals the system name exactly.
                            systemNodeFound =
                                lSapLogonIniDocument.XPathSelectElements( ( "//Item[@name='" + systemInfo.SystemName + "']" ) )
                                                    .Any();
                        }
                        catch (XPathException e)
                        {
                            // A failed query is logged and counts as not found, so the encoded
                            // lookup below still runs.
                            CoLogger.Write(
                                            $"Executing lDocument.XPathSelectElements( searching for SystemInfo with SystemName {systemInfo.SystemName} did not succeed ",
                                            CoLogger.Severity.Error );
                        }

                        if ( systemNodeFound )
                        {
                            CoLogger.Write( "GetLostChildren: system " + systemInfo.SystemName +
                                            " contained in connections of SapLogonTree", CoLogger.Severity.Verbose );
                            continue;
                        }
                        // The tree can hold names HTML-encoded. For example, "A&B" is looked up a
                        // second time as "A&amp;B" before the system is reported as lost.
                        var encodedSystemName = HttpUtility.HtmlEncode(systemInfo.SystemName);
                        if ( !lSapLogonIniDocument.XPathSelectElements( ( "//Item[@name='" + encodedSystemName + "']" ) )
                                                  .Any() )
                        {
                            // Lost nodes have no Parent yet; AddBwConnectionNodes sets it, while
                            // GetBwTopLevelNodes keeps them at top level.
                            CoOpenTreeNode treeNode = CreateOpenTreeNodeFromSystemInfo( systemInfo );
                            lostSystemTreeNodes.Add( treeNode );
                            CoLogger.Write( "GetLostChildren: added system " + systemInfo.SystemName + " to LostSystemTreeNodes", CoLogger.Severity.Verbose );
                        }
                        else
                        {
                            // The system name is sometimes contained encoded in the SAP Logon Tree.
                            CoLogger.Write( "GetLostChildren: system " + systemInfo.SystemName +
                                            " contained encoded in connections of SapLogonTree", CoLogger.Severity.Verbose );
                            continue;
                        }
                    }
                }
            }
            CoLogger.Write(
                            $"GetLostChildren: number of LostSystemTreeNodes: {lostSystemTreeNodes.Count}",
                            CoLogger.Severity.Verbose );

            return lostSystemTreeNodes;
        }

        /// <summary>
        /// Builds a leaf for a lost system: Id and description are the SystemName, and the second
        /// property is the SystemId.
        /// </summary>
        private static CoOpenTreeNode CreateOpenTreeNodeFromSystemInfo( IBwRfcSystemInfo sysInfo )
        {
            return ConnectionsControlHelper.WithProperties( new CoOpenTreeNode( sysInfo.SystemName , false , string.Empty )
            {
                InfoObject = sysInfo,
                Icon = CoSharedImageList.DataSourceEnum.Server,
            }, sysInfo.SystemName, sysInfo.SystemId );
        }

        /// <summary>
        /// Maps one logon tree element to a node. Shortcuts elements and their subtree are dropped,
        /// and Item elements become server leaves bound to an ini entry. Any other element becomes
        /// a folder whose InfoObject is the XmlNode that LoadChildren expands later.
        /// </summary>
        private CoOpenTreeNode GetTreeNode( XmlNode xmlNode )
        {
            if ( xmlNode.Name == "Shortcuts" )
            {
                return null;
            }

            string nodeName = xmlNode.Name;
            string systemId = string.Empty;
            object infoObject = xmlNode;
            // The name attribute, when present, replaces the element name as Id and description:
            // <Folder name="Prod"> gives Id "Prod", and a nameless <Nodes> gives "Nodes".
            if ( xmlNode.Attributes?[ "name" ] != null )
            {
                nodeName = xmlNode.Attributes[ "name" ].Value;
            }

            var isHierarchicalNode = true;
            if ( xmlNode.Name == "Item" )
            {
                isHierarchicalNode = false;
                // An Item without a matching ini entry returns null and so never shows in the
                // tree.
                var systemInfo = GetSystemInfo( xmlNode );
                infoObject = systemInfo;
                if ( systemInfo != null )
                {
                    systemId = systemInfo.SystemId;
                }
                else
                {
                    return null;
                }
            }

            var resultNode = ConnectionsControlHelper.WithProperties( new CoOpenTreeNode(nodeName , isHierarchicalNode, string.Empty)
            {
                InfoObject = infoObject,
            }, nodeName, systemId );
            if ( !isHierarchicalNode )
            {
                resultNode.Icon = CoSharedImageList.DataSourceEnum.Server;
            }
            return resultNode;
        }

        /// <summary>
        /// Finds the ini entry for an Item element by name; a linkto reference takes precedence
        /// when it resolves to a non-empty name.
        /// </summary>
        private IBwRfcSystemInfo GetSystemInfo(XmlNode xmlNode)
        {
            InitSystemInfos();
            IBwRfcSystemInfo systemInfo = null;
            string systemName = null;

            if ( xmlNode.Attributes != null )
            {
                XmlAttribute nameAttribute = xmlNode.Attributes[ "name" ];
                if ( nameAttribute != null )
                {
                    systemName = nameAttribute.Value;
                }

                XmlAttribute lLinkToAttribute = xmlNode.Attributes[ "linkto" ];
                if ( lLinkToAttribute != null )
                {
                    string lLinkToReference = lLinkToAttribute.Value;
                    if ( !string.IsNullOrEmpty( lLinkToReference ) )
                    {
                        // linkto holds the uuid of an Item under a Connections element. For
                        // example, <Item name="My PRD" linkto="u1"/> with <Item uuid="u1"
                        // name="PRD"/> in Connections is looked up as "PRD".
                        XmlAttribute lLinkToNameAttribute =
                            _sapLogonTree.SelectSingleNode( "//Connections/Item[@uuid = '" + lLinkToReference + "']" )?.Attributes?[ "name" ];
                        
                        if ( lLinkToNameAttribute != null )
                        {
                            var suffix = lLinkToNameAttribute.Value;
                            if ( !string.IsNullOrEmpty( suffix ) )
                            {
                                systemName = suffix;
                            }
                        }
                    }
                }
            }

            // Without ini entries no Item can be matched.
            if ( _systemInfos == null )
            {
                return null;
            }

            // The first entry whose SystemName equals the name exactly, case-sensitive, wins. With
            // no name attribute and no resolved link, the result is null.
            foreach ( var lSystemInfo in _systemInfos )
            {
                if ( systemName != null && lSystemInfo.SystemName == systemName )
                {
                    systemInfo = lSystemInfo;
                    break;
                }
            }

            return systemInfo;
        }

        /// <summary>
        /// tests if _systemInfos has already been initialized, if not the _systemInfos list is initialized.
        /// </summary>
        private void InitSystemInfos()
        {
            // Read once per model; a null list means not read yet or the last attempt failed.
            if ( _systemInfos != null )
            {
                return;
            }

            try
            {
                CoLogger.Write( "InitSystemInfos now", CoLogger.Severity.Error );
                //Affecting only SAP BW Systems
                var entries = ( ( CoSession ) CnSession.Instance ).SapLogonIniHelper.SystemEntries;
                CoLogger.Write( string.Format( "lLogonIniEntries.Count:  {0}", entries.Length ), CoLogger.Severity.Error );
                // The list is assigned only after SystemEntries has been read, so an exception
                // there leaves it null and a later call reads again.
                _systemInfos = new List<IBwRfcSystemInfo>();
                _systemInfos.AddRange( entries );
            }
            catch ( SapLogonIniParserException sapLogonIniParserException )
            {
                // A malformed ini is reported to the user through the messenger and rethrown,
                // which stops the caller's tree building; the list stays null.
                CoLogger.Write( sapLogonIniParserException );

                string localizedMessage =
                    CoLanguageOptions.GetLocalizedText( "msg.openDs.saplogon" , $"saplogon.ini file is not in a correct format. See log file for more details." );
                CoMessengerConfig config =
                    new CoMessengerConfig( CoeMessageType.Error, localizedMessage );
                CnSession.Instance.Messenger.Add( config , null );
                throw;
            }
            catch ( Exception exception )
            {
                // Any other failure is only logged; callers then see a null list and treat it as
                // having no BW systems.
                CoLogger.Write( "Error while reading SAPLogon config files", exception, CoLogger.Severity.Error );
            }
        }

        /// <summary>
        /// Column headers for the node properties, description first and technical name second,
        /// each localized with an English fallback.
        /// </summary>
        protected override List<string> LoadAvailablePropertyNames()
        {
            return new List<string>
            {
                CoLanguageOptions.GetLocalizedText("lbl.openDsColDescription", @"Description"),
                CoLanguageOptions.GetLocalizedText("lbl.openDsColTechName", @"Technical Name"),
            };
        }

#endregion

    }
}
