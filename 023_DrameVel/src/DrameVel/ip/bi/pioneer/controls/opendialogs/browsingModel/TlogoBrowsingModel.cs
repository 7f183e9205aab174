/*
 * Backs an open/save dialog tree for documents kept in a BW backend, reached through RFC proxy
 * calls; repository and object type codes come from the model's default object type. Updating and
 * deleting call the backend first and change the in-memory tree only after success, then repeat
 * the change in every other cached TlogoBrowsingModel that has system info. Saving a new document
 * also sends cross-references built from the active application's data providers, planning objects
 * and planning data area. Analyzer documents get their content through a conversion RFC chosen by
 * the connection's conversion version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.common.messagehandling;
using BiControls.Configuration;
using BiControls.OpenDialogs.BrowsingModel;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
	internal class TlogoBrowsingModel : BicsObjectsBrowsingModel
	{
		#region Ctor

		/// <summary>
		/// A null view string falls back to "Role". A null systemInfo is only logged, so
		/// construction still succeeds.
		/// </summary>
		public TlogoBrowsingModel(IBwSystemInfo systemInfo, BrowsingObjectTypes browsingObjectTypes,
			string browsingObjectViews = "Role")
			: base(systemInfo, browsingObjectTypes, browsingObjectViews ?? "Role")
		{
			if (systemInfo == null)
				CoLogger.Write("TlogoBrowsingModel is created with null systemInfo.");

			Platform = PlatformTypes.BW;
		}

		#endregion

		#region implements IBrowsingModel

		public override Boolean CanRootFolderSaveObjects()
		{
			return true;
		}

		public override Boolean CanModifyObjects()
		{
			// Modification is refused only when the default object type is "Analyzer"; null or
			// empty object types allow it.
			return this.BrowsingObjectTypes == null || this.BrowsingObjectTypes.IsEmpty ||
						 this.BrowsingObjectTypes.DefaultObjectType != "Analyzer";
		}

		#endregion

		#region implements BicsObjectsBrowsingModel

		/// <summary>
		/// Saves the node's first property value as the name under the existing id, passing no
		/// document content, extension or references, and sends the node's DocVersion.
		/// </summary>
		public override void UpdateNode(CoOpenTreeNode node)
		{
			var infoObject = (CoDocumentInfo)node.InfoObject;
			string type = GetRfcObjectType(infoObject);
			bool isNew;

			bool success = CrTlogoRfcProxy.Call_RSAO_BICS_SAVE(
				infoObject.SystemInfo.RuntimeId,
				infoObject.SystemInfo.Alias,
				infoObject.Id,
				node.GetPropertyValue(0).ToString(),
				null,
				type,
				null,
				node.DocVersion,
				null,
				out isNew);

			// On failure nothing is raised and no local model is touched.
			if (!success)
				return;

			OnBrowsingModelChanged();

			// Passing false returns every other cached TLOGO model with system info, whatever this
			// model's view is.
			List<TlogoBrowsingModel> modelsToSync = FindModelsToSync(false);
			foreach (TlogoBrowsingModel model in modelsToSync)
			{
				model.UpdateModelOnly(node);
			}
		}

		/// <summary>
		/// Returns false without any backend call when the node or its info object is missing or is
		/// not a CoDocumentInfo.
		/// </summary>
		public override Boolean DeleteNode(CoOpenTreeNode node)
		{
			var docInfo = node?.InfoObject as CoDocumentInfo;
			if (docInfo == null)
			{
				return false;
			}

			var ret = CrTlogoRfcProxy.Call_RSAO_BICS_DELETE(
				docInfo.SystemInfo.RuntimeId,
				docInfo.SystemInfo.Alias,
				docInfo.Id,
				GetRfcObjectType(docInfo),
				true);

			// CheckErrors runs after the RFC call so it sees messages that call produced.
			bool checkError = CheckErrors();

			// When the call fails or errors were reported, the node stays in every tree and the
			// RFC result is returned as it is.
			if (!ret || checkError)
			{
				return ret;
			}

			RemoveFromModel(node);

			List<TlogoBrowsingModel> modelsToSync = FindModelsToSync(false);
			foreach (TlogoBrowsingModel model in modelsToSync)
			{
				model.RemoveFromModel(node);
			}

			return true;
		}

		public override void RemoveFromModel(CoOpenTreeNode node)
		{
			base.RemoveFromModel(node);

			// In role views the same document can sit at several places in the tree, so all
			// remaining nodes with the same HashKey are removed as well.
			if (this.BrowsingObjectView.Contains("Role"))
			{
				RemoveDuplicates(this.TopLevelNodes, node.HashKey);
			}
		}

		/// <summary>
		/// The backend is asked to drop the document from the parent role, and the node is detached
		/// only from its own parent, not from other places.
		/// </summary>
		public override Boolean RemoveFromRole(CoOpenTreeNode node)
		{
			var roleNode = node.Parent.InfoObject as IDataSourceInfo;

			if (roleNode == null)
			{
				return false;
			}

			var docInfo = node?.InfoObject as CoDocumentInfo;

			if (docInfo == null)
			{
				return false;
			}

			string runtimeId = docInfo.SystemInfo.RuntimeId;
			string alias = docInfo.SystemInfo.Alias;

			// GetRoleKeyOfRole is needed because in parent role is contained only RoleDescription
			TraceLog.Debug($"Remove from role - GetRoleKeyOfRole for '{runtimeId}' with alias: {alias}, docId: {docInfo.Id}");
			var success = CrTlogoRfcProxy.Call_RSOBJS_GET_NODES_GetRoleKeyOfRole(
				runtimeId,
				alias,
				docInfo.Id,
				roleNode.BackendId,
				out var roleKey);

			if (!success || string.IsNullOrWhiteSpace(roleKey))
			{
				return false;
			}

			// The document id is passed both as object key and as technical name, along with the
			// resolved role key rather than the parent's description.
			bool isSuccess = this.CallRsobjsAlterNodeRefs(
				runtimeId,
				alias,
				docInfo.Id,
				GetTlogoObjectType(),
				docInfo.Id,
				docInfo.Name,
				roleKey);

			if (!isSuccess)
			{
				return isSuccess;
			}


			// The local tree changes only after the backend call succeeded, so a failure leaves
			// the tree unchanged.
			node.Parent.Children.Remove(node);
			OnNodeDeleted(node);
			OnBrowsingModelChanged();

			return isSuccess;
		}

		/// <summary>
		/// Walks the tree depth-first and removes nodes whose HashKey equals the key. Within one
		/// list only the last match is removed, because nodeToDelete is overwritten on each hit.
		/// </summary>
		private void RemoveDuplicates(List<CoOpenTreeNode> nodes, string key)
		{
			CoOpenTreeNode nodeToDelete = null;
			foreach (CoOpenTreeNode node in nodes)
			{
				if (node.HashKey == key)
				{
					nodeToDelete = node;
				}

				RemoveDuplicates(node.Children, key);
			}

			// Removal waits until after the loop, because removing from a list while enumerating
			// it with foreach would throw.
			if (nodeToDelete != null)
			{
				nodes.Remove(nodeToDelete);
				OnNodeDeleted(nodeToDelete);
			}
		}

		public override string CreateObject(string objectName, string objectType, object infoObject)
		{
			// Delegates with no parent node and a size of -1, so no role assignment is made.
			return this.CreateObject(objectName, objectType, infoObject, null, -1L);
		}

		/// <summary>
		/// Returns the document id on success and null on any failure, including an info object
		/// that is not a CoDocumentInfo.
		/// </summary>
		public override string CreateObject(string objectName, string objectType, object infoObject,
			CoOpenTreeNode parentNode, long size)
		{
			var docInfo = infoObject as CoDocumentInfo;
			if (docInfo == null)
			{
				return null;
			}

			string type = GetRfcObjectType(docInfo);
			// The live connection's system info replaces the document's own, so the save goes to
			// the system that connection points at.
			var conn = GetActiveConnection(docInfo.SystemInfo as IBwRfcSystemInfo);
			if (conn?.SystemInfo != null)
			{
				docInfo.SystemInfo = conn.SystemInfo;
			}

			string version = null;
			// A null connection makes the lifted comparison false, so the version stays null. For
			// example, SupportedDocumentVersion 2 sends "02".
			if (conn?.SupportedDocumentVersion > 1)
			{
				version = "02";
			}

			bool isNew;
			bool success = CrTlogoRfcProxy.Call_RSAO_BICS_SAVE(
				docInfo.SystemInfo.RuntimeId,
				docInfo.SystemInfo.Alias,
				docInfo.Id,
				docInfo.Name,
				docInfo.Document,
				type,
				docInfo.Extension,
				version,
				CollectReferences(),
				out isNew);

			// In role views a newly saved document is also linked to the parent role, whose key is
			// taken from the parent node's Id, with action "C".
			if (parentNode != null && this.BrowsingObjectView.Contains("Role") && success)
			{
				string roleKey = parentNode.Id;

				InputParam param = new InputParam
				{
					Action = "C",
					ObjKey = docInfo.Id,
					ObjTechName = docInfo.Id,
					ObjType = GetTlogoObjectType(),
					ObjView = "RO",
					RoleKey = roleKey,
					ObjText = docInfo.Name,
					WithAllRefs = ""
				};

				int role_nodeid;
				CrTlogoRfcProxy.Call_RSOBJS_ALTER_NODE_REFS(
					docInfo.SystemInfo.RuntimeId,
					docInfo.SystemInfo.Alias,
					param,
					null,
					out role_nodeid);
			}


			// The returned value depends only on the save result and CheckErrors, not on the role
			// link call above.
			bool checkError = CheckErrors();

			if (success && !checkError)
			{
				// Only this model is updated here; other cached models are not synced on create.
				CoOpenTreeNode node = ConvertTreeNode(docInfo);

				UpdateModelOnly(node);
				return docInfo.Id;
			}

			return null;
		}


		#endregion

		#region public

		/// <summary>
		/// Fills the document info in place; the caller reads the content from docInfo afterward.
		/// The shared TLOGO cross-reference list is cleared even when nothing is loaded.
		/// </summary>
		public void GetObjectContent(CoOpenTreeNode treeNode)
		{
			var docInfo = treeNode?.InfoObject as CoDocumentInfo;
			if (docInfo == null)
			{
				return;
			}

			// clean up from previous documents
			CrSession.Instance.TlogoXrefList.Clear();

			if (this.BrowsingObjectTypes.IsEmpty)
			{
				return;
			}

			if (this.BrowsingObjectTypes.DefaultObjectType != "Analyzer")
			{
				return;
			}

			// Only Analyzer browsing with a BW RFC connection that supports conversion loads
			// content; every other case returns with the info unchanged.
			var bwConn = BrowsingModelHelper.GetConnection(docInfo.SystemInfo, false) as CrBwRfcConnection;
			if (bwConn == null || !bwConn.SupportsConversion)
			{
				return;
			}

			byte[] content;
			string extension;
			string id;
			DateTime? changedOn;

			// If version >= 2 -> RSAO_BICS_OPEN_ANALYZER 
			if (bwConn.ConversionVersion >= 2)
			{
				// The RFC calls use ObjectServicesHelper.SystemInfo, not the document's own system
				// info.
				string owner, changedBy;
				var success = CrWorkbookConversionRfcProxy.call_RSAO_BICS_OPEN_ANALYZER(
					ObjectServicesHelper.SystemInfo.RuntimeId,
					ObjectServicesHelper.SystemInfo.Alias,
					docInfo.Id,
					out content,
					out extension,
					out id,
					out owner,
					out changedBy,
					out changedOn);

				// If this call fails, nothing else is tried: the legacy call is reached only when
				// ConversionVersion is below 2.
				if (success)
				{
					docInfo.Document = content;
					docInfo.Extension = extension;
					docInfo.Name = id;
					docInfo.Owner = owner;
					docInfo.LastChangedBy = changedBy;
					docInfo.LastChangedAt = changedOn;
					return;
				}
			}

			// Fallback - RSAO_BICS_OPEN_ANALYZER_LEGACY (is less efficient cause we don't know if we have been redirected)
			else if (CrWorkbookConversionRfcProxy.call_RSAO_BICS_OPEN_ANALYZER_LEGACY(
				 ObjectServicesHelper.SystemInfo.RuntimeId,
				 ObjectServicesHelper.SystemInfo.Alias,
				 docInfo.Id,
				 out content,
				 out extension,
				 out id,
				 out changedOn))
			{
				// The legacy call returns no owner or changed-by values, so those fields keep
				// their previous values.
				docInfo.Document = content;
				docInfo.Extension = extension;
				docInfo.Name = id;
				docInfo.LastChangedAt = changedOn;
			}
		}

		/// <summary>
		/// Returns "" and queues error message 117001 with the document id when an EPM document
		/// targets a connection without EPM repository support. A missing connection makes the
		/// nullable check false, so the type is derived anyway.
		/// </summary>
		public string GetRfcObjectType(CoDocumentInfo docInfo)
		{
			var bwConn = BrowsingModelHelper.GetConnection(docInfo.SystemInfo, false) as CrBwRfcConnection;
			bool isEpm = docInfo.BrowsingType == "Excel BPC Embedded";

			if (isEpm && bwConn?.SupportsEpmRepo == false)
			{
				var config = new CoMessengerConfig(CoeMessageType.Error,
					117001)
				{ Var1 = docInfo.Id};

				CnSession.Instance.Messenger.Add(config);

				return "";
			}

			// The type comes from this model's default object type, not from the document's
			// browsing type.
			return GetRfcObjectTypeByRepository(isEpm, this.BrowsingObjectTypes.DefaultObjectType);
		}

		/// <summary>
		/// Examples: "Excel" gives "00", or "02" for EPM; "Powerpoint" gives "01", or "03" for EPM;
		/// any other value gives "".
		/// </summary>
		private static string GetRfcObjectTypeByRepository(bool isEpm, string browsingType)
		{
			string newType = "";
			
			if (browsingType == "Excel")
			{
				newType = !isEpm ? "00" : "02";
			}
			else if (browsingType == "Powerpoint")
			{
				newType = !isEpm ? "01" : "03";
			}

			return newType;
		}

		/// <summary>
		/// Data source types that CollectReferences accepts; they match the cases of the string
		/// BicsToTlogoType overload.
		/// </summary>
		private static readonly string[] TypesForTlogoEntries = new[]
			{ "Query", "QueryView", "Cube", "Filter" };

		/// <summary>
		/// Returns "AAOE" for Excel, "AAOP" for Powerpoint and "" for any other default type; used
		/// as the object type in role link calls.
		/// </summary>
		private string GetTlogoObjectType()
		{
			string newType = "";

			if (this.BrowsingObjectTypes.DefaultObjectType == "Excel")
			{
				newType = "AAOE";
			}
			else if (this.BrowsingObjectTypes.DefaultObjectType == "Powerpoint")
			{
				newType = "AAOP";
			}

			return newType;
		}

		#endregion

		#region private

		/// <summary>
		/// "MyDocuments" and "Role" are always offered; the other views depend on the connection
		/// and the mode.
		/// </summary>
		public override List<string> GetSupportedObjectViews(BrowsingModes browsingMode)
		{
			var views = new List<string> { "MyDocuments", "Role" };

			CrBwRfcConnection connection = null;
			if (this.SystemInfo != null)
			{
				connection = BrowsingModelHelper.GetConnection(this.SystemInfo, false) as CrBwRfcConnection;
			}

			// "Environment" needs the configuration flag, an existing connection with EPM
			// repository support, OpenDocument mode and non-BEx object types.
			if (OpenDialogConfiguration.Instance.ShowEnvironmentTab.Value && connection != null
				&& connection.SupportsEpmRepo && browsingMode == BrowsingModes.OpenDocument && !this.IsBex())
			{
				views.Add("Environment");
			}

			if (IsBex())
			{
				views.Add("AnalyzerFavorites");
			}

			return views;
		}

		/// <summary>
		/// A null BrowsingObjectTypes counts as not BEx.
		/// </summary>
		private bool IsBex()
		{
			return this.BrowsingObjectTypes?.IsBexConversion() ?? false;
		}

		/// <summary>
		/// Gets the connection based on the system id. We need to load the connection because it can contain an NCO connection with different client etc.
		/// </summary>
		private static CrBwRfcConnection GetActiveConnection(IBwRfcSystemInfo sysInfo)
		{
			if (sysInfo == null)
			{
				return null;
			}

			IConnectionManager manager = CnSession.Instance.ConnectionManager;
			// The lookup by alias comes first; if it finds no BW RFC connection, the first one
			// whose system info compares equal is used, or null.
			var connection = manager.GetConnection(sysInfo.Alias) as CrBwRfcConnection;
			if (connection == null)
			{
				connection = manager.Connections.Values
					.OfType<CrBwRfcConnection>()
					.FirstOrDefault(c =>
					{
						IBwRfcSystemInfo info = c.SystemInfo as IBwRfcSystemInfo;
						return info != null && BwSystemInfoComparer.IsEqual(info, sysInfo);
					});
			}

			return connection;
		}

		#region Collect TLOGO XREF

		/// <summary>
		/// Builds the reference list sent with a save, from three sources in order: data providers,
		/// planning objects, then the planning data area's model and environment.
		/// </summary>
		private List<RsAoObjXref> CollectReferences()
		{
			var xrefList = new List<RsAoObjXref>();
			CrDataProviderManager dataProviderManager = CrSession.Instance.ActiveApplication.DataProviderManager;
			for (int i = 0; i < dataProviderManager.Count; i++)
			{
				ICrDataProvider dataProvider = dataProviderManager.GetDataProviderByIndex(i);
				IDataSourceInfo dsInfo = dataProvider.DataSourceInfo;

				// Providers whose data source type is not listed in TypesForTlogoEntries are
				// logged and skipped.
				if (Array.IndexOf(TypesForTlogoEntries, dsInfo.Type) < 0)
				{
					CoLogger.Write($"CoDataSourceInfo.Type has the value '{dsInfo.Type}' which is not supported for save as TLogo type");
					continue;
				}

				string dsKey = dataProvider.Key.StringValue;
				// Only BW RFC data sources are referenced; others are logged and skipped.
				if (!(dsInfo.SystemInfo is IBwRfcSystemInfo))
				{
					CoLogger.Write($"{dsKey} is not of type IBwRfcSystemInfo and cannot be saved as TLogo type");
					continue;
				}

				string tlogoType = BicsToTlogoType(dsInfo.Type);
				string tLogoAlias = dsInfo.Id;
				string sysCon = CreateSysCon(dsInfo.SystemInfo);
				var xrefLine = CreateXrefLine(tlogoType, dsKey, tLogoAlias, sysCon);

				xrefList.Add(xrefLine);
			}

			// Planning objects whose type has no TLOGO mapping get a null type, which the check
			// below skips after logging.
			CrPlanningObjectManager planningObjectManager = CrSession.Instance.ActiveApplication.PlanningObjectManager;
			for (int i = 0; i < planningObjectManager.Count; i++)
			{
				CrPlanningObjectUsage pUsage = planningObjectManager.GetPlanObjectByIndex(i);
				CoPlanningObjectInfo pInfo = pUsage.ObjectInfo;

				string tlogoType = BicsToTlogoType(pInfo.PlanningObjectType);
				if (string.IsNullOrEmpty(tlogoType))
				{
					CoLogger.Write($"BicsToTlogoType method does not return any value for CoPlanningObjectInfo.PlanningObjectType  {pInfo.PlanningObjectType}");
					continue;
				}

				string dsKey = pUsage.Key.StringValue;
				string tLogoAlias = pInfo.Id;
				string sysCon = CreateSysCon(pInfo.SystemInfo);
				var xrefLine = CreateXrefLine(tlogoType, dsKey, tLogoAlias, sysCon);

				xrefList.Add(xrefLine);
			}

			// The data area checks are ordered so that each getter is called only after the
			// previous value is known to be present.
			if (CrSession.Instance.ActiveApplication.IsPlanningDataAreaNull())
			{
				return xrefList;
			}

			var bicsDataArea = CrSession.Instance.ActiveApplication.GetCreatePlanningDataArea().BicsDataArea;
			if (bicsDataArea == null || !bicsDataArea.supportsCreationProperties() || bicsDataArea.getCreationProperties() == null)
			{
				return xrefList;
			}

			var creationProperties = bicsDataArea.getCreationProperties();
			if (string.IsNullOrEmpty(creationProperties.getModel()) || string.IsNullOrEmpty(creationProperties.getEnvironment()))
			{
				return xrefList;
			}

			// Model -> Environment (padded to 20 characters) + Model
			// Environment -> Environment

			string planningSysCon = CreateSysCon(CrSession.Instance.ActiveApplication.PlanningSystemRuntime.SystemInfo);

			string modelTlogoType = BicsToTlogoType(CoePlanningObjectType.Model);
			string modelTlogoSubType = "MODL";
			string environment = creationProperties.getEnvironment();
			// Pads to 20 characters, for example "ENV1" gains 16 spaces before the model name is
			// appended. Longer names are not cut.
			if (environment.Length < 20)
			{
				environment += new string(' ', 20 - environment.Length);
			}
			string modelName = environment + creationProperties.getModel();
			var modelXrefLine = CreateXrefLine(modelTlogoType, modelTlogoSubType, modelName, planningSysCon);

			xrefList.Add(modelXrefLine);

			// Environment
			string environmentTlogoType = "ENVM";
			// The environment entry uses the unpadded environment name.
			modelTlogoSubType = "ENVM";
			modelName = creationProperties.getEnvironment();
			modelXrefLine = CreateXrefLine(environmentTlogoType, modelTlogoSubType, modelName, planningSysCon);

			xrefList.Add(modelXrefLine);

			return xrefList;
		}

		/// <summary>
		/// The arguments land as follows: the second goes to SystemAlias and the third to ObjName,
		/// so callers pass the provider key into SystemAlias and the object id into ObjName.
		/// </summary>
		private static RsAoObjXref CreateXrefLine(string tlogoType, string tLogoAlias, string dsName, string sysCon)
		{
			var xrefLine = new RsAoObjXref();
			// the TLOGO object type (eg “ELEM”), must be supported in RSRH_TLOGO_OBJ
			if (tlogoType.Contains("."))
			{
				// A dotted type is split into type and subtype, for example "ELEM.SOB" gives Tlogo
				// "ELEM" and SubType "SOB".
				xrefLine.Tlogo = tlogoType.Split('.')[0];
				xrefLine.SubType = tlogoType.Split('.')[1];
			}
			else
			{
				xrefLine.Tlogo = tlogoType;
			}

			// the object name (e.g. technical name of a BEx query)
			xrefLine.ObjName = dsName;

			// 2: BICS Object key of other TLOGO/Analyzer entry
			xrefLine.AscType = 2;

			// the TLOGO alias used as a reference to this TLOGO object
			xrefLine.SystemAlias = tLogoAlias;

			// (“1”) logical system connection type constant
			xrefLine.SystemConnectionType = 1;

			if (!string.IsNullOrEmpty(sysCon))
			{
				xrefLine.SystemConnection = sysCon;
			}

			return xrefLine;
		}

		/// <summary>
		/// Converts BICS type from System/InfoProvider Tree to TLOGO type.
		/// </summary>
		private static string BicsToTlogoType(string bicsType)
		{
			// Unknown types return null, which callers must check before using the result.
			string tlogoType = null;
			switch (bicsType)
			{
				case "Query":
					tlogoType = "ELEM";
					break;
				case "QueryView":
					tlogoType = "QVIW";
					break;
				case "Cube":
					tlogoType = "IPRO";
					break;
				case "Filter":
					tlogoType = "ELEM.SOB";
					break;
			}

			return tlogoType;
		}

		/// <summary>
		/// Converts CoePlanningObjectType to TLOGO type.
		/// </summary>
		private static string BicsToTlogoType(CoePlanningObjectType bicsType)
		{
			// Planning types without a case, for example any value not listed, return null.
			string tlogoType = null;
			switch (bicsType)
			{
				// ALVL: Level Analyzer
				case CoePlanningObjectType.ALVL:
					tlogoType = "ALVL";
					break;
				// ELEM.SOB: Member Selection
				case CoePlanningObjectType.Filter:
					tlogoType = "ELEM.SOB";
					break;
				// PLSE = Planning Function
				case CoePlanningObjectType.Function:
					tlogoType = "PLSE";
					break;
				// PLSQ = Planning Sequence
				case CoePlanningObjectType.Sequence:
					tlogoType = "PLSQ";
					break;
				case CoePlanningObjectType.Model:
					tlogoType = "MODL";
					break;
			}

			return tlogoType;
		}

		/// <summary>
		/// Returns "" when the system info is not BW RFC or has the same SystemId as the current
		/// object services system, whatever the client.
		/// </summary>
		private string CreateSysCon(ISystemInfo sysInfo)
		{
			string sysCon = "";
			var bwSysInfo = sysInfo as IBwRfcSystemInfo;
			ISystemInfo currentSysInfo = ObjectServicesHelper.SystemInfo;

			// no systemcon needed for same systemId independent from client
			if (bwSysInfo == null || bwSysInfo.SystemId == currentSysInfo.SystemId)
			{
				return sysCon;
			}

			// For example, SystemId "AB1" with client "100" gives "AB1CLNT100".
			var systemConTemplate = bwSysInfo.SystemId + "CLNT";

			if (!string.IsNullOrEmpty(bwSysInfo.Client))
			{
				// primary connection, we have the client
				sysCon = systemConTemplate + bwSysInfo.Client;
			}
			else
			{
				// no client, we need to search for client in NCO connection
				foreach (var conn in CnSession.Instance.ConnectionManager.Connections.Values)
				{
					// Without a client on the system info, the first BW connection with the same
					// SystemId supplies its NCO client; if none matches, "" is returned.
					var bwConn = conn as CrBwRfcConnection;
					if (bwConn != null && bwConn.SystemInfo.SystemId == bwSysInfo.SystemId)
					{
						sysCon = systemConTemplate + bwConn.NcoClient.Client;
						break;
					}
				}
			}

			return sysCon;
		}

		#endregion

		/// <summary>
		/// Collects the other cached TLOGO models with system info, so changes made here can be
		/// applied to them.
		/// </summary>
		private List<TlogoBrowsingModel> FindModelsToSync(bool isForCreate)
		{
			var result = new List<TlogoBrowsingModel>();

			foreach (IBrowsingModel model in BrowsingModelProvider.GetCache())
			{
				if (model is TlogoBrowsingModel currentModel && model != this && currentModel.SystemInfo != null)
				{
					if (isForCreate)
					{
						// In create mode models are collected only when this model's view is
						// exactly "MyDocuments", unlike the Contains check used for "Role"
						// elsewhere.
						if (this.BrowsingObjectView == "MyDocuments")
						{
							result.Add(currentModel);
						}
					}
					else
					{
						result.Add(currentModel);
					}
				}
			}

			return result;
		}
		#endregion
	}
}
