/*
 * Protects or unprotects the active worksheet through the protection service of
 * CrCofGlobals.CofExcelApplication and keeps the command's caption and toggle state in line with
 * it. ExecuteCommand uses a disposable WorkbookOrSheetProtectionService to handle an unprotect
 * prompt and to check whether the dialog may show, prepares the active sheet's items, then shows
 * the dialog while listening for configuration changes. PerformVisibilityUpdate sets Enabled,
 * ToggleState and the caption. It runs when the active workbook or sheet name changes, and after
 * this command or the workbook protection command finishes.
 */
using System;
using DrameVel.Cof.Interfaces.Excel.Protection;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
	[Serializable]
	public class EaCommandShowWorksheetProtectionDialog : CoCommandBase
	{
		/// <summary>
		/// Workbook and sheet name seen on the last UpdateVisibleState call; comparing against them
		/// limits refreshes to actual switches.
		/// </summary>
		private string _storedSheetName;
		private string _storedWorkbookName;

		protected override void Init()
		{
			Init("dramevel.ip.bi.pioneer.common.command.ShowWorksheetProtection", -1, CoLanguageOptions.GetLocalizedText("cmd.xl.rbn.WsProtection", "Protect Current Sheet"));
		}

		/// <summary>
		/// Besides setting the flags, subscribes to the processor's ProcessingFinished so that
		/// caption and toggle state are refreshed after protection commands run.
		/// </summary>
		protected override void Init(string name, int iconId, string text)
		{
			base.Init(name, iconId, text);
			Visible = true;
			IsUndoable = false;
			IsChanging = false;
			Enabled = true;
			IsContextDependent = true;
			ForceUpdateCommandState = true;
			AlwaysUpdate = true;

			CommandProcessor.ProcessingFinished += CommandProcessor_ProcessingFinished;
		}

		//constructors
		public EaCommandShowWorksheetProtectionDialog(CoCommandProcessor commandProcessor) : base(commandProcessor)
		{
		}

		public EaCommandShowWorksheetProtectionDialog(CoCommandBase command) : base(command)
		{
		}

		/// <summary>
		/// Returns false without showing the dialog when the unprotect prompt check returns true or
		/// the dialog may not be shown; otherwise returns the dialog's result.
		/// </summary>
		protected override bool ExecuteCommand()
		{
			var workbookIsProtected = EaSession.Instance.ActiveWbApplication.Workbook.ProtectStructure;
			var cofExcelApplication = CrCofGlobals.CofExcelApplication;
			var protectionService = cofExcelApplication.ProtectionService;

			using (var workbookOrSheetProtectionService = new WorkbookOrSheetProtectionService(workbookIsProtected))
			{
				try
				{
					// Subscribed only for this execution and removed in the finally block, so
					// configuration changes outside a run of this command do not reach this
					// handler.
					protectionService.ProtectionConfigurationChanged += ProtectionService_ProtectionConfigurationChanged;
					if (workbookOrSheetProtectionService.CheckPromptToUnprotectWorksheet())
					{
						return false;
					}

					if (!workbookOrSheetProtectionService.CanShowWorksheetProtectionDialog())
					{
						return false;
					}

					dynamic activeWorkSheet = cofExcelApplication.ActiveWorkbook.ActiveSheet.Worksheet;
					string sheetName = activeWorkSheet.Name;

					var csDataItems = EaSession.Instance.ActiveApplication.ItemManager.Items.Values;
					// Items of the active application are prepared for the sheet named here before
					// the dialog opens.
					workbookOrSheetProtectionService.PrepareItemsInActiveSheetForProtection(csDataItems, sheetName);

					return protectionService.ShowProtectionDialog(ProtectionTypeEnum.WorksheetProtection);
				}
				finally
				{
					protectionService.ProtectionConfigurationChanged -= ProtectionService_ProtectionConfigurationChanged;
				}
			}
		}

		private void ProtectionService_ProtectionConfigurationChanged(object sender, EventArgs eventArgs)
		{
			// Without a command context there is nothing to pass to UpdateAllCommandStates, so the
			// change is ignored.
			if (CommandContext == null)
			{
				return;
			}

			CommandProcessor.UpdateAllCommandStates(true, CommandContext);
		}

		private void CommandProcessor_ProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs)
		{
			// Only the worksheet and workbook protection commands lead to a refresh here; every
			// other finished command is ignored.
			if (!(eventArgs.Command is EaCommandShowWorkbookProtectionDialog
				|| eventArgs.Command is EaCommandShowWorksheetProtectionDialog))
			{
				return;
			}

			PerformVisibilityUpdate();
		}

		//methods
		public override void UpdateVisibleState(CoCommandContext commandContext)
		{
			if (!(EaSession.Instance.ActiveApplication is EaModelWbApplication modelApp))
			{
				return;
			}

			// Null-conditional access gives a null name when there is no active sheet or document;
			// null equals a stored null, so a first call with both names null does not refresh.
			var activeSheetName = modelApp.GetActiveSheet()?.Worksheet?.Name;
			string workbookName = modelApp.Document?.Name;
			// Only update if sheet name or workbook name have changed;
			// the workbook isn't saved with protection information,
			// so CofExcel will always say that it has changed (until the command is executed)
			if (workbookName != _storedWorkbookName || activeSheetName != _storedSheetName)
			{
				PerformVisibilityUpdate();
			}

			// Stored on every call, so a refresh happens once per switch of workbook or sheet, not
			// on each call.
			_storedSheetName = activeSheetName;
			_storedWorkbookName = workbookName;
		}

		/// <summary>
		/// With no active application the command is disabled and its toggle state and caption stay
		/// as they were.
		/// </summary>
		private void PerformVisibilityUpdate()
		{
			if (EaSession.Instance.ActiveApplication == null)
			{
				Enabled = false;
				return;
			}

			// A missing workbook counts as having no structure protection.
			using (var workbookOrSheetProtectionService = new WorkbookOrSheetProtectionService(EaSession.Instance.ActiveWbApplication.Workbook?.ProtectStructure ?? false))
			{
				var enabled = workbookOrSheetProtectionService.CanShowWorksheetProtectionDialog();
				Enabled = enabled;
			}

			// ToggleState and caption follow the active sheet: a protected sheet shows the
			// unprotect text, an unprotected one the protect text.
			var csEntityIsProtected = CrCofGlobals.CofExcelApplication.ProtectionService.ActiveWorksheetIsProtected();
			ToggleState = csEntityIsProtected;
			if (csEntityIsProtected)
			{
				Text = CoLanguageOptions.GetLocalizedText("cmd.xl.rbn.WsUnprotect", "Unprotect Current Sheet");
			}
			else
			{
				Text = CoLanguageOptions.GetLocalizedText("cmd.xl.rbn.WsProtection", "Protect Current Sheet");
			}

			Visible = true; // Should always be visible when the Entity is a csModel
		}
	}
}
