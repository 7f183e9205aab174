using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using BiControls.Models;
using BiControls.VariablePrompt.ViewModels.Models;
using BiControls.Views.Controls;

namespace BiControls.ViewModels.Interfaces
{
    /// <summary>
    ///     View Model for Variable Prompts
    /// </summary>
    internal interface IPromptsViewModel
    {
        /// <summary>
        ///     The Focus First Variable event will focus the first item in the variableCollection.
        /// </summary>
        event EventHandler FocusFirstVariable;

        /// <summary>
        ///     A collection holding all the prompt variables
        /// </summary>
        ObservableCollection<Variable> VariableCollection { get; }

        /// <summary>
        ///     A collection holding all the variants to display
        /// </summary>
        ObservableCollection<DropDownEntry> VariantCollection { get; }

        /// <summary>
        ///     Split button source for variables with multiple selection to single selection
        /// </summary>
        ObservableCollection<SplitButtonSource> SplitButtonSource { get; }

        /// <summary>
        ///     Split button source for variables with multiple selection to single and range selection
        /// </summary>
        ObservableCollection<SplitButtonSource> SplitButtonWithRangeSelectorSource { get; }

        /// <summary>
        ///     A list of prompt actions to display
        /// </summary>
        List<PromptAction> ActionList { get; }

        /// <summary>
        ///     The text on the selected variant action
        /// </summary>
        string ActionSelectedItemText { get; }

        /// <summary>
        ///     The index of selected variant action
        /// </summary>
        int SelectedAction { get; }

        /// <summary>
        ///     The title of the dialog
        /// </summary>
        string DialogTitle { get; }

        /// <summary>
        ///     The text of the OK button
        /// </summary>
        string OkButton { get; }

        /// <summary>
        ///     The text of the cancel button
        /// </summary>
        string CancelButton { get; }

        /// <summary>
        ///     Path to value help image
        /// </summary>
        string ValueHelpImage { get; }

        /// <summary>
        ///     The tool tip of value help button
        /// </summary>
        string ValueHelpTooltip { get; }

        /// <summary>
        ///     Path to the selector image
        /// </summary>
        string SelectorImage { get; }

        /// <summary>
        ///     The tool tip for selector button
        /// </summary>
        string SelectorTooltip { get; }

        /// <summary>
        ///     The tool tip for range selector button
        /// </summary>
        string RangeSelectorTooltip { get; }

        /// <summary>
        ///     Path to add image
        /// </summary>
        string AddImage { get; }

        /// <summary>
        ///     The add button tool tip
        /// </summary>
        string AddTooltip { get; }

        /// <summary>
        ///     Path to delete image
        /// </summary>
        string DeleteImage { get; }

        /// <summary>
        ///     The delete button tool tip
        /// </summary>
        string DeleteTooltip { get; }

        /// <summary>
        ///     The tool tip for the value help split button
        /// </summary>
        string SplitButtonTooltip { get; }

        /// <summary>
        ///     Path to show variable images
        /// </summary>
        string ShowVariableImage { get; }

        /// <summary>
        ///     Path to disabled variable image
        /// </summary>
        string DisabledVariableImage { get; }

        /// <summary>
        ///     Path to hide variable image
        /// </summary>
        string HideVariableImage { get; }

        /// <summary>
        ///     The show variable tool tip
        /// </summary>
        string ShowVariableTooltip { get; }

        /// <summary>
        ///     The hide variable tool tip
        /// </summary>
        string HideVariableTooltip { get; }

        /// <summary>
        ///     The summary header
        /// </summary>
        string SummaryHeader { get; }

        /// <summary>
        ///     The values header
        /// </summary>
        string ValuesHeader { get; }

        /// <summary>
        ///     Path to variant mode image
        /// </summary>
        string VariantModeImage { get; }

        /// <summary>
        ///     Variant default text
        /// </summary>
        bool VariantDefaultText { get; }

        /// <summary>
        ///     The variant label
        /// </summary>
        string VariantLabel { get; }

        /// <summary>
        ///     The variant label tool tip
        /// </summary>
        string VariantLabelTooltip { get; }

        /// <summary>
        ///     Set to show or hide in variant drop down list
        /// </summary>
        bool VariantsKeyVisible { get; }

        /// <summary>
        ///     The selected variant
        /// </summary>
        DropDownEntry SelectedVariant { get; }

        /// <summary>
        ///     Name of variant that should be saved
        /// </summary>
        string VariantName { get; }

        /// <summary>
        ///     Path to save variant image
        /// </summary>
        string VariantSaveImage { get; }

        /// <summary>
        ///     The save variant tool tip
        /// </summary>
        string VariantSaveTooltip { get; }

        /// <summary>
        ///     Path to variant manager image
        /// </summary>
        string VariantManagerImage { get; }

        /// <summary>
        ///     The variant manager tooltip
        /// </summary>
        string VariantManagerTooltip { get; }

        /// <summary>
        ///     Set to visible when true
        /// </summary>
        Visibility VariantsVisible { get; }

        /// <summary>
        ///     Set to enabled when true
        /// </summary>
        bool VariantsEnabled { get; }

        /// <summary>
        ///     Shows or hides grouping headers in the variable prompt dialog
        /// </summary>
        bool ShowGroupingHeaders { get; }

        /// <summary>
        ///     The text to search for in the summary sting
        /// </summary>
        string SummarySearchText { get; set; }

        /// <summary>
        ///     Gets the Watermark text for display in the summary searchbox
        /// </summary>
        string SummarySearchWatermarkText { get; }

        /// <summary>
        ///     Shows or hides the developer Controls
        /// </summary>
        bool ShowDeveloperControls { get; }

        /// <summary>
        ///     Shows or hides the search box
        /// </summary>
        bool ShowSearchTextBox { get; }

        /// <summary>
        ///     The textual description of the ClearAll button
        /// </summary>
        string ClearAll { get; }

        /// <summary>
        ///     Shows or hides the ClearAll button
        /// </summary>
        bool ShowClearAll { get; }

        /// <summary>
        ///     Commandproperty for clearing all variables
        /// </summary>
        ICommand ClearAllCommand { get; }

        /// <summary>
        ///     Handles the enter key press on the variant selection
        /// </summary>
        ICommand VariantKeyEnterCommand { get; }

        /// <summary>
        ///     Occurs when the Variant Combo Box selection changes
        /// </summary>
        ICommand VariantSelectedCommand { get; }

        /// <summary>
        ///     Occurs when the focus is set on the variant combo box text box
        /// </summary>
        ICommand VariantResetDefaultTextCommand { get; }

        /// <summary>
        ///     Occurs when the user wants to save this variant
        /// </summary>
        ICommand VariantSaveCommand { get; }

        /// <summary>
        ///     Occurs when the user wants to open the variant manager
        /// </summary>
        ICommand VariantManagerCommand { get; }

        /// <summary>
        ///     Occurs when the selection in the switch to action combo box has changed
        /// </summary>
        ICommand ActionChangedCommand { get; }

        /// <summary>
        ///     Occurs when a user clicks the hide variable button
        /// </summary>
        ICommand HideVariableCommand { get; }

        /// <summary>
        ///     Occurs when a user clicks the show variable button
        /// </summary>
        ICommand ShowVariableCommand { get; }

        /// <summary>
        ///     Occurs when a user clicks the select value button
        /// </summary>
        ICommand ShowValueHelpCommand { get; }

        /// <summary>
        ///     Occurs when a user clicks the select from value button
        /// </summary>
        ICommand ShowFromValueHelpCommand { get; }

        /// <summary>
        ///     Occurs when a user clicks the select to value button
        /// </summary>
        ICommand ShowToValueHelpCommand { get; }

        /// <summary>
        ///     Occurs when a user clicks the select value button
        /// </summary>
        ICommand ShowSelectorCommand { get; }

        /// <summary>
        ///     Occurs when a user wants to remove the selection
        /// </summary>
        ICommand DeleteCommand { get; }

        /// <summary>
        ///     Occurs when a user wants to add an empty value line
        /// </summary>
        ICommand AddCommand { get; }

        /// <summary>
        ///     Occurs when the user changes the selections on a variable component
        /// </summary>
        ICommand ValueChangedCommand { get; }

        /// <summary>
        ///     Occurs when the text of a variable has changed
        /// </summary>
        ICommand TextChangedCommand { get; }

        /// <summary>
        ///     Occurs when the from value of a variable change
        /// </summary>
        ICommand FromValueChangedCommand { get; }

        /// <summary>
        ///     Occurs when the to value of a variable change
        /// </summary>
        ICommand ToValueChangedCommand { get; }

        /// <summary>
        ///     Occurs when the hierarchy selection changes
        /// </summary>
        ICommand HierarchySelectionChangedCommand { get; }

        /// <summary>
        ///     Occurs when formula value has changed
        /// </summary>
        ICommand FormulaValueChangedCommand { get; }

        /// <summary>
        ///     Occurs when the operator value has changed
        /// </summary>
        ICommand OperatorChangedCommand { get; }

        /// <summary>
        ///     Occurs when the user is pressing the ok button
        /// </summary>
        ICommand OkCommand { get; }

        /// <summary>
        ///     Occurs when the user is pressing the cancel button
        /// </summary>
        ICommand CancelCommand { get; }

        /// <summary>
        ///     Occurs when selection changes.
        /// </summary>
        ICommand SelectionChangedCommand { get; }

        /// <summary>
        ///     Occurs if the user is pressing a mouse button and the visual element is the current mouse focus.
        /// </summary>
        ICommand MouseDownCommand { get; }

        /// <summary>
        ///     Occurs when a context menu for listview items is opened.
        /// </summary>
        ICommand ContextMenuOpeningCommand { get; }

        /// <summary>
        ///     Occurs when the prompt summary grid got keyboard focus
        /// </summary>
        ICommand GotFocusCommand { get; }

        /// <summary>
        ///     Occurs when the prompt summary grid lost keyboard focus
        /// </summary>
        ICommand LostFocusCommand { get; }

        /// <summary>
        ///     Occurs when the prompt summary search clear button is clicked
        /// </summary>
        ICommand ClearSummarySearchCommand { get; }

        /// <summary>
        ///     Occurs when the copy selected variable value command is used
        /// </summary>
        ICommand CopySelectedVariableValueToClipboardCommand { get; }

        /// <summary>
        ///     Occurs when the copy all variable values command is used
        /// </summary>
        ICommand CopyAllVariableValuesToClipboardCommand { get; }

        /// <summary>
        ///     Occurs when the paste variable values command is used
        /// </summary>
        ICommand PasteVariableValuesFromClipboardCommand { get; }

        /// <summary>
        ///     Occurs when the copy variables for unit tests command is used
        /// </summary>
        ICommand CopyVariablesForUnitTestToClipboardCommand { get; }

        /// <summary>
        /// Occurs when the copy prompts values for launcher URL command is used
        /// </summary>
        ICommand CopyVariableValuesForLauncherUrlToClipboardCommand { get; }

        /// <summary>
        /// Occurs when the copy prompts values for launcher queryview XML command is used
        /// </summary>
        ICommand CopyVariableValuesForLauncherXmlToClipboardCommand { get; }
    }
}
