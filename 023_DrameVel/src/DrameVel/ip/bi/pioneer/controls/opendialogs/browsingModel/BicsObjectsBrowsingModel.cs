/*
 * Drives an open dialog's object browser on top of an object-service backend. It turns the
 * object-service records returned by CrObjectServicesHelper into tree nodes, loads children
 * lazily, runs searches, and narrows every backend call by a leaf-type filter that depends on the
 * system type. Setting BicsApplication builds a consumer gateway from that application and
 * replaces the helper, and the constructor always goes through that setter. Top-level nodes stay
 * cached in TopLevelNodes until the leaf-type filter is changed, and each converted node is also
 * registered in AllNodes under its hash key. The only changes it can make are deleting query views
 * and removing a node from a role, both through RFC proxy calls.
 */
namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Data.Odbc;
	using global::System.Linq;
	using global::System.Xml;

	using global::dramevel.ip.bi.@base.application;
	using global::dramevel.ip.bi.bics.objectservices.consumer;
	using global::dramevel.ip.bi.bics.objectservices.generic;

	using global::dramevel.ip.bi.pioneer.core.selector;
	using global::dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
	using global::dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
	using global::dramevel.ip.bi.pioneer.common.connectivity.interfaces;
	using global::dramevel.ip.bi.pioneer.common.Configuration;
	using global::dramevel.ip.bi.pioneer.common.Images;
	using global::dramevel.ip.bi.pioneer.common.commands;
	using global::dramevel.ip.bi.pioneer.common.messagehandling;
	using global::dramevel.ip.bi.pioneer.common.utils;
	using global::dramevel.ip.bi.pioneer.common.Logging;
	using global::dramevel.ip.bi.pioneer.common.connectivity;
	using global::dramevel.ip.bi.pioneer.core.Connections;
	using global::dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
	using global::dramevel.ip.bi.pioneer.core.Connections.Rfc;
	using global::dramevel.ip.bi.pioneer.core.main;

	/// <summary>
	/// Read-only browsing model: the create and update overrides throw NotSupportedException, and
	/// deletion is limited to query views.
	/// </summary>
	internal class BicsObjectsBrowsingModel : BrowsingModelBase, IBicsObjectsBrowsingModel
	{
		/// <summary>
		/// Supported leaf types without FOLDER, filled on the first GetSupportedLeafTypes call and
		/// not reset anywhere in this class.
		/// </summary>
		private OsNodeTypeLeaf[] _allLeafTypes;
		private IApplicationBase _bicsApplication;

		/// <summary>
		/// Replaced each time BicsApplication is set and on Clear; it is built with a null gateway
		/// when no application is set.
		/// </summary>
		protected CrObjectServicesHelper ObjectServicesHelper;

		private bool _isDirty;
		/// <summary>
		/// Set by SetFilterLeafTypes so that the next GetTopLevelNodes call reloads from the
		/// backend instead of returning the cached list.
		/// </summary>
		private bool _leafTypesChanged;

		protected internal BicsObjectsBrowsingModel(
			ISystemInfo systemInfo,
			BrowsingObjectTypes browsingObjectTypes = null,
			string browsingObjectViews = "Role",
			PlatformTypes? platform = null,
			IApplicationBase bicsApplication = null)
			: base(systemInfo, browsingObjectTypes ?? BrowsingObjectTypes.Default, browsingObjectViews, platform)
		{
			// Assigned through the property so the helper is created even when bicsApplication is
			// null; in that case the helper receives a null gateway.
			BicsApplication = bicsApplication;
		}

		/// <summary>
		/// Chains with a null system info, the default object types, the "Role" view and no
		/// platform.
		/// </summary>
		protected BicsObjectsBrowsingModel()
			: this(null)
		{
		}

		public bool IsDirty
		{
			get{ return _isDirty; }
			// Only a change from false to true raises OnBrowsingModelChanged; assigning the
			// current value or clearing the flag raises nothing.
			set
			{
				if (value == _isDirty)
				{
					return;
				}

				_isDirty = value;
				if (!_isDirty)
				{
					return;
				}

				OnBrowsingModelChanged();
			}
		}

		public IApplicationBase BicsApplication
		{
			get { return _bicsApplication; }
			set
			{
				// The log records only whether the new and the previous application are non-null,
				// plus the system alias.
				CoLogger.Write("Setting BICS Application " + (value != null) + " to existing one (" + (_bicsApplication != null) + "). " + "SystemInfo: " + SystemInfo?.Alias, CoLogger.Severity.Verbose, null);

				_bicsApplication = value;

				// The gateway is created from the value just stored, so it is null when value is
				// null, and the helper is rebuilt in either case.
				var osConsumerGateway = CreateOsConsumerGateway();
				ObjectServicesHelper = new CrObjectServicesHelper(SystemInfo, osConsumerGateway);
			}
		}

	  public bool HasTopLevelNodes
	  {
	    get { return TopLevelNodes.Count > 0; }
	  }

		public override void SynchronizeTopLevelType()
		{
			ObjectServicesHelper.SetTopLevelType(BrowsingObjectView);
		}

		public override List<CoOpenTreeNode> GetTopLevelNodes()
		{
			// Cache hit: the list is non-empty and the filter has not changed since the last load.
			if (TopLevelNodes.Count != 0 && !_leafTypesChanged)
			{
				return TopLevelNodes;
			}

			TopLevelNodes.Clear();

			// The flag is cleared before the backend call, so a later call reloads only if the
			// list is empty or the filter changes again.
			_leafTypesChanged = false;

			try
			{
				List<ICoObjectServiceInfo> searchData;

				// The "MyDocuments" view lists the objects created by the connection's current
				// user, using an empty user name when no connection is found.
				if (BrowsingObjectView == "MyDocuments")
				{
					var user = BrowsingModelHelper.GetConnection(ObjectServicesHelper.SystemInfo, false)?.CurrentUser ?? string.Empty;
					var leafTypes = GetFilterLeafTypes(false);
					searchData = ObjectServicesHelper.SearchByCreator(user, leafTypes);
				}
				else
				{
					var leafTypes = GetFilterLeafTypes(false);
					searchData = ObjectServicesHelper.GetTopLevelNodes(BrowsingObjectView, leafTypes);
				}

				if (searchData != null && searchData.Count > 0)
				{
					foreach (var info in searchData)
					{
						var node = ConvertTreeNode(info);
						TopLevelNodes.Add(node);
						// Nodes go into TopLevelNodes unconditionally, but AllNodes keeps the
						// first node registered for a given hash key.
						if (!AllNodes.ContainsKey(node.HashKey))
						{
							AllNodes.Add(node.HashKey, node);
						}
					}
				}
			}
			catch (OdbcException oe)
			{
				// Only an ODBC error whose first entry has native error 256 is swallowed, and then
				// whatever has been collected so far is returned; every other ODBC error is
				// rethrown.
				if (oe.Errors == null || oe.Errors.Count <= 0 || oe.Errors[0].NativeError != 256)
				{
					throw;
				}
			}

			return TopLevelNodes;
		}

    public override void LoadChildren(CoOpenTreeNode treeNode)
		{
			// Children are fetched once per node, because ChildrenLoaded is set at the end and
			// short-circuits later calls.
			if (treeNode.ChildrenLoaded)
			{
				return;
			}

			treeNode.Children.Clear();

			var childrenData = ObjectServicesHelper.GetChildNodes((ICoObjectServiceInfo)treeNode.InfoObject, GetFilterLeafTypes(false));

			if (childrenData != null)
			{
				foreach (var childNode in new List<ICoObjectServiceInfo>(childrenData))
				{
					// Planning-model children get their parent's Id, padded to 20 characters, as a
					// prefix. For example, parent "ENV1" (4 characters) and child "M1" give "ENV1"
					// followed by 16 spaces and then "M1". The info object itself is changed
					// before conversion, and a parent Id longer than 20 characters makes the
					// string constructor throw.
					if (childNode is CoPlanningObjectInfo && childNode.BrowsingType == "PlanningModel")
					{
						childNode.Id = treeNode.Id + new string(' ', 20 - treeNode.Id.Length) + childNode.Id;
					}

					var node = ConvertTreeNode(childNode);
					// Parent is set so that GetPathToRoot-style walks and RemoveFromRole can reach
					// the containing node.
					node.Parent = treeNode;
					treeNode.AddChild(node);

					if (!AllNodes.ContainsKey(node.HashKey))
					{
						AllNodes.Add(node.HashKey, node);
					}
				}
			}

			treeNode.ChildrenLoaded = true;
		}

		public override List<CoOpenTreeNode> Search(CrSearchArguments searchArgs)
		{
			var retVal = new List<CoOpenTreeNode>();
			try
			{
				// Passing true for forSearch means that on BW systems the user's selection is used
				// as is, without the browse-time substitution in GetFilterLeafTypesBwSystemsCase.
				var searchData = ObjectServicesHelper.Search(searchArgs.SearchString, GetFilterLeafTypes(true), searchArgs.IsKeySearch(), searchArgs.IsTextSearch());
				if (searchData != null)
				{
					retVal.AddRange(searchData.Select(ConvertTreeNode));
				}
			}
			catch (OdbcException oe)
			{
				// The same native-error-256 rule as in GetTopLevelNodes; when it applies, the
				// result is an empty list.
				if (oe.Errors == null || oe.Errors.Count <= 0 || oe.Errors[0].NativeError != 256)
				{
					throw;
				}
			}
			return retVal;
		}

		public override List<CnSearchComboBoxItem> GetSearchComboboxItems()
		{
			// The order is All (name and description), then Description, then Technical Name, each
			// with a localized label and an English fallback.
			return new List<CnSearchComboBoxItem>
			{
			  new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("cmb.OpenDs.ConnAll", "All"), SearchProperty.NameDescription),
				new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("lbl.openDsColDescription", "Description"), SearchProperty.Description),
				new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("lbl.openDsColTechName", "Technical Name"), SearchProperty.Name)
			};
		}

		/// <summary>
		/// The first property value is the name and the second is the display name, or the Id when
		/// the info has no display-name support. The Id is the node key, and the icon comes from
		/// BrowsingType; unlisted types keep the node's default icon.
		/// </summary>
		protected virtual CoOpenTreeNode ConvertTreeNode(ICoObjectServiceInfo info)
		{
			var retVal = new CoOpenTreeNode(info.Id, info.HasChildren, "");
			retVal.AddPropertyValue(info.Name ?? ""); // for Browse dialog

			var displayable = info as ICoDisplayNameSupport;
			if (displayable != null)
			{
				var itemText = displayable.GetDisplayName();
				retVal.AddPropertyValue(itemText);
			}
			else
			{
				retVal.AddPropertyValue(info.Id);
			}

			switch (info.BrowsingType)
			{
				case "Cube":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Cube;
					break;
				case "Query":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Query;
					break;
				case "QueryView":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Queryview;
					break;
				// HanaCube and BocModel reuse the Query icon.
				case "HanaCube":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Query;
					break;
				case "BocModel":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Query;
					break;
				case "HanaAttributeView":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Attribute_view;
					break;
				case "HanaDimensionView":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Dimension_view;
					break;
				case "Excel":
					// A DocVersion of exactly "00" selects the 1.x icon and any other value, null
					// included, selects the current icon; the version is copied to the node for
					// both Excel and Powerpoint.
					retVal.Icon = info.DocVersion == "00" ? CoSharedImageList.DataSourceEnum.Excel_workbook_1x : CoSharedImageList.DataSourceEnum.Excel_workbook;
					retVal.DocVersion = info.DocVersion;
					break;
				case "Powerpoint":
					retVal.Icon = info.DocVersion == "00" ? CoSharedImageList.DataSourceEnum.Powerpoint_presentation_1x : CoSharedImageList.DataSourceEnum.Powerpoint_presentation;
					retVal.DocVersion = info.DocVersion;
					break;
				case "Analyzer":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Analysis_view;
					break;
				case "PlanningFunction":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Planning_function;
					break;
				case "PlanningSequence":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Planning_sequence;
					break;
				case "PlanningModel":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Planning_model;
					break;
				case "Environments":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Planning_environment;
					break;
				case "Excel BPC Embedded":
					retVal.Icon = CoSharedImageList.DataSourceEnum.Bpc_workbook;
					break;
			}

			// The original info is kept on the node so that LoadChildren, DeleteNode and
			// RemoveFromRole can cast it back.
			retVal.InfoObject = info;
			return retVal;
		}

		public override string GetObjectViewType(string objectId)
		{
			// The view type does not depend on the object; it is the currently selected view.
			return BrowsingObjectView;
		}

		public override string GetObjectId(string objectName, string objectType, string serverLocation)
		{
			// Objects are identified by their name, so the type and location are ignored.
			return objectName;
		}

		/// <summary>
		/// Looks only one level deep, at the already-loaded children of each top-level node. It
		/// returns [topLevel, child] for the first match and an empty list otherwise, so deeper or
		/// not-yet-loaded objects are not found.
		/// </summary>
		public override List<CoOpenTreeNode> GetPathToRoot(string objectId)
		{
			var path = new List<CoOpenTreeNode>();

			if (TopLevelNodes == null)
			{
				return path;
			}

			foreach (var area in TopLevelNodes)
			{
				foreach (var child in area.Children)
				{
					if (child.Id == objectId)
					{
						path.Add(area);
						path.Add(child);
						break;
					}
				}

				if (path.Count > 0) // found, early out
				{
					break;
				}
			}

			return path;
		}

		public override CoOpenTreeNode GetRootFolder()
		{
			// A fresh ROOT node with children is created on each call.
			return new CoOpenTreeNode("ROOT", true, "");
		}

		public override void Clear()
		{
			// Rebuilds the helper with a new gateway from the current application but the old
			// helper's SystemInfo, before the base class clears its own state.
			var osConsumerGateway = CreateOsConsumerGateway();
			ObjectServicesHelper = new CrObjectServicesHelper(ObjectServicesHelper.SystemInfo, osConsumerGateway);
			base.Clear();
		}

		protected override List<string> LoadAvailablePropertyNames()
		{
			return new List<string> { CoLanguageOptions.GetLocalizedText("lbl.openDsColDescription", "Description"), CoLanguageOptions.GetLocalizedText("lbl.openDsColTechName", "Technical Name") };
		}

		public override List<string> GetSupportedObjectViews(BrowsingModes browsingMode)
		{
			var views = new List<string>();

			// The "Environments" view is exclusive: it is returned alone without checking the
			// connection.
			if (BrowsingObjectView == "Environments")
			{
				views.Add("Environments");
				return views;
			}

			views.Add("Area");
			// "Role" and the views that follow are offered only when a helper exists and the
			// system is neither a deprecated HANA ODBC system nor an HTTP system.
			if (ObjectServicesHelper == null || ObjectServicesHelper.SystemInfo is IDeprecatedHanaOdbcSystemInfo || ObjectServicesHelper.SystemInfo is IHttpSystemInfo)
			{
				return views;
			}

			views.Add("Role");
			if (SystemInfo == null)
			{
				return views;
			}

			// Any connection that is not a BW RFC connection yields null here, and then none of
			// Workspaces, the Area removal or Environment applies. Example: a BW connection that
			// supports workspaces, has the workspace setting enabled and hides info areas gives
			// Role and Workspaces.
			var bwConnection = BrowsingModelHelper.GetConnection(SystemInfo, true) as CrBwRfcConnection;

			if (bwConnection != null && bwConnection.SupportsWorkspaces && new WorkspaceConfiguration().EnableWorkspaces.Value)
			{
				views.Add("Workspaces");
			}

			if (bwConnection != null && bwConnection.HideInfoAreasInOpenDialog)
			{
				views.Remove("Area");
			}

			// Environment needs planning object types or the ShowEnvironmentTab setting, and in
			// both cases backend support for environment hierarchies.
			if (BrowsingObjectTypes.IsPlanning() || BiControls.Configuration.OpenDialogConfiguration.Instance.ShowEnvironmentTab.Value)
			{
				if (bwConnection != null && bwConnection.SupportsEnvironmentHierInsertQuery)
				{
					views.Add("Environment");
				}
			}

			return views;
		}

		public override bool SupportsLeafTypeFilter()
		{
			return true;
		}

		public OsNodeTypeLeaf[] SelectedLeafTypes { get; private set; }

		/// <summary>
		/// Stores the caller's array as given, except on HANA systems, where FOLDER is appended to
		/// a copy when it is absent. Either way the next GetTopLevelNodes call reloads.
		/// </summary>
		public override void SetFilterLeafTypes(OsNodeTypeLeaf[] leafTypes)
		{
			SelectedLeafTypes = leafTypes;
			_leafTypesChanged = true;

			if (SystemInfo != null && SystemInfo.SystemType == SystemType.HANA_SYSTEM)
			{
				List<OsNodeTypeLeaf> leafTypesList = new List<OsNodeTypeLeaf>(leafTypes);
				if(!leafTypesList.Contains(OsNodeTypeLeaf.FOLDER))
				{
					leafTypesList.Add(OsNodeTypeLeaf.FOLDER);
					SelectedLeafTypes = leafTypesList.ToArray();
				}

			}
		}

		/// <summary>
		/// Checks if two leaf type selections are equal
		/// </summary>
		/// <param name="selection1">An array of OsNodeTypeLeaf</param>
		/// <param name="selection2">An array of OsNodeTypeLeaf</param>
		/// <returns><code>true</code> if both parameters refer to the same elements, <code>false</code> otherwise</returns>
		public bool SameLeafSelection(OsNodeTypeLeaf[] selection1, OsNodeTypeLeaf[] selection2)
		{
			if (selection1 == null && selection2 == null)
			{
				return true;
			}
			if (selection1 == null || selection2 == null)
			{
				return false;
			}

			List<OsNodeTypeLeaf> selection1List = selection1.ToList();
			List<OsNodeTypeLeaf> selection2List = selection2.ToList();

			// Intersect yields distinct elements, so the check compares the count of distinct
			// shared elements with the first array's length. For example, [A,B] and [B,A] give
			// true, while [A,A] and [A,B] give false because only A is shared.
			return selection1List.Count == selection2List.Count && selection1List.Intersect(selection2List).Count() == selection1List.Count;
		}

		public override OsNodeTypeLeaf[] GetSupportedLeafTypes()
		{
			// Computed once; later calls return the same array instance.
			if (_allLeafTypes != null)
			{
				return _allLeafTypes;
			}

			// The backend is asked for every leaf type of the configured object type names, and
			// FOLDER is filtered out of the result.
			var allTypes = ObjectServicesHelper.GetOsNodeTypeLeafs(new List<string>(BrowsingObjectTypes.TypeNames));
			var allTypesWithoutFolder = new List<OsNodeTypeLeaf>();

			foreach (var nodeType in allTypes)
			{
				if (!nodeType.Equals(OsNodeTypeLeaf.FOLDER))
				{
					allTypesWithoutFolder.Add(nodeType);
				}
			}

			_allLeafTypes = allTypesWithoutFolder.ToArray();
			return _allLeafTypes;
		}

		public override OsNodeTypeLeaf[] GetFilterLeafTypes(bool forSearch)
		{
			// On the first call the selection is seeded with all supported types, which excludes
			// FOLDER.
			if (SelectedLeafTypes == null) //first time
			{
				SelectedLeafTypes = GetSupportedLeafTypes();
			}

			if (SystemInfo == null)
			{
				return SelectedLeafTypes;
			}

			// BW and HANA systems have their own rules; any other system type uses the selection
			// unchanged.
			if (SystemInfo.SystemType == SystemType.BW_SYSTEM)
			{
				return GetFilterLeafTypesBwSystemsCase(forSearch);
			}
			if (SystemInfo.SystemType == SystemType.HANA_SYSTEM)
			{
				return GetFilterLeafTypesHanaSystemsCase();
			}

			return SelectedLeafTypes;
		}

		/// <summary>
		/// Returns the current selection, which includes FOLDER when SetFilterLeafTypes added it.
		/// </summary>
		private OsNodeTypeLeaf[] GetFilterLeafTypesHanaSystemsCase()
		{
			return SelectedLeafTypes;
		}

		private OsNodeTypeLeaf[] GetFilterLeafTypesBwSystemsCase(bool forSearch)
		{
			// Searches always use the user's selection unchanged.
			if (forSearch)
			{
				return SelectedLeafTypes;
			}

			// For planning object types the selection is ignored, and the types are recomputed
			// through a separate helper created only from SystemInfo.
			if (BrowsingObjectTypes.IsPlanning())
			{
				return new CrObjectServicesHelper(SystemInfo).GetOsNodeTypeLeafs(BrowsingObjectTypes);
			}

			var typesWeWantAlwaysToBrowse = new List<OsNodeTypeLeaf>
			{
				{OsNodeTypeLeaf.PIONEER_WORKBOOK},
				{OsNodeTypeLeaf.PIONEER_WORKBOOK_1_X},
				{OsNodeTypeLeaf.PIONEER_WORKBOOK_2_X},
				{OsNodeTypeLeaf.PIONEER_PRESENTATION},
				{OsNodeTypeLeaf.PIONEER_PRESENTATION_1_X},
				{OsNodeTypeLeaf.PIONEER_PRESENTATION_2_X}
			};

			// When none of the six workbook or presentation types is selected and the view is
			// Area, Workspaces or Environment, browsing is narrowed to QUERY_VIEW_3X. For example,
			// the selection [QUERY] in Area gives [QUERY_VIEW_3X], but in Role it stays [QUERY].
			bool typesWeWantToBrowseArePartOfFilterLeafTypess = SelectedLeafTypes.Intersect(typesWeWantAlwaysToBrowse).Any();
			bool isTopLevelObjTypeForGivenUseCase = new List<string> { "Area", "Workspaces", "Environment" }.Contains(BrowsingObjectView);
			if (!typesWeWantToBrowseArePartOfFilterLeafTypess && isTopLevelObjTypeForGivenUseCase)
			{
				return new OsNodeTypeLeaf[] { OsNodeTypeLeaf.QUERY_VIEW_3X };
			}

			return SelectedLeafTypes;
		}

		public IList<string> GetServicesNames(string queryName)
		{
			// Passes straight to the helper, which has to exist, that is, BicsApplication has been
			// assigned at least once.
			return ObjectServicesHelper.GetServicesNames(queryName);
		}

		public string GetCdsViewName(string queryName)
		{
			return ObjectServicesHelper.GetCdsViewName(queryName);
		}

		public override bool CanRootFolderSaveObjects()
		{
			return false;
		}

		public override bool CanModifyObjects()
		{
			return false;
		}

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

		public override string GetOpenDeleteConfirmationDialogText(CoOpenTreeNode node)
		{
			// Query views get a dedicated localized warning, and every other node, or a null node,
			// uses the base text.
			var dataSourceInfo = node?.InfoObject as IDataSourceInfo;
			if (dataSourceInfo != null && dataSourceInfo.BrowsingType == "QueryView")
			{
				return CoLanguageOptions.GetLocalizedText("msg.DeleteQVConfirmation", "This will permanently delete the query view. Continue?");
			}
			return base.GetOpenDeleteConfirmationDialogText(node);
		}

		public override bool DeleteNode(CoOpenTreeNode node)
		{
			// A direct cast, so an InfoObject of another type throws, while a null InfoObject
			// returns false.
			var dataSourceInfo = (IDataSourceInfo) node.InfoObject;
			if (dataSourceInfo == null)
			{
				return false;
			}

			if(dataSourceInfo.BrowsingType == "QueryView")
			{
				bool? independenceFlag = null;
				// The returned value is the RFC result even when CheckErrors finds queued errors;
				// in that case the node simply stays in the model.
				var success = CrTlogoRfcProxy.Call_RSOBJS_DELETE(dataSourceInfo.SystemInfo.RuntimeId, dataSourceInfo.SystemInfo.Alias, node.Id, false, ref independenceFlag);
				var withErrors = CheckErrors();
				if (success && !withErrors)
				{
					RemoveFromModel(node);
				}
				return success;
			}

			return false;
		}

		/// <summary>
		/// Attempts to remove this node from the role displayed where possible (= normal node just added to this role) instead
		/// of deleting it if possible (= node stored in this role, but a shortcut was added)
		/// </summary>
		/// <param name="node">The node to remove from this role - could be a shortcut</param>
		/// <returns>true if deletion succeeded</returns>
		public virtual bool RemoveFromRole(CoOpenTreeNode node)
		{
			// The parent's info is treated as the role. Both the role and the node must carry
			// IDataSourceInfo, and the role key lookup must succeed with a non-blank key before
			// anything is changed.
			var roleInfo = node.Parent.InfoObject as IDataSourceInfo;
			if (roleInfo == null)
			{
				return false;
			}
			var nodeInfo = node.InfoObject as IDataSourceInfo;
			if (nodeInfo == null)
			{
				return false;
			}
			string runtimeId = nodeInfo.SystemInfo.RuntimeId;
			string systemAlias = nodeInfo.SystemInfo.Alias;

			string roleKey;
			if (!CrTlogoRfcProxy.Call_RSOBJS_GET_NODES_GetRoleKeyOfQueryView(runtimeId, systemAlias, nodeInfo.Id, roleInfo.BackendId, out roleKey) || String.IsNullOrWhiteSpace(roleKey))
			{
				return false;
			}
			// An empty type is passed, and the node Id serves as both the key and the technical
			// name.
			var result = CallRsobjsAlterNodeRefs(runtimeId, systemAlias, nodeInfo.Id, String.Empty, nodeInfo.Id, nodeInfo.Name, roleKey);
			if (result)
			{
				// On success the node is detached from its parent locally, then the deleted and
				// changed events are raised in that order.
				node.Parent.Children.Remove(node);
				OnNodeDeleted(node);
				OnBrowsingModelChanged();
			}
			return result;
		}

		protected bool CallRsobjsAlterNodeRefs(string runtimeId, string systemAlias, string key, string type, string techName, string text, string roleKey)
		{
			// Builds a single input record for the RFC call. The references flag is left empty,
			// and the count returned through the out parameter is discarded.
			var inputNode = new InputParam
			{
				Action = "D",
				ObjView = "RO",
				ObjType = type,
				ObjKey = key,
				ObjTechName = techName,
				ObjText = text,
				RoleKey = roleKey,
				WithAllRefs = string.Empty // do not remove the uses flag as we might not own the query
			};

			int numberOfFourths;
			return CrTlogoRfcProxy.Call_RSOBJS_ALTER_NODE_REFS(runtimeId, systemAlias, inputNode, null, out numberOfFourths);
		}

		/// <summary>
		/// Check if an object with given name exists
		/// </summary>
		/// <param name="objectName">Name of the object (not package relative)</param>
		/// <param name="extension">The object extension, if available</param>
		/// <param name="objectPath">The parent path of this object</param>
		/// <param name="differentExtension"> True, if another virtual type than the given extension has been found. </param>
		/// <returns>True if it exists, false otherwise</returns>
		public override bool ObjectExists(string objectName, string extension, List<CoOpenTreeNode> objectPath, out bool differentExtension)
		{
			// Extension and path are ignored, so the check covers all supported leaf types and
			// differentExtension is always false.
			differentExtension = false;
			return ObjectServicesHelper.ObjectExists(objectName, GetSupportedLeafTypes());
		}

		/// <summary>
		/// Serializes the content of this browsing model in a well-defined format
		/// </summary>
		/// <param name="xmlWriter"> The xml writer object to serialize the content to </param>
		public void SerializeTraceContent(XmlWriter xmlWriter)
		{
			// Writes ObjectServiceBrowsingModel, holding a SelectedLeafTypes element with one
			// LeafType per selected type; the inner element is omitted when nothing has been
			// selected yet.
			xmlWriter.WriteStartElement("ObjectServiceBrowsingModel");
			if (SelectedLeafTypes != null)
			{
				xmlWriter.WriteStartElement("SelectedLeafTypes");
				foreach (var type in SelectedLeafTypes)
				{
					xmlWriter.WriteElementString("LeafType", type.ToString());
				}
				xmlWriter.WriteEndElement();
			}
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Returns true as soon as a queued message has a severity at or below Error, and false for
		/// an empty queue; despite the local name, true means an error was found.
		/// </summary>
		protected virtual bool CheckErrors()
		{
			var success = false;
			foreach (var errorMessage in CrSession.Instance.Messenger.GetMessageQueue(true))
			{
				if (errorMessage.Severity <= CoeMessageType.Error)
				{
					success = true;
					break;
				}
			}

			return success;
		}

		private IOsConsumerGateway CreateOsConsumerGateway()
		{
			// Without an application no gateway can be created, so the helper is built with a null
			// gateway.
			if (BicsApplication == null)
			{
				CoLogger.Write("Cannot create IOsConsumerGateway as BICS Application is null. SystemInfo: " + SystemInfo?.Alias, CoLogger.Severity.Verbose, null);
				return null;
			}

			// The description and the service both come from the application, which is also passed
			// as the service's context.
			var serviceDescription = (IOsConsumerGatewayDescription)IOsConsumerGateway.SERVICE_TYPE.createServiceDescription(BicsApplication);
			var osConsumerGateway = (IOsConsumerGateway)BicsApplication.createService(serviceDescription, BicsApplication);
			return osConsumerGateway;
		}
	}
}
