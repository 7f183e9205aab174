/*
 * Supplies fixed sample data for the rule editor dialog, as a view model with no data source
 * behind it. The constructor does all the work: it fills every label through
 * CoLanguageOptions.GetLocalizedText with a resource key and an English text, sets image ids,
 * builds a small list of sample format rules and picks the selection and the visible editor panel.
 * Nearly all properties are auto-properties without change notification, so the values seen by
 * bindings are the ones the constructor leaves behind.
 */
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.core.models;
using BiExcelBase.ViewModels.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace BiExcelBase.ViewModels.Design
{
	/// <summary>
	/// Implements IRuleEditorViewModel with static values, and most setters are private, so after
	/// construction only this class can change what the dialog shows.
	/// </summary>
	public class DesignRuleEditorViewModel : CloseableViewModel, IRuleEditorViewModel
	{
		/// <summary>
		/// Plain backing field: assigning FallbackText raises no property-changed notification.
		/// </summary>
		private string _fallbackText;

		public string FallbackText{
			get{ return _fallbackText; }
			set { _fallbackText = value; }
		}

		public DesignRuleEditorViewModel()
		{
			DialogTitle = CoLanguageOptions.GetLocalizedText("todo", "Table Design Editor");
			EditButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Edit", "Edit");
			CopyButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Copy", "Copy Rule");
			// The Add and Edit buttons share one image id, so they show the same picture.
			AddButtonImageId = "DESIGNPANE_EDIT_RULE";
			CopyButtonImageId = "DESIGNPANE_COPY_RULE";
			EditButtonImageId = "DESIGNPANE_EDIT_RULE";
			StatusButtonImageId = "DESIGNPANE_RULE_INACTIVE";
			UpButtonImageId = "DESIGNPANE_RULE_UP";
			DownButtonImageId = "DESIGNPANE_RULE_DOWN";
			DeleteButtonImageId = "GENERAL_REMOVE";
			NoResultImageId = "SELECTOR_NOMEMBERS";
			PropertiesImageId = "NavigationPane_Properties";
			CopyAllButtonImageId = "DESIGNPANE_COPY_ALL_RULES";
			PasteAllButtonImageId = "DESIGNPANE_PASTE_ALL_RULES";
			AddButtonText = CoLanguageOptions.GetLocalizedText("todo", "Add");
			DeleteButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Delete", "Delete Rule");
			RulesForText = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.ViewDesc", "Rules for:");
			RuleTypeText = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.RuleType", "Ruletype:");
			SyncSelectionText = CoLanguageOptions.GetLocalizedText("chk.RuleEdit.SyncRules", "Keep selection in sync with crosstab selection");
			HeaderRuleDescription = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.Description","Description");
			HeaderRuleName = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.Style","Style");
			HeaderRuleValue = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.RuleType","Value");
			UpButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Up", "Move Up");
			DownButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Down", "Move Down");
			UpButtonSapIcon = "\ue1e4";
			DownButtonSapIcon = "\ue1e3";
			IconFontFamily = "/Framework;Component/Resources/Fonts/#SAP-icons";
			// FallbackText gets the localized "Activate Rule" text, while StatusButtonText is
			// never assigned here and stays null.
			FallbackText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Active", "Activate Rule");

			PropertiesText = CoLanguageOptions.GetLocalizedText("lbl.Properties", "Properties");
			// Upper-casing uses the invariant culture, so "Properties" becomes "PROPERTIES"
			// whatever the current UI culture.
			PropertiesText = PropertiesText.ToUpperInvariant();
			CopyAllText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.CopyAll", "Copy All Rules to Clipboard");
			PasteAllText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.PasteAll", "Paste All Rules from Clipboard");

			// Four sample rules; the last two have the same name and context and differ only in
			// the third constructor flag.
			FormatRules = new ObservableCollection<FormatRule> { new FormatRule( "Format_4", "Context A", false,  true),
                                                                 new FormatRule( "Format_3", "Context B", true,  true),
                                                                 new FormatRule( "Format_2", "Context C", false, false),
                                                                 new FormatRule( "Format_2", "Context C", true,  false)
                                                               };
			// The filter list holds only an "All" entry with id 0, while RuleTypeValue below also
			// uses id 0 but with the name "Formats".
			ObservableRuleTypes = new ObservableCollection<FilterRuleType>{ new FilterRuleType(0, "All")};
			RuleTypes = new List<string> { "Formats", "Formulars", "New Lines", "Texts" };
			RuleTypeValue = new FilterRuleType(0, "Formats");
			IconFontFamily = "/Framework;Component/Resources/Fonts/#SAP-icons";
			FormatRules[0].IsSelected = true;
			// Resolves the index from the IsSelected flag just set, giving 0; with no selected
			// rule FirstOrDefault yields null and IndexOf returns -1.
			SelectedIndex = FormatRules.IndexOf(FormatRules.FirstOrDefault(x => x.IsSelected));
			CurrentFormatRule = FormatRules[0];
			IsSyncSelectionEnabled = true;
			// This replaces the sample rule assigned two lines above, so CurrentFormatRule ends up
			// as a new inactive rule that is not in FormatRules.
			CurrentFormatRule = new FormatRule();
			CurrentFormatRule.IsActive = false;

			NoResult = false;
			NoResultText = "NoResultText";

			NoProperties = false;
			NoPropertiesText = "NoPropertiesTRext";

			// Only the formula panel is visible, and only FormulaViewModel is created;
			// CellStyleViewModel and LineExtentViewModel stay null, matching their hidden panels.
			IsCellStyleControlVisible = false;
			IsLineExtentControlVisible = false;
			IsFormulaControlVisible = true;

			FormulaViewModel = new FormulaViewModel();
		}

		/// <summary>
		/// These auto-properties raise no change notification, so a later assignment would not
		/// refresh bound controls.
		/// </summary>
		public string DialogTitle { get; private set; }
		public List<string> RuleTypes { get; private set; }
		public string EditButtonText { get; private set; }
		public string CopyButtonText { get; private set; }
		public string AddButtonImageId{ get; private set; }
		public string EditButtonImageId{ get; private set; }
		public string CopyButtonImageId{ get; private set; }
		public string StatusButtonImageId{ get; private set; }
		public string UpButtonImageId{ get; private set; }
		public string DownButtonImageId{ get; private set; }
		public string DeleteButtonImageId{ get; private set; }
        /// <summary>
        /// Unlike most neighbours, this setter is public, so outside code can replace the no-result
        /// image id.
        /// </summary>
        public string NoResultImageId { get; set; }
        public string PropertiesImageId { get; private set; }
        public string PropertiesText { get; private set; }
        public string AddButtonText { get; private set; }
		public string StatusButtonText { get; private set; }
		public string DeleteButtonText { get; private set; }
		/// <summary>
		/// Get-only, so UpButtonText and DownButtonText can be set only in the constructor.
		/// </summary>
		public string UpButtonText { get; }
		public string DownButtonText { get; }
		public string UpButtonSapIcon { get; private set; }
		public string DownButtonSapIcon { get; private set; }
        public string NoResultText { get; set; }
        public bool NoResult { get; set; }
        public string HeaderRuleName { get; set; }
        public string HeaderRuleValue { get; set; }
        public string HeaderRuleDescription { get; set; }
        public string IconFontFamily { get; private set; }
		public bool IsButtonEnabeld { get; private set; }
		public bool IsCellStyleControlVisible{ get; private set; }
		public CellStyleViewModel CellStyleViewModel { get; private set; }
		public bool IsLineExtentControlVisible { get; private set; }
		public LineExtentViewModel LineExtentViewModel { get; private set; }
		public bool IsFormulaControlVisible { get; private set; }
		public FormulaViewModel FormulaViewModel { get; private set; }
		public FilterRuleType RuleTypeValue{ get; private set; }
		public FormatRule CurrentFormatRule { get; private set; }
		public ObservableCollection<FormatRule> FormatRules{ get; private set; }
		public ObservableCollection<FilterRuleType> ObservableRuleTypes { get; private set; }
        public ICrDataProvider SelectedDataProvider { get; private set; }
		public ObservableCollection<ICrDataProvider> DataProviders { get; private set; }
		public string RulesForText { get; private set; }
		public string RuleTypeText { get; private set; }
		public bool IsSyncSelectionEnabled { get; set; }
		public string SyncSelectionText { get; private set; }
		public ICommand EditCommand{ get; private set; }
		public ICommand CopyCommand{ get; private set; }
		public ICommand AddCommand{ get; private set; }
		public ICommand StatusCommand{ get; private set; }
		public ICommand DeleteCommand{ get; private set; }
		public ICommand UpCommand{ get; private set; }
		public ICommand DownCommand{ get; private set; }
		public ICommand FilterChangedCommand{ get; private set; }
		public ICommand RuleSelectionChangedCommand{ get; private set; }
        /// <summary>
        /// Index of the selected rule in FormatRules, fixed at construction and not updated by any
        /// code here.
        /// </summary>
        public int SelectedIndex { get; private set; }
        public ICommand CopyAllCommand { get; set; }
        public ICommand PasteAllCommand { get; set; }
        public string CopyAllButtonImageId { get; set; }
        public string PasteAllButtonImageId { get; set; }
        public string CopyAllText { get; set; }
        public string PasteAllText { get; set; }
        public bool NoProperties { get; set; }
        public string NoPropertiesText { get; set; }
    }
}
