using System;
using System.Linq;

using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;

using Connection = dramevel.ip.bi.pioneer.core.Connections.CrConnection;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.commands
{
	[Serializable]
	public class CnCommandValueListOpenPresentationsFromRecentList : CoCommandValueListBase
	{
		#region Init

		protected override void Init()
		{
			// Registers the command under its fixed id with no icon (-1) and the localized
			// caption; other code looks commands up by this id.
			Init("dramevel.ip.bi.pioneer.core.command.openPresentationsFromRecentList", -1,
				CoLanguageOptions.GetLocalizedText("btn.ppt.rbn.openpres", "Open presentation"));
		}

		protected override void Init(string name, int iconId, string text)
		{
			base.Init(name, iconId, text);

			IsContextDependent = false;
			Visible = true;
			Enabled = true;
			IsChanging = true;
			IsUndoable = false;
			IsSyncComments = true;
			IsTransferringPlanValues = true;

			// The recent-document utility keeps one shared document type, so it is set to
			// Presentation before the list is read and subscribed to.
			CoRecentDocumentUtil.DocumentType = CoRecentDocumentUtil.RecentDocumentType.Presentations;
			// Both the recent-document list and the recent data-source list rebuild the menu when
			// they change; Dispose removes these same handlers.
			CoRecentDocumentUtil.GetRecentDocumentsList().ListChanged += OnPresentationChanges;
			CoDataSourceUtil.GetRecentDataSourceList().ListChanged += OnDataSourceChanges;
			CreatePresentationList();
		}

		public CnCommandValueListOpenPresentationsFromRecentList(CoCommandProcessor commandProcessor) : base(commandProcessor)
		{
		}

		public CnCommandValueListOpenPresentationsFromRecentList(CoCommandBase command) : base(command)
		{
		}
		#endregion Init

		/// <summary>
		/// The menu stays visible and enabled regardless of context; entries that should not be
		/// used are disabled one by one in CreatePresentationList.
		/// </summary>
		public override void UpdateVisibleState()
		{
			Enabled = true;
			Visible = true;
		}

		protected override bool ExecuteCommand()
		{
			try
			{
				CoBoeSystemInfo info = CrSession.Instance.BoeHandler.GetActiveBoeSystem();

				Connection connection = null;

				if (CrSession.Instance.GetConnectionManager() != null && info != null)
				{
					connection = CrSession.Instance.ConnectionManager.GetConnection(info.Alias);
				}

				//The info.Alias is the SystemId or the Cms Entry
				//not a display name so we have to pass in null here
				//to really get the presentations (if this is CrTLogo object)
				CoRecentDocumentUtil.DocumentType = CoRecentDocumentUtil.RecentDocumentType.Presentations;
				// The list must be read for the same platform alias as in CreatePresentationList,
				// so that Index points at the entry the user picked in the menu.
				RecentList<CoRecentDocumentInfo> recentDocumentList =
					CoRecentDocumentUtil.GetRecentDocumentsListForPreferredPlatform(
						connection != null ? connection.SystemInfo?.Alias : null);
				// Index comes from the chosen menu value, which counts only the entries with a
				// document id as CreatePresentationList does; a stale or out-of-range index throws,
				// and the catch below reports it as a message.
				CoRecentDocumentInfo presentationInfo = recentDocumentList.Where(d => d?.DocumentId != null).ElementAt(Index);

				// The system type decides the open path; an entry that is neither a BOE nor a BW
				// system opens nothing and the method returns false.
				if (presentationInfo.SystemInfo is CoBoeSystemInfo)
				{
					return OpenDocumentFromBiPlatform(presentationInfo, recentDocumentList);
				}
				else if (presentationInfo.SystemInfo is IBwSystemInfo)
				{
					return OpenDocumentFromTLogo(presentationInfo);
				}

			}
			catch (Exception ex)
			{
				CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, ex), null);
			}

			return false;
		}

		private static bool OpenDocumentFromTLogo(CoRecentDocumentInfo presentationInfo)
		{
			CnCommandOpenTlogo opentLogo =
				(CnCommandOpenTlogo)CrSession.Instance.CommandManager.MainCommandProcessor
					.GetCommand("dramevel.ip.bi.pioneer.core.command.openTlogo")
					.Clone(CrSession.Instance.CommandManager.MainCommandProcessor.CommandContext);

			// The entry's own tenant is handed to the open command, not the active system.
			ISystemInfo tLogoTenant = presentationInfo.SystemInfo;

			opentLogo.DocumentId = presentationInfo.DocumentId;
			opentLogo.SystemInfo = tLogoTenant;
			opentLogo.SupportMultipleOpeningOfSameDocument = false;

			// Forcing execution lets the open command run its protection check even when the
			// document's system is not the current one.
			opentLogo.IsForcingExecution = true; // Check protection i.e. case TLogo document is opened with different system
			opentLogo.Execute();
			return opentLogo.ExecutionResult;
		}

		private static bool OpenDocumentFromBiPlatform(CoRecentDocumentInfo presentationInfo,
			RecentList<CoRecentDocumentInfo> presentationList)
		{
			CoBoeSystemInfo info = (CoBoeSystemInfo)presentationInfo.SystemInfo;
			// The entry's BOE system is made active first, so the open-document command runs
			// against the system the presentation came from.
			CrSession.Instance.BoeHandler.SetActiveBoeSystem(info, true);

			CnCommandOpenDocument openPpt =
				(CnCommandOpenDocument)CrSession.Instance.CommandManager.MainCommandProcessor
						.GetCommand("dramevel.ip.bi.pioneer.core.command.openDocument")
						.Clone(CrSession.Instance.CommandManager.MainCommandProcessor.CommandContext);

			openPpt.DocumentId = presentationInfo.DocumentId;
			openPpt.SupportMultipleOpeningOfSameDocument = false;
			openPpt.IsForcingExecution = true; // Check protection i.e. case TLogo document is opened with different system
			openPpt.Execute();

			// Adding an entry the list already holds moves it to the top, so only a successful
			// open changes the recent order.
			if (openPpt.ExecutionResult)
			{
				// Move executed recent presentation to the top position
				presentationList.Add(presentationInfo);
			}
			return openPpt.ExecutionResult;
		}


		/// <summary>
		/// Initializes a list of commands representing opened presentations. 
		/// </summary>
		private void CreatePresentationList()
		{
			// Values are cleared first so a rebuild after a list change does not leave duplicate
			// menu entries.
			Values.Clear();
			PlatformTypes preferredPlatform = CnSession.Instance.PreferredPlatform;
			// Get connection used by active BOE System
			CoBoeSystemInfo info = CrSession.Instance.BoeHandler.GetActiveBoeSystem();

			Connection connection = null;

			if (CrSession.Instance.ConnectionManager != null && info != null)
			{
				connection = CrSession.Instance.ConnectionManager.GetConnection(info.Alias);
			}

			// Add all recent documents in the recent document list to this list of recent commands.
			// the Alias is not a user friendly name but the technical id, therefore we must
			// pass it to the recent list method and not be used as document or presentation title.
			CoRecentDocumentUtil.DocumentType = CoRecentDocumentUtil.RecentDocumentType.Presentations;
			RecentList<CoRecentDocumentInfo> recentDocumentList =
				CoRecentDocumentUtil.GetRecentDocumentsListForPreferredPlatform(
					connection != null ? connection.SystemInfo.Alias : null);
			foreach (CoRecentDocumentInfo recentDocument in recentDocumentList)
			{
				// Entries that are null or have no document id are skipped, so Values can hold
				// fewer items than the recent list.
				if (recentDocument?.DocumentId != null)
				{
					bool isBipPlatformValue = preferredPlatform == PlatformTypes.BIP;
					CoCommandValue recentCommandValue =
						new CoCommandValue(recentDocument.GetDisplayName(isBipPlatformValue))
						{
							Enabled = recentDocument.Enabled
						};

					// Use system type as indicator whether presentation was opened from BIP or T-Logo
					recentCommandValue.IconID = GetIconId(recentDocument.SystemInfo);
					Values.Add(recentCommandValue);
				}
			}
		}

		private int GetIconId(ISystemInfo systemInfo)
		{
			// Office version 15 and later use the themed icon set; older versions use the classic
			// ids for the same three system kinds.
			var isOfficeSupportingThemes = ((int)CrCofGlobals.CofApplication.OfficeVersion >= 15);
			switch (systemInfo)
			{
				case CoBoeSystemInfo _:
					return isOfficeSupportingThemes ? 255 : 196;
				case IBwRfcSystemInfo _:
					return isOfficeSupportingThemes ? 256 : 197;
				default:
					return isOfficeSupportingThemes ? 254 : 195;
			}
		}

		/// <summary>
		/// A change to either recent list rebuilds the values and raises a structure change so the
		/// ribbon redraws the menu.
		/// </summary>
		private void OnPresentationChanges()
		{
			// Re-create presentation menu based on recent list change
			CreatePresentationList();
			UpdateVisibleState();
			OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
		}

		private void OnDataSourceChanges()
		{
			OnPresentationChanges();
		}

		protected override void Dispose(bool disposing)
		{
			CoRecentDocumentUtil.GetRecentDocumentsList().ListChanged -= OnPresentationChanges;
			CoDataSourceUtil.GetRecentDataSourceList().ListChanged -= OnDataSourceChanges;

			base.Dispose(disposing);
		}
	}
}
