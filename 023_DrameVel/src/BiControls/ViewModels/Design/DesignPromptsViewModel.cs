/*
 * Provides a fixed sample of the prompts dialog's interface: twelve variables of several kinds,
 * plain caption strings, a variant area switched on, an action list and clear-all settings, all
 * set once in the constructor. Nothing here reacts to input, because every ICommand property is
 * left unassigned and so is null. The image and tooltip properties and three of the collections
 * are also left null. ShowGroupingHeaders and ShowSearchTextBox return constants, and the explicit
 * IPromptsViewModel.SelectedVariant always returns null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using BiControls.Models;
using BiControls.ViewModels.Interfaces;
using BiControls.VariablePrompt.ViewModels.Models;
using BiControls.Views.Controls;
using dramevel.ip.bi.pioneer.core.models.variants;

namespace BiControls.ViewModels.Design
{
	public class DesignPromptsViewModel : IPromptsViewModel
	{ public DesignPromptsViewModel()
		{
			// Range, formula, multi-single-input, hierarchy and interval variables are mixed, and
			// some names repeat, such as "Hidden variable" twice. Three of the four boolean pairs
			// occur; true followed by false never does.
			VariableCollection = new ObservableCollection<Variable>();

			// Variable_1 and Variable_2 share the fourth argument "ProviderText 1", while
			// Variable_3 and the last interval share "ProviderText 2"; the other entries pass no
			// such text.
			VariableCollection.Add(new VariableRange("Variable_1", false, true, "ProviderText 1"));
			VariableCollection.Add(new VariableRange("Variable_2", false, true, "ProviderText 1"));
			VariableCollection.Add(new VariableFormula("Formula1", false, true));
			VariableCollection.Add(new VariableMultiSingleInput("Hidden variable", false, false));
			VariableCollection.Add(new VariableHierarchyObject("Variable two (hierarchy)", true, true));
			VariableCollection.Add(new VariableInterval("Interval large large very large text and so", false, true));
			VariableCollection.Add(new VariableMultiSingleInput("Multi Single Input",true, true));
			VariableCollection.Add(new VariableMultiSingleInput("Hidden variable",false, false));
			VariableCollection.Add(new VariableHierarchyObject("Variable two (hierarchy)",true, true));
			VariableCollection.Add(new VariableMultiSingleInput("Multi Single Input",true, true));
			VariableCollection.Add(new VariableRange("Variable_3", false, true, "ProviderText 2"));
			VariableCollection.Add(new VariableInterval("Interval", false, true, "ProviderText 2"));

            // These captions are plain literals, not localized lookups as in the other design
            // models.
            OkButton = "Ok";
            CancelButton = "Cancel";           
            DialogTitle = "Prompts for query XYZ";
            SummaryHeader = "Prompt Summary";
            ValuesHeader = "Specify Value for Prompts";
            VariantLabel = "Use Variant";

            // The variant area is enabled and visible, but VariantCollection stays null, so it has
            // no entries to list.
            VariantsEnabled = true;
            VariantsVisible = Visibility.Visible;
            // Four slots with the third one null; the list keeps null as an entry, so code that
            // iterates ActionList meets one null item.
            ActionList = new List<PromptAction>()
                    {
                        new PromptAction(){Text="Hide all"},
                        new PromptAction(){Text="Show all"},
                        null,
                        new PromptAction(){Text="Display Technical Name"},
                    };

            // Set independently of ActionList; SelectedAction keeps its default of 0.
            ActionSelectedItemText = "Display";

            SummarySearchWatermarkText = "Search variables...";
            ShowClearAll = true;
            ClearAll = "Clear All";
            FocusFirstVariable?.Invoke(this, null);
		}

		public event EventHandler FocusFirstVariable;
        
		public ObservableCollection<Variable> VariableCollection { get; private set; }
		public ObservableCollection<DropDownEntry> VariantCollection { get; private set; }
        public ObservableCollection<SplitButtonSource> SplitButtonSource { get; private set; }
        public ObservableCollection<SplitButtonSource> SplitButtonWithRangeSelectorSource { get; private set; }
        public string ActionSelectedItemText { get; private set; }
        public List<PromptAction> ActionList { get; private set; }
        public int SelectedAction { get; set; }
        /// <summary>
        /// A get-only auto-property that is never assigned, so it is always false;
        /// SplitButtonTooltip, CopyVariableValuesForLauncherXmlToClipboardCommand and
        /// PasteVariableValuesFromClipboardCommand are likewise fixed at null.
        /// </summary>
        public bool VariantsKeyVisible { get; }

        /// <summary>
        /// This public property is a settable CrVariant, while the interface's DropDownEntry-typed
        /// SelectedVariant is implemented separately and ignores this value.
        /// </summary>
        public CrVariant SelectedVariant { get; set; }
        public string VariantName { get; set; }
        public string DialogTitle { get; private set; }
        public string OkButton { get; private set; }
        public string CancelButton { get; private set; }
        public string ValueHelpImage { get; private set; }
        public string ValueHelpTooltip { get; private set; }
        public string SelectorImage { get; private set; }
        public string SelectorTooltip { get; private set; }
        public string RangeSelectorTooltip { get; private set; }
        public string AddImage { get; private set; }
        public string AddTooltip { get; private set; }
        public string DeleteImage { get; private set; }
        public string DeleteTooltip { get; private set; }
        public string SplitButtonTooltip { get; }
        public string ShowVariableImage { get; private set; }
        public string DisabledVariableImage { get; private set; }
        public string HideVariableImage { get; private set; }
        public string ShowVariableTooltip { get; private set; }
        public string HideVariableTooltip { get; private set; }
        public string SummaryHeader { get; private set; }
        public string ValuesHeader { get; private set; }
        public string VariantModeImage { get; private set; }
        public bool VariantDefaultText { get; private set; }
        public string VariantLabel { get; private set; }
        public string VariantLabelTooltip { get; private set; }
        /// <summary>
        /// Explicit implementation: code that holds the object as IPromptsViewModel reads this
        /// member, not the CrVariant property, and always gets null.
        /// </summary>
        DropDownEntry IPromptsViewModel.SelectedVariant { get { return null; } }
        public string VariantSaveImage { get; private set; }
        public string VariantSaveTooltip { get; private set; }
        public string VariantManagerImage { get; private set; }
        public string VariantManagerTooltip { get; private set; }
        public bool VariantsEnabled { get; private set; }
        public Visibility VariantsVisible { get; private set; }
        /// <summary>
        /// A computed constant with no setter, so it cannot change after construction;
        /// ShowSearchTextBox works the same way.
        /// </summary>
        public bool ShowGroupingHeaders { get { return true; } }
        /// <summary>
        /// The public setter only stores the value; nothing here reacts to it.
        /// </summary>
        public string SummarySearchText { get; set; }
        public string SummarySearchWatermarkText { get; private set; }
        /// <summary>
        /// Never assigned, so it stays false.
        /// </summary>
        public bool ShowDeveloperControls { get; private set; }
        public bool ShowSearchTextBox { get { return true; } }
        public string ClearAll { get; private set; }
        public bool ShowClearAll { get; private set; }

        public ICommand ClearAllCommand { get; private set; }

        public ICommand VariantKeyEnterCommand { get; private set; }

        public ICommand VariantSelectedCommand { get; private set; }

        public ICommand VariantResetDefaultTextCommand { get; private set; }

        public ICommand VariantSaveCommand { get; private set; }

        public ICommand VariantManagerCommand { get; private set; }

        public ICommand ActionChangedCommand { get; private set; }

        public ICommand HideVariableCommand { get; private set; }

        public ICommand ShowVariableCommand { get; private set; }

        public ICommand ShowValueHelpCommand { get; private set; }

        public ICommand ShowFromValueHelpCommand { get; private set; }

        public ICommand ShowToValueHelpCommand { get; private set; }

        public ICommand ShowSelectorCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        public ICommand AddCommand { get; private set; }

        public ICommand ValueChangedCommand { get; private set; }

        /// <summary>
        /// Of the commands, only this one has a public setter, so a caller may supply it; it too
        /// starts null.
        /// </summary>
        public ICommand TextChangedCommand { get; set; }

        public ICommand FromValueChangedCommand { get; private set; }

        public ICommand ToValueChangedCommand { get; private set; }

        public ICommand HierarchySelectionChangedCommand { get; private set; }

        public ICommand FormulaValueChangedCommand { get; private set; }
        
        public ICommand OperatorChangedCommand { get; private set; }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand SelectionChangedCommand { get; private set; }

        public ICommand MouseDownCommand { get; private set; }

        public ICommand ContextMenuOpeningCommand { get; private set; }

        public ICommand GotFocusCommand { get; private set; }

        public ICommand LostFocusCommand { get; private set; }

        public ICommand ClearSummarySearchCommand { get; private set; }

        public ICommand CopySelectedVariableValueToClipboardCommand { get; private set; }

        public ICommand CopyAllVariableValuesToClipboardCommand { get; private set; }

        public ICommand CopyVariablesForUnitTestToClipboardCommand { get; private set; }

        public ICommand CopyVariableValuesForLauncherUrlToClipboardCommand { get; private set; }

        public ICommand CopyVariableValuesForLauncherXmlToClipboardCommand { get; }

        public ICommand PasteVariableValuesFromClipboardCommand { get; }

        public ICommand ToggleVariableVisilityCommand { get; private set; }

        /// <summary>
        /// A plain get/set that holds whatever the view writes back.
        /// </summary>
        public object SplitComboBoxSelectedItem { get; set; }
	}
}
