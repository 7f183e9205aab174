/*
 * Deletes model items and keeps enough data to restore them. ExecuteCommand takes the items from
 * DeleteList or, when that list is empty, from the views in the command context. It serializes
 * each item to an XML string in mUndoItemList and then deletes the item. Undo and
 * RemoveSerializedData later find those strings by plain substring search on PowerPoint keys. Undo
 * re-reads the matching strings into the active application and drops them from the list.
 * RemoveSerializedData discards matching strings without restoring them.
 */
namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
	using System;

	using System.Collections.Generic;
	using System.Xml;

	using dramevel.ip.bi.pioneer.common.commands;
	using dramevel.ip.bi.pioneer.common.Logging;
	using dramevel.ip.bi.pioneer.common.models;
	using dramevel.ip.bi.pioneer.core.main;
	using dramevel.ip.bi.pioneer.core.models;

	using dramevel.ip.bi.pioneer.core.models.items;
	using dramevel.ip.bi.pioneer.core.serializing;
	using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
	using dramevel.ip.bi.pioneer.powerpoint.items;
	using dramevel.ip.bi.pioneer.powerpoint.main;
	using dramevel.ip.bi.pioneer.powerpoint.utils;

	[Serializable]
	public class PaCommandDelete : CoCommandBase
	{
		#region Fields, Enums (incl. Properties)
		
		/// <summary>
		/// Not serialized, so it is null after deserialization; ExecuteCommand recreates it when
		/// needed.
		/// </summary>
		[NonSerialized]
		private List<string> mKeysPpt = new List<string>();

		/// <summary>
		/// Serialized with the command, so the stored XML snapshots travel with it. Each entry is
		/// one deleted item written without an XML declaration.
		/// </summary>
		protected List<string> mUndoItemList = new List<string>();

		[NonSerialized]
		List<ICrModel> mDeleteList;

		/// <summary>
		/// Never returns null: a null backing field, whether never set or set to null, is replaced
		/// by a new empty list on read.
		/// </summary>
		public List<ICrModel> DeleteList
		{
			get
			{
			    if (mDeleteList == null)
			    {
			        mDeleteList = new List<ICrModel>();
			    }
					return mDeleteList;
			}
			set { mDeleteList = value; }
		}
		
		#endregion
		#region Init 

		protected override void Init()
		{
			Init(PaConstants.COMMAND_DELETE,
				 -1,
				 dramevel.ip.bi.pioneer.common.utils.CoLanguageOptions.GetLocalizedText("cmd.Delete", "Delete"));
		}

		/// <summary>
		/// Marks the command as context dependent, not undoable through the base mechanism, and
		/// hidden.
		/// </summary>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			IsContextDependent = true;
			IsUndoable = false;
			Visible = false;
		}

		#endregion

		#region functions (not event type) 

		public PaCommandDelete(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		protected override bool ExecuteCommand()
		{
			var nativeDeleteControl = PaSession.Instance.PptApplication.CommandBars.FindControl(Type.Missing, 128, Type.Missing, Type.Missing);
			if (mKeysPpt == null)
			{
				mKeysPpt = new List<string>();
			}
			string keyPps = "";
			// This loop runs before FindDeleteLists. It records PowerPoint keys only for models
			// the caller placed in DeleteList, and each model must be a PaDpItemBase or the cast
			// throws.
			for (int i = 0; i < DeleteList.Count; i++)
			{
				string key = DeleteList[i].Key.StringValue;
				keyPps = ((PaDpItemBase)DeleteList[i]).KeyPpt;
				mKeysPpt.Add(keyPps);
			}
			bool wAny = false;
			XmlWriter wXmlWriter = null;
			var wXmlWriterSettings = new XmlWriterSettings();
			string wSerializedItemToUndo = null;

			if (mUndoItemList == null)
			{
				mUndoItemList = new List<string>();
			}
			// Same list instance as DeleteList, so FindDeleteLists fills DeleteList in place.
			var wDeleteList = DeleteList;

			if (wDeleteList != null && wDeleteList.Count < 1)
			{
				FindDeleteLists(wDeleteList, CommandContext);
			}
			// The list is handed to CollectAllDependentModels before filtering, so whatever that
			// call leaves in it is what gets filtered. Only CrModelItem instances are serialized
			// and deleted.
			if (wDeleteList.Count > 0)
			{
				CrModelApplication wModelApplication = wDeleteList[0].ModelApplication;
				List<ICrModel> wItemsToDelete = new List<ICrModel>();
				// OnDocumentChangeFinished is reached only when every deletion succeeds.
				// OnDocumentFinallyAfterChange runs on every path.
				wModelApplication.OnDocumentPrepareForChange();
				try
				{
					CrModelBase.CollectAllDependentModels(wDeleteList);
					foreach (ICrModel wCrModel in wDeleteList)
					{
						if (wCrModel is CrModelItem)
						{
							wItemsToDelete.Add((ICrModelItem)wCrModel);
							new CoModelFactoryInfo(wCrModel.Key.StringValue, wCrModel.GetType().AssemblyQualifiedName);
						}
					}
					wItemsToDelete = wModelApplication.SortModelsByDependence(wItemsToDelete);
					// Items are visited from the end of the dependence-sorted list, and each
					// snapshot is inserted at index 0, so the new entries keep the sorted order.
					// Example: sorted [A,B,C] is visited as C, B, A and yields [A,B,C] ahead of
					// any older entries.
					for (int i = wItemsToDelete.Count - 1; i > -1; i--)
					{
						ICrModelItem wItemToDelete = (ICrModelItem)wItemsToDelete[i];
						try
						{
							var wS = new System.IO.StringWriter();
							wXmlWriterSettings.OmitXmlDeclaration = true;
							wXmlWriter = XmlWriter.Create(wS, wXmlWriterSettings);
							var wActiveApp = CrSession.Instance.GetNewApplicationSerializing(wModelApplication);
															wActiveApp.WriteItem(wXmlWriter, wItemToDelete);
							wXmlWriter.Close();
							wSerializedItemToUndo = wS.ToString();
							if (!string.IsNullOrEmpty(wSerializedItemToUndo))
							{
								mUndoItemList.Insert(0, wSerializedItemToUndo);
							}
						}
						catch (XmlException exc)
						{
							CoLogger.Write(exc, CoLogger.Severity.Error);
						}
						wItemToDelete.Delete();
					}
					// True whenever the list had any model, even if none of them was a
					// CrModelItem.
					wAny = true;
					wModelApplication.OnDocumentChangeFinished();
				}
				finally
				{
					wModelApplication.OnDocumentFinallyAfterChange();
				}
			}
			return wAny;
		}

		/// <summary>
		/// Removes every stored snapshot whose XML text contains the key anywhere, but only when a
		/// session application is active. It walks backwards so that RemoveAt does not shift
		/// entries not yet checked. List.Remove drops only the first matching key from mKeysPpt.
		/// </summary>
		public void RemoveSerializedData(string iKeyPpt)
		{
			if (CrSession.Instance.ActiveApplication != null)
			{
				var wActiveApplication = PaSession.Instance.GetNewApplicationSerializing(PaSession.Instance.ActiveApplication);
				for (int i = mUndoItemList.Count - 1; i >= 0; i--)
				{
					try
					{
						if (mUndoItemList[i].Contains(iKeyPpt))
						{
							mUndoItemList.RemoveAt(i);
						}
					}
					catch (XmlException exc)
					{
						CoLogger.Write(exc, CoLogger.Severity.Error);
					}
				}
			}
			mKeysPpt.Remove(iKeyPpt);
		}

		/// <summary>
		/// A snapshot is restored when its text contains any of the given keys. Entries with no
		/// match stay in the list for a later call. A snapshot that fails to parse is logged and
		/// kept, because RemoveAt comes after ReadItem. The return value is always true.
		/// </summary>
		public bool Undo(List<string> iExistingItemKeys)
		{
			bool result = true;
			XmlElement wEl = null;
			if (CrSession.Instance.ActiveApplication != null)
			{
				CrApplicationSerializing wActiveApplication = PaSession.Instance.GetNewApplicationSerializing(PaSession.Instance.ActiveApplication);
				string wSerializedItem = "";
				for(int i = mUndoItemList.Count - 1; i >= 0; i--)
				{
					try
					{
						wSerializedItem = mUndoItemList[i];
						bool wExistingItemKey = false;
						foreach (string key in iExistingItemKeys)
						{
							if (wSerializedItem.Contains(key))
							{
								wExistingItemKey = true;
							}
						}
						if (!wExistingItemKey)
						{
							continue;
						}
						var wXMLDoc = new XmlDocument();
						wXMLDoc.LoadXml(wSerializedItem);

						wEl = wXMLDoc.DocumentElement;
						wActiveApplication.ReadItem(wEl);
						mUndoItemList.RemoveAt(i);
					}
					catch (XmlException exc)
					{
						CoLogger.Write(exc, CoLogger.Severity.Error);
					}
				}
			}
			foreach (string key in iExistingItemKeys)
			{
				mKeysPpt.Remove(key);
			}
			return result;
		}	

		/// <summary>
		/// All or nothing: the list is cleared and filling stops as soon as one view holds a model
		/// of another type. A null context leaves the list empty.
		/// </summary>
		protected virtual void FindDeleteLists(List<ICrModel> cDeleteList, CoCommandContext iCommandContext)
		{
			cDeleteList.Clear();
			if (iCommandContext != null)
			{
				foreach (var curView in iCommandContext.Views)
				{
					if ((curView.ModelObject is dramevel.ip.bi.pioneer.core.models.ICrDataProvider) ||
						 (curView.ModelObject is CrModelItem) ||
						 (curView.ModelObject is CrPlanningFunctionUsage) ||
						 (curView.ModelObject is CrPlanningSequenceUsage))
					{
						cDeleteList.Add((ICrModel)curView.ModelObject);
					}
					else
					{
						cDeleteList.Clear();
						return;
					}
				}
			}
		}
	}
		#endregion
}
