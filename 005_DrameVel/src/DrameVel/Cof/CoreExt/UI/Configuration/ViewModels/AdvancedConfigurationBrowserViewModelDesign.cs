/*
 * Supplies fixed sample data for the advanced configuration browser, so the view has content to
 * show at design time. The constructor builds five setting wrappers over a private in-memory
 * setting type, a three-entry settings drop-down, two prefix filter boxes and all label texts. The
 * commands are never assigned and stay null, so nothing in this model reacts to input. The nested
 * types satisfy the setting and read-information interfaces with plain properties and empty
 * methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using DrameVel.Cof.CoreExt.UI.Configuration.Interfaces;
using DrameVel.Cof.CoreExt.UI.Configuration.Models;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;
using GalaSoft.MvvmLight.CommandWpf;

namespace DrameVel.Cof.CoreExt.UI.Configuration.ViewModels
{
	public class AdvancedConfigurationBrowserViewModelDesign : IAdvancedConfigurationBrowserViewModel
	{
		/// <summary>
		/// Only IsNotInLoadingProcess is set true; IsInLoadingProcess keeps its default false, so
		/// the view shows the settings and not the loading text.
		/// </summary>
		public AdvancedConfigurationBrowserViewModelDesign()
		{
			IsNotInLoadingProcess = true;
			// This value is passed as the allowAdminChanges argument of every wrapper, and null is
			// passed as its visibility model.
			var displayOnly = true;
			// The five samples cover a string, an int and three bools; one bool has a long name
			// and another is built with publish false.
			var stringSetting = new SettingStringWrap(new TypedSettingDesign<string>("stringSetting", "a string", ConfigurationLevel.Machine, true, "prefix_"), displayOnly, null);
			var intSetting = new SettingIntWrap(new TypedSettingDesign<int>("intSetting", 5, ConfigurationLevel.Roaming, true, "prefix_"), displayOnly, null);
			var boolSetting = new SettingBoolWrap(new TypedSettingDesign<bool>("boolSetting", true, ConfigurationLevel.Machine, true, "prefix_"), displayOnly, null);
			var boolSettingNotPublished = new SettingBoolWrap(new TypedSettingDesign<bool>("boolSettingNotPublished", true, ConfigurationLevel.Machine, false, "prefix_"), displayOnly, null);
			var settingWithLongName = new SettingBoolWrap(new TypedSettingDesign<bool>("settingWithLongNamesettingWithLongNameLongName", true, ConfigurationLevel.Machine, true, "prefix_"), displayOnly, null);

			// Holds the wrappers in insertion order; TypedSettingsBound is a view over this same
			// collection.
			TypedSettingsAll = new ObservableCollectionWithRanges<SettingWrapBase>
			{
				stringSetting,
				intSetting,
				boolSetting,
				boolSettingNotPublished,
				settingWithLongName
			};

			// Each entry pairs a fixed key with a localized label looked up by key, with English
			// text passed alongside.
			SettingsDropDownEntries = new List<DropDownEntry>()
			{
				new DropDownEntry("all", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.chkAll", "All settings")),
				new DropDownEntry("deviating", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.chkNonDef", "All settings deviating from default value")),
				new DropDownEntry("contained", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.chkContInFile", "All settings containing a value in file"))
			};

			// Index 2 selects the "contained" entry, the last of the three.
			SelectedSettingDropDownEntry = SettingsDropDownEntries[2];

			// The default view of a collection is shared by every binding to that collection, so
			// sorting or filtering through it affects them all.
			TypedSettingsBound = CollectionViewSource.GetDefaultView(TypedSettingsAll);

			// No callbacks are given, so each box hides or shows settings by its checked state
			// alone: "Cof" starts checked and "Ao" unchecked.
			AllConfigPrefixes = new List<FilterCheckBoxViewModel>()
			{
				new FilterCheckBoxViewModel("Cof", true),
				new FilterCheckBoxViewModel("Ao", false)
			};

			// The remaining texts use the same localisation lookup, each with its own key and
			// English text.
			IsInLoadingProcessText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.LoadingText", "Settings are being loaded..");

			// button texts
			CancelLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.Cancel", "Cancel");
			OkLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.Ok", "OK");
			DialogTitle = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.Headline", "Technical Configuration");
			SearchTextblockText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.Search", "Find setting:");
			WaterMarkText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.WaterMark", "Find..");
			NonAdminModeText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.NonAdminMode", "The application does not run in Administration mode. Several properties are not editable.");
			SortButtonText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfigBrowser.Sort", "Sort all configuration files");
			HelpButtonText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfigBrowser.Help", "Help");
			ConfigPrefixFilterCheckBoxesText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.ConfigPrefixFCBsText", "Filter by configuration file prefix:");
			SettingsDropDownText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfigBrowser.DropDownText", "Settings:");
			// Set true so the non-admin notice is shown in the designer.
			NonAdminModeVisible = true;
		}

		/// <summary>
		/// Each box is a filter on the configuration file prefix of the settings.
		/// </summary>
		public List<FilterCheckBoxViewModel> AllConfigPrefixes { get; private set; }

		public ObservableCollectionWithRanges<SettingWrapBase> TypedSettingsAll { get; private set; }
		/// <summary>
		/// Set once in the constructor; the view binds to this rather than to TypedSettingsAll.
		/// </summary>
		public ICollectionView TypedSettingsBound { get; private set; }
		public string Text { get; set; }
		public string ConfigPrefixFilterCheckBoxesText { get; private set; }
		public string WaterMarkText { get; private set; }
		public string OkLabel { get; private set; }
		public string CancelLabel { get; private set; }
		/// <summary>
		/// All command properties keep their default null.
		/// </summary>
		public ICommand SortCommand { get; private set; }
		public ICommand HelpCommand { get; private set; }
		public ICommand CancelCommand { get; private set; }
		public ICommand OkCommand { get; private set; }
		public ICommand TextChangedCommand { get; private set; }
		public ICommand SearchTextChangedCommand { get; private set; }
		public string DialogTitle { get; private set; }
		public string SearchTextblockText { get; private set; }
		public string NonAdminModeText { get; private set; }
		public bool NonAdminModeVisible { get; private set; }
		public string SortButtonText { get; private set; }
		public string HelpButtonText { get; private set; }
		public string SettingsDropDownText { get; private set; }
		public List<DropDownEntry> SettingsDropDownEntries { get; private set; }
		public ICommand SelectedSettingDropDownEntryCommand { get; private set; }
		/// <summary>
		/// Settable so a binding can change the selected entry; no notification is raised when it
		/// does.
		/// </summary>
		public DropDownEntry SelectedSettingDropDownEntry { get; set; }

		public bool IsNotInLoadingProcess { get; private set; }
		public bool IsInLoadingProcess { get; private set; }
		public string IsInLoadingProcessText { get; private set; }

		#region Subclasses remains unused in design data - so no effort needed here
		/// <summary>
		/// In-memory setting used only to feed the sample wrappers.
		/// </summary>
		private class TypedSettingDesign<T> : ITypedSetting<T>
		{
			/// <summary>
			/// Only name, value, level, prefix and read information are stored; publish,
			/// settingChanger and isComplex are accepted but not kept.
			/// </summary>
			public TypedSettingDesign(string name, T value, ConfigurationLevel configurationRequestLevel, bool publish, string configPrefix, ISettingChanger settingChanger = null, bool isComplex = false)
			{
				Name = name;
				Value = value;
				ConfigurationLevel = configurationRequestLevel;
				ConfigFilePrefix = configPrefix;
				ValueChanged = null;
				ValueChanging = null;
				// The read information mirrors the name and value given here; its other properties
				// keep their defaults.
				ReadInformation = new DummyReadinformation { SettingName = Name, SettingValue = Value };
				IsEncrypted = false;
			}

			public string Name { get; private set; }
			public bool IsEncrypted { get; }
			public T Value { get; set; }
			/// <summary>
			/// Never assigned, so it is default(T), e.g. false for bool and null for string.
			/// </summary>
			public T DefaultValue { get; set; }
			public object DefaultValueUntyped { get; set; }
			public bool EqualsDefaultValue { get; set; }
			public ConfigurationLevel ConfigurationLevel { get; private set; }

			/// <summary>
			/// Empty, so a save from a sample wrapper changes no level.
			/// </summary>
			public void UpdateConfigurationLevelToReadFrom(ConfigurationLevel configurationLevel)
			{
			}

			/// <summary>
			/// Raises ValueChanged with default(T) as the old value and the current value as the
			/// new one, then ValueChanging with null arguments.
			/// </summary>
			protected virtual void OnValueChanged()
			{
				ValueChanged?.Invoke(this, new ValueChangedEventArgs<T>(default(T), Value));
				ValueChanging?.Invoke(this, null);
			}

			public bool UseDefault { get; private set; }
			public bool IsComplex { get; private set; }
			public IConfigReadInformation ReadInformation { get; private set; }
			public event EventHandler<ValueChangedEventArgs<T>> ValueChanged;
			public event ValueChangingCancelEventHandler<T> ValueChanging;
			public string ConfigFilePrefix { get; private set; }
			public Type ContainingType { get; private set; }
			public bool Publish { get; private set; }
			/// <summary>
			/// Never assigned, so it stays false for every sample setting.
			/// </summary>
			public bool AllowUserChange { get; private set; }

			/// <summary>
			/// Empty; no runtime value is produced or stored.
			/// </summary>
			public void OverwriteValueAtRuntime(Func<T, T> generateRuntimeValue, bool persistWhenChanging)
			{
			}
		}

		/// <summary>
		/// Plain property bag with public setters, filled only by TypedSettingDesign.
		/// </summary>
		private class DummyReadinformation : IConfigReadInformation
		{
			public bool IsSettingVisibleInConfigurationUi { get; set; }
			public string LocationLoadedFromPath { get; set; }
			public Registration LocationLoadedFrom { get; set; }
			public Registration RegistrationMode { get; set; }
			public ConfigurationLevel ConfigurationLevelRequested { get; set; }
			public bool IsCreatedFromDefault { get; set; }
			public string SettingName { get; set; }
			public object SettingValue { get; set; }
			public object DefaultValue { get; set; }
			public bool Publish { get; set; }
			public bool ValueOverwrittenAtRuntime { get; set; }
		} 
		#endregion Subclasses
	}
}
