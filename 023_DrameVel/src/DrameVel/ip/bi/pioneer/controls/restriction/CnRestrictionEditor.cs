/*
 * Drives a dialog for editing a restriction: its existing dimension selections plus one extra
 * editable line, FlexibleSelection, whose characteristic is picked in a combo box. Adding a line
 * or switching the characteristic goes through a helper command on the dialog's command processor
 * when one is registered, and ProcessingFinishedHandler applies the change once that command
 * succeeds; otherwise the change is applied directly. SynchUI recomputes which controls are
 * enabled after each change. On OK the name, the node selections and the whole definition are
 * checked in turn, and the dialog closes with a true result only if all pass.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.restrictions;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using BiControls.Commands;
using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using System.Drawing;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.models.SAC.Versions;

namespace dramevel.ip.bi.pioneer.controls.restriction
{
	/// <summary>
	/// Interaction logic for CnRestrictionEditor.xaml
	/// </summary>
	public partial class CnRestrictionEditor : BaseDialog, INotifyPropertyChanged, ICnCommandEnabledDialog, IClosedListenable
	{
		/// <summary>
		/// Edited in place and also the DataContext, so selections added or removed here change the
		/// caller's restriction object directly.
		/// </summary>
		private CrRestriction mRestriction;
		/// <summary>
		/// The editable line that is not yet part of mRestriction; OKHandler adds it only when its
		/// input string is non-empty.
		/// </summary>
		private CrDimensionSelection mFlexibleSelection;

		/// <summary>
		/// Created in InitialTraceSetup; ControlCommandProcessor dereferences it, so that property
		/// must not be used before the constructor has run InitialTraceSetup.
		/// </summary>
		CnTraceableDialogService mTraceableDialogService;

		public CrDimensionSelection FlexibleSelection
		{
			get
			{
				return mFlexibleSelection;
			}
			// The setter also runs SynchUI, so any reassignment refreshes the enabled state of the
			// buttons.
			set
			{
				mFlexibleSelection = value;
				OnPropertyChanged("FlexibleSelection");
				SynchUI();
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region CommandStuff
		public string CommandProcessorName
		{
			get { return "RestrictionDialog"; }
		}

		public CoCommandProcessor ControlCommandProcessor
		{
			get { return mTraceableDialogService.ControlCommandProcessor; }
			set { mTraceableDialogService.ControlCommandProcessor = value; }
		}
		#endregion

		/// <summary>
		/// The base member's own characteristic is not counted as available for a selection.
		/// Example: 3 allowed characteristics, one of them the base member's, gives 2; if the
		/// restriction already holds 2 selections, the last one is taken out and becomes the
		/// editable line instead of a new empty one.
		/// </summary>
		public CnRestrictionEditor(CrRestriction iRestriction, string iTitle)
		{
			mRestriction = iRestriction;
			DataContext = mRestriction;

			int selectionCount = iRestriction.DimensionSelections.Count;
			CrDimensionSelection initSelection = null;
			var allowedCharacteristics = iRestriction.GetAllowedCharacteristics();
			int allowedCharacteristicCount = allowedCharacteristics.size();
			if (allowedCharacteristics.contains(iRestriction.BaseMember.CharacteristicMember.getCharacteristic()))
			{
				allowedCharacteristicCount--;
			}

			// Reuse the last selection as the editable line when every allowed characteristic is already used
			if (allowedCharacteristicCount == selectionCount)
			{
				initSelection = iRestriction.DimensionSelections[selectionCount - 1];
				iRestriction.RemoveSelection(initSelection);
			}
			else
			{
				// Setting this before InitializeComponent is harmless because SynchUI null-checks
				// every control and so does nothing yet.
				FlexibleSelection = new CrDimensionSelection(mRestriction);
			}

			InitializeComponent();

			Title = iTitle;

			mFlexibleSelectionEditor.mDeleteDimensionSelection.Visibility = Visibility.Hidden;

			// Set localized texts
			lNameLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.Name", "Name:");
      lBasedOnLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.Restriction.BasedOn", "Based on:");
			mAddDimSelectionButton.ToolTip = CoLanguageOptions.GetLocalizedText("ttp.btn.AddLine", "Add Line");

			// Labels
			mSettingsLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.Restriction.Settings", "Settings");
			mSelectionsLabel.Content = CoLanguageOptions.GetLocalizedText("lbl.Restriction.Selections", "Selections");

			// Buttons
			mOKButton.Content = CoLanguageOptions.GetLocalizedText("btn.OK", "OK");
			mCancelButton.Content = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

			InitialTraceSetup();

			SynchUI();

			// Assigned again after the controls and the trace service exist, so the setter's
			// notification and SynchUI now reach a built UI; when no selection was reused, the
			// same new selection is simply reassigned.
			FlexibleSelection = initSelection != null ? initSelection : FlexibleSelection;
		}

        /// <summary>
        /// Only the trace service is released here; it may be null if construction failed before
        /// InitialTraceSetup.
        /// </summary>
        public override void Dispose()
        {
            if (mTraceableDialogService != null)
            {
                    mTraceableDialogService.Dispose();
            }
        }

		#region SelectionUI

		/// <summary>
		/// With a registered helper command, the add is deferred: the command carries the
		/// AddDimensionRestriction action, and ProcessingFinishedHandler performs the add when the
		/// command finishes successfully. Without one, the add happens at once.
		/// </summary>
		private void mAddDimSelectionButton_Click(object sender, RoutedEventArgs e)
		{
			bool isExecutableViaCommand = false;

			if (ControlCommandProcessor != null)
			{
				var lCnCommand = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.RestrictionEditorHelperCommand") as CnCommandRestrictionDialogHelper;
				if (lCnCommand != null)
				{
					lCnCommand.Action = CnCommandRestrictionDialogHelper.ActionName.AddDimensionRestriction;
					ControlCommandProcessor.DoExecuteCommand(lCnCommand);
					isExecutableViaCommand = true;
				}
			}

			if (!isExecutableViaCommand)
			{
				PerformAddDimensionSelection();
			}
		}

		#endregion

		#region Validation
		/// <summary>
		/// Checks run in a fixed order and each failure returns early, leaving the dialog open: a
		/// duplicate name, then unsupported node selections, then the full definition.
		/// </summary>
		public void OKHandler()
		{
			if (mRestriction.NameAlreadyExists(mRestriction.RestrictionText))
			{
				using (new DefaultWinFormsDpiContextBlock())
				{
					var lErrorDialog = new CnBaseErrorDialog();
					lErrorDialog.ClientSize = new System.Drawing.Size(342, 73);
					lErrorDialog.Message = CoLanguageOptions.GetLocalizedText("msg.err.structureMemberExists", $"Structure member {mRestriction.RestrictionText} already exists.", mRestriction.RestrictionText);
                    lErrorDialog.Name = "CnRestrictionNameInvalid";
                    lErrorDialog.Text = "Invalid Restriction Name";
                    lErrorDialog.TextKey = "txt.err.invalidRestrictionName";
                    lErrorDialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
                    lErrorDialog.Dispose();
				}
				return;
			}

			var lStructure = mRestriction.BaseMember.CharacteristicMember.getCharacteristic() as IQvStructure;
			if (null != lStructure)
			{
				// Any stops at the first invalid selection, so at most one unsupported-node
				// message is shown per OK.
				if(mRestriction.DimensionSelections.Any(lDimensionSelection =>
				{
					return !ValidateDimensionSelection(lStructure, lDimensionSelection);
				})){
					return;
				}
				if(null != FlexibleSelection && FlexibleSelection.InputString != "" && !ValidateDimensionSelection(lStructure, FlexibleSelection))
				{
					return;
				}
			}

			// The editable line is added before ValidateDefinition because the definition must be
			// judged with it included.
			if (FlexibleSelection != null && FlexibleSelection.InputString != "")
			{
				mRestriction.AddSelection(FlexibleSelection);
			}

			if(!mRestriction.ValidateDefinition()) 
			{
				// Undoes the tentative add so a failed validation leaves the restriction's
				// selections as they were.
				if (FlexibleSelection != null && FlexibleSelection.InputString != "")
				{
					mRestriction.RemoveSelection(FlexibleSelection);
				}
				using (new DefaultWinFormsDpiContextBlock())
				{
					var lErrorDialog = new CnBaseErrorDialog();
					lErrorDialog.ClientSize = new System.Drawing.Size(342, 73);
					lErrorDialog.Message = CoLanguageOptions.GetLocalizedText("msg.err.invalidRestrictionDef", "Invalid Restriction Definition");

					lErrorDialog.Name = "CnRestrictionDefinitionInvalid";
					lErrorDialog.Text = "Invalid Restriction Definition";
					lErrorDialog.TextKey = "msg.err.invalidRestrictionDef";

					lErrorDialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
					lErrorDialog.Dispose();
				}

				return;
			}

			DialogResult = true;
			Close();
		}

		public void CancelHandler()
		{
			DialogResult = false;
			Close();
		}

		#endregion

		private void mOKButton_Click(object sender, RoutedEventArgs e)
		{
            mTraceableDialogService.CallOkHandler();
		}

		private void mBaseMeasure_SelectionChanged(object sender, RoutedEventArgs e)
		{
			SynchUI();
		}

		/// <summary>
		/// In the command path, an empty combo selection returns without falling back to the direct
		/// path. The characteristic is passed by name, and ProcessingFinishedHandler looks it up
		/// again among the combo items.
		/// </summary>
		private void mDimCombo_SelectionChanged(object sender, RoutedEventArgs e)
		{
			bool isExecutableViaCommand = false;

			if (ControlCommandProcessor != null)
			{
				var lCnCommand = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.RestrictionEditorHelperCommand") as CnCommandRestrictionDialogHelper;
				if (lCnCommand != null)
				{
					if (mDimCombo.SelectedItem == null)
					{
						return;
					}
					ICrCharacteristic lChar = (ICrCharacteristic)mDimCombo.SelectedItem;
					lCnCommand.ArgumentName = lChar.GetName();
					lCnCommand.Action = CnCommandRestrictionDialogHelper.ActionName.ChangeDimensionSelection;
					ControlCommandProcessor.DoExecuteCommand(lCnCommand);
					isExecutableViaCommand = true;
				}
			}

			if (!isExecutableViaCommand)
			{
				ICrCharacteristic lChar = mDimCombo.SelectedItem as ICrCharacteristic;
				PerformChangeDimensionSelection(lChar);
			}
		}

		#region Control Synchronization
		/// <summary>
		/// Safe to call before InitializeComponent because every control is null-checked. The add
		/// button needs at least two characteristics in the combo, and OK needs either a stored
		/// selection or non-empty input on the editable line.
		/// </summary>
		public void SynchUI()
		{
			if (mDimCombo != null && mDimCombo.SelectedItem == null && mDimCombo.Items.Count > 0)
			{
				mDimCombo.SelectedIndex = 0;
			}

			if (mAddDimSelectionButton != null)
			{
				mAddDimSelectionButton.IsEnabled = mDimCombo.Items.Count >= 2;
			}

			if (mOKButton != null)
			{
				mOKButton.IsEnabled = mRestriction.HasSelection() || (FlexibleSelection != null && !string.IsNullOrEmpty(FlexibleSelection.InputString));
			}

			if (lRestrictionNameBox != null)
			{
				lRestrictionNameBox.IsEnabled = mRestriction.IsNameFieldEditable();
			}
		}
		#endregion

		/// <summary>
		/// A selection with no member selection or no characteristic counts as valid. It fails only
		/// when the structure does not support node selection for that characteristic and a node is
		/// actually selected; the user is then told through an error dialog.
		/// </summary>
		private bool ValidateDimensionSelection(IQvStructure iStructure, CrDimensionSelection iDimensionSelection)
		{
			if(null == iDimensionSelection || null == iDimensionSelection.MemberSelection || null == iDimensionSelection.MemberSelection.Characteristic)
			{
				return true;
			}
			if(!iStructure.getRestrictionCapabilities().getSelectionCapabilities(iDimensionSelection.MemberSelection.Characteristic.Characteristic).supportsNodeSelection())
			{
				INode lNodeSelection = iDimensionSelection.GetNodeSelection();
				if(null != lNodeSelection)
				{
					NotifyUnsupportedNodeSelection(lNodeSelection.getNodeName(), iDimensionSelection.MemberSelection.Characteristic.Text);
					return false;
				}
			}
			return true;
		}

		private void NotifyUnsupportedNodeSelection(String iNodeName, String iCharacteristicName)
		{
			using (new DefaultWinFormsDpiContextBlock())
			{
				var lErrorDialog = new CnBaseErrorDialog();
				lErrorDialog.ClientSize = new System.Drawing.Size(342, 73);
				lErrorDialog.Message = CoLanguageOptions.GetLocalizedText("msg.err.unsupportedNodeSelection", $"Node selection ( {iNodeName}) for characteristic {iCharacteristicName} is not supported.", iNodeName, iCharacteristicName);
				lErrorDialog.Name = "CnRestrictionNameInvalid";
				lErrorDialog.Text = "Unsupported Node Selection";
				lErrorDialog.TextKey = "txt.err.unsupportedNodeSelection";
				lErrorDialog.ShowDialog(new CrWin32Window(new IntPtr(CnSession.Instance.OfficeApplication.Hwnd)));
				lErrorDialog.Dispose();
			}
		}

        /// <summary>
        /// Returns the first item whose GetName equals the given name, skipping items that are not
        /// characteristics; null when none match.
        /// </summary>
        private ICrCharacteristic GetCharacteristicFromCollectionByName(ItemCollection iItemCollection, string iModelName)
        {
            ICrCharacteristic lCharacteristic = null;
            foreach (var item in iItemCollection)
            {
                var tmpCharacteristic = item as ICrCharacteristic;
                if (tmpCharacteristic != null && iModelName == tmpCharacteristic.GetName())
                {
                    lCharacteristic = tmpCharacteristic;
                    break;
                }
            }
            return lCharacteristic;
        }

        /// <summary>
        /// Failed commands and commands with other names are ignored; for the helper command, each
        /// action is replayed through the same Perform methods the direct path uses.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            CoCommandBase lCommand = eventArgs.Command;

			if (lCommand.ExecutionResult)
			{
				if (lCommand.Name.Equals("dramevel.ip.bi.pioneer.controls.command.RestrictionEditorHelperCommand"))
				{
					var lCnCommand = eventArgs.Command as CnCommandRestrictionDialogHelper;
					if (lCnCommand == null)
					{
						return;
					}

					if (lCnCommand.Action == CnCommandRestrictionDialogHelper.ActionName.AddDimensionRestriction)
					{
						PerformAddDimensionSelection();
					}

					if (lCnCommand.Action == CnCommandRestrictionDialogHelper.ActionName.ChangeDimensionSelection)
					{
						string tmpDimension = lCnCommand.ArgumentName;
						ICrCharacteristic tmpCrCharacteristic = GetCharacteristicFromCollectionByName(mDimCombo.Items, tmpDimension);
						PerformChangeDimensionSelection(tmpCrCharacteristic);
					}
				}
			}
		}

		/// <summary>
		/// A null characteristic leaves the current editable line unchanged; otherwise it is
		/// replaced by a fresh selection for that characteristic, discarding its input.
		/// </summary>
		private void PerformChangeDimensionSelection(ICrCharacteristic iChar)
		{
			if (iChar != null)
			{
				FlexibleSelection = new CrDimensionSelection(mRestriction, iChar);
				SynchUI();
			}
		}

		/// <summary>
		/// Stores the current editable line in the restriction and scrolls so the new line at the
		/// bottom of the list is visible.
		/// </summary>
		private void PerformAddDimensionSelection()
		{
			mRestriction.AddSelection(FlexibleSelection);
			SynchUI();

			mScrollViewer.ScrollToBottom();
		}


		public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
		{
		}

		public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
		{
		}

		/// <summary>
		/// Registers the helper command only if the processor does not have it yet, so repeated
		/// initialization does not add it twice.
		/// </summary>
		public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
		{

			var lCnCommandImpl = commandProcessor.GetCommand("dramevel.ip.bi.pioneer.controls.command.RestrictionEditorHelperCommand") as CnCommandRestrictionDialogHelper;
			if (lCnCommandImpl == null)
			{
				commandProcessor.AddCommand(new CnCommandRestrictionDialogHelper(commandProcessor));
			}
		}

		private void InitialTraceSetup()
		{
			// The dialog is passed as both arguments; command infrastructure is set up here before
			// any button handler can reach ControlCommandProcessor.
			mTraceableDialogService = new CnTraceableDialogService(this, this);
			mTraceableDialogService.InitializeCommandInfrastructure(true);
		}
	}
}
