/*
 * Adapts a BOE repository to the browsing model used by the File Open / Save As dialogs. It turns
 * repository info objects into CoOpenTreeNode items, loading only the current view's top level and
 * then loading children on demand. It keeps TopLevelNodes and AllNodes in step as objects are
 * created, renamed or deleted. The browsed view (folders, categories, favorites, connections)
 * picks both the root info object and the HierarchicalNodeHelper that fetches nodes, and the
 * helper is rebuilt whenever the view changes. Creation, lookup by name and path, and search all
 * go through the platform service given to the constructor, and a snapshot of data source BOE ids
 * lets UpdateObject report added and removed connections.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.opendialogs.boeControls;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    /// <summary>
    /// Implements the IBrowsingModel for BOE-specific browsing.
    /// Note: This model does not hold all objects in the repository in memory. It only holds the currently browsed objects. 
    /// </summary>
    class BoeBrowsingModel : BrowsingModelBase, interfaces.IBoeBrowsingModel, interfaces.IBrowsingModelInfo
    {
        /// <summary>
        /// Ids of the server object formats offered in the File Open / Save As and other dialogs 
        /// </summary>
        public const int OldBoeFormat = 0;
        /// <summary>
        /// Format ids compared against a ServerObjectFormat's Id. Init picks one of them as the
        /// default CurrentServerObjectFormat, and CreateObject derives the new-format flag from the
        /// selected one.
        /// </summary>
        public const int NewBoeFormat = 1;

        #region BrowsingObjectViews

        /// <summary>
        /// View names compared against BrowsingObjectView. They decide the root folder, the node
        /// helper and whether the root itself can hold saved objects.
        /// </summary>
        private const string FavoritesFolder = "FavoritesFolder";
        private const string ConnectionsFolder = "ConnectionsFolder";
        private const string Folder = "Folder";

        #endregion BrowsingObjectViews

        #region BrowsingObjectTypes

        /// <summary>
        /// Kind strings that CreateObject dispatches on. PQuery is also compared with an info
        /// object's Kind when choosing icons.
        /// </summary>
        private const string AoPresentation = "AO.Presentation";
        private const string AoWorkbook = "AO.Workbook";
        private const string PQuery = "pQuery";
        private const string PersonalCategory = "PersonalCategory";
        private const string Category = "Category";
        private const string Powerpoint = "Powerpoint";
        private const string Excel = "Excel";

        #endregion BrowsingObjectTypes

        #region Path

        // Root server location specified in the boe user cme file
        private const String RootSlash = "_ROOT/";
        /// <summary>
        /// Root is the segment GetServerLocation writes for the folder root, so locations read
        /// "/_ROOT/...". After GetObjectId strips the leading separator, it detects that start
        /// through RootSlash.
        /// </summary>
        private const String Root = "_ROOT";
        private const String PathSeparator = "/";
        private const char PathSeparatorCharacter = '/';

        #endregion Path

        /// <summary>
        /// CrBoePlatformServiceAbstract object for using CR Services
        /// </summary>
        protected CrBoePlatformServiceAbstract PlatformPlatformService;

        /// <summary>
        /// Maps data source CUID to BOE id, as taken by SaveBoeIdsOfDataSources. It stays null
        /// until the first save, and while it is null DidDataSourcesChange treats every current
        /// source as added and reports no removals.
        /// </summary>
        private Dictionary<string, int> _boeIdsOfDataSources;

        /// <summary>
        /// Makes Init run its body at most once per instance.
        /// </summary>
        private bool _initCalled;

        /// <summary>
        /// Cached helper for the current view. Read it only through the HierarchicalNodeHelper
        /// property so that a view change is noticed.
        /// </summary>
        private HierarchicalNodeHelper _hierarchicalNodeHelper;

        public HierarchicalNodeHelper HierarchicalNodeHelper
        {
            get
            {
                // Rebuilds the helper on first use and whenever its ObjectsView no longer equals
                // BrowsingObjectView, so switching views between calls switches the helper that
                // loads nodes. CreateHierarchicalNodeHelper throws for views it does not know, so
                // this getter can throw too.
                if (_hierarchicalNodeHelper is null || !_hierarchicalNodeHelper.ObjectsView.Equals(this.BrowsingObjectView))
                {
                    _hierarchicalNodeHelper = this.CreateHierarchicalNodeHelper();
                }
                return _hierarchicalNodeHelper;
            }
        }

        /// <summary>
        /// Gets the active BOE system
        /// </summary>
        public override ISystemInfo SystemInfo
        {
            get
            {
                // Read from the session on each access and not cached, so it follows whichever BOE
                // system is active at that moment.
                return CnSession.Instance.BoeHandler.GetActiveBoeSystem();
            }
        }

        /// <summary>
        /// Initializes a new instance of <code>BoeBrowsingModel</code> for a certain platform service.
        /// </summary>
        /// <param name="browsingObjectTypes"> String containing the object types to be browsed separated by semicolon (";").</param>
        /// <param name="browsingObjectViews"> String refering to the folder to browse (e.g. Favorites or Connections).</param>
        /// <param name="platformService">BOE platform service.</param>
        public BoeBrowsingModel(BrowsingObjectTypes browsingObjectTypes, string browsingObjectViews, CrBoePlatformServiceAbstract platformService)
            : base(null, browsingObjectTypes, browsingObjectViews ?? FavoritesFolder, PlatformTypes.BIP)
        {
            // A null view name falls back to FavoritesFolder in the base call above, which makes
            // the favorites view the default.
            this.PlatformPlatformService = platformService;
        }

        protected override void Init()
        {
            // Guard so that the format labels and the default format are chosen only once.
            if (_initCalled)
            {
                return;
            }

            // The labels depend on the host application: PowerPoint gets presentation wording, and
            // any other host gets workbook wording.
            bool isPresentation = CnSession.Instance.OfficeApplication.ApplicationType == CrConstants.CreMSOfficeApplication.MSPowerpoint;
            string excelFormat = CoLanguageOptions.GetLocalizedText("lbl.NewBoeFormatExcel", "Analysis Workbook");
            string excelFormatCompat = CoLanguageOptions.GetLocalizedText("lbl.OldBoeFormatExcel", "Analysis Workbook (Compatibility Mode)");
            if (isPresentation)
            {
                excelFormatCompat = CoLanguageOptions.GetLocalizedText("lbl.OldBoeFormatPowerpoint", "Analysis Presentation (Compatibility Mode)");
                excelFormat = CoLanguageOptions.GetLocalizedText("lbl.NewBoeFormatPowerpoint", "Analysis Presentation");
            }

            // When BIPLegacy is the preferred platform, the compatibility format (id 0) is the
            // default. In every other case the new format (id 1) is.
            this.CurrentServerObjectFormat = CnSession.Instance.PreferredPlatform == PlatformTypes.BIPLegacy ? new ServerObjectFormat(OldBoeFormat, excelFormatCompat) : new ServerObjectFormat(NewBoeFormat, excelFormat);
            // Set only after CurrentServerObjectFormat is assigned, so an exception from the
            // localization or session lookups leaves Init callable again.
            _initCalled = true;
        }

        /// <summary>
        /// Retrieves the top level nodes for the CURRENTLY browsed folder. 
        /// NOTE: This is different from standard folder browsing where all nodes are returned! 
        /// </summary>
        /// <returns></returns>
        public override List<CoOpenTreeNode> GetTopLevelNodes()
        {
            // TopLevelNodes acts as the cache: once it holds any node, the server is not asked
            // again. An empty list is recomputed on every call.
            if (this.TopLevelNodes.Count != 0)
            {
                return this.TopLevelNodes;
            }

            // The helper decides what the top level of the current view is. A null list means it
            // has nothing, which leads to the connection fallback below.
            List<ICrInfoObjectWrap> hierarchicalNode = HierarchicalNodeHelper.LoadTopLevelHierarchicalNode();
            CnSession.Instance.StartWaitCursor();
            if (!(hierarchicalNode is null))
            {
                // Each top-level node gets the view's root folder as parent and is registered in
                // AllNodes by HashKey. GetRootFolder builds a fresh root node from the service on
                // each call.
                CoOpenTreeNode root = this.GetRootFolder();
                foreach (ICrInfoObjectWrap infoObject in hierarchicalNode)
                {
                    CoOpenTreeNode node = this.ConvertTreeNode(infoObject);
                    // Items that ConvertTreeNode cannot turn into a node are skipped. These are
                    // null items and connections whose connection object cannot be resolved.
                    if (node != null)
                    {
                        node.Parent = root;
                        this.TopLevelNodes.Add(node);
                        this.AllNodes.Add(node.HashKey, node);
                    }
                }
            }
            else
            {
                Version version = CrSession.Instance.BoeHandler.GetActiveBoeVersion();
                // This fallback applies only to the CommonConnection view on a BOE system whose
                // major version is below 14. The OLAP connections are listed directly, each
                // followed by a server node for its system when one can be resolved. For any other
                // view the result stays empty.
                if (this.BrowsingObjectView.Equals("CommonConnection") && version != null && version.Major < 14)
                {
                    List<ICrOlapConnectionInfoObjectWrap> connectionInfoObjects = this.PlatformPlatformService.GetOlapConnections();
                    foreach (ICrOlapConnectionInfoObjectWrap connectionInfoObject in connectionInfoObjects)
                    {
                        CoOpenTreeNode node = this.ConvertTreeNode(connectionInfoObject);
                        this.TopLevelNodes.Add(node);
                        // A new connections helper, bound to the currently active BOE system, is
                        // built for each connection.
                        ISystemInfo systemInfo = (new CrBoeConnectionsHelper(CrSession.Instance.BoeHandler.GetActiveBoeSystem())).GetSystemInfo(connectionInfoObject);
                        if (systemInfo != null)
                        {
                            this.TopLevelNodes.Add(this.ConvertTreeNode(systemInfo));
                        }
                    }
                }
            }
            return this.TopLevelNodes;
        }

        /// <summary>
        /// Create an object of the given type.
        /// </summary>
        /// <param name="objectName">The name of the object to be created.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <param name="infoObject">An optional parameter. Its meaning depends on the type of BrowsingModel.  
        /// In case of the BOE it is a string and may specify an ID or name of a template.</param>
        /// <param name="parentNode">The folder where the object should be created. If this parameter is null it is created in the root folder.</param>
        /// <param name="size">Row count of the result set. -1 if unknown.</param>
        /// <returns>BOE Id of the created object.</returns>
        public override string CreateObject(string objectName, string objectType, Object infoObject, CoOpenTreeNode parentNode, long size)
        {
            // Each of these checks throws CoArgumentException 105016 naming the bad argument.
            // parentNode must have an Id because that Id is sent as the target folder's CUID.
            if (null == objectType)
            {
                throw new CoArgumentException(105016, "objectType");
            }
            if (string.IsNullOrEmpty(objectName))
            {
                throw new CoArgumentException(105016, "objectName");
            }

            if (null == parentNode || null == parentNode.Id)
            {
                throw new CoArgumentException(105016, "parentNode");
            }

            // Only a string is passed on as the template or id. Any other object is ignored, and
            // null is sent instead.
            string infoObjectAsString = null;
            if (infoObject is string)
            {
                infoObjectAsString = infoObject.ToString();
            }

            string retVal;
            // Dispatches on the exact, case-sensitive type string. Each branch calls the matching
            // create method with the parent folder's Id and keeps whatever the service returns as
            // the new object's id.
            if (objectType.Equals(Excel))
            {
                retVal = this.PlatformPlatformService.CreateExcelInfoObject(objectName, infoObjectAsString, parentNode.Id);
            }
            else if (objectType.Equals(Powerpoint))
            {
                retVal = this.PlatformPlatformService.CreatePowerpointInfoObject(objectName, infoObjectAsString, parentNode.Id);
            }
            else if (objectType.Equals(Category))
            {
                retVal = this.PlatformPlatformService.CreateCategoryInfoObject(objectName, infoObjectAsString, parentNode.Id);
            }
            else if (objectType.Equals(PersonalCategory))
            {
                retVal = this.PlatformPlatformService.CreatePersonalCategoryObject(objectName, infoObjectAsString, parentNode.Id);
            }
            else if (objectType.Equals(PQuery))
            {
                retVal = this.PlatformPlatformService.CreatePqueryObject(objectName, infoObjectAsString, parentNode.Id);
            }
            else if (objectType.Equals("CommonConnection") || objectType.Equals("CCIS.DataConnection"))
            {
                retVal = this.PlatformPlatformService.CreateConnectionInfoObject(objectName, infoObjectAsString, parentNode.Id);
            }
            else if (objectType.Equals(AoWorkbook))
            {
                // Analysis workbooks and presentations also carry three extra values: the BOE ids
                // of the application's current data sources, the new-format flag taken from the
                // format the user selected, and the merged-runtime setting of the active
                // application.
                Dictionary<string, int> boeIdsOfDataSources = this.GetBoeIdsOfDataSources();
                bool newBoeFormat = this.SelectedServerObjectFormat.Id == NewBoeFormat;
                bool mergedRuntime = CnSession.Instance.ActiveApplication.VariableContainer.MergedRuntime;
                retVal = this.PlatformPlatformService.CreateAoWorkbookInfoObject(objectName, infoObjectAsString, parentNode.Id, boeIdsOfDataSources, newBoeFormat, mergedRuntime);
            }
            else if (objectType.Equals(AoPresentation))
            {
                Dictionary<string, int> boeIdsOfDataSources = this.GetBoeIdsOfDataSources();
                bool newBoeFormat = this.SelectedServerObjectFormat.Id == NewBoeFormat;
                bool mergedRuntime = CnSession.Instance.ActiveApplication.VariableContainer.MergedRuntime;
                retVal = this.PlatformPlatformService.CreateAoPresentationInfoObject(objectName, infoObjectAsString, parentNode.Id, boeIdsOfDataSources, newBoeFormat, mergedRuntime);
            }
            else
            {
                // Any type not listed above throws CoException 105017 with the type string. For
                // example, "AO.Workbook " with a trailing space is rejected.
                throw new CoException(105017, objectType);
            }

            // The new object is inserted into the model only if the service returned an id, so an
            // empty result leaves the tree untouched.
            if (!string.IsNullOrEmpty(retVal))
            {
                this.AddToModel(parentNode, retVal, size);
            }

            return retVal;
        }

        public override bool ObjectExists(string objectName, string extension, List<CoOpenTreeNode> objectPath, out bool differentExtension)
        {
            // differentExtension is never set to true here, and extension only reaches a log line
            // inside GetObjectId. Existence means GetObjectId found an id for the name under the
            // path's parent folder.
            differentExtension = false;
            return null != GetObjectId(objectName, extension, objectPath);
        }

        public bool ContainsPQuery()
        {
            // True only when the browsed types include the pQuery kind string produced by the kind
            // mapper. A null type list gives false.
            CrInfoObjectKindMapper mapper = new CrInfoObjectKindMapper();
            return this.BrowsingObjectTypes != null && this.BrowsingObjectTypes.Contains(mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.pQuery));
        }

        /// <summary>
        ///     Returns the BOE-Ids of the BW dataresources in the application model.
        /// </summary>
        /// <returns>Dictionary with the infocuids as keys and the BOE-Ids as values.</returns>
        protected virtual Dictionary<string, int> GetBoeIdsOfDataSources()
        {
            // Maps each data source's BoeCuid to its BoeId. If there is no data provider manager,
            // the result is an empty dictionary, which reads as no data sources.
            Dictionary<string, int> dataSourceIds = new Dictionary<string, int>();
            CrDataProviderManager dataProviderManager = CrSession.Instance.ActiveApplication.DataProviderManager;
            if (dataProviderManager is null)
            {
                return dataSourceIds;
            }

            foreach (ICrDataProvider dataProvider in dataProviderManager)
            {
                // Providers that are null or have no DataSourceInfo are skipped. The type checks
                // run in this order, so a system info matching more than one interface is handled
                // by the first match (BW, then ODBC, then HTTP). Any other system type adds
                // nothing.
                if (dataProvider?.DataSourceInfo != null)
                {
                    ISystemInfo systemInfo = dataProvider.DataSourceInfo.SystemInfo;
                    if (systemInfo is IBwSystemInfo)
                    {
                        AddBoeIdOfBwDataSource(systemInfo as IBwSystemInfo, dataSourceIds);
                    }
                    else if (systemInfo is IDeprecatedHanaOdbcSystemInfo)
                    {
                        AddBoeIdOfHanaOdbcDataSource(systemInfo as IDeprecatedHanaOdbcSystemInfo, dataSourceIds);
                    }
                    else if (systemInfo is IHttpSystemInfo)
                    {
                        AddBoeIdOfHanaHttpDataSource(systemInfo as IHttpSystemInfo, dataSourceIds);
                    }
                }
            }
            return dataSourceIds;
        }

        private static void AddBoeIdOfHanaHttpDataSource(IHttpSystemInfo systemInfo, Dictionary<string, int> dataSourceIds)
        {
            // HTTP sources are added with no check beyond AddSystemInfo's own, unlike ODBC
            // sources.
            CoLogger.Write("SystemInfo is of type IHttpSystemInfo", CoLogger.Severity.Information);
            AddSystemInfo(systemInfo, dataSourceIds);
        }

        /// <summary>
        ///     Adds the boe id of system info, to the given dictionary.
        /// </summary>
        /// <param name="systemInfo">The system info to add.</param>
        /// <param name="dataSourceIds">The dictionary to add the system info to.</param>
        private static void AddBoeIdOfBwDataSource(IBwSystemInfo systemInfo, Dictionary<string, int> dataSourceIds)
        {
            CoLogger.Write("SystemInfo is of type IBwSystemInfo", CoLogger.Severity.Information);
            AddSystemInfo(systemInfo, dataSourceIds);
        }

        /// <summary>
        ///     Adds the boe id of system info, to the given dictionary.
        /// </summary>
        /// <param name="systemInfo">The system info to add.</param>
        /// <param name="dataSourceIds">The dictionary to add the system info to.</param>
        private static void AddBoeIdOfHanaOdbcDataSource(IDeprecatedHanaOdbcSystemInfo systemInfo, Dictionary<string, int> dataSourceIds)
        {
            CoLogger.Write("SystemInfo is of type IDeprecatedHanaOdbcSystemInfo", CoLogger.Severity.Information);
            // The log line above runs before this null check. A null system info adds nothing.
            if (systemInfo is null)
            {
                return;
            }

            CoLogger.Write($"{nameof(systemInfo.IsSupportedByAOInfoObject)}: {systemInfo.IsSupportedByAOInfoObject}", CoLogger.Severity.Information);
            // ODBC sources count only when they report IsSupportedByAOInfoObject; all others are
            // left out of the id map.
            if (systemInfo.IsSupportedByAOInfoObject)
            {
                AddSystemInfo(systemInfo, dataSourceIds);
            }
        }

        /// <summary>
        ///     Adds the boe id of system info, to the given dictionary.
        /// </summary>
        /// <param name="systemInfo">The system info to add.</param>
        /// <param name="dataSourceIds">The dictionary to add the system info to.</param>
        private static void AddSystemInfo(ISystemInfo systemInfo, Dictionary<string, int> dataSourceIds)
        {
            // A null system info or dictionary, a local system, or a system whose BoeId is 0 adds
            // nothing.
            if (systemInfo is null || dataSourceIds is null || systemInfo.IsLocal || systemInfo.BoeId == 0)
            {
                return;
            }

            // Entries are keyed by CUID and the first one wins. For example, two providers on CUID
            // "c1" with ids 5 and 7 leave "c1" mapped to 5, and the check avoids the exception Add
            // would raise for the duplicate key. A missing CUID adds nothing.
            if (string.IsNullOrEmpty(systemInfo.BoeCuid) || dataSourceIds.ContainsKey(systemInfo.BoeCuid))
            {
                return;
            }

            dataSourceIds.Add(systemInfo.BoeCuid, systemInfo.BoeId);
        }

        private void AddToModel(CoOpenTreeNode parentNode, string retVal, long size)
        {
            // get the new object and add it to the model in advance. This speeds up the showing up in the REP browser dialogs.
            ICrInfoObjectWrap newObject = this.PlatformPlatformService.GetInfoObject(retVal);
            // The size given by the caller becomes the node's size column instead of the server's
            // document size. A size of -1 means unknown.
            CoOpenTreeNode newTreeNode = this.ConvertTreeNode(newObject, size);
            string rootFolderCuid = this.GetRootFolder().Id;
            // The new object goes under parentNode unless no parent was given or the server places
            // it directly in the root folder; in those cases it becomes a top-level node. The root
            // CUID comes from GetRootFolder, so it follows the current view.
            if (null != parentNode && newObject.ParentCuid != rootFolderCuid)
            {
                newTreeNode.Parent = parentNode;
                // When NodeExists reports the node already among the parent's children, nothing
                // changes and no event is raised. The AllNodes key check keeps Add from throwing
                // on a HashKey that is already registered.
                if (!NodeExists(parentNode.Children, newTreeNode))
                {
                    parentNode.AddChild(newTreeNode);
                    if (!AllNodes.ContainsKey(newTreeNode.HashKey))
                    {
                        AllNodes.Add(newTreeNode.HashKey, newTreeNode);
                    }

                    OnBrowsingModelChanged();
                }
            }
            else
            {
                // Same steps as above, applied to the top-level list.
                if (!NodeExists(TopLevelNodes, newTreeNode))
                {
                    TopLevelNodes.Add(newTreeNode);
                    if (!AllNodes.ContainsKey(newTreeNode.HashKey))
                    {
                        AllNodes.Add(newTreeNode.HashKey, newTreeNode);
                    }

                    OnBrowsingModelChanged();
                }
            }
        }

        /// <summary>
        /// Create an object of the given type at the given location (full object name).
        /// </summary>
        /// <param name="fullObjectName">The full name including path where the object should be created. The path items are separated by the '/' delimiter.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <param name="infoObject">An optional parameter. Its meaning depends on the type of BrowsingModel.  
        /// In case of the BOE it is a string and may specify an ID or name of a template to copy the new object from.</param>
        /// <returns>BOE Id of the created object.</returns>
        public override string CreateObject(string fullObjectName, string objectType, Object infoObject)
        {
            // Unlike the node-based overload, this one uses error codes 105057 and 105058 and
            // resolves the target folder from the name string.
            if (null == objectType)
            {
                throw new CoArgumentException(105057, "objectType");
            }
            if (string.IsNullOrEmpty(fullObjectName))
            {
                throw new CoArgumentException(105058, "fullObjectName");
            }

            string actionFolderId;
            // The text after the last '/' is the object name, and the segment before it is read as
            // the target folder's CUID, not its name. For example, "F1/Fcuid/Report" gives
            // objectName "Report" and actionFolderId "Fcuid". fullObjectName needs at least one
            // '/', because Substring(0, -1) throws when there is none.
            int indexSlash = fullObjectName.LastIndexOf('/');
            string objectName = fullObjectName.Substring(indexSlash + 1);
            string parentFolder = fullObjectName.Substring(0, indexSlash);

            // A leading '/' with nothing before it, as in "/Report", targets the root of the
            // helper's view. That is the favorites root in the favorites view and the folder root
            // otherwise.
            if ("" == parentFolder)
            {
                actionFolderId = this.HierarchicalNodeHelper.ObjectsView == FavoritesFolder ? this.PlatformPlatformService.GetFavoriteRootInfoObject().Cuid : this.PlatformPlatformService.GetFolderRootInfoObject().Cuid;
            }
            else
            {
                indexSlash = parentFolder.LastIndexOf('/');
                actionFolderId = parentFolder.Substring(indexSlash + 1);
            }

            string infoObjectAsString = null;
            if (infoObject is string)
            {
                infoObjectAsString = infoObject.ToString();
            }

            string retVal;
            // Only these five kinds can be created by path. pQuery, AO.Workbook and
            // AO.Presentation throw CoException 105017 here.
            if (objectType.Equals(Excel))
            {
                retVal = this.PlatformPlatformService.CreateExcelInfoObject(objectName, infoObjectAsString, actionFolderId);
            }
            else if (objectType.Equals(Powerpoint))
            {
                retVal = this.PlatformPlatformService.CreatePowerpointInfoObject(objectName, infoObjectAsString, actionFolderId);
            }
            else if (objectType.Equals(Category))
            {
                retVal = this.PlatformPlatformService.CreateCategoryInfoObject(objectName, infoObjectAsString, actionFolderId);
            }
            else if (objectType.Equals(PersonalCategory))
            {
                retVal = this.PlatformPlatformService.CreatePersonalCategoryObject(objectName, infoObjectAsString, actionFolderId);
            }
            else if (objectType.Equals("CommonConnection") || objectType.Equals("CCIS.DataConnection"))
            {
                retVal = this.PlatformPlatformService.CreateConnectionInfoObject(objectName, infoObjectAsString, actionFolderId);
            }
            else
            {
                throw new CoException(105017, objectType);
            }

            // Passing no parent node sends the new object to the top-level list, and -1 marks its
            // size as unknown.
            AddToModel(null, retVal, -1);
            return retVal;
        }

        public override CoOpenTreeNode GetRootFolder()
        {
            CoOpenTreeNode rootNode;
            // The favorites and connections views have their own roots; every other view,
            // including Folder and Category, uses the folder root. A new node is built on every
            // call.
            if (this.BrowsingObjectView.Equals(FavoritesFolder))
            {
                rootNode = this.ConvertTreeNode(this.PlatformPlatformService.GetFavoriteRootInfoObject());
            }
            else if (this.BrowsingObjectView.Equals(ConnectionsFolder))
            {
                rootNode = this.ConvertTreeNode(this.PlatformPlatformService.GetConnectionsRootInfoObject());
            }
            else
            {
                rootNode = this.ConvertTreeNode(this.PlatformPlatformService.GetFolderRootInfoObject());
            }

            return rootNode;
        }

        public override List<string> GetSupportedObjectViews(BrowsingModes browsingMode)
        {
            // Only Folder and Favorites are offered, and each only when the service returns its
            // root object. Without a favorites root, just Folder is listed.
            List<string> supportedObjectViews = new List<string>();

            if (null != this.PlatformPlatformService.GetFolderRootInfoObject())
            {
                supportedObjectViews.Add(Folder);
            }

            if (null != this.PlatformPlatformService.GetFavoriteRootInfoObject())
            {
                supportedObjectViews.Add(FavoritesFolder);
            }

            return supportedObjectViews;
        }

        public override bool CanRootFolderSaveObjects()
        {
            // Objects can be saved directly in the root only while the favorites view is active.
            return this.BrowsingObjectView == FavoritesFolder;
        }

        public override bool CanModifyObjects()
        {
            // Modification is allowed unconditionally, whatever the view.
            return true;
        }

        public override void UpdateNode(CoOpenTreeNode node)
        {
            if (null != this.PlatformPlatformService)
            {
                // Property 0 is the title column, which ConvertTreeNode writes first. The edited
                // title becomes the info object's Name before it is saved on the server. Nodes
                // holding a connection or system info are not sent to the server.
                if (node.InfoObject is ICrInfoObjectWrap nodeObj)
                {
                    nodeObj.Name = node.GetPropertyValue(0).ToString();
                    this.PlatformPlatformService.Update(nodeObj);
                }
            }

            // The change event fires even when nothing was sent to the server.
            OnBrowsingModelChanged();
        }

        public override bool DeleteNode(CoOpenTreeNode node)
        {
            if (null != this.PlatformPlatformService)
            {
                if (node.InfoObject is ICrInfoObjectWrap nodeObj)
                {
                    // Only info-object nodes are deleted on the server. The node is removed from
                    // the model in every case, and the method returns true without looking at a
                    // server result.
                    this.PlatformPlatformService.Delete(nodeObj);
                }
            }

            RemoveFromModel(node);
            return true;
        }

        private HierarchicalNodeHelper CreateHierarchicalNodeHelper()
        {
            // Each supported view gets its own helper. The helper is given the browsed types and
            // the platform service before it is returned.
            if (this.BrowsingObjectView.Equals(Folder))
            {
                BoeFolderHelper helper = new BoeFolderHelper(Folder);
                helper.SetBrowsingObjectType(this.BrowsingObjectTypes);
                helper.SetPlatformService(this.PlatformPlatformService);
                return helper;
            }

            if (this.BrowsingObjectView.Equals(Category))
            {
                BoeCategoryHelper helper = new BoeCategoryHelper(Category);
                helper.SetBrowsingObjectType(this.BrowsingObjectTypes);
                helper.SetPlatformService(this.PlatformPlatformService);
                return helper;
            }

            if (this.BrowsingObjectView.Equals(FavoritesFolder))
            {
                BoeFavoriteHelper helper = new BoeFavoriteHelper(FavoritesFolder);
                helper.SetBrowsingObjectType(this.BrowsingObjectTypes);
                helper.SetPlatformService(this.PlatformPlatformService);
                return helper;
            }

            // Both connection view names share one helper, created with "CommonConnection".
            if (this.BrowsingObjectView.Equals("CommonConnection") || this.BrowsingObjectView.Equals("CCIS.DataConnection"))
            {
                BoeConnectionsHelper helper = new BoeConnectionsHelper("CommonConnection");
                helper.SetBrowsingObjectType(this.BrowsingObjectTypes);
                helper.SetPlatformService(this.PlatformPlatformService);
                return helper;
            }

            // Any other view, ConnectionsFolder included, has no helper here and throws
            // CoException 105018.
            throw new CoException(105018, BrowsingObjectView);
        }

        public override void LoadChildren(CoOpenTreeNode treeNode)
        {
            // A null node throws CoArgumentNullException 105020.
            if (treeNode == null)
            {
                throw new CoArgumentNullException(105020, "treeNode");
            }

            if (!treeNode.HierarchicalNode || treeNode.ChildrenLoaded)
            {
                // nothing to do. Children are only loaded, if the node is a hierarchical node.  
                return;
            }

            // Children are cleared first, so a repeated load refills the list instead of appending
            // to it.
            treeNode.Children.Clear();

            // Children are fetched by the node's Id, which for a shortcut is its target's CUID.
            List<ICrInfoObjectWrap> children = this.HierarchicalNodeHelper.GetChildren(treeNode.Id);
            foreach (ICrInfoObjectWrap child in children)
            {
                CoOpenTreeNode convertedNode = this.ConvertTreeNode(child);
                if (convertedNode != null)
                {
                    treeNode.AddChild(convertedNode);
                    if (!AllNodes.ContainsKey(convertedNode.HashKey))
                    {
                        AllNodes.Add(convertedNode.HashKey, convertedNode);
                    }
                    // A node whose HashKey is already in AllNodes keeps its first registration
                    // there. The new instance is still linked into this parent.
                    convertedNode.Parent = treeNode;
                    CoLogger.Write("Successfully added to BoeBrowsingModel child with CUID " + child.Cuid + " and name " + child.Name, CoLogger.Severity.Information);
                }
                else
                {
                    if (child != null)
                        CoLogger.Write("Cannot convert ConvertTreeNode with CUID " + child.Cuid + " and name " + child.Name, CoLogger.Severity.Error);
                    else
                        CoLogger.Write("Cannot convert ConvertTreeNode", CoLogger.Severity.Error);
                }
            }

            // Set only after all children are processed, so an exception from GetChildren leaves
            // the node unloaded and the next call tries again.
            treeNode.ChildrenLoaded = true;
        }

        /// <summary>
        /// Converts a BOE Info Object to a general CoOpenTreeNode
        /// </summary>
        /// <param name="infoObject">BOE Info Object as defined in the IBoePlatformService.</param>
        /// <returns>The converted node.</returns>
        private CoOpenTreeNode ConvertTreeNode(ICrInfoObjectWrap infoObject)
        {
            // A size of -1 means unknown, so the server's own document size is shown.
            return this.ConvertTreeNode(infoObject, -1);
        }

        private CoOpenTreeNode ConvertTreeNode(ISystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                return null;
            }

            // System nodes are never hierarchical and use SystemId as both id and first column.
            // The third column stays empty, so the node has the same three columns as info-object
            // nodes.
            CoOpenTreeNode treeNode = new CoOpenTreeNode(systemInfo.SystemId, false, string.Empty);
            treeNode.AddPropertyValue(systemInfo.SystemId);
            treeNode.AddPropertyValue(systemInfo.SystemDescription == null ? string.Empty : systemInfo.SystemName);
            treeNode.AddPropertyValue(string.Empty);
            treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;
            treeNode.InfoObject = systemInfo;
            return treeNode;
        }

        /// <summary>
        /// Converts a BOE Info Object to a general CoOpenTreeNode
        /// </summary>
        /// <param name="infoObject">BOE Info Object as defined in the IBoePlatformService.</param>
        /// <param name="size">Row count of the result set. -1 if unknown.</param>
        /// <returns>The converted node.</returns>
        private CoOpenTreeNode ConvertTreeNode(ICrInfoObjectWrap infoObject, long size)
        {
            // A null info object is logged and yields null instead of a node.
            if (infoObject is null)
            {
                CoLogger.Write($"{nameof(ConvertTreeNode)}: InfoObject is null", CoLogger.Severity.Error);
                return null;
            }

            // The current view's helper decides from the kind string whether the node can be
            // expanded.
            bool hierarchical = this.HierarchicalNodeHelper.IsHierarchicalNode(infoObject.Kind);
            CoOpenTreeNode treeNode;
            // A shortcut node takes its target's CUID as id, so expanding it loads the target's
            // children. It keeps its own CUID as the third constructor argument; other nodes pass
            // an empty string there.
            if (infoObject.Kind == new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Shortcut))
            {
                treeNode = new CoOpenTreeNode(((ICrBoeShortcutInfoObjectWrap)infoObject).TargetCuid, hierarchical, infoObject.Cuid);
            }
            else
            {
                treeNode = new CoOpenTreeNode(infoObject.Cuid, hierarchical, string.Empty);
            }

            // Columns are added in the order LoadAvailablePropertyNames names them: title,
            // description, then size. With multilingual texts enabled, title and description come
            // in the user's preferred viewing locale.
            if (BoeConfiguration.Instance.RetrieveMultilingualTexts.Value)
            {
                string viewingLocale = this.PlatformPlatformService.GetPreferredViewingLocale();
                string localizedTitle = infoObject.GetLocalizedName(viewingLocale);
                treeNode.AddPropertyValue(localizedTitle);
                string localizedDescription = infoObject.GetLocalizedDescription(viewingLocale);
                treeNode.AddPropertyValue(localizedDescription);
            }
            else
            {
                treeNode.AddPropertyValue(infoObject.Name);
                treeNode.AddPropertyValue(infoObject?.Description ?? string.Empty);
            }

            if (infoObject is ICrDocumentInfoObjectWrap documentInfoObject)
            {
                // An explicit size wins over the server's document size. Bytes are shown as whole
                // kilobytes, so 5120 bytes gives "5 KB". Non-document objects get an empty size
                // column.
                double documentSize = size != -1 ? size / 1024.0 : documentInfoObject.Size / 1024.0;
                string labelSize = CoLanguageOptions.GetLocalizedText("prp.docbrs.sizeunit", "{0} KB", documentSize.ToString("N0"));
                treeNode.AddPropertyValue(labelSize);
            }
            else
            {
                treeNode.AddPropertyValue(string.Empty);
            }

            if (infoObject is ICrOlapConnectionInfoObjectWrap olapConnectionInfoObject)
            {
                // Every connection type listed here gets the server icon. Other connection types
                // keep the node's default icon.
                switch (olapConnectionInfoObject.ConnectionType)
                {
                    case CrConnectionTypes.ConnectionToSapBW32Bit:
                    case CrConnectionTypes.ConnectionToSapBW64Bit:
                    case CrConnectionTypes.ConnectionToHanaOdbc64Bit:
                    case CrConnectionTypes.ConnectionToHanaOdbc32Bit:
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;
                        break;
                    case CrConnectionTypes.BwSystem:
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;
                        break;
                    case CrConnectionTypes.HanaSystem:
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;
                        break;
                    case CrConnectionTypes.ConnectionToConnectionLayer:
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;
                        break;
                    case CrConnectionTypes.Universe:
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;
                        break;
                }
            }
            else
            {
                // Excel wraps show the Excel_workbook icon only for the Excel kind and the
                // Ao_workbook icon for every other kind.
                if (infoObject is ICrExcelInfoObjectWrap)
                {
                    if (infoObject.Kind == new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Excel))
                    {
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Excel_workbook;
                    }
                    else
                    {
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Ao_workbook;
                    }
                }
                else if (infoObject is ICrPowerpointInfoObjectWrap)
                {
                    if (infoObject.Kind == new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Powerpoint))
                    {
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Powerpoint_presentation;
                    }
                    else
                    {
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Powerpoint_presentation;
                    }
                }
                else if (infoObject.Kind == PQuery)
                {
                    treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;
                }
                else if (infoObject.Kind == new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Shortcut))
                {
                    treeNode.IsShortcut = true;
                    string targetKind = ((ICrBoeShortcutInfoObjectWrap)infoObject).TargetKind;
                    var mapper = new CrInfoObjectKindMapper();
                    if (targetKind == mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Excel))
                    {
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Shortcut_excel_workbook;
                    }
                    else if (targetKind == mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Category))
                    {
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Folder;
                    }
                    else if (targetKind == mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.Powerpoint))
                    {
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Shortcut_powerpoint_presentation;
                    }
                    else if (targetKind == mapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.CommonConnection))
                    {
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;
                    }
                    else if (targetKind == PQuery)
                    {
                        treeNode.Icon = CoSharedImageList.DataSourceEnum.Server;
                    }
                }
            }

            // For connections, the node carries the connection object resolved against the active
            // system rather than the info object. If the connection cannot be resolved, the whole
            // node is dropped by returning null.
            if (infoObject is ICrOlapConnectionInfoObjectWrap olapConnectionInfoObject2)
            {
                object connection = (new CrBoeConnectionsHelper(CnSession.Instance.BoeHandler.GetActiveBoeSystem(true))).GetConnection(olapConnectionInfoObject2);
                if (connection == null)
                {
                    CoLogger.Write("ConvertTreeNode: cannot get connection for InfoObject with CUID " + infoObject.Cuid + " and name " + infoObject.Name, CoLogger.Severity.Error);
                    return null;
                }
                else CoLogger.Write("ConvertTreeNode: successfully retrieved connection for InfoObject with CUID " + infoObject.Cuid + " and name " + infoObject.Name, CoLogger.Severity.Error);

                treeNode.InfoObject = connection;
            }
            else
            {
                // All other nodes keep the info object itself, which UpdateNode, DeleteNode and
                // GetObjectId check for.
                treeNode.InfoObject = infoObject;
            }

            return treeNode;
        }


        /// <summary>
        /// Returns the available property names (columns) for a BOE <code>BrowsingModel</code>
        /// </summary>
        /// <returns>A list of strings defining the columns of CoOpenTreeNode.</returns>
        protected override List<string> LoadAvailablePropertyNames()
        {
            // The CommonConnection view shows only Title and Description; every other view adds a
            // Size column.
            if (BrowsingObjectView.Equals("CommonConnection"))
            {
                return new List<string>()
                {
                    CoLanguageOptions.GetLocalizedText("lbl.docs.os.Title", "Title"),
                    CoLanguageOptions.GetLocalizedText("lbl.docs.os.Description", "Description")
                };
            }
            else
            {
                return new List<string>()
                {
                    CoLanguageOptions.GetLocalizedText("lbl.docs.os.Title", "Title"),
                    CoLanguageOptions.GetLocalizedText("lbl.docs.os.Description", "Description"),
                    CoLanguageOptions.GetLocalizedText("lbl.docs.os.Size", "Size")
                };
            }
        }

        /// <summary>
        /// Searches for an object according to the params (keys or properties that the user has chosen)
        /// </summary>
        /// <param name="searchArgs">Arguments for searching</param>
        /// <returns>Search results as List of CoOpenTreeNodes</returns>
        public override List<CoOpenTreeNode> Search(CrSearchArguments searchArgs)
        {
            // Each result is returned as its own node, with a chain of parent nodes built toward
            // the root.
            List<CoOpenTreeNode> searchResults = new List<CoOpenTreeNode>();

            // preparing request and parameters      
            string searchString = searchArgs.SearchString;

            // get browsing object types
            CrInfoObjectKindMapper.CrInfoObjectKindEnum[] biTypeId = new CrInfoObjectKindMapper.CrInfoObjectKindEnum[this.BrowsingObjectTypes.Count];
            // Browsed type names are mapped to kind enums by position, one entry per type in
            // BrowsingObjectTypes.
            CrInfoObjectKindMapper mapper = new CrInfoObjectKindMapper();

            for (ushort typeIndex = 0; typeIndex < biTypeId.Length; typeIndex++)
            {
                biTypeId[typeIndex] = mapper.InfoObjectKindEnumFromString(this.BrowsingObjectTypes.TypeNames[typeIndex]);
            }

            // preparing request and parameters
            if (searchString.StartsWith("\""))
            {
                // A term typed in double quotes is searched as given: leading and trailing quotes
                // and asterisks are trimmed, so "sales" with its quotes becomes sales.
                searchString = searchString.Trim('\"', '*');
            }
            else if (searchString.IndexOf('*') <= -1)
            {
                // A term without any '*' is wrapped for a contains match, so sales becomes
                // *sales*. A term such as sa*es is sent unchanged.
                searchString = "*" + searchString + "*";
            }

            List<ICrInfoObjectWrap> searchedInfoObjects = this.PlatformPlatformService.SearchBrowsingObject(searchString, biTypeId, searchArgs.IsKeySearch(), searchArgs.IsTextSearch());

            // let's insert parent nodes, if neccessary

            // mapping from cuid to tree node:
            var convertedNodes = new Dictionary<string, CoOpenTreeNode>();

            // inserting the parent nodes
            foreach (ICrInfoObjectWrap result in searchedInfoObjects)
            {
                // convertedNodes maps parent CUIDs to nodes already built during this search.
                // Results in the same folder therefore share one parent node, and each parent is
                // fetched from the server only once.
                CoOpenTreeNode convertedNode = this.ConvertTreeNode(result);
                
                // try to find parent folders
                CoOpenTreeNode currentNode = convertedNode;
                var parentCuid = result.ParentCuid;

                // The walk climbs until a parent CUID is empty or the service returns no object
                // for it. For example, a report in Sales under the root is linked report → Sales →
                // root, and Sales and the root are fetched only for the first result from that
                // folder.
                while (!string.IsNullOrEmpty(parentCuid))
                {
                    if (convertedNodes.ContainsKey(parentCuid))
                    {
                        currentNode.Parent = convertedNodes[parentCuid];
                    }
                    else
                    {
                        // get object for parentCuid
                        ICrInfoObjectWrap parentObject = this.PlatformPlatformService.GetInfoObject(parentCuid);

                        if (parentObject != null)
                        {
                            CoOpenTreeNode parentNode = this.ConvertTreeNode(parentObject);
                            currentNode.Parent = parentNode;
                            convertedNodes.Add(parentCuid, parentNode);
                        }
                        else
                        {
                            // no further iteration possible
                            break;
                        }
                    }

                    // get grantparent ID
                    if (currentNode?.Parent?.InfoObject is ICrInfoObjectWrap parentObj)
                    {
                        // Moves up one level, so the next pass links this parent to its own
                        // parent.
                        parentCuid = parentObj.ParentCuid;
                        currentNode = currentNode.Parent;
                    }
                }

                // The result node is added even if its parent chain stopped early.
                searchResults.Add(convertedNode);
            }

            return searchResults;
        }

        /// <summary>
        /// Signals the availability of search criteria (columns to search for) for the current <code>BrowsingModel</code>.
        /// </summary>
        /// <returns>List of CnSearchComboBoxItems defining the available columns to search for.</returns>
        public override List<CnSearchComboBoxItem> GetSearchComboboxItems()
        {
            // Three search choices are offered; the first searches name and description together.
            return new List<CnSearchComboBoxItem>()
            {
                new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("cmb.OpenDs.ConnAll", "All"), SearchProperty.NameDescription),
                new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("lbl.docs.os.Title", "Title"), SearchProperty.Description),
                new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("lbl.docs.os.Description", "Description"), SearchProperty.Description)
            };
        }

        private bool ObjectIsInFavoritesFolder(string objectId)
        {
            // Without a favorites root, nothing can be in favorites, so the path is not loaded at
            // all.
            ICrInfoObjectWrap favoritesRootInfoObject = this.PlatformPlatformService.GetFavoriteRootInfoObject();

            if (favoritesRootInfoObject is null)
            {
                return false;
            }

            // The object counts as a favorite if the favorites root's CUID appears anywhere on its
            // path to the root.
            List<CoOpenTreeNode> path = this.GetPathToRoot(objectId);
            foreach (CoOpenTreeNode node in path)
            {
                if (node.Id == favoritesRootInfoObject.Cuid)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the object view type for a given object ID. The mapping knows two values:
        /// {@see UiConstants.BI_BROWSING_OBJECTVIEW_FOLDER} and {@see UiConstants.BI_BROWSING_OBJECTVIEW_FAVORITES}
        /// </summary>
        /// <param name="objectId">ID of a BOBJ object.</param>
        /// <returns>Object view type.</returns>
        public override string GetObjectViewType(string objectId)
        {
            // Anything not found under the favorites root is reported as Folder.
            if (!this.ObjectIsInFavoritesFolder(objectId))
            {
                return Folder;
            }

            return FavoritesFolder;
        }

        public string GetObjectId(string objectName, string extension, List<CoOpenTreeNode> objectPath)
        {
            CoLogger.Write("GetObjectId for object with name " + objectName + " extension " + extension, CoLogger.Severity.Verbose);
            // objectPath ends with the object itself, and the element before it is the containing
            // folder. A null path returns null.
            if (objectPath is null)
            {
                CoLogger.Write("GetObjectId returns null because objectPath is null", CoLogger.Severity.Verbose);
                return null;
            }

            CoOpenTreeNode parentNode;
            // With one element or none, the object is taken to sit directly in the current view's
            // root.
            if (objectPath.Count > 1)
            {
                parentNode = objectPath[objectPath.Count - 2];
                CoLogger.Write("GetObjectId ParentNode has id " + parentNode.Id, CoLogger.Severity.Verbose);
            }
            else
            {
                parentNode = GetRootFolder();
                CoLogger.Write("GetObjectId ParentNode is root folder with id " + parentNode.Id, CoLogger.Severity.Verbose);
            }

            // Only an info-object parent has a server location. A parent holding a connection or
            // system info makes the lookup return null.
            if (parentNode.InfoObject is ICrInfoObjectWrap)
            {
                string parentLocation = this.GetServerLocation((ICrInfoObjectWrap)parentNode.InfoObject);
                CoLogger.Write("GetObjectId server location " + parentLocation, CoLogger.Severity.Verbose);

                // Each browsed type is tried in order and the first id found wins. An object with
                // the same name but an unbrowsed kind is not reported.
                foreach (string type in this.BrowsingObjectTypes.TypeNames)
                {
                    string retVal = this.GetObjectId(objectName, type, parentLocation);
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        return retVal;
                    }
                }
            }

            CoLogger.Write("GetObjectId failed", CoLogger.Severity.Verbose);
            return null;
        }

        /// <summary>
        /// Retrieves the object id of the info object in the db with the given server location.
        /// </summary>
        /// <param name="objectName">Name of the requested object.</param>
        /// <param name="objectType">Type name of the requested object.</param>
        /// <param name="serverLocation">Server location of the requested object.</param>
        /// <returns>Id of the requested object.</returns>
        public override string GetObjectId(string objectName, string objectType, string serverLocation)
        {
            CoLogger.Write("GetObjectId: objectName " + objectName + " objectType " + objectType + " serverLocation " + serverLocation, CoLogger.Severity.Verbose);
            string retVal = null;
            // All three arguments are required; each missing one is logged and thrown as
            // CoArgumentNullException 105029.
            if (string.IsNullOrEmpty(objectName))
            {
                CoArgumentNullException ane = new CoArgumentNullException(105029, "objectName");
                CoLogger.Write(ane, CoLogger.Severity.Error);
                throw ane;
            }

            if (string.IsNullOrEmpty(objectType))
            {
                CoArgumentNullException ane = new CoArgumentNullException(105029, "objectType");
                CoLogger.Write(ane, CoLogger.Severity.Error);
                throw ane;
            }

            if (string.IsNullOrEmpty(serverLocation))
            {
                CoArgumentNullException ane = new CoArgumentNullException(105029, "serverLocation");
                CoLogger.Write(ane, CoLogger.Severity.Error);
                throw ane;
            }

            // serverLocation is expected to end with '/', as GetServerLocation produces it, so
            // appending the name yields a full path. The leading '/' is dropped to avoid an empty
            // first segment.
            if (serverLocation.StartsWith(PathSeparator))
            {
                serverLocation = serverLocation.Substring(1);
            }

            // For example, "/_ROOT/Reports/" with "Sales" gives the segments _ROOT, Reports,
            // Sales. The loop walks the folder segments and leaves the last folder's contents in
            // children; the name is matched after the loop.
            List<string> path = new List<string>((serverLocation + objectName).Split(BoeBrowsingModel.PathSeparatorCharacter));
            List<ICrInfoObjectWrap> children = null;
            for (int index = 0; index < path.Count - 1; index++)
            {
                string cuid;
                if (index == 0)
                {
                    // The first segment chooses the starting point. Paths beginning "_ROOT/" start
                    // at the folder root; otherwise the user's favorites are used when the path
                    // starts with the user's folder.
                    if (serverLocation.StartsWith(BoeBrowsingModel.RootSlash))
                    {
                        cuid = this.PlatformPlatformService.GetFolderRootInfoObject().Cuid;
                        children = this.PlatformPlatformService.GetFolderInfoObjects(cuid);
                    }
                    else
                    {
                        string boeUser = CrSession.Instance.BoeHandler.BoeUser.StringValue;
                        // When path[0] contains '~' and the user name ends with path[1], both
                        // segments name the user's folder, so index skips past the second one. For
                        // example, A~B then u1 match a user name ending in u1. If neither form
                        // matches, children stays null and the lookup ends with null.
                        if (ContainsSapAuthenticationUserFolder(path, boeUser))
                        {
                            children = this.PlatformPlatformService.GetMyFavoritesFolder();
                            index++;
                        }
                        else if (ContainsUserFolder(path, boeUser))
                        {
                            children = this.PlatformPlatformService.GetMyFavoritesFolder();
                            CoLogger.Write("GetObjectId: is FavoritesObject", CoLogger.Severity.Verbose);
                        }
                    }
                }

                // Every folder segment before the last one is resolved here: the next segment's
                // name is looked up among children by exact, case-sensitive name, and that
                // folder's contents become the new children. A missing folder returns null at
                // once. In the example, Reports is found under the root and its contents are kept
                // for matching Sales.
                if (index + 1 < path.Count - 1)
                {
                    cuid = null;
                    if (children != null)
                    {
                        foreach (ICrInfoObjectWrap child in children)
                        {
                            if (child.Name.Equals(path[index + 1]))
                            {
                                cuid = child.Cuid;
                                break;
                            }
                        }
                    }

                    if (cuid == null)
                    {
                        return null;
                    }

                    children = this.PlatformPlatformService.GetFolderInfoObjects(cuid);
                }
            }

            if (children != null)
            {
                CoLogger.Write($"{nameof(GetObjectId)}: Number of children of parent: {children.Count}", CoLogger.Severity.Verbose);
                foreach (ICrInfoObjectWrap child in children)
                {
                    // The object must match both the last segment's name and the requested kind;
                    // the first match is returned.
                    if (child.Name.Equals(path[path.Count - 1]) && child.Kind.Equals(objectType))
                    {
                        retVal = child.Cuid;
                        CoLogger.Write("GetObjectId: found objectId " + retVal + " for " + serverLocation + objectName, CoLogger.Severity.Verbose);
                        break;
                    }
                }
            }
            else CoLogger.Write("GetObjectId: children is null", CoLogger.Severity.Verbose);

            return retVal;
        }

        private static bool ContainsUserFolder(List<String> folderNames, string boeUser)
        {
            // Only the first segment is compared, ignoring case, so a path starting U1 matches the
            // user u1.
            return String.Compare(folderNames[0], boeUser, StringComparison.OrdinalIgnoreCase) == 0;
        }

        private static bool ContainsSapAuthenticationUserFolder(IReadOnlyList<string> folderNames, string boeUser)
        {
            // Requires at least two segments, a '~' in the first one, and a user name ending with
            // the second one, ignoring case.
            return folderNames.Count > 1 && folderNames[0].Contains("~") && boeUser.EndsWith(folderNames[1], StringComparison.InvariantCultureIgnoreCase);
        }

        public override List<CoOpenTreeNode> GetPathToRoot(string objectId)
        {
            // A null or empty id throws ArgumentNullException.
            if (string.IsNullOrEmpty(objectId))
            {
                throw new ArgumentNullException(nameof(objectId));
            }

            // The helper supplies the info objects on the path, and they are converted in the
            // order it returns them, each with unknown size.
            List<ICrInfoObjectWrap> path = this.HierarchicalNodeHelper.GetPathToRoot(objectId);

            List<CoOpenTreeNode> convertedPath = new List<CoOpenTreeNode>();

            for (int index = 0, end = path.Count; index < end; ++index)
            {
                convertedPath.Add(this.ConvertTreeNode(path[index]));
            }

            return convertedPath;
        }

        /// <summary>
        ///     Returns true if the BOE-Ids of the BW dataresources in the application model differ from
        ///     the saved values.
        /// </summary>
        /// <param name="changedElements">Determine the affected information objects which must be fixed.</param>
        /// <returns></returns>
        protected bool DidDataSourcesChange(out CrBoeIdsOfChangedElements changedElements)
        {
            changedElements = new CrBoeIdsOfChangedElements();
            // Only BOE 4.1 and later track data source changes. Older systems always report no
            // change and empty lists.
            if (!IsBoeVersion41())
            {
                return false;
            }

            Dictionary<string, int> boeIdsOfSources = this.GetBoeIdsOfDataSources();

            // The current map is written out only when Information logging is on.
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write("### Connection entries from GetBoeIdsOfDataSources() :");
                foreach (KeyValuePair<string, int> item in boeIdsOfSources)
                {
                    CoLogger.Write($" Key: {item.Key}, Value: {item.Value}");
                }
            }

            bool changed = false;
            // With ForceWriteOlapConnectionInformationDuringWorkbookSave set, every current id is
            // reported as added, so any workbook with at least one source counts as changed on
            // each call. Otherwise an id counts as added only when its CUID is missing from the
            // snapshot.
            bool forceWriteOlapConnInfoDuringWorkbookSave = BoeConfiguration.Instance.ForceWriteOlapConnectionInformationDuringWorkbookSave.Value;

            foreach (KeyValuePair<string, int> boeIdOfSource in boeIdsOfSources)
            {
                if (forceWriteOlapConnInfoDuringWorkbookSave)
                {
                    CoLogger.Write($"Make sure the ID to exist : {boeIdOfSource.Value}");
                    changedElements.AddedIDs.Add(boeIdOfSource.Value);
                    changed = true;
                }
                else if (this._boeIdsOfDataSources is null || !this._boeIdsOfDataSources.ContainsKey(boeIdOfSource.Key))
                {
                    CoLogger.Write($"Added: {boeIdOfSource.Value}");
                    changedElements.AddedIDs.Add(boeIdOfSource.Value);
                    changed = true;
                }
            }

            // Without a snapshot there is nothing to compare removals against.
            if (this._boeIdsOfDataSources is null)
            {
                return changed;
            }

            // Removals are CUIDs that are in the snapshot but no longer among the current sources.
            // For example, snapshot {c1→5, c2→7} against current {c1→5} reports 7 as deleted.
            foreach (KeyValuePair<string, int> boeIdOfSource in this._boeIdsOfDataSources)
            {
                if (!boeIdsOfSources.ContainsKey(boeIdOfSource.Key))
                {
                    CoLogger.Write($"Removed: {boeIdOfSource.Value}");
                    changedElements.DeletedIDs.Add(boeIdOfSource.Value);
                    changed = true;
                }
            }

            return changed;
        }

        protected virtual bool IsBoeVersion41()
        {
            // Major version 14 counts only from minor 1 on: 14.0 gives false, while 14.1 and 15.0
            // give true. A null service gives false.
            return this.PlatformPlatformService is object && this.PlatformPlatformService.GetVersion().Major >= 14 && (this.PlatformPlatformService.GetVersion().Major != 14 || !(this.PlatformPlatformService.GetVersion().Minor < 1));
        }

        public void UpdateObject(string infoObjectId, string description, string clientVersion)
        {
            // Without a platform service, nothing is updated and the snapshot is kept.
            if (this.PlatformPlatformService is null)
            {
                return;
            }

            // The info object is updated even when nothing changed, with empty added and deleted
            // lists. The snapshot is refreshed only when a change was reported, so the next call
            // compares against what was just written.
            bool fixDataSources = this.DidDataSourcesChange(out CrBoeIdsOfChangedElements idsOfChangedElements);
            this.PlatformPlatformService.UpdateAoInfoObject(idsOfChangedElements, infoObjectId, description, CnSession.Instance.ActiveApplication.VariableContainer.MergedRuntime, clientVersion);
            if (!fixDataSources)
            {
                return;
            }

            this.SaveBoeIdsOfDataSources();
        }

        public bool IsInfoObjectNewAoFormat(string documentId)
        {
            if (this.PlatformPlatformService is null)
            {
                return false;
            }

            // An id the service cannot classify counts as not new.
            if (!this.PlatformPlatformService.GetInfoObjectType(documentId, out CrInfoObjectKindMapper.CrInfoObjectKindEnum crInfoObjectKindEnum))
            {
                return false;
            }

            // Only the plain Excel and Powerpoint kinds count as the new format.
            return crInfoObjectKindEnum == CrInfoObjectKindMapper.CrInfoObjectKindEnum.Excel || crInfoObjectKindEnum == CrInfoObjectKindMapper.CrInfoObjectKindEnum.Powerpoint;
        }

        /// <summary>
        /// Returns true, if the new Boe format is requested (Excel or PowerPoint).
        /// </summary>
        /// <returns></returns>
        public bool IsNewBoeFormatRequested()
        {
            // 1 is the value of NewBoeFormat, so this follows the format selected in the dialog.
            return this.SelectedServerObjectFormat.Id == 1;
        }

        /// <summary>
        /// Server locations keyed by CUID. They are filled by GetServerLocation, and this class
        /// never removes them.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, string> _serverLocations = new System.Collections.Generic.Dictionary<string, string>();

        public string GetServerLocation(ICrInfoObjectWrap infoObject)
        {
            // A cached location is returned without asking the server.
            if (infoObject != null && this._serverLocations.ContainsKey(infoObject.Cuid))
            {
                return this._serverLocations[infoObject.Cuid];
            }

            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            string serverLocation;
            if (infoObject != null)
            {
                var info = infoObject;
                var kindMapper = new CrInfoObjectKindMapper();
                // For each level, the walk prepends "/" and then a name, climbing through
                // ParentCuid. It stops when there is no ParentCuid, when the service returns null,
                // or at a favorites folder, whose name becomes the first segment. A folder root is
                // written as _ROOT. For Reports under the root, the builder holds "Reports/" and
                // then "_ROOT/Reports/".
                while (info != null)
                {
                    builder.Insert(0, "/");
                    if (info.Kind == kindMapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.FavoritesFolder))
                    {
                        builder.Insert(0, info.Name);
                    }
                    else if (this.PlatformPlatformService.IsFolderRoot(info.Cuid))
                    {
                        builder.Insert(0, Root);
                    }
                    else
                    {
                        builder.Insert(0, info.Name);
                    }

                    if (info.Kind == kindMapper.InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.FavoritesFolder))
                    {
                        info = null;
                    }
                    else if (info.ParentCuid != null)
                    {
                        info = this.PlatformPlatformService.GetInfoObject(info.ParentCuid);
                    }
                    else
                    {
                        info = null;
                    }
                }

                // Adds the leading separator, giving "/_ROOT/Reports/". The trailing '/' lets
                // GetObjectId append an object name directly.
                if (builder[0] != '/')
                {
                    builder.Insert(0, '/');
                }
            }

            // A null info object yields an empty string, which is not cached.
            serverLocation = builder.ToString();
            if (!string.IsNullOrEmpty(serverLocation))
            {
                this._serverLocations[infoObject.Cuid] = serverLocation;
            }
            return serverLocation;
        }

        public string GetServerLocation(string objectId)
        {
            if (string.IsNullOrEmpty(objectId))
            {
                CoArgumentNullException ane = new CoArgumentNullException(105027, "objectId");
                CoLogger.Write(ane, CoLogger.Severity.Error);
                throw ane;
            }

            // The result is the location of the object's parent folder, i.e. where the object
            // lives, without the object's own name. An unknown id gives an empty string.
            ICrInfoObjectWrap infoObject = this.PlatformPlatformService.GetInfoObject(objectId);
            ICrInfoObjectWrap parentObject = null;
            if (infoObject != null)
            {
                parentObject = this.PlatformPlatformService.GetInfoObject(infoObject.ParentCuid);
            }

            return this.GetServerLocation(parentObject);
        }

        public void SaveBoeIdsOfDataSources()
        {
            // Takes the snapshot that DidDataSourcesChange compares against on its next call.
            this._boeIdsOfDataSources = this.GetBoeIdsOfDataSources();
        }
    }
}
