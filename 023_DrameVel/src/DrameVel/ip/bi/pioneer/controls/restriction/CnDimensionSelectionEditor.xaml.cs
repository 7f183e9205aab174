/*
 * Code-behind for a WPF row that edits one dimension selection of a restriction. Its DataContext
 * is expected to be a CrDimensionSelection, and it finds its enclosing CnRestrictionEditor by
 * walking up the visual tree. The edit button opens the general selector through the editor's
 * command processor. The delete button sends a helper command, or deletes on the model directly
 * when no processor or command is available. As an ICnCommandEnabledControl it registers both
 * commands, resyncs the editor after they finish, and rebuilds a deserialized command's context.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.restrictions;
using dramevel.ip.bi.pioneer.core.views;
using System;

namespace dramevel.ip.bi.pioneer.controls.restriction {
	/// <summary>
	/// Interaction logic for CnDimensionSelectionEditor.xaml
	/// </summary>
	public partial class CnDimensionSelectionEditor : UserControl, ICnCommandEnabledControl {

        /// <summary>
        /// Cache for ControlCommandProcessor, filled lazily from the parent editor or by the
        /// setter.
        /// </summary>
        private CoCommandProcessor mControlCommandProcessor = null;

        public string OpenValueHelpButtonToolTip { get; private set; }
        public string DeleteLineButtonToolTip { get; private set; }

        /// <summary>
		/// Constructor
		/// </summary>
		public CnDimensionSelectionEditor() {
            // Tooltip texts come from localized resources with English fallbacks. They are
            // assigned before InitializeComponent so they are already set when the markup loads.
            OpenValueHelpButtonToolTip = CoLanguageOptions.GetLocalizedText("btn.openValueHelp", "Open Value Help");
            DeleteLineButtonToolTip = CoLanguageOptions.GetLocalizedText("ttp.prompts.del", "Delete Line");
            InitializeComponent();

		}

		/// <summary>
		/// Reacts to the button click and fires the event that opens the general selector for a dimension
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event args</param>
		private void ModifySelectionButton_Click(object sender, RoutedEventArgs e) {

			// Without an enclosing editor or its processor the click does nothing.
			CnRestrictionEditor lEditor = FindParent<CnRestrictionEditor>(this);
			if (lEditor == null) {
				return;
			}
			CoCommandProcessor lCommandProcessor = lEditor.ControlCommandProcessor;
			if (lCommandProcessor == null) {
				return;
			}

			// Direct cast: a DataContext of another type throws here.
			CrDimensionSelection lDimensionSelection = (CrDimensionSelection)DataContext;
			CrMemberSelection lMemberSelection = lDimensionSelection.MemberSelection;
			// The row's selection capabilities are handed to the member selection before the
			// selector opens.
			lMemberSelection.ExternalSelectionCapabilities = lDimensionSelection.SelectionCapabilities;

			// The context is a single view that wraps the characteristic and is keyed by its name,
			// calculated on the processor before the command is cloned.
			CrView lView = new CrView();
			lView.ModelObject = lMemberSelection.Characteristic;
			string lKey = lMemberSelection.Characteristic.Characteristic.getName();
			lView.Key = lKey;
			List<ICoSelectable> lContext = new List<ICoSelectable>();
			lContext.Add(lView);
			lCommandProcessor.CalculateContext(lContext);


			// A clone of the registered selector command is executed with the member selection as
			// its context provider; afterwards the row's properties are refreshed.
			CnCommandShowSelector lCommand = lCommandProcessor.GetCommandClone(CnCommandShowSelector.CommandName) as CnCommandShowSelector;
			lCommand.ContextProvider = lMemberSelection;
			lCommandProcessor.DoExecuteCommand(lCommand);

			(DataContext as CrDimensionSelection).UpdateProperties();
		}

		/// <summary>
		/// Recursive walk up the visual tree that starts at the parent, so the child itself is
		/// never returned. Returns the nearest ancestor of type T, or null at the root.
		/// </summary>
		private T FindParent<T>(DependencyObject child) where T : DependencyObject {
			DependencyObject parentObject = VisualTreeHelper.GetParent(child);

			if (parentObject == null)
				return null;
			T parent = parentObject as T;
			if (parent != null) {
				return parent;
			}
			else {
				return FindParent<T>(parentObject);
			}
		}


		/// <summary>
		/// Deletion goes through the helper command when the editor, its processor and the command
		/// all exist, and the row is then removed in ProcessingFinishedHandler. Otherwise the
		/// selection is deleted on the model at once.
		/// </summary>
		private void mDeleteDimensionSelection_Click(object sender, RoutedEventArgs e) {
			CnRestrictionEditor lEditor = FindParent<CnRestrictionEditor>(this);
            bool lOperationSuccessfull = false;
            CrDimensionSelection lDimensionSelection = DataContext as CrDimensionSelection;
            
            // Nothing to delete when the DataContext is not a dimension selection.
            if (lDimensionSelection == null)
                return;
		  	
			if (lEditor != null)
			{
				CoCommandProcessor lCommandProcessor = lEditor.ControlCommandProcessor; 
				if(lCommandProcessor != null )
				{
                    BiControls.Commands.CnCommandRestrictionDialogHelper lHelperCommand = lCommandProcessor.GetCommandClone(BiControls.Commands.CnCommandRestrictionDialogHelper.CommandName) as BiControls.Commands.CnCommandRestrictionDialogHelper;
                    if (lHelperCommand != null) {
                        lHelperCommand.ArgumentName = lDimensionSelection.MemberSelection.Characteristic.Name;
                        lHelperCommand.Action = BiControls.Commands.CnCommandRestrictionDialogHelper.ActionName.DeleteDimensionRestriction;
                        lCommandProcessor.DoExecuteCommand(lHelperCommand);
                        // Set as soon as the command is handed to the processor, not from its
                        // result.
                        lOperationSuccessfull = true;
                    }
				}
			}
			
            if (!lOperationSuccessfull)
                lDimensionSelection.DeleteSelection();
		} 
		 


    #region ICnCommandEnabledControl Members

        /// <summary>
        /// On first read the processor is taken from the enclosing editor and cached. If no editor
        /// is found yet, null is returned and the lookup repeats on the next read. The setter
        /// replaces the cached value.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor {
            get {
                if (mControlCommandProcessor == null) {
                    CnRestrictionEditor lEditor = this.FindParent<CnRestrictionEditor>(this);
                    if (lEditor != null)
                        mControlCommandProcessor = lEditor.ControlCommandProcessor;
                }

                return mControlCommandProcessor;
            }
            set {
                mControlCommandProcessor = value;
            }
        }


        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs) {
			// Reacts only to successful commands. After the selector, the editor resyncs its UI.
			// After a helper delete request, the named selection is removed from the editor's
			// restriction and the UI resyncs.
			if (eventArgs.Command.ExecutionResult && eventArgs.Command.Name.Equals(CnCommandShowSelector.CommandName)) {
				this.FindParent<CnRestrictionEditor>(this).SynchUI();
			}
            else if (eventArgs.Command.ExecutionResult && eventArgs.Command.Name.Equals(BiControls.Commands.CnCommandRestrictionDialogHelper.CommandName)) 
            {
                BiControls.Commands.CnCommandRestrictionDialogHelper lHelperCommand = eventArgs.Command as BiControls.Commands.CnCommandRestrictionDialogHelper;
                if (lHelperCommand != null) {
                    if (lHelperCommand.Action.Equals(BiControls.Commands.CnCommandRestrictionDialogHelper.ActionName.DeleteDimensionRestriction)) {
                        string lKey = lHelperCommand.ArgumentName;
                        CnRestrictionEditor lEditor = this.FindParent<CnRestrictionEditor>(this);
                        // Requires an enclosing editor whose DataContext is a CrRestriction; the
                        // cast throws otherwise.
                        CrRestriction lRestriction = (CrRestriction)lEditor.DataContext;
                        CrDimensionSelection lDimensionSel = GetDimensionSelectionByKey(lKey, lRestriction);
                        // A key with no match deletes nothing, but the UI still resyncs.
                        if (lDimensionSel != null) {
                            lDimensionSel.DeleteSelection();
                        }

                        lEditor.SynchUI();
                    }
                }
            }
		}

		/// <summary>
		/// Rebuilds a deserialized command's context from the key of its first view. A missing
		/// editor, model, selection list, context or view ends the handler without change.
		/// </summary>
		public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs) {
			CnRestrictionEditor lRestrictionEditor = this.FindParent<CnRestrictionEditor>(this);
			if (lRestrictionEditor == null)
				return;

			CrRestriction lModel = (lRestrictionEditor.DataContext as CrRestriction);
			if (lModel == null)
				return;

			if (lModel.DimensionSelections == null)
				return;

			if (iEventArgs.Command.CommandContext == null)
				return;

			if (iEventArgs.Command.CommandContext.FirstView == null)
				return;

			string lKey = iEventArgs.Command.CommandContext.FirstView.Key;

			//Search dimensionSelection with the given key.
			CrDimensionSelection lDimensionSel = GetDimensionSelectionByKey(lKey, lModel);
			CrMemberSelection lMemberSelection = null;
			// When no selection matches the key, this row's own member selection is used.
			if (lDimensionSel != null)
				lMemberSelection = lDimensionSel.MemberSelection;
			else
				lMemberSelection = ((CrDimensionSelection)DataContext).MemberSelection;

			if (lMemberSelection == null)
				return;

			// Here the view wraps the member selection itself, while ModifySelectionButton_Click
			// wraps the characteristic.
			CrView lView = new CrView()
			{
				ModelObject = lMemberSelection,
				Key = lKey
			};
			List<ICoSelectable> lContext = new List<ICoSelectable>() { lView };
			commandProcessor.CalculateContext(lContext);
		}

        /// <summary>
        /// Returns the first selection whose characteristic name equals the key, or null when none
        /// matches.
        /// </summary>
        private CrDimensionSelection GetDimensionSelectionByKey(string lKey, CrRestriction lRestriction) {
            return lRestriction.DimensionSelections.FirstOrDefault(x => x.MemberSelection.Characteristic.GetName() == lKey);
        }

		/// <summary>
		/// Nothing to do when a context is deserialized; present for the interface.
		/// </summary>
		public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs) {
		}

		/// <summary>
		/// Adds each command only when the processor holds none of the right type under that name,
		/// so rows sharing one processor add no duplicates. The "as" check is null both when the
		/// name is missing and when it maps to another type.
		/// </summary>
		public void InitializeCommandsHandler(CoCommandProcessor commandProcessor) {
			
			CoCommandBase lShowSelectorCommand = commandProcessor.GetCommand(CnCommandShowSelector.CommandName);
			if (lShowSelectorCommand as CnCommandShowSelector == null) {
				commandProcessor.AddCommand(new CnCommandShowSelector(commandProcessor));
			}

            CoCommandBase lHelperCommand = commandProcessor.GetCommand(BiControls.Commands.CnCommandRestrictionDialogHelper.CommandName);
            if (lHelperCommand as BiControls.Commands.CnCommandRestrictionDialogHelper == null) {
                commandProcessor.AddCommand(new BiControls.Commands.CnCommandRestrictionDialogHelper(commandProcessor));
            }
		}

        #endregion
    }
}
