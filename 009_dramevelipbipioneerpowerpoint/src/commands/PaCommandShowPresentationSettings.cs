/*
 * Shows the presentation settings dialog for the active application and applies the confirmed
 * values. ExecuteCommand copies five application and variable container flags into a new
 * CnPresentationSettings object bound to the dialog's view model. Only when the dialog returns
 * true are four of them written back. The fifth, MergeVariables, is only compared, and a
 * difference is reported through ChangedVariableMerge. UpdateVisibleState enables the command only
 * when the context holds a real view with a model object.
 */
namespace dramevel.ip.bi.pioneer.powerpoint.commands
{
	using System;
	using Microsoft.Office.Interop.PowerPoint;
	using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

	using dramevel.ip.bi.pioneer.common.commands;
	using dramevel.ip.bi.pioneer.common.utils;
	using dramevel.ip.bi.pioneer.common.Logging;

	using dramevel.ip.bi.pioneer.controls.commands;
	using dramevel.ip.bi.pioneer.core.main;
	using dramevel.ip.bi.pioneer.core.models;

	using dramevel.ip.bi.pioneer.powerpoint.contextEntries;
	using dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings;
	using dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings.Views;
	using dramevel.ip.bi.pioneer.powerpoint.controls.PresentationSettings.ViewModels;
	using dramevel.ip.bi.pioneer.powerpoint.main;
	using dramevel.ip.bi.pioneer.powerpoint.models;
	using dramevel.ip.bi.pioneer.powerpoint.utils;

	[Serializable]
	public class PaCommandShowPresentationSettings : CoCommandBase
	{
		#region Fields, Enums (incl. Properties)
		[NonSerialized]
		private CnPresentationSettings mTargetSettings;
		/// <summary>
		/// Serialized with the command; it is only ever set to true here.
		/// </summary>
		private bool mChangedVariableMerge;
		#endregion

		#region Constructors

		public PaCommandShowPresentationSettings(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}
		#endregion

		#region Init

		protected override void Init()
		{
			string text = CoLanguageOptions.GetLocalizedText("btn.showPresPrefs", "Presentation Settings");
			Init(CoSharedConstants.COMMAND_SHOW_PRESENTATION_PREFERENCES,
				 -1,
				 text);

		}

		/// <summary>
		/// Visible, flagged as changing the document, not undoable, and not context dependent.
		/// </summary>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			Visible = true;
			IsUndoable = false;
			IsChanging = true;
			IsContextDependent = false;
		}
		#endregion

		#region functions (not event type)

		protected override bool ExecuteCommand()
		{
			bool result = false;
			
			// Used unchecked below, so an active application is required.
			var workbookApplication = PaSession.Instance.ActiveApplication;

			using (PaPresentationSettingsDialog dlg = new PaPresentationSettingsDialog())
			{
				PaPresentationSettingsDialogViewModel vm = (PaPresentationSettingsDialogViewModel)dlg.DataContext;

				mTargetSettings = new CnPresentationSettings();
				mTargetSettings.AutoRefreshOnOpen = workbookApplication.RefreshOnOpen.BoolValue;
				mTargetSettings.ShowPrompt = workbookApplication.VariableContainer.ForcePromptOnInitialRefresh.BoolValue;
				mTargetSettings.StorePromptsInWorkbook = workbookApplication.VariableContainer.StorePromptsInDocument.BoolValue;
				mTargetSettings.CleanseData = workbookApplication.Cleaned.BoolValue;
				mTargetSettings.MergeVariables = workbookApplication.VariableContainer.MergeVariables.BoolValue; ;

				vm.PresentationSettings = mTargetSettings;
				vm.StorePromptsInWorkbook = workbookApplication.VariableContainer.StorePromptsInDocument.BoolValue;
				vm.RefreshEntries();
				
				// ShowDialog returns a nullable bool; a null result is treated like cancel and
				// nothing is applied.
				var showDialog = dlg.ShowDialog();
				if (showDialog.HasValue)
				{
					result = showDialog.Value;
				}
			
				if (result)
				{
					workbookApplication.RefreshOnOpen.BoolValue = mTargetSettings.AutoRefreshOnOpen;
					workbookApplication.VariableContainer.ForcePromptOnInitialRefresh.BoolValue = mTargetSettings.ShowPrompt;
					workbookApplication.VariableContainer.StorePromptsInDocument.BoolValue = mTargetSettings.StorePromptsInWorkbook;
					workbookApplication.Cleaned.BoolValue = mTargetSettings.CleanseData;
					
					// MergeVariables is not written back. A changed value only sets the flag for
					// callers to read through ChangedVariableMerge.
					if(workbookApplication.VariableContainer.MergeVariables.BoolValue != mTargetSettings.MergeVariables)
					{
						mChangedVariableMerge = true;
					}
				}
			}
			return result;
		}

		public bool ChangedVariableMerge
		{
			get { return mChangedVariableMerge; }
		}

		/// <summary>
		/// Enabled requires a first view that is not a PaEmptyContextEntry and holds a model
		/// object. Both visibility flags are always set to true.
		/// </summary>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool enabled = false;

			if (iCommandContext != null && iCommandContext.FirstView != null &&
				!(iCommandContext.FirstView is PaEmptyContextEntry))
			{
				if (iCommandContext.FirstView.ModelObject != null)
				{
					enabled = true;
				}
			}
			bool visibleInContextMenu = true;
			Enabled = enabled;
			VisibleInContextMenu = visibleInContextMenu;
			Visible = visibleInContextMenu;
		}
		#endregion
	}
}
