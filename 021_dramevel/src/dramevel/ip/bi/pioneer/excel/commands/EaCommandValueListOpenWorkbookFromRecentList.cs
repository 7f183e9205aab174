/*
 * Builds a menu of recently opened workbooks and opens the one the user picks. CreateWorkbookList
 * fills Values from the recent-document list for the active connection, skipping entries without a
 * document id. It runs again whenever the recent-document or recent-data-source list raises
 * ListChanged. ExecuteCommand finds the picked Index in the same filtered list and hands that
 * entry to a cloned open command, chosen by the type of the entry's system info. Init subscribes
 * to both list events and Dispose unsubscribes.
 */
#region Using Directives

using System;
using System.Linq;

using BiExcelBase.commands.Document;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;

#endregion

namespace dramevel.ip.bi.pioneer.excel.commands
{
	[Serializable]
	public class EaCommandValueListOpenWorkbookFromRecentList : CoCommandValueListBase
	{
		protected override void Init()
		{
			// Passes -1 as the icon id to the overload below, so the command itself gets no icon;
			// each value gets its own icon in CreateWorkbookList.
			Init(CoSharedConstants.OpenWorkbookFromRecentList, -1, CoLanguageOptions.GetLocalizedText("btn.xl.rbn.openwb", "Open Workbook"));
		}

		///<summary>
		///Init method with more parameters.
		///</summary>
		///<param name="name">name of the command.</param>
		///<param name="text">text of the command.</param>
		protected override void Init(string name, int iconId, string text)
		{
			// Base init runs first, so the flags set after it override whatever it assigns.
			base.Init(name, iconId, text);
			IsContextDependent = false;
			Visible = true;
			Enabled = true;

			// Opening a workbook does not change the current document, so the command is marked as
			// non-changing and cannot be undone.
			IsChanging = false;
			IsUndoable = false;

			IsSyncComments = true;
			IsTransferringPlanValues = true;
			IsOpeningOrSavingDocument = true;
			// DocumentType is static state that the list getters read. It is set before every
			// read, here and in ExecuteCommand and CreateWorkbookList.
			CoRecentDocumentUtil.DocumentType = CoRecentDocumentUtil.RecentDocumentType.Workbooks;
			// The static lists keep these handlers, and with them this instance, until Dispose
			// removes them.
			CoRecentDocumentUtil.GetRecentDocumentsList().ListChanged += OnWorkbookChanges;
			CoDataSourceUtil.GetRecentDataSourceList().ListChanged += OnDataSourceChanges;
			// Fills Values at once, so the menu has entries before the first change event arrives.
			CreateWorkbookList();
		}

		#region constructors and destructors

		///<summary>
		///Constructor
		///</summary>
		///<param name="commandProcessor">A reference of the command processor.</param>
		public EaCommandValueListOpenWorkbookFromRecentList(CoCommandProcessor commandProcessor) : base(commandProcessor)
		{
		}

		/// <summary>
		/// Constructor that creates a Command based on the prototype
		/// </summary>
		/// <param name="command">the command prototype</param>
		public EaCommandValueListOpenWorkbookFromRecentList(CoCommandBase command) : base(command)
		{
		}

		#endregion

		/// <summary>
		/// updates the visibility of the command
		/// </summary>
		public override void UpdateVisibleState()
		{
			// The command does not depend on context, so it stays visible and enabled in every
			// state.
			Enabled = true;
			Visible = true;
		}

		/// <summary>
		/// The execution method of the command.
		/// </summary>
		/// <returns>return true if successfully</returns>
		protected override bool ExecuteCommand()
		{
			try
			{
				CoBoeSystemInfo boeSystemInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem();
				// The connection is looked up only when a connection manager and an active system
				// both exist. Otherwise a null alias is passed to the list getter.
				var activeConnection = CrSession.Instance.ConnectionManager != null && boeSystemInfo != null
					? CrSession.Instance.ConnectionManager.GetConnection(boeSystemInfo.Alias)
					: null;
				CoRecentDocumentUtil.DocumentType = CoRecentDocumentUtil.RecentDocumentType.Workbooks;
				// This is the same call and filter as in CreateWorkbookList, so Index lines up
				// with Values.
				var workbooks = CoRecentDocumentUtil.GetRecentDocumentsListForPreferredPlatform(activeConnection?.SystemInfo.Alias);
				// Index is the position the user picked in Values, so entries without a document id
				// are skipped here as in CreateWorkbookList; an out-of-range index throws and is
				// reported through the catch below.
				var workbookInfo = workbooks.Cast<CoRecentDocumentInfo>().Where(d => d?.DocumentId != null).ElementAt(Index);
				// The entry's system runtime id is set before dispatch, for all three platform
				// branches.
				EaSession.Instance.ConnectionManager.SetSystemRuntimeId(workbookInfo.SystemInfo);
				// An entry whose system info matches none of the three types falls through to the
				// final return false.
				if (workbookInfo.SystemInfo is CoBoeSystemInfo)
				{
					return OpenDocumentFromBiPlatform(workbookInfo, workbooks);
				}
				else if (workbookInfo.SystemInfo is IBwSystemInfo)
				{
					return OpenDocumentFromTLogo(workbookInfo);
				}
				else if (workbookInfo.SystemInfo is ISacSystemInfo)
				{
					return OpenDocumentFromSac(workbookInfo);
				}
			}
			catch (Exception exception)
			{
				// Every exception, including a bad Index, is shown as an error message, and the
				// command returns false.
				EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, exception), null);
			}

			return false;
		}

		private static bool OpenDocumentFromSac(CoRecentDocumentInfo workbookInfo)
		{
			return OpenDocument(workbookInfo, "dramevel.ip.bi.pioneer.excel.commands.openExcelDocumentSac");
		}

		private static bool OpenDocumentFromTLogo(CoRecentDocumentInfo workbookInfo)
		{
			return OpenDocument(workbookInfo, "dramevel.ip.bi.pioneer.excel.commands.openExcelTlogo");
		}

		private static bool OpenDocument(CoRecentDocumentInfo workbookInfo, string command)
		{
			// Cloning the static prototype with the main processor's context means the settings
			// below go on the clone, not on the shared prototype.
			CnCommandOpenBase openDocCommand =
				(CnCommandOpenBase)EaSession.Instance.GetStaticCommandById(command).Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);

			// Unlike the BI platform path, this path passes the system info and browsing type on
			// to the open command.
			ISystemInfo systemInfo = workbookInfo.SystemInfo;
			openDocCommand.DocumentId = workbookInfo.DocumentId;
			openDocCommand.SystemInfo = systemInfo;
			openDocCommand.BrowsingType = workbookInfo.BrowsingType;
			openDocCommand.IsForcingExecution = true;
			openDocCommand.Execute();
			// The command's result is whatever the cloned open command reports after Execute.
			return openDocCommand.ExecutionResult;
		}

		private static bool OpenDocumentFromBiPlatform(CoRecentDocumentInfo workbookInfo, RecentList<CoRecentDocumentInfo> workbookList)
		{
			CoBoeSystemInfo boeSystemInfo = (CoBoeSystemInfo)workbookInfo.SystemInfo;
			// The entry's system becomes the active BOE system before the document opens.
			EaSession.Instance.BoeHandler.SetActiveBoeSystem(boeSystemInfo, true);
			var command =
				(EaCommandOpenDocument)EaSession.Instance.GetStaticCommandById("dramevel.ip.bi.pioneer.excel.commands.openExcelDocument")
					.Clone(EaSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
			command.DocumentId = workbookInfo.DocumentId;
			command.IsForcingExecution = true;
			command.Execute();
			if (command.ExecutionResult)
			{
				// The entry is re-added to the list passed in only when the open succeeds.
				workbookList.Add(workbookInfo);
			}

			return command.ExecutionResult;
		}

		private void CreateWorkbookList()
		{
			// Values is cleared so that each rebuild starts empty instead of appending duplicates.
			Values.Clear();

			var preferredPlatform = CnSession.Instance.PreferredPlatform;

			var boeSystemInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem();
			var activeConnection = CrSession.Instance.ConnectionManager != null && boeSystemInfo != null
				? CrSession.Instance.ConnectionManager.GetConnection(boeSystemInfo.Alias)
				: null;
			CoRecentDocumentUtil.DocumentType = CoRecentDocumentUtil.RecentDocumentType.Workbooks;
			foreach (CoRecentDocumentInfo document in
				CoRecentDocumentUtil.GetRecentDocumentsListForPreferredPlatform(activeConnection?.SystemInfo.Alias))
			{
				// Entries with no document id get no menu value; ExecuteCommand skips them as well,
				// so Index still matches.
				if (document?.DocumentId == null)
				{
					continue;
				}

				// The display name is built in a different form when the preferred platform is
				// BIP.
				bool isBoePlatform = preferredPlatform == PlatformTypes.BIP;
				CoCommandValue commandValue = new CoCommandValue(document.GetDisplayName(isBoePlatform)) { Enabled = document.Enabled };
				commandValue.IconID = GetIconId(document.SystemInfo);
				Values.Add(commandValue);
			}
		}

		private int GetIconId(ISystemInfo systemInfo)
		{
			// Each branch returns one of two icon ids, depending on the Office version. For
			// example, a BOE entry gets 249 on Office 2013 or later and 190 on earlier versions.
			bool isNewOfficeVersion = CrCofGlobals.CofApplication.OfficeVersion >= DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013;

			switch (systemInfo)
			{
				case CoBoeSystemInfo _:
					return isNewOfficeVersion ? 249 : 190;
				case IBwRfcSystemInfo _:
					return isNewOfficeVersion ? 250 : 191;
				case ISacSystemInfo _:
					return isNewOfficeVersion ? 252 : 193;
				default:
					return isNewOfficeVersion ? 336 : 199;
			}
		}

		/// <summary>
		/// Rebuilds the values and raises a Values change so the menu refreshes its entries and icons.
		/// </summary>
		private void OnWorkbookChanges()
		{
			// Rebuilds first, then resets the state, then raises the Values change, so listeners
			// read the new entries.
			CreateWorkbookList();
			UpdateVisibleState();
			OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
		}

		private void OnDataSourceChanges()
		{
			// A change in the data sources triggers the same full rebuild as a workbook change.
			OnWorkbookChanges();
		}

		protected override void Dispose(bool disposing)
		{
			// Unsubscribes from both static lists before base disposal, matching the two
			// subscriptions made in Init.
			CoRecentDocumentUtil.GetRecentDocumentsList().ListChanged -= OnWorkbookChanges;
			CoDataSourceUtil.GetRecentDataSourceList().ListChanged -= OnDataSourceChanges;
			base.Dispose(disposing);
		}
	}
}
