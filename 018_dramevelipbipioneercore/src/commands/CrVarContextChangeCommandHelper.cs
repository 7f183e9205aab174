/*
 * Records data provider state around a change of variable context so the change can be run once
 * and then undone and redone any number of times. FillFromApplication collects the active provider
 * keys and dimension sync snapshots, and the caller fills the added, deleted, changed and newly
 * synced key lists. Execute snapshots providers into mUndoDic, unassigns them, applies data source
 * changes and deletions, and reassigns through AssignDpsCompletely with a prompt; if the prompt is
 * cancelled it rolls back and records that. The first Undo snapshots the post-execute state into
 * mRedoDic and then restores from mUndoDic, while Redo restores from mRedoDic. All methods share
 * the key lists, both dictionaries and the merge flag, which Execute, Undo and Redo each toggle
 * for a merge change.
 */
namespace dramevel.ip.bi.pioneer.core.commands
{
	using dramevel.ip.bi.pioneer.common.Logging;
	using dramevel.ip.bi.pioneer.common.models;
	using dramevel.ip.bi.pioneer.common.utils;
	using dramevel.ip.bi.pioneer.core;
	using dramevel.ip.bi.pioneer.core.models;
	using dramevel.ip.bi.pioneer.core.serializing;
	using dramevel.ip.bi.pioneer.core.utils;
	using DrameVel.Cof.Interfaces.Logging;
	using DrameVel.Cof.Framework.Utilities;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml;

	/// <summary>
	/// Helps to perform a variable context change. Contains undo/redo loginc and helps
	/// to do a new synchronisation with a new (non-structured) set of variables.
	/// </summary>
	[Serializable()]
	public class CrVarContextChangeCommandHelper
	{
		/// <summary>
		/// Set by the first Undo so that the post-execute snapshot into mRedoDic is taken only
		/// once; an Undo after a Redo reuses that snapshot.
		/// </summary>
		bool mUndoDone = false;
		/// <summary>
		/// Set when the prompt assignment in Execute returns false; Undo and Redo then take their
		/// reduced cancel branches instead of the full restore.
		/// </summary>
		bool mVarScreenCancelledInExecute = false;
		/// <summary>
		/// Computed by AnalyzeIfReallyVarContextChange and forced to true by a merge toggle; gates
		/// the unassign, release and reassignment steps in Execute, Undo and Redo.
		/// </summary>
		bool mReallyIsVarContextChange = false;
		/// <summary>
		/// Set when a changed provider, or with merged variables a deleted provider, was
		/// sync-requested; in the cancel branches of Undo and Redo it decides whether active
		/// providers are unassigned, the variable container released and the providers reassigned.
		/// </summary>
		bool mUndoRedoIsVarContextChangeInCaseOfVarScreenCancel = false;
		bool mGeneralVarscreenShown = false;
		/// <summary>
		/// True when Execute ran with iChangeMergeFlag; Undo and Redo then flip the merge setting
		/// again, and every branch that checks it also includes the active providers.
		/// </summary>
		bool mDidChangeMerge = false;
		/// <summary>
		/// Keys of providers whose query view or selector was ready when FillFromApplication ran.
		/// </summary>
		List<string> mListOfActiveDpKeys = new List<string>();
		List<string> mListOfNewlySyncedDpKeys = new List<string>();
		List<string> mListOfAddedDpKeys = new List<string>();
		List<string> mListOfDeletedDpKeys = new List<string>();
		List<string> mListOfChangedDpKeys = new List<string>();
		/// <summary>
		/// Pre-execute snapshots per provider key; PrepareBeforeExecute keeps the first entry
		/// stored for a key.
		/// </summary>
		Dictionary<string, CrDpUndoInfo> mUndoDic = new Dictionary<string, CrDpUndoInfo>();
		/// <summary>
		/// Post-execute snapshots taken before the first Undo; PrepareBeforeUndo replaces any
		/// existing entry for a key.
		/// </summary>
		Dictionary<string, CrDpUndoInfo> mRedoDic = new Dictionary<string, CrDpUndoInfo>();
		/// <summary>
		/// Planning object keys that were detached from a provider when it was deleted, per
		/// provider key; Undo reattaches them to the re-created provider.
		/// </summary>
		Dictionary<string, List<string>> mPlanFunctionsWithDeletedDpForUndo = new Dictionary<string, List<string>>();
		/// <summary>
		/// Per added key: true means a cancelled prompt only unsyncs the provider instead of
		/// deleting it, Undo then deletes it and Redo re-creates it.
		/// </summary>
		Dictionary<string, bool> mAddAndKeep = new Dictionary<string, bool>();

		/// <summary>
		/// Replaced by the container's MergedRuntime in the constructor and afterwards changed only
		/// by the merge toggles in this class; decides whether active providers take part and
		/// whether the variable container is released.
		/// </summary>
		bool mMergedVariables = true;
		/// <summary>
		/// The model application is not part of the serialized state of this helper.
		/// </summary>
		[NonSerialized]
		CrModelApplication mModelApp = null;
		/// <summary>
		/// Set only for the duration of Redo and Undo, and read by DoDeleteDp.
		/// </summary>
		bool mIsRedo = false;
		bool mIsUndo = false;
		/// <summary>
		/// Passed to every AssignDpsCompletely call made here.
		/// </summary>
		bool mForceDocumentModePromptsScreen = false;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="lModelApp"></param>
		public CrVarContextChangeCommandHelper(CrModelApplication lModelApp)
		{
			mModelApp = lModelApp;
			// The merge mode is captured once here; Execute, Undo and Redo keep this field and the
			// container's MergeVariables flipped together.
			mMergedVariables = lModelApp.VariableContainer.MergedRuntime;
		}

		/// <summary>
		/// Gets or sets if the general prompt screen was shown
		/// </summary>
		public bool GeneralVarscreenShown { 
			get { return mGeneralVarscreenShown; }
			set { mGeneralVarscreenShown = value; }
		}

		/// <summary>
		/// List of active dataproviders keys.
		/// </summary>
		public List<string> ListOfActiveDpKeys
		{
			get { return mListOfActiveDpKeys; }
			set { mListOfActiveDpKeys = value; }
		}

		/// <summary>
		/// List of newly synced dataproviders keys.
		/// </summary>
		public List<string> ListOfNewlySynced
		{
			get { return mListOfNewlySyncedDpKeys; }
			set { mListOfNewlySyncedDpKeys = value; }
		}

		/// <summary>
		/// List of added dataproviders keys.
		/// </summary>
		public List<string> ListOfAddedDpKeys
		{
			get { return mListOfAddedDpKeys; }
			set { mListOfAddedDpKeys = value; }
		}

		/// <summary>
		/// List of deleted dataproviders keys.
		/// </summary>
		public List<string> ListOfDeletedDpKeys
		{
			get { return mListOfDeletedDpKeys; }
			set { mListOfDeletedDpKeys = value; }
		}

		/// <summary>
		/// List of changed dataproviders keys.
		/// </summary>
		public List<string> ListOfChangedDpKeys
		{
			get { return mListOfChangedDpKeys; }
			set { mListOfChangedDpKeys = value; }
		}

		/// <summary>
		/// Dictionary with undo informations for dataproviders keys.
		/// </summary>
		public Dictionary<string, CrDpUndoInfo> UndoDic
		{
			get { return mUndoDic; }
			set { mUndoDic = value; }
		}

		/// <summary>
		/// Dictionary with redo informations for dataproviders keys.
		/// </summary>
		public Dictionary<string, CrDpUndoInfo> RedoDic
		{
			get { return mRedoDic; }
			set { mRedoDic = value; }
		}

		/// <summary>
		/// Dictionary with informations for keeping dataproviders in undo for dataproviders keys.
		/// </summary>
		public Dictionary<string, bool> AddAndKeep
		{
			get { return mAddAndKeep; }
			set { mAddAndKeep = value; }
		}

		/// <summary>
		/// Dictionary with dimension sync state undo/redo helpers for dataprovider keys
		/// </summary>
		public Dictionary<string, CrDimensionSyncStateUndoRedoHelper> DimensionSyncStateUndoRedoHelpers { get; set; }

		/// <summary>
		/// Indicates if documentmode should be forced when showing varscreen after execute/undo/redo
		/// </summary>
		public bool ForceDocumentModePromptsScreen
		{
			get { return mForceDocumentModePromptsScreen; }
			set { mForceDocumentModePromptsScreen = value; }
		}

		/// <summary>
		/// Fills the state of the dpwhistleblower.
		/// </summary>
		public void FillFromApplication()
		{
			// The helper dictionary has no initializer, so it must exist before
			// CreateDimensionSyncUndoRedoHelper adds to it.
			EnsureCollections();

			foreach (ICrDataProvider currDp in mModelApp.DataProviderManager)
			{
				// Only providers with a ready query view or selector count as active; a provider
				// with neither is not recorded and is never reassigned by Execute, Undo or Redo.
				if (currDp.IsQueryViewReady() || currDp.IsSelectorReady())
				{
					// Keys are appended without a duplicate check: a second call lists each active
					// provider twice, and the second Add of its helper throws inside
					// CreateDimensionSyncUndoRedoHelper, where it is only logged.
					mListOfActiveDpKeys.Add(currDp.Key.StringValue);
					CreateDimensionSyncUndoRedoHelper(currDp);
				}
			}
		}

		/// <summary>
		/// Snapshots the provider's dimension sync state only when it has a relationship; any
		/// failure is logged and swallowed, so that provider simply has no helper and
		/// UndoDimensionSync skips it.
		/// </summary>
		private void CreateDimensionSyncUndoRedoHelper(ICrDataProvider dataProvider)
		{
			try
			{
				if (dataProvider.DimensionSynchronizationState.HasAnyRelationship())
				{
					CrDimensionSyncStateUndoRedoHelper lHelper = new CrDimensionSyncStateUndoRedoHelper(dataProvider.DimensionSynchronizationState);
					// The state is captured before Execute changes anything, because
					// UndoDimensionSync later calls Undo on this helper to return to it.
					lHelper.CaptureUndoState();

					DimensionSyncStateUndoRedoHelpers.Add(dataProvider.Key.StringValue, lHelper);
				}
			}
			catch (Exception ex)
			{
				CoLogger.Write("Exception during creation of CrDimensionSyncStateUndoRedoHelper", ex, CoLogger.Severity.Error);
			}
		}

		public void PrepareDpsBeforeExecute(List<string> iDpList, CrDpUndoInfo.InfoType iUndoInfType)
		{
			// PrepareBeforeExecute writes into mUndoDic, which a public setter may have set to
			// null.
			EnsureCollections();
			foreach (String lDpKey in iDpList)
			{
				PrepareBeforeExecute(lDpKey, iUndoInfType);
			}
		}

		/// <summary>
		/// Keys with no live provider or no entry in mUndoDic are skipped by BackToBefore.
		/// </summary>
		public void BackToBeforeDpList(List<string> iDpList)
		{
			foreach (String lDpKey in iDpList)
			{
				BackToBefore(lDpKey);
			}
		}

		/// <summary>
		/// Sets the reapply flag on each listed provider that still exists; missing keys are
		/// ignored.
		/// </summary>
		public void MarkInRestartReapplyNavStateAfterSubmit(List<string> iDpList)
		{
			foreach (String lDpKey in iDpList)
			{
				MarkInRestartReapplyNavStateAfterSubmit(lDpKey);
			}
		}

		/// <summary>
		/// The public setters accept null and the helper dictionary starts as null, so every entry
		/// point that writes to these collections calls this first.
		/// </summary>
		private void EnsureCollections()
		{
			if (mListOfActiveDpKeys == null)
			{
				mListOfActiveDpKeys = new List<string>();
			}

			if (mListOfNewlySyncedDpKeys == null)
			{
				mListOfNewlySyncedDpKeys = new List<string>();
			}

			if (mListOfAddedDpKeys == null)
			{
				mListOfAddedDpKeys = new List<string>();
			}

			if (mListOfDeletedDpKeys == null)
			{
				mListOfDeletedDpKeys = new List<string>();
			}

			if (mListOfChangedDpKeys == null)
			{
				mListOfChangedDpKeys = new List<string>();
			}

			if (mUndoDic == null)
			{
				mUndoDic = new Dictionary<string, CrDpUndoInfo>();
			}

			if (mRedoDic == null)
			{
				mRedoDic = new Dictionary<string, CrDpUndoInfo>();
			}

			if (mAddAndKeep == null)
			{
				mAddAndKeep = new Dictionary<string, bool>();
			}

			if (DimensionSyncStateUndoRedoHelpers == null)
			{
				DimensionSyncStateUndoRedoHelpers = new Dictionary<string, CrDimensionSyncStateUndoRedoHelper>();
			}
		}

		/// <summary>
		/// Check if the first var screen really has to be shown
		/// </summary>
		/// <returns></returns>
		private bool AnalyzeIfReallyVarContextChange()
		{
			// Reset so that the result reflects only the current key lists.
			mReallyIsVarContextChange = false;

			ICrDataProvider lDp;
			foreach (String lDpKey in ListOfAddedDpKeys)
			{
				// An added provider counts only if it exists, is sync-requested and did not fail
				// instantiation; otherwise it is ignored.
				if (TryGetDataProvider(lDpKey, out lDp) && lDp.SyncRequested && !lDp.InstantiationFailed)
				{
					mReallyIsVarContextChange = true;
				}
			}

			foreach (String lDpKey in ListOfChangedDpKeys)
			{
				if (TryGetDataProvider(lDpKey, out lDp) && lDp.SyncRequested && !lDp.InstantiationFailed)
				{
					mReallyIsVarContextChange = true;
					// A qualifying changed provider also makes a later Undo or Redo after a
					// cancelled prompt unassign and reassign the active providers.
					mUndoRedoIsVarContextChangeInCaseOfVarScreenCancel = true;
				}
			}

			foreach (String lDpKey in ListOfDeletedDpKeys)
			{
				if (TryGetDataProvider(lDpKey, out lDp) && lDp.SyncRequested && !lDp.InstantiationFailed)
				{
					mReallyIsVarContextChange = true;
					// Deleted providers set the cancel-case flag only while variables are merged.
					if (mMergedVariables)
					{
						mUndoRedoIsVarContextChangeInCaseOfVarScreenCancel = true;
					}
				}
			}

			// Any newly synced key makes it a real change, whatever that provider's state.
			// Example: one added provider with SyncRequested false and all other lists empty gives
			// false, so Execute only applies data sources and deletions, with no unassign or
			// prompt.
			if (ListOfNewlySynced.Count > 0)
			{
				mReallyIsVarContextChange = true;
			}

			return mReallyIsVarContextChange;
		}


		protected bool TryGetDataProvider(string dataProviderKey, out ICrDataProvider dataProvider)
		{
			// Returns false when the manager has no provider for the key.
			dataProvider = mModelApp.DataProviderManager.GetDataProvider(dataProviderKey);
			return dataProvider != null;
		}

		/// <summary>
		/// Collect Model-related information about a DataProvider before executing the VarCommand
		/// </summary>
		/// <param name="lDpKey"></param>
		protected void PrepareBeforeExecute(string lDpKey, CrDpUndoInfo.InfoType iUndoInfType)
		{
			// A missing provider gets no snapshot, so the later restore calls skip that key.
			ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(lDpKey);
			if (lDp != null)
			{
				// Called before the snapshot reads QvNavStateXmlRestart, so the captured
				// navigation state is the one present after PrepareForRestart.
				lDp.PrepareForRestart();

				CrDpUndoInfo lDpUndoInfo = new CrDpUndoInfo();
				lDpUndoInfo.SyncRequested = lDp.SyncRequested;
				lDpUndoInfo.InstantiationFailed = lDp.InstantiationFailed;
				lDpUndoInfo.UsedInfoType = iUndoInfType;

				// Serial takes precedence: when its bit is set only SerialXml is captured and the
				// other flags are ignored, e.g. Serial|NavState stores no NavStateXml.
				if ((iUndoInfType & CrDpUndoInfo.InfoType.Serial) != 0)
				{
					lDpUndoInfo.SerialXml = SerializeDp(lDp);
				}
				else
				{
					if ((iUndoInfType & CrDpUndoInfo.InfoType.NavState) != 0)
					{
						lDpUndoInfo.NavStateXml = lDp.QvNavStateXmlRestart;
					}

					if ((iUndoInfType & CrDpUndoInfo.InfoType.DataSourceInfo) != 0)
					{
						lDpUndoInfo.DataSourceInfo = lDp.DataSourceInfo;
					}

					if ((iUndoInfType & CrDpUndoInfo.InfoType.Comments) != 0)
					{
						lDpUndoInfo.CommentsXml = SerializeComments(lDp);
					}
				}

				// The first snapshot for a key wins. Execute prepares active keys before changed
				// ones, so with merged variables a key in both lists keeps the NavState-only entry
				// and gets no DataSourceInfo or CommentsXml.
				if (!mUndoDic.ContainsKey(lDpKey))
				{
					mUndoDic.Add(lDpKey, lDpUndoInfo);
				}
			}
		}

		public void PrepareDpsBeforeUndo(List<string> iDpList, CrDpUndoInfo.InfoType iUndoInfType)
		{
			foreach (String lDpKey in iDpList)
			{
				PrepareBeforeUndo(lDpKey, iUndoInfType);
			}
		}

		/// <summary>
		/// Builds the same snapshot as PrepareBeforeExecute, but from the post-execute state and
		/// into mRedoDic.
		/// </summary>
		protected void PrepareBeforeUndo(string lDpKey, CrDpUndoInfo.InfoType iUndoInfType)
		{
			ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(lDpKey);
			if (lDp != null)
			{
				lDp.PrepareForRestart();

				CrDpUndoInfo lDpUndoInfo = new CrDpUndoInfo();
				lDpUndoInfo.SyncRequested = lDp.SyncRequested;
				lDpUndoInfo.InstantiationFailed = lDp.InstantiationFailed;
				lDpUndoInfo.UsedInfoType = iUndoInfType;

				if ((iUndoInfType & CrDpUndoInfo.InfoType.Serial) != 0)
				{
					lDpUndoInfo.SerialXml = SerializeDp(lDp);
				}
				else
				{
					if ((iUndoInfType & CrDpUndoInfo.InfoType.NavState) != 0)
					{
						lDpUndoInfo.NavStateXml = lDp.QvNavStateXmlRestart;
					}

					if ((iUndoInfType & CrDpUndoInfo.InfoType.DataSourceInfo) != 0)
					{
						lDpUndoInfo.DataSourceInfo = lDp.DataSourceInfo;
					}

					if ((iUndoInfType & CrDpUndoInfo.InfoType.Comments) != 0)
					{
						lDpUndoInfo.CommentsXml = SerializeComments(lDp);
					}
				}

				// Remove then Add replaces the entry, so here the last snapshot for a key wins,
				// unlike in mUndoDic.
				if (mRedoDic.ContainsKey(lDpKey))
				{
					mRedoDic.Remove(lDpKey);
				}

				mRedoDic.Add(lDpKey, lDpUndoInfo);
			}
		}

		public void PrepareBeforeRestartDps(List<string> iDpList)
		{
			foreach (string iDpKey in iDpList)
			{
				PrepareBeforeRestart(iDpKey);
			}
		}

		protected void PrepareBeforeRestart(string iDpKey)
		{
			// Missing providers are skipped.
			ICrDataProvider dp = mModelApp.DataProviderManager.GetDataProvider(iDpKey);
			if (dp != null)
			{
				dp.PrepareForRestart();
			}
		}

		protected string SerializeDp(ICrDataProvider iDp)
		{
			XmlWriter xw = null;
			XmlWriterSettings xws = new XmlWriterSettings();
			StringWriter sw = new StringWriter();

			// The stored text holds only the provider's element, which DeserializeDp later loads
			// as the document root.
			xws.OmitXmlDeclaration = true;

			xw = XmlWriter.Create(sw, xws);

			iDp.Serialize(xw, true, true);

			// Closing flushes the writer; reading the StringWriter before this could return
			// incomplete XML.
			xw.Close();

			return sw.ToString();
		}

		/// <summary>
		/// Only entries captured with Serial are used: a new provider is built from the XML and
		/// added to the manager, and true is returned; otherwise the manager is untouched and false
		/// is returned, which no caller here checks.
		/// </summary>
		protected bool DeserializeDp(CrDpUndoInfo iDpUndoInfo)
		{
			bool lRetVal = false;

			XmlDocument lDoc = null;
			XmlElement element = null;

			if ((iDpUndoInfo.UsedInfoType & CrDpUndoInfo.InfoType.Serial) != 0)
			{

				lDoc = new XmlDocument();
				using (XmlReader reader = FortifiedXmlReaderFactory.Create(new System.IO.StringReader(iDpUndoInfo.SerialXml)))
				{
					lDoc.Load(reader);
				}
				element = lDoc.DocumentElement;

				// The provider key is read from the "Key" node of the stored root element, not
				// from the dictionary key.
				String dataProviderKey = CoUtils.GetNodeValueAsString(element, "Key");
				ICrDataProvider dp = new CrDataProvider(mModelApp.DataProviderManager, dataProviderKey);
				dp.Deserialize(element);

				mModelApp.DataProviderManager.AddDataProvider(dp);

				lRetVal = true;
			}

			return lRetVal;
		}

		protected string SerializeComments(ICrDataProvider iDp)
		{
			// Null is stored for a provider without comments, and DeserializeComments turns it
			// back into clearing the comments.
			if (iDp.Comments == null)
			{
				return null;
			}

			return CrCommentsXMLSerializer.SerializeComments(iDp.Comments);
		}

		private static void DeserializeComments(string xml, ICrDataProvider dataProvider)
		{
			// Null or empty XML clears the existing comments, if any; otherwise the collection is
			// replaced by the deserialized one.
			if (string.IsNullOrEmpty(xml))
			{
				dataProvider.Comments?.Clear();
			}
			else
			{
				dataProvider.Comments = CrCommentsXMLSerializer.DeserializeCommentsFromNode(xml, dataProvider);
			}
		}

		/// <summary>
		/// Bring back the Model state to the time before the VarCommand executed the first time
		/// </summary>
		/// <param name="iDpKey"></param>
		protected void BackToBefore(string iDpKey)
		{
			ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(iDpKey);
			CrDpUndoInfo lDpUndoInfo = null;
			// Restores only when both a live provider and a pre-execute snapshot exist.
			if (lDp != null && mUndoDic.TryGetValue(iDpKey, out lDpUndoInfo))
			{
				if ((lDpUndoInfo.UsedInfoType & CrDpUndoInfo.InfoType.Serial) != 0)
				{
					DeserializeDp(lDpUndoInfo);
				}
				else
				{
					// Comments are not restored here even if captured; UndoRedoChangeDataSource is
					// what applies CommentsXml.
					if ((lDpUndoInfo.UsedInfoType & CrDpUndoInfo.InfoType.NavState) != 0)
					{
						lDp.QvNavStateXmlRestart = lDpUndoInfo.NavStateXml;
					}

					if ((lDpUndoInfo.UsedInfoType & CrDpUndoInfo.InfoType.DataSourceInfo) != 0)
					{
						lDp.SetDataSourceInfo(lDpUndoInfo.DataSourceInfo);
					}
				}
			}
		}

		/// <summary>
		/// Bring back the Model state to after the VarCommand executed
		/// </summary>
		public void BackToAfterDpList(List<string> iDpList)
		{
			foreach (String lDpKey in iDpList)
			{
				BackToAfter(lDpKey);
			}
		}

		/// <summary>
		/// Bring back the Model state to after the VarCommand executed for a dataprovider
		/// </summary>
		/// <param name="iDpKey"></param>
		protected void BackToAfter(string iDpKey)
		{
			ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(iDpKey);
			CrDpUndoInfo lDpUndoInfo = null;
			// Mirrors BackToBefore but reads the post-execute snapshot in mRedoDic.
			if (lDp != null && mRedoDic.TryGetValue(iDpKey, out lDpUndoInfo))
			{
				if ((lDpUndoInfo.UsedInfoType & CrDpUndoInfo.InfoType.Serial) != 0)
				{
					DeserializeDp(lDpUndoInfo);
				}
				else
				{
					if ((lDpUndoInfo.UsedInfoType & CrDpUndoInfo.InfoType.NavState) != 0)
					{
						lDp.QvNavStateXmlRestart = lDpUndoInfo.NavStateXml;
					}

					if ((lDpUndoInfo.UsedInfoType & CrDpUndoInfo.InfoType.DataSourceInfo) != 0)
					{
						lDp.SetDataSourceInfo(lDpUndoInfo.DataSourceInfo);
					}
				}
			}
		}

		/// <summary>
		/// Mark dataproviders to reapply their navigationstate after new dp instantiation
		/// </summary>
		/// <param name="iDpKey"></param>
		protected void MarkInRestartReapplyNavStateAfterSubmit(string iDpKey)
		{
			ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(iDpKey);
			if (lDp != null)
			{
				// The flag is set only; the reassignment that follows in Execute, Undo or Redo
				// acts on it.
				lDp.InRestartReapplyNavStateAfterSubmit = true;
			}
		}

		/// <summary>
		/// Set a list of DataProviders to not loaded status
		/// </summary>
		/// <param name="iDpList"></param>
		protected void GoToUnsyncedDpList(List<string> iDpList)
		{
			foreach (String lDpKey in iDpList)
			{
				// Each key is unsynced independently; missing keys are ignored.
				GoToUnsynced(lDpKey);
			}
		}

		/// <summary>
		/// Set a DataProvider to not loaded status
		/// </summary>
		/// <param name="iDpKey"></param>
		protected void GoToUnsynced(string iDpKey)
		{
			ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(iDpKey);
			if (lDp != null)
			{
				// Unlike DoDeleteDp, the provider stays in the manager; only its query view is
				// unassigned and its sync request cleared.
				lDp.UnAssignQueryView(true, false);
				lDp.SyncRequested = false;
			}
		}

		/// <summary>
		/// Syncs the dimensions after Change DataSource is done
		/// </summary>
		/// <param name="iDpKey"></param>
		private void SynchronizeLinkedDimensions(string iDpKey)
		{
			try
			{
				DateTime syncStart = DateTime.Now;

				ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(iDpKey);
				if (lDp == null)
				{
					return;
				}

				// Masters push to each of their dependents and dependents sync themselves, so a
				// dependent whose master is also iterated is synced twice.
				foreach (CrDimensionSyncCharacteristic characteristicState in lDp.DimensionSynchronizationState.Characteristics.Values)
				{
					if (characteristicState.IsMaster)
					{
						foreach (CrDimensionSyncCharacteristic dependent in characteristicState.Dependents)
						{
							if (dependent.CrQvCharacteristic != null)
							{
								dependent.CrQvCharacteristic.SyncWithMasterDimension();
							}
						}
					}
					else if (characteristicState.IsDependent && characteristicState.CrQvCharacteristic != null)
					{
						characteristicState.CrQvCharacteristic.SyncWithMasterDimension();
					}
				}

				TimeSpan syncTime = (DateTime.Now - syncStart);
				// Only the elapsed time is logged, at verbose level; errors below are logged and
				// not rethrown.
				CoLogger.Write(string.Format("Synchronization of Linked Dimensions in Undo / Redo of command needed: {0}", syncTime), CoLogger.Severity.Verbose);

			}
			catch (Exception ex)
			{
				CoLogger.Write("Exception during Synchronization of Linked Dimensions in Undo / Redo of command", ex, CoLogger.Severity.Error);
			}
		}

		/// <summary>
		/// Redo a change datasource for a list of dataproviders
		/// </summary>
		/// <param name="dataProviderNames"></param>
		protected void RedoChangeDataSourceForDpList(List<string> dataProviderNames)
		{
			// In Execute this applies whatever the caller put into RedoDic for the changed keys;
			// after the first Undo those entries are overwritten by PrepareBeforeUndo.
			ChangeDataSourceForEachDataProvider(dataProviderNames, RedoDic);
		}

		protected void UndoChangeDataSourceForDpList(List<string> dataProviderNames)
		{
			// Restores the changed providers from their pre-execute snapshots.
			ChangeDataSourceForEachDataProvider(dataProviderNames, UndoDic);
		}

		protected void ChangeDataSourceForEachDataProvider(List<string> dataProviderNames, Dictionary<string, CrDpUndoInfo> undoRedoDict)
		{
			foreach (string lDpKey in dataProviderNames)
			{
				ICrDataProvider lDp;
				// Keys without a live provider are skipped.
				if (TryGetDataProvider(lDpKey, out lDp))
				{
					UndoRedoChangeDataSource(undoRedoDict, lDp);
				}
			}
		}

		public static void UndoRedoChangeDataSource(Dictionary<string, CrDpUndoInfo> undoRedoDic, ICrDataProvider crDataProvider)
		{
			CrDpUndoInfo iDpUndoInfo;
			// Keyed by the provider's own key; providers with no entry are left unchanged.
			if (undoRedoDic.TryGetValue(crDataProvider.Key.StringValue, out iDpUndoInfo))
			{
				// Unlike BackToBefore, UsedInfoType is ignored and every field is applied as
				// stored, so a field that was not captured is applied with its default value; for
				// example a null CommentsXml clears the comments.
				crDataProvider.SetDataSourceInfo(iDpUndoInfo.DataSourceInfo);
				DeserializeComments(iDpUndoInfo.CommentsXml, crDataProvider);
				crDataProvider.SyncRequested = iDpUndoInfo.SyncRequested;
				crDataProvider.InstantiationFailed = iDpUndoInfo.InstantiationFailed;
				crDataProvider.QvNavStateXmlRestart = iDpUndoInfo.NavStateXml;
			}
		}

		private void RedoDimensionSync()
		{
			try
			{
				// Redo only resynchronizes linked dimensions of changed providers; the captured
				// dimension sync snapshots are used only by Undo.
				foreach (string key in mListOfChangedDpKeys)
				{
					SynchronizeLinkedDimensions(key);
				}
			}
			catch (Exception ex)
			{
				CoLogger.Write("Exception occured during DimensionSync Redo Handling", ex, CoLogger.Severity.Error);
			}
		}

		private void UndoDimensionSync()
		{
			try
			{
				// Deleted providers get their captured dimension sync state back; only keys that
				// got a helper in FillFromApplication are affected.
				foreach (string key in mListOfDeletedDpKeys)
				{
					if (DimensionSyncStateUndoRedoHelpers.ContainsKey(key))
					{
						DimensionSyncStateUndoRedoHelpers[key]?.Undo();
					}
				}

				// Changed providers are resynchronized after the deleted ones have their state
				// back.
				foreach (string key in mListOfChangedDpKeys)
				{
					SynchronizeLinkedDimensions(key);
				}
			}
			catch (Exception ex)
			{
				CoLogger.Write("Exception occured during DimensionSync Undo Handling", ex, CoLogger.Severity.Error);
			}
		}

		/// <summary>
		/// Delete a list of DataProviders
		/// </summary>
		/// <param name="iDpList"></param>
		protected void DoDeleteForDpList(List<string> iDpList)
		{
			foreach (String lDpKey in iDpList)
			{
				DoDeleteDp(lDpKey);
			}
		}

		/// <summary>
		/// Delete a specific DataProvider
		/// </summary>
		/// <param name="iDpKey"></param>
		protected void DoDeleteDp(string iDpKey)
		{
			ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(iDpKey);
			if (lDp != null)
			{
				// The planning references are collected before the provider is deleted.
				if (!mIsRedo || !mIsUndo)
				{
					// keep planning references for restoring later
					List<string> lPlanFunctionList  = mModelApp.PlanningObjectManager.ClearPlanningObjectFromDataProvider(lDp, false);

					// Only non-empty lists are stored, and the first list stored for a key is
					// kept, so deleting the same key again in Redo does not replace the references
					// from Execute.
					if (lPlanFunctionList.Count > 0)
					{
						if (!mPlanFunctionsWithDeletedDpForUndo.ContainsKey(iDpKey))
						{
							mPlanFunctionsWithDeletedDpForUndo.Add(iDpKey, lPlanFunctionList);
						}
					}
				}
				// Deletion happens whether or not planning references were found.
				lDp.Delete();
			}
		}

		/// <summary>
		/// Redo the Add command for a list of DataProviders
		/// </summary>
		/// <param name="iDpList"></param>
		protected void RedoAddForDpList(List<string> iDpList)
		{
			foreach (String lDpKey in iDpList)
			{
				RedoAddDp(lDpKey);
			}
		}

		/// <summary>
		/// Redo the Add command
		/// </summary>
		/// <param name="iDpKey"></param>
		protected void RedoAddDp(string iDpKey)
		{
			CrDpUndoInfo lDpUndoInfo = null;
			// Only a Serial snapshot re-creates the provider; keys without a redo entry are
			// skipped.
			if (mRedoDic.TryGetValue(iDpKey, out lDpUndoInfo))
			{
				DeserializeDp(lDpUndoInfo);

				ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(iDpKey);
				if (lDp != null)
				{
					// The sync flags are set again on the provider that is now in the manager, so
					// they match the snapshot.
					lDp.SyncRequested = lDpUndoInfo.SyncRequested;
					lDp.InstantiationFailed = lDpUndoInfo.InstantiationFailed;
				}
			}
		}

		protected void UndoDeleteForDpList(List<string> iDpList)
		{
			foreach (String lDpKey in iDpList)
			{
				UndoDeleteDp(lDpKey);
			}
		}

		/// <summary>
		/// Undo the delete command
		/// </summary>
		/// <param name="iDpKey"></param>
		protected void UndoDeleteDp(string iDpKey)
		{
			CrDpUndoInfo lDpUndoInfo = null;
			// Re-creates a deleted provider from its Serial snapshot taken in Execute and restores
			// its sync flags.
			if (mUndoDic.TryGetValue(iDpKey, out lDpUndoInfo))
			{
				DeserializeDp(lDpUndoInfo);

				ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(iDpKey);
				if (lDp != null)
				{
					lDp.SyncRequested = lDpUndoInfo.SyncRequested;
					lDp.InstantiationFailed = lDpUndoInfo.InstantiationFailed;
				}
			}
		}

		/// <summary>
		/// Excutes the var. command for the runids in the Whistleblower.
		/// </summary>
		/// <param name="iWithVariablePrompt"></param>
		/// <returns></returns>
		public bool Execute(CreWithVariablePrompt iWithVariablePrompt, bool iWithMessageIfNoVar = false)
		{
			// Runs Execute without toggling the merge mode.
			return Execute(iWithVariablePrompt, iWithMessageIfNoVar, false);
		}

		/// <summary>
		/// Excutes the var. command for the runids in the Whistleblower and handles merge/unmerge
		/// </summary>
		/// <param name="iWithVariablePrompt"></param>
		/// <param name="iChangeMergeFlag"></param>
		/// <returns></returns>
		public bool Execute(CreWithVariablePrompt iWithVariablePrompt, bool iWithMessageIfNoVar, bool iChangeMergeFlag)
		{
			EnsureCollections();
			// The result is read through mReallyIsVarContextChange; this also may set the
			// cancel-case flag.
			AnalyzeIfReallyVarContextChange();

			bool retVal = true;
			mDidChangeMerge = iChangeMergeFlag;
			if (mDidChangeMerge)
			{
				mReallyIsVarContextChange = true;
			}
			// Non-short-circuit OR; both operands are plain booleans, so it behaves like ||.
			if (mMergedVariables | iChangeMergeFlag)
			{
				PrepareDpsBeforeExecute(mListOfActiveDpKeys, CrDpUndoInfo.InfoType.NavState);
			}
			// Changed providers get a full snapshot without Serial, so the undo can restore their
			// data source, comments and navigation state.
			PrepareDpsBeforeExecute(mListOfChangedDpKeys, CrDpUndoInfo.InfoType.NavState | CrDpUndoInfo.InfoType.DataSourceInfo | CrDpUndoInfo.InfoType.Comments);
			// Deleted providers are serialized whole, since UndoDeleteDp must rebuild them from
			// the XML.
			PrepareDpsBeforeExecute(mListOfDeletedDpKeys, CrDpUndoInfo.InfoType.Serial);

			// Snapshots are taken first, so they hold the state from before unassigning and
			// changing anything.
			if (mReallyIsVarContextChange)
			{
				if (mMergedVariables || mDidChangeMerge)
				{
					mModelApp.UnAssignDps(mListOfActiveDpKeys, true);
				}
				mModelApp.UnAssignDps(mListOfChangedDpKeys, true);
				mModelApp.UnAssignDps(mListOfDeletedDpKeys, true);
				if (mMergedVariables)
				{
					// Released only in merged mode, and before a merge toggle flips the flag.
					mModelApp.VariableContainer.Release();
				}
			}

			if (mDidChangeMerge)
			{
				// The toggle comes after unassign and release, which therefore ran in the old
				// merge mode.
				mModelApp.VariableContainer.MergeVariables.BoolValue = !mMergedVariables;
				mMergedVariables = !mMergedVariables;
			}

			// New data sources are applied before deletions.
			RedoChangeDataSourceForDpList(mListOfChangedDpKeys);
			DoDeleteForDpList(mListOfDeletedDpKeys);

			if (mReallyIsVarContextChange)
			{
				// Providers given to the prompt: active ones when merged or toggling, then
				// changed, newly synced and added.
				List<string> lDpsForVarScreen = new List<string>();
				if (mMergedVariables || mDidChangeMerge)
				{
					lDpsForVarScreen.AddRange(mListOfActiveDpKeys);
				}
				lDpsForVarScreen.AddRange(mListOfChangedDpKeys);
				lDpsForVarScreen.AddRange(mListOfNewlySyncedDpKeys);
				lDpsForVarScreen.AddRange(mListOfAddedDpKeys);

				List<string> lDpsToSyncWithVarScreen = null;
				// Left null when nothing was added, changed or newly synced; for example,
				// deletions alone in merged mode reassign the active providers with a null sync
				// list.
				if (mListOfAddedDpKeys.Count > 0 || mListOfChangedDpKeys.Count > 0 || mListOfNewlySyncedDpKeys.Count > 0)
				{
					//Add-statements will only be synced with the new prompts, no reapply of existing variables in any case
					lDpsToSyncWithVarScreen = new List<string>();
					lDpsToSyncWithVarScreen.AddRange(mListOfAddedDpKeys);
					lDpsToSyncWithVarScreen.AddRange(mListOfChangedDpKeys);
					lDpsToSyncWithVarScreen.AddRange(mListOfNewlySyncedDpKeys);
				}

				CrePromptShown lPromptShown;
				retVal = mModelApp.AssignDpsCompletely(lDpsForVarScreen, lDpsToSyncWithVarScreen, iWithVariablePrompt, iWithMessageIfNoVar, out lPromptShown, ForceDocumentModePromptsScreen);
				if (retVal)
				{
					// Recording that the full prompt was shown makes Undo and Redo include active
					// providers even in unmerged mode.
					if (lPromptShown == CrePromptShown.All)
					{
						mGeneralVarscreenShown = true;
					}
				}
				else
				{
					// Cancelled prompt: every following step rolls back what Execute already
					// changed.
					mVarScreenCancelledInExecute = true;

					// Only for Toggle Merge Command!
					// then the state of mModelApp.VariableContainer.MergedRuntime should be as it was before
					// a) Revert Command was done:
					if (mDidChangeMerge)
					{
						// Undoes the merge toggle made before the prompt.
						mModelApp.VariableContainer.MergeVariables.BoolValue = !mMergedVariables;
						mMergedVariables = !mMergedVariables;
					}

					if (lPromptShown == CrePromptShown.All)
					{
						MarkInRestartReapplyNavStateAfterSubmit(mListOfActiveDpKeys);
					}
					MarkInRestartReapplyNavStateAfterSubmit(mListOfChangedDpKeys);

					List<string> lActiveDpKeys = new List<string>();

					// Active providers get reassigned when merged, toggling, or after a full
					// prompt.
					if (mMergedVariables || mDidChangeMerge || lPromptShown == CrePromptShown.All)
					{
						lActiveDpKeys.AddRange(mListOfActiveDpKeys);
					}

					GoToUnsyncedDpList(mListOfNewlySyncedDpKeys);
					GoToUnsyncedDpList(mListOfChangedDpKeys);
					// Example: an added key with AddAndKeep true is only unsynced; a key with no
					// entry or false is deleted.
					foreach (string addedDpKey in mListOfAddedDpKeys)
					{
						bool keep;
						if (mAddAndKeep.TryGetValue(addedDpKey, out keep) && keep)
						{
							GoToUnsynced(addedDpKey);
						}
						else
						{
							DoDeleteDp(addedDpKey);
						}
					}

					// Merged mode reassigns without a prompt; unmerged mode after a full prompt
					// prefers the container's Cancel when it supports these keys.
					if (mMergedVariables || mDidChangeMerge)
					{
						if (lActiveDpKeys.Count > 0)
						{
							mModelApp.AssignDpsCompletely(lActiveDpKeys, null, CreWithVariablePrompt.No, false, out lPromptShown, ForceDocumentModePromptsScreen);
						}
					}
					else if (lPromptShown == CrePromptShown.All)
					{
						if (mModelApp.VariableContainer.SupportsCancel(lActiveDpKeys))
						{
							mModelApp.VariableContainer.Cancel(lActiveDpKeys);
						}
						else if (lActiveDpKeys.Count > 0)
						{
							mModelApp.AssignDpsCompletely(lActiveDpKeys, null, CreWithVariablePrompt.No, false, out lPromptShown, ForceDocumentModePromptsScreen);
						}
					}
				}
			}
			// False only when the prompt assignment failed; without a real context change this is
			// always true.
			return retVal;
		}

		/// <summary>
		/// Makes undo
		/// </summary>
		public bool Undo()
		{
			mIsUndo = true;
			// Set for the whole undo and reset in the finally block even if a step throws.
			mModelApp.SkipBeforeFirstPromptsDisplay = true;
			bool retVal = true;
			try
			{
				EnsureCollections();

				// The post-execute snapshot is taken only on the first Undo; undo after redo
				// reuses it.
				if (!mUndoDone)
				{
					mUndoDone = true;

					if (mMergedVariables || mDidChangeMerge || mGeneralVarscreenShown)
					{
						PrepareDpsBeforeUndo(mListOfActiveDpKeys, CrDpUndoInfo.InfoType.NavState);
					}

					// After a cancelled Execute, added, newly synced and changed providers get no
					// redo snapshot.
					if (!mVarScreenCancelledInExecute)
					{
						PrepareDpsBeforeUndo(mListOfAddedDpKeys, CrDpUndoInfo.InfoType.Serial);
						PrepareDpsBeforeUndo(mListOfNewlySyncedDpKeys, CrDpUndoInfo.InfoType.NavState);
						PrepareDpsBeforeUndo(mListOfChangedDpKeys, CrDpUndoInfo.InfoType.NavState | CrDpUndoInfo.InfoType.DataSourceInfo | CrDpUndoInfo.InfoType.Comments);
					}
				}

				// Cancel case: Execute already rolled most work back, so only kept additions and
				// data source changes need handling.
				if (mVarScreenCancelledInExecute)
				{
					bool keep;
					foreach (string addedDpKey in mListOfAddedDpKeys)
					{
						if (mAddAndKeep.TryGetValue(addedDpKey, out keep) && keep)
						{
							// Kept additions were only unsynced in Execute, so undo removes them
							// entirely.
							DoDeleteDp(addedDpKey);
						}
					}

					if (mUndoRedoIsVarContextChangeInCaseOfVarScreenCancel)
					{
						mModelApp.UnAssignDps(mListOfActiveDpKeys, true);
						mModelApp.VariableContainer.Release();
					}
					// Restores the changed providers' data source, comments, flags and navigation
					// state from the pre-execute snapshots.
					UndoChangeDataSourceForDpList(mListOfChangedDpKeys);
					if (mUndoRedoIsVarContextChangeInCaseOfVarScreenCancel)
					{
						List<string> activeDpKeys = new List<string>();
						activeDpKeys.AddRange(mListOfActiveDpKeys);
						CrDpUndoInfo undoInfo;
						foreach (string changedKey in mListOfChangedDpKeys)
						{
							// Changed providers are reassigned only if they were sync-requested
							// before Execute.
							if (mUndoDic.TryGetValue(changedKey, out undoInfo))
							{
								if (undoInfo.SyncRequested)
								{
									activeDpKeys.Add(changedKey);
								}
							}
						}
						MarkInRestartReapplyNavStateAfterSubmit(activeDpKeys);
						CrePromptShown lDummyPromptShown;
						mModelApp.AssignDpsCompletely(activeDpKeys, null, CreWithVariablePrompt.No, false, out lDummyPromptShown, ForceDocumentModePromptsScreen);
					}
				}
				else
				{
					// Full undo order: unassign, flip merge, restore navigation states, unsync
					// newly synced, delete added, re-create deleted, restore data sources,
					// reassign.
					if (mReallyIsVarContextChange || mGeneralVarscreenShown)
					{
						if (mMergedVariables || mDidChangeMerge || mGeneralVarscreenShown)
						{
							mModelApp.UnAssignDps(mListOfActiveDpKeys, true);
						}
						mModelApp.UnAssignDps(mListOfNewlySyncedDpKeys, true);
						mModelApp.UnAssignDps(mListOfChangedDpKeys, true);
						if (mMergedVariables)
						{
							mModelApp.VariableContainer.Release();
						}
					}

					// Only for Toggle Merge Command!
					if (mDidChangeMerge)
					{
						// Btw:
						// this handling for "Undo Merge" and "Undo Copy" are identical! 
						mModelApp.VariableContainer.MergeVariables.BoolValue = !mMergedVariables;
						mMergedVariables = !mMergedVariables;
					}

					if (mMergedVariables || mDidChangeMerge || mGeneralVarscreenShown)
					{
						BackToBeforeDpList(mListOfActiveDpKeys);
					}
					GoToUnsyncedDpList(mListOfNewlySyncedDpKeys);
					DoDeleteForDpList(mListOfAddedDpKeys);
					UndoDeleteForDpList(mListOfDeletedDpKeys);
					UndoChangeDataSourceForDpList(mListOfChangedDpKeys);

					if (mReallyIsVarContextChange || mGeneralVarscreenShown)
					{
						List<string> syncDpList = new List<string>();
						if (mMergedVariables || mDidChangeMerge || mGeneralVarscreenShown)
						{
							syncDpList.AddRange(mListOfActiveDpKeys);
						}

						foreach (string deletedDpKey in mListOfDeletedDpKeys)
						{
							CrDpUndoInfo lDpUndoInfo;
							// Re-created deleted providers are reassigned only if they were
							// sync-requested and instantiated before Execute.
							if (mUndoDic.TryGetValue(deletedDpKey, out lDpUndoInfo) && lDpUndoInfo.SyncRequested && !lDpUndoInfo.InstantiationFailed)
							{
								syncDpList.Add(deletedDpKey);
							}
						}
						// Changed providers are reassigned regardless of their restored
						// SyncRequested.
						syncDpList.AddRange(mListOfChangedDpKeys);

						MarkInRestartReapplyNavStateAfterSubmit(syncDpList);
						CrePromptShown lDummyPromptShown;
						mModelApp.AssignDpsCompletely(syncDpList, null, CreWithVariablePrompt.No, false, out lDummyPromptShown, ForceDocumentModePromptsScreen);
					}
				}

				// set's the in Redo/Execute deleted DP into PlanningFunctions for Undo
				foreach (var item in mPlanFunctionsWithDeletedDpForUndo)
				{
					// If the provider was not re-created, its planning references are skipped;
					// entries are never removed, so each later Undo applies them again.
					var lDp = mModelApp.DataProviderManager.GetDataProvider(item.Key);

					if (lDp != null)
					{
						foreach (var lPlanObjKey in item.Value)
						{
							// Objects that are not planning function usages are skipped.
							var lPlanFunc = mModelApp.PlanningObjectManager.GetPlanObject(lPlanObjKey) as CrPlanningFunctionUsage;

							if (lPlanFunc != null)
							{
								lPlanFunc.SelectorDataProvider = lDp;
							}
						}
					}
				}
			}
			finally
			{
				mModelApp.SkipBeforeFirstPromptsDisplay = false;
				mIsUndo = false;
			}

			// Runs after the finally block, so it is skipped when an exception leaves the try
			// block.
			UndoDimensionSync();

			return retVal;
		}

		/// <summary>
		/// Makes redo
		/// </summary>
		public bool Redo()
		{
			EnsureCollections();
			bool retVal = true;
			mIsRedo = true;
			try
			{
				// Cancel case: re-create kept additions, reapply the new data sources but leave
				// changed providers unsynced, and reassign only the active providers.
				if (mVarScreenCancelledInExecute)
				{
					if (mUndoRedoIsVarContextChangeInCaseOfVarScreenCancel)
					{
						mModelApp.UnAssignDps(mListOfActiveDpKeys, true);
						mModelApp.UnAssignDps(mListOfChangedDpKeys, true);
						mModelApp.UnAssignDps(mListOfDeletedDpKeys, true);
						mModelApp.VariableContainer.Release();
					}
					//Restore data for add and keep
					foreach (string addedDpKey in mListOfAddedDpKeys)
					{
						bool keep;
						if (mAddAndKeep.TryGetValue(addedDpKey, out keep) && keep)
						{
							RedoAddDp(addedDpKey);
						}
					}
					RedoChangeDataSourceForDpList(mListOfChangedDpKeys);
					foreach (string lDpKey in mListOfChangedDpKeys)
					{
						ICrDataProvider lDp = mModelApp.DataProviderManager.GetDataProvider(lDpKey);
						if (lDp != null)
						{
							// Keeps changed providers unsynced, matching their state after the
							// cancelled Execute.
							lDp.SyncRequested = false;
						}
					}
					if (mUndoRedoIsVarContextChangeInCaseOfVarScreenCancel)
					{
						MarkInRestartReapplyNavStateAfterSubmit(mListOfActiveDpKeys);
						CrePromptShown lDummyPromptShown;
						mModelApp.AssignDpsCompletely(mListOfActiveDpKeys, null, CreWithVariablePrompt.No, false, out lDummyPromptShown, ForceDocumentModePromptsScreen);
					}
				}
				else
				{
					// Full redo order: unassign, flip merge, delete again, restore navigation
					// states, apply data sources, re-create added, restore newly synced, reassign.
					if (mReallyIsVarContextChange || mGeneralVarscreenShown)
					{
						if (mMergedVariables || mDidChangeMerge || mGeneralVarscreenShown)
						{
							mModelApp.UnAssignDps(mListOfActiveDpKeys, true);
						}
						mModelApp.UnAssignDps(mListOfChangedDpKeys, true);
						mModelApp.UnAssignDps(mListOfDeletedDpKeys, true);
						if (mMergedVariables)
						{
							mModelApp.VariableContainer.Release();
						}
					}

					// Only for Toggle Merge Command!
					if (mDidChangeMerge)
					{
						// Btw:
						// this handling for "Redo Merge" and "Redo Copy" are identical! 
						mModelApp.VariableContainer.MergeVariables.BoolValue = !mMergedVariables;
						mMergedVariables = !mMergedVariables;
					}

					// Deleting again keeps the planning references stored by Execute, because the
					// existing key is not replaced.
					DoDeleteForDpList(mListOfDeletedDpKeys);

					if (mMergedVariables || mDidChangeMerge || mGeneralVarscreenShown)
					{
						BackToAfterDpList(mListOfActiveDpKeys);
					}

					RedoChangeDataSourceForDpList(mListOfChangedDpKeys);
					RedoAddForDpList(mListOfAddedDpKeys);
					BackToAfterDpList(mListOfNewlySyncedDpKeys);

					if (mReallyIsVarContextChange || mGeneralVarscreenShown)
					{
						List<string> lSyncDpKeys = new List<string>();
						if (mMergedVariables || mDidChangeMerge || mGeneralVarscreenShown)
						{
							lSyncDpKeys.AddRange(mListOfActiveDpKeys);
						}
						lSyncDpKeys.AddRange(mListOfChangedDpKeys);
						lSyncDpKeys.AddRange(mListOfNewlySyncedDpKeys);
						lSyncDpKeys.AddRange(mListOfAddedDpKeys);
						// Every reassigned provider reapplies its navigation state, and no prompt
						// is shown.
						MarkInRestartReapplyNavStateAfterSubmit(lSyncDpKeys);
						CrePromptShown lDummyPromptShown;
						mModelApp.AssignDpsCompletely(lSyncDpKeys, null, CreWithVariablePrompt.No, false, out lDummyPromptShown, ForceDocumentModePromptsScreen);
					}
				}
			}
			finally
			{
				mIsRedo = false;
			}

			// Like UndoDimensionSync, this runs only when no exception escaped the try block.
			RedoDimensionSync();

			return retVal;
		}
	}
}
