/*
 * Keeps the recent documents list in step when a browsed document is renamed or removed. Entries
 * are keyed by the document's id, name and system info. A CoDocumentInfo supplies all three
 * itself, while an ICrInfoObjectWrap supplies its Cuid and name and takes its system info from the
 * browsing model. The wrapped case is handled only for a BoeBrowsingModel, and any other node type
 * is ignored.
 */
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.utils;

namespace BiControls.Utils
{
	internal static class RecentDocumentsListHelper
	{
		/// <summary>
		/// Updates recent documents list entries if already there.
		/// </summary>
		internal static void UpdateRecentDocumentsListEntries(CoOpenTreeNode node, string oldName, string newName, IBrowsingModel browsingModel)
		{
			// A missing node or info object leaves the list unchanged.
			if (node?.InfoObject == null)
				return;

			RecentList<CoRecentDocumentInfo> recentDocumentsList = CoRecentDocumentUtil.GetRecentDocumentsList();
			CoDocumentInfo cDocumentInfo;
			// The document's own system info is used here, so the browsing model plays no part in
			// this branch.
			if ((cDocumentInfo = node.InfoObject as CoDocumentInfo) != null)
			{
				CoRecentDocumentInfo oldEntry = new CoRecentDocumentInfo(cDocumentInfo.Id, oldName, cDocumentInfo.SystemInfo);
				CoRecentDocumentInfo newEntry = new CoRecentDocumentInfo(cDocumentInfo.Id, newName, cDocumentInfo.SystemInfo);
				// The old and new entries share the id and system info and differ only in name; a
				// null list is skipped.
				recentDocumentsList?.ReplaceAll(oldEntry, newEntry);
				return;
			}

			ICrInfoObjectWrap crInfoObject;
			// Wrapped objects from any other browsing model are left alone.
			if ((crInfoObject = node.InfoObject as ICrInfoObjectWrap) != null && browsingModel is BoeBrowsingModel)
			{
				CoRecentDocumentInfo oldEntry = new CoRecentDocumentInfo(crInfoObject.Cuid, oldName, browsingModel.SystemInfo);
				CoRecentDocumentInfo newEntry = new CoRecentDocumentInfo(crInfoObject.Cuid, newName, browsingModel.SystemInfo);
				recentDocumentsList?.ReplaceAll(oldEntry, newEntry);
			}
		}

		/// <summary>
		/// Removes recent documents list entries.
		/// </summary>
		internal static void RemoveRecentDocumentsListEntries(CoOpenTreeNode node, IBrowsingModel browsingModel)
		{
			if (node?.InfoObject == null)
				return;

			RecentList<CoRecentDocumentInfo> recentDocumentsList = CoRecentDocumentUtil.GetRecentDocumentsList();
			CoDocumentInfo cDocumentInfo;
			if ((cDocumentInfo = node.InfoObject as CoDocumentInfo) != null)
			{
				// The entry is built with the document's current name, so only entries recorded
				// under that name are affected.
				CoRecentDocumentInfo recentDocInf = new CoRecentDocumentInfo(cDocumentInfo.Id, cDocumentInfo.Name, cDocumentInfo.SystemInfo);
				recentDocumentsList?.RemoveAll(recentDocInf);
				return;
			}

			ICrInfoObjectWrap crInfoObject;
			if ((crInfoObject = node.InfoObject as ICrInfoObjectWrap) != null && browsingModel is BoeBrowsingModel)
			{
				// Same key as the rename path, with the wrapped object's current name.
				CoRecentDocumentInfo oldEntry = new CoRecentDocumentInfo(crInfoObject.Cuid, crInfoObject.Name, browsingModel.SystemInfo);
				recentDocumentsList?.RemoveAll(oldEntry);
			}
		}
	}
}
