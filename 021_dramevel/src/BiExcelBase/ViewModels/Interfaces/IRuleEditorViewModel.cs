/*
 * Declares the rule editor dialog's view model: a list of FormatRule items with the current one, a
 * rule type filter, a data provider choice, and commands to add, edit, copy, toggle status,
 * delete, move up and down, copy all and paste all. Three sub-editors, for cell style, line extent
 * and formula, are exposed as concrete view models, each paired with a visibility flag. NoResult
 * and NoProperties flags each come with a text, and NoResult also with an image, for empty states.
 */
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.core.models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace BiExcelBase.ViewModels.Interfaces
{
    public interface IRuleEditorViewModel
    {
        //Texts
        string DialogTitle { get; }

        /// <summary>
        /// A plain List raises no collection change notifications, unlike ObservableRuleTypes, so
        /// changes to its contents do not reach bound views.
        /// </summary>
        List<string> RuleTypes { get; }

        string EditButtonText { get; }

        string CopyButtonText { get; }

        string AddButtonImageId { get; }

        string EditButtonImageId { get; }

        string CopyButtonImageId { get; }

        string UpButtonImageId { get; }

        string DownButtonImageId { get; }

        string DeleteButtonImageId { get; }

        string NoResultImageId { get; set; }

        string PropertiesImageId { get; }

        string PropertiesText { get; }

        string AddButtonText { get; }

        string StatusButtonText { get; }

        string DeleteButtonText { get; }

        string UpButtonText { get; }

        string DownButtonText { get; }

        string UpButtonSapIcon { get; }

        string DownButtonSapIcon { get; }

        string NoResultText { get; set; }

        bool NoResult { get; set; }

        string HeaderRuleName { get; }

        string HeaderRuleValue { get; }

        string HeaderRuleDescription { get; }

        string IconFontFamily { get; }

        //Visibility
        bool IsCellStyleControlVisible { get; }

        //Cell Style Rules
        CellStyleViewModel CellStyleViewModel { get; }

        bool IsLineExtentControlVisible { get; }

        LineExtentViewModel LineExtentViewModel { get; }

        bool IsFormulaControlVisible { get; }

        FormulaViewModel FormulaViewModel { get; }

        FormatRule CurrentFormatRule { get; }

        //Data
        ObservableCollection<FormatRule> FormatRules { get; }

        ObservableCollection<FilterRuleType> ObservableRuleTypes { get; }

        /// <summary>
        /// Read-only, while DataProviders lists the choices; the interface offers no setter for
        /// switching providers.
        /// </summary>
        ICrDataProvider SelectedDataProvider { get; }

        ObservableCollection<ICrDataProvider> DataProviders { get; }

        string RulesForText { get; }

        string RuleTypeText { get; }

        bool IsSyncSelectionEnabled { get; }

        string SyncSelectionText { get; }

        //Commands
        ICommand EditCommand { get; }

        ICommand CopyCommand { get; }

        ICommand AddCommand { get; }

        ICommand StatusCommand { get; }

        ICommand DeleteCommand { get; }

        ICommand UpCommand { get; }

        ICommand DownCommand { get; }

        ICommand FilterChangedCommand { get; }

        ICommand CopyAllCommand { get; }

        ICommand PasteAllCommand { get; }

        /// <summary>
        /// Image ids and texts for the copy-all and paste-all buttons are settable, unlike most
        /// other button texts here.
        /// </summary>
        string CopyAllButtonImageId { get; set; }

        string PasteAllButtonImageId { get; set; }

        string CopyAllText { get; set; }

        string PasteAllText { get; set; }

        //fill settings with no properties
        bool NoProperties { get; set;  }
        string NoPropertiesText { get; set; }
    }
}
