using DrameVel.Cof.Core.Help;
using DrameVel.Cof.CoreExt.UI.Configuration.Helpers;
using DrameVel.Cof.CoreExt.UI.Configuration.Interfaces;
using DrameVel.Cof.CoreExt.UI.Configuration.Models;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.UI.Utilities;
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Configuration.Tools;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using ListSortDirection = System.ComponentModel.ListSortDirection;

namespace DrameVel.Cof.CoreExt.UI.Configuration.ViewModels
{
    /// <summary>
    /// <p>This is the GUI for the Advanced Configuration. It connects to Interface IMetaInfoService and lists all settings registered to be listed.
    /// Every visible setting has its filters (checkboxes to filter setting in order to be displayed/accessible to the user) <c>FilterCheckBoxViewModel</c>
    /// and its own visibility controller <c>SingleSettingControlVisibilityViewModel</c>. The control visibility of settings depends on many factors, see the
    /// doc of the class, which implements the interface.
    /// Every setting is displayed along with its opptional filters in a <c>ListBox</c>, UI Element packages into a
    /// DateTemplateHost (see setting top controls that enable the user that a certain type is paired with a certain template to instantiate a visul representation
    /// the filters are displayed independent to their setting at the UI, and from the UI we get a <c>CheckBox</c>, which checks the filter and sets a property, which is a filter input variable
    /// to be retrieved by delegates of <c>SingleSettingControlVisibilityViewModel</c>.</p>
    /// </summary>
    public class AdvancedConfigurationBrowserViewModel : CloseableViewModel, IAdvancedConfigurationBrowserViewModel, IHelpParamsProvider
    {
        //the live view of all settings bound with a collecctionView in xaml
        ICollectionView _typedSettingsAllView;
        //search text model bound in a search textbox in xaml
        private string _text;
        private FilterCheckBoxViewModel _filterNonDefaults;
        private bool _isInLoadingProcess = true;
        private FilterCheckBoxViewModel _filterContainedInFile;
        /// <summary>
        /// Holds all boolean view setups
        /// </summary>
        private ObservableCollectionWithRanges<SettingWrapBase> _typedSettingsAll;
        /// <summary>
        /// Used when adding new content to the UI, since delayed loading and UI thread usage is needed
        /// </summary>
        private Dispatcher _dispatcher;

        private List<FilterCheckBoxViewModel> _allConfigPrefixes;

        /// <summary>
        /// Constructor binds <c>ObservableCollection</c> and starts retrieving settings from the UI application
        /// </summary>
        public AdvancedConfigurationBrowserViewModel(Dispatcher iDispatcher)
        {
            _dispatcher = iDispatcher;
            // The collection exists before loading starts, so the view can bind to it while it is
            // still empty.
            _typedSettingsAll = new ObservableCollectionWithRanges<SettingWrapBase>();
            // The dialog starts in loading state. It is cleared only at the end of the background
            // load in LoadAllContent.
            this.IsInLoadingProcess = true;
            this.SettingsDropDownEntries = new List<DropDownEntry>
                                               {
                                                   new DropDownEntry("all", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.chkAll", "All settings")),
                                                   new DropDownEntry("deviating", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.chkNonDef", "All settings deviating from default value")),
                                                   new DropDownEntry("contained", LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.chkContInFile", "All settings containing a value in file")),
                                               };

            // The first entry is "all". This matches both filters starting unchecked.
            this.SelectedSettingDropDownEntry = this.SettingsDropDownEntries[0];

            var privilegesService = PrivilegesService.Instance;
            // Computed once at construction. The view uses it to show the non-admin notice.
            this.NonAdminModeVisible = !privilegesService.IsAdministrator();

            //initialize languages
            this.IsInLoadingProcessText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.LoadingText", "Settings are being loaded..");
            this.CancelLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.Cancel", "Cancel");
            this.OkLabel = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.Ok", "OK");
            this.DialogTitle = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.Headline", "Technical Configuration");
            this.SearchTextblockText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.Search", "Find setting:");
            this.WaterMarkText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.WaterMark", "Find..");
            this.NonAdminModeText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.NonAdminMode", "The application does not run in Administration mode. Several properties are not editable.");
            this.LoadLocationText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfigBrowser.LoadLocDefault", "Application (default)");
            this.SortButtonText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfigBrowser.Sort", "Sort all configuration files");
            this.HelpButtonText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfigBrowser.Help", "Help");
            this.TypeNameLabelText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.TpNameLblText", "Type:");
            this.DefaultValueText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.DeflText", "Default:");
            this.PublishLabelText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfigBrowser.PublLblText ", "Publish:");
            this.LoadLocationLabelText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfigBrowser.LocationLbl", "Loaded from:");
            this.SettingsDropDownText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfigBrowser.DropDownText", "Settings:");
            this.AllowedConfigurationLevelLabelText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.AllowedConfigurationLevelLabelText", "Allowed Configuration Level:");
            this.ConfigPrefixLabelText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.ConfPrefText", "Config prefix:");
            this.ConfigPrefixFilterCheckBoxesText = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.ConfigPrefixFCBsText", "Filter by configuration file prefix:");
        }

        /// <summary>
        /// Loads typed settings from text files, adds them to their list model, starts in a seperate Thread
        /// release lock in the UI when starting is signalled over its property
        /// </summary>
        public void LoadAllContent()
        {
            Task.Run(
             () =>
             {
                 try
                 {
                 // Everything in this task runs on a thread-pool thread. Only the final collection
                 // update and a load failure are marshalled back through _dispatcher.
                 IMetaInfoService mtis = FrameworkGlobals.CofOfficeApplication.ServiceContainer.GetService<IMetaInfoService>();
                 mtis.UseCofInfrastructureToInitialize = true;
                 // The first read registers every visible setting, regardless of publicity, with
                 // the typed factory. The list actually displayed is read again further down.
                 List<ISettingGenericValueIndependentData> allSettingsRegisteredToBeListed = mtis.ReadAllSettings(SettingPublicity.All, true, SettingUiVisibility.VisiblesOnly);

                 var typedFactory = ConfigurationGlobals.Factory as IListOfTypedSettingsSettable;
                 if (typedFactory != null)
                 {
                     // ConvertAll here only copies into a new list of the same element type. The
                     // factory receives its own list instance.
                     List<ISettingGenericValueIndependentData> convertedList = allSettingsRegisteredToBeListed.ConvertAll<ISettingGenericValueIndependentData>(x => x as ISettingGenericValueIndependentData);
                     typedFactory.SetListTypedSettings(convertedList);
                 }
                 else
                 {
                     return;
                 }


                 //needed for local application access
                 bool isAdmin = PrivilegesService.Instance.IsAdministrator();

                 List<ISettingGenericValueIndependentData> allSettingsRegisteredToBeListedWithoutAdvancedConfigurationCreation
                     = null;
                 // Administrators see settings of every publicity. Other users see only public
                 // ones.
                 if (isAdmin)
                 {
                     allSettingsRegisteredToBeListedWithoutAdvancedConfigurationCreation = mtis.ReadAllSettings(SettingPublicity.All, true, SettingUiVisibility.VisiblesOnly);
                 }
                 else
                 {
                     allSettingsRegisteredToBeListedWithoutAdvancedConfigurationCreation = mtis.ReadAllSettings(SettingPublicity.RegisteredOrPublishedOnly, true, SettingUiVisibility.VisiblesOnly);
                 }

                 this.ListPropertySetupForBinding(allSettingsRegisteredToBeListedWithoutAdvancedConfigurationCreation);
                 // This is set only after the UI-thread insert has returned. The dropdown command,
                 // which depends on the filter fields created above, is enabled only from here on.
                 this.IsInLoadingProcess = false;
                 }
                 catch (Exception ex)
                 {
                     // The failure is raised again on the UI thread, so it reaches the application's error handling.
                     ExceptionDispatchInfo info = ExceptionDispatchInfo.Capture(ex);
                     _dispatcher.BeginInvoke(new Action(() => info.Throw()));
                 }
             });
        }

        /// <summary>
        /// Takes a list of <c>ITypedSetting</c>, which represent a certain setting, converts them in a visual wrapper paired with a visibilitycontroller with setups for views for the UI
        /// the result (visual wrappers paired with visibility controllers) are then added into a collection, which drives DataContext/DataBinding for UI
        /// </summary>
        private void ListPropertySetupForBinding(List<ISettingGenericValueIndependentData> allSettingsRegisteredToBeListed)
        {
            //retrieve settings data
            var configPrefixes = allSettingsRegisteredToBeListed
                .GroupBy(x => x.ConfigFilePrefix)
                .OrderBy(x => (x.Key))
                .ToList()
                .ConvertAll(x => new FilterCheckBoxViewModel(x.Key, true, null));
            // This re-sort replaces the OrderBy above. The final prefix order is invariant culture
            // and case-insensitive, so "abc" and "ABD" sort next to each other.
            configPrefixes.Sort((x, y) => StringComparer.InvariantCultureIgnoreCase.Compare(x.LabelText, y.LabelText));
            // Settings are ordered by their ToString text, case-insensitive. This is the order in
            // which they appear in the bound collection.
            allSettingsRegisteredToBeListed.Sort((x, y) => StringComparer.InvariantCultureIgnoreCase.Compare(x.ToString(), y.ToString()));

            string swNonDefaults = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.chkNonDef", "All settings deviating from default value");
            string swContainedInFile = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.AdvConfig.chkContInFile", "All settings containing a value in file");


            // Both mode filters start unchecked. That matches the "all" entry preselected in the
            // constructor. The shared instances are what
            // ExecuteSelectedSettingDropDownEntryCommand toggles later.
            this._filterNonDefaults = new FilterCheckBoxViewModel(swNonDefaults, false, FilterNonDefaultsVisibleCallback);

            this._filterContainedInFile = new FilterCheckBoxViewModel(swContainedInFile, false, FilterContainedInFileVisibleCallback);


            // Each setting gets its own visibility controller. The controller combines that
            // setting's prefix checkbox with the two shared mode filters. First() finds a match
            // because configPrefixes was grouped from this same list by ConfigFilePrefix.
            var setupsList = allSettingsRegisteredToBeListed
                .ConvertAll(
                x =>
                    new Tuple<object, SingleSettingControlVisibilityViewModel>
                        (
                        x,
                        new SingleSettingControlVisibilityViewModel(new List<FilterCheckBoxViewModel> { configPrefixes.First(y => y.LabelText == x.ConfigFilePrefix), this._filterNonDefaults, this._filterContainedInFile }, x)
                        )
                );
            // Unsupported setting types come back as null and are removed here, so
            // TypedSettingsAll never holds null entries.
            var settingsWrapBaseList = setupsList.ConvertAll(ConvertFromTypedSettingsToSettingWraps).FindAll(x => x != null);

            List<FilterCheckBoxViewModel> advancedFilters = new List<FilterCheckBoxViewModel>();
            advancedFilters.AddRange(configPrefixes);

            // The bound collection and the prefix list are changed on the dispatcher thread.
            // Changes raised from the background task would otherwise reach WPF bindings off the
            // UI thread. Invoke is synchronous, so the items are in place before loading is
            // reported finished.
            _dispatcher.Invoke(() =>
            {

                AllConfigPrefixes = advancedFilters;
                this.TypedSettingsAll.AddRange(settingsWrapBaseList, clear: false);
            });
        }

        /// <summary>
        /// Delegate for Setting Filters, Data Model manipulation happens from binding, and are executed by checking the condition of parameter ischecked measures to perfomed when triggered
        /// </summary>
        private bool FilterContainedInFileVisibleCallback(ISettingGenericValueIndependentData x, bool isChecked)
        {
            // A setting is shown when the filter is unchecked, or when its value was loaded from
            // somewhere other than the built-in default.
            return x.ReadInformation.LocationLoadedFrom != Registration.NoFile || !isChecked;
        }

        /// <summary>
        /// Delegate for Setting Filters, Data Model manipulation happens from binding, and are executed by checking the condition of parameter ischecked measures to perfomed when triggered
        /// </summary>
        private bool FilterNonDefaultsVisibleCallback(ISettingGenericValueIndependentData x, bool isChecked)
        {
            //return false if setting is default and filterNonDefaults is checked
            bool eqDefaultAndChecked = x.EqualsDefaultValue && isChecked;
            // A setting is hidden only when the filter is checked and its value equals the
            // default. With the filter unchecked it is always visible.
            return !eqDefaultAndChecked;
        }

        /// <summary>
        /// Converts a tuple of a setting and its control visibility to <c>SettingWrapBase</c>, which holds both present for the UI, the visibility and various settings with its various types
        /// no need if typing, getType equals unbox and typecast
        /// </summary>
        private SettingWrapBase ConvertFromTypedSettingsToSettingWraps(Tuple<object, SingleSettingControlVisibilityViewModel> tupleOfSettingAndVisibility)
        {
            //needed for local application access
            bool isAdmin = Framework.Utilities.PrivilegesService.Instance.IsAdministrator();



            SettingWrapBase settingWrapBase = null;
            ITypedSetting<string> stringOne;
            // The checks are not chained with else. When a setting matches more than one, the last
            // match wins and replaces the earlier wrapper.
            if ((stringOne = tupleOfSettingAndVisibility.Item1 as ITypedSetting<string>) != null)
            {
                settingWrapBase = new SettingStringWrap(stringOne, isAdmin, tupleOfSettingAndVisibility.Item2);
            }

            ITypedSetting<bool> boolOne;
            if ((boolOne = tupleOfSettingAndVisibility.Item1 as ITypedSetting<bool>) != null)
            {
                settingWrapBase = new SettingBoolWrap(boolOne, isAdmin, tupleOfSettingAndVisibility.Item2);
            }

            ITypedSetting<int> intOne;
            if ((intOne = tupleOfSettingAndVisibility.Item1 as ITypedSetting<int>) != null)
            {
                settingWrapBase = new SettingIntWrap(intOne, isAdmin, tupleOfSettingAndVisibility.Item2);
            }

            ITypedSetting<double> doubleOne;
            if ((doubleOne = tupleOfSettingAndVisibility.Item1 as ITypedSetting<double>) != null)
            {
                settingWrapBase = new SettingDoubleWrap(doubleOne, isAdmin, tupleOfSettingAndVisibility.Item2);
            }

            ITypedSetting<decimal> decimalOne;
            if ((decimalOne = tupleOfSettingAndVisibility.Item1 as ITypedSetting<decimal>) != null)
            {
                settingWrapBase = new SettingDecimalWrap(decimalOne, isAdmin, tupleOfSettingAndVisibility.Item2);
            }

            // Generic arguments decide the enum case. A non-generic setting type is treated as
            // having a single string argument, so args[0] always exists and IsEnum is simply false
            // for it.
            Type[] args = tupleOfSettingAndVisibility.Item1.GetType().GetGenericArguments();
            if (args.Length != 1)
            {
                args = new[] { typeof(String) };
            }
            Type innerType = args[0];
            // This runs after the typed checks and overwrites any wrapper they produced. An
            // enum-typed setting therefore always ends up as a SettingEnumWrap.
            if (innerType.IsEnum)
            {
                //dynamic generic setting
                settingWrapBase = new SettingEnumWrap(new EnumSettingChange(tupleOfSettingAndVisibility.Item1, innerType), isAdmin, tupleOfSettingAndVisibility.Item2);
            }

            // The shared label texts are copied onto each wrapper here, so the wrapper views can
            // show localized captions without reaching back to this view model.
            if (settingWrapBase != null)
            {
                settingWrapBase.LoadLocationText = this.LoadLocationText;
                settingWrapBase.ConfigPrefixLabelText = this.ConfigPrefixLabelText;
                settingWrapBase.AllowedConfigurationLevelLabelText = this.AllowedConfigurationLevelLabelText;
                settingWrapBase.LoadLocationLabelText = this.LoadLocationLabelText;
                settingWrapBase.PublishLabelText = this.PublishLabelText;
                settingWrapBase.TypeNameLabelText = this.TypeNameLabelText;
                settingWrapBase.DefaultValueText = this.DefaultValueText;
                return settingWrapBase;
            }


            // Reaching this point means no wrapper type matched. The name is read by reflection
            // only for the debug trace. The caller drops the returned null at the FindAll filter.
            Type asType = tupleOfSettingAndVisibility.Item1.GetType();
            object settingName = asType.GetProperty("Name").GetValue(tupleOfSettingAndVisibility.Item1, null);
            TraceLog.Debug(FrameworkLogCategory.Default, String.Format("Setting '{0}' of type {1} is not displayed in the ConfigurationBrowser", settingName, asType.Name));
            return null;
        }


        /// <summary>
        /// Live List Model for UI, holds all Setting Wraps, which the UI binds to and hould a visibility controller and a basic setting wrap
        /// </summary>
        public ObservableCollectionWithRanges<SettingWrapBase> TypedSettingsAll
        {
            get { return _typedSettingsAll; }
            private set
            {
                _typedSettingsAll = value;
            }
        }



        public List<FilterCheckBoxViewModel> AllConfigPrefixes
        {
            get { return _allConfigPrefixes; }
            private set { base.Set(() => AllConfigPrefixes, ref _allConfigPrefixes, value); }
        }

        /// <summary>
        /// How to get a live view of a filtered List
        /// </summary>
        public ICollectionView TypedSettingsBound
        {
            // GetDefaultView returns the same view instance for the same collection. Filters set
            // on _typedSettingsAllView therefore show up through this property.
            get { return CollectionViewSource.GetDefaultView(_typedSettingsAll); }
        }

        /// <summary>
        /// needed for enableing and disabling interface when some threaded stuff is happeningg to wait for
        /// </summary>
        public bool IsNotInLoadingProcess
        {
            get { return !IsInLoadingProcess; }
        }

        /// <summary>
        /// needed for enableing and disabling interface when some threaded stuff is happeningg to wait for
        /// </summary>
        public bool IsInLoadingProcess
        {
            get { return this._isInLoadingProcess; }
            set
            {
                // Returning early avoids raising change notifications for both properties when the
                // value is unchanged.
                if (this._isInLoadingProcess == value)
                {
                    return;
                }
                base.Set(() => IsInLoadingProcess, ref this._isInLoadingProcess, value);
                // IsNotInLoadingProcess has no backing field, so its change has to be announced
                // explicitly whenever IsInLoadingProcess changes.
                RaisePropertyChanged("IsNotInLoadingProcess");
            }
        }

        /// <summary>
        /// Language to enable multi-language, using english right now
        /// </summary>
        public string IsInLoadingProcessText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string LoadLocationText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string SortButtonText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string HelpButtonText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string ConfigPrefixLabelText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string ConfigPrefixFilterCheckBoxesText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string AllowedConfigurationLevelLabelText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string LoadLocationLabelText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string SettingsDropDownText { get; private set; }

        /// <summary>
        /// DropDownEntries in the combobox.
        /// </summary>
        public List<DropDownEntry> SettingsDropDownEntries { get; private set; }

        /// <summary>
        /// The currently selected entry in the combobox.
        /// </summary>
        public DropDownEntry SelectedSettingDropDownEntry { get; set; }

        public ICommand SelectedSettingDropDownEntryCommand
        {
            get
            {
                // CanExecute depends on loading. The filter fields stay null until
                // ListPropertySetupForBinding has run, and executing earlier would dereference
                // them.
                return new RelayCommand(ExecuteSelectedSettingDropDownEntryCommand,
                    () => this.IsNotInLoadingProcess);
            }
        }

        /// <summary>
        /// Sets the filter checkboxes according to the selected combobox entry.
        /// </summary>
        private void ExecuteSelectedSettingDropDownEntryCommand()
        {
            // The keys must match the DropDownEntry keys created in the constructor. Any other key
            // throws NotSupportedException.
            switch (SelectedSettingDropDownEntry.Key)
            {
                case "all":
                    _filterContainedInFile.IsChecked = false;
                    _filterNonDefaults.IsChecked = false;
                    break;
                case "deviating":
                    _filterContainedInFile.IsChecked = false;
                    _filterNonDefaults.IsChecked = true;
                    break;
                case "contained":
                    _filterContainedInFile.IsChecked = true;
                    _filterNonDefaults.IsChecked = false;
                    break;
                default:
                    throw new NotSupportedException(SelectedSettingDropDownEntry.Key);
            }
        }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string PublishLabelText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string TypeNameLabelText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string DefaultValueText { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string WaterMarkText { get; set; }

        /// <summary>
        /// The text entered by the user in the search box. Is never empty.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                // Set returns true only when the value actually changed. Re-entering the same text
                // does not re-run the filter.
                if (Set(() => Text, ref _text, value))
                {

                    ExecuteSearchTextChangedCommand(this._text);
                }
            }
        }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string OkLabel { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string CancelLabel { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string DialogTitle { get; private set; }

        /// <summary>
        /// Text is ready for language but is not used in the view.
        /// </summary>
        public string SearchTextblockText { get; private set; }

        /// <summary>
        /// Text is ready for language. But is not used in the view.
        /// </summary>
        public string NonAdminModeText { get; private set; }

        /// <summary>
        /// Used to disable some parts of the view, when the app is not in damdmin mode.
        /// </summary>
        public bool NonAdminModeVisible { get; private set; }

        /// <summary>
        /// Returns the result of the dialog. user clicked cancel or not. null if still open.
        /// </summary>
        public bool? DialogResult { get; private set; }

        /// <summary>
        /// Closes the dialog without applying the settings 
        /// </summary>
        public ICommand CancelCommand
        {
            get { return new RelayCommand(ExecuteCancelCommand); }
        }

        private void ExecuteCancelCommand()
        {
            // DialogResult is set to false before closing, so the caller can tell cancel from OK.
            // No values are saved on this path.
            DialogResult = false;
            // Closing happens only when the inherited CloseCommand allows it. Otherwise the dialog
            // stays open with DialogResult already set.
            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        /// <summary>
        /// Closes the dialog after applying the settings to configuration
        /// </summary>
        public ICommand OkCommand
        {
            get { return new RelayCommand<SettingWrapBase>(ExecuteOkCommand, CanExecuteOkCommand); }
        }

        private void ExecuteOkCommand(SettingWrapBase parameter)
        {
            // Only wrappers marked dirty are saved. Untouched settings are not written back.
            foreach (SettingWrapBase x in TypedSettingsAll)
            {
                if (x.IsDirty)
                {
                    x.SaveValue();
                }
            }

            // DialogResult is set before closing, so whoever observes the close reads true.
            DialogResult = true;

            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        private bool CanExecuteOkCommand(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Sorts all configuration files.
        /// </summary>
        public ICommand SortCommand
        {
            get { return new RelayCommand(ExecuteSortCommand); }
        }

        private void ExecuteSortCommand()
        {
            // Sorting is available only when the configuration factory supports it. Otherwise the
            // command does nothing.
            var sortable = ConfigurationGlobals.Factory as IConfigurationSortable;
            if (sortable == null)
            {
                return;
            }

            // The administrator state is passed on, so sorting can respect which configuration
            // files the current user may write.
            bool isAdmin = PrivilegesService.Instance.IsAdministrator();
            //save and sort
            sortable.SortAllPersistedConfiguration(isAdmin);
        }

        /// <summary>
        /// Invokes online help.
        /// </summary>
        public ICommand HelpCommand
        {
            get { return new RelayCommand(ExecuteHelpCommand); }
        }

        private void ExecuteHelpCommand()
        {
            OnlineHelp.ShowHelp(this);
        }

        /// <summary>
        /// Filters the View Model by the searchText. Is updated when user types in searchbox.
        /// </summary>
        public ICommand SearchTextChangedCommand
        {
            get
            {
                return new RelayCommand<String>(
                    ExecuteSearchTextChangedCommand,
                    CanExecuteSearchTextChangedCommand);
            }
        }

        private bool CanExecuteSearchTextChangedCommand(string arg)
        {
            return true;
        }
        /// <summary>
        /// Creates and applies a search filter on setting names, from the searchstring
        /// <p>Removes all filters of search string is empty</p>
        /// </summary>
        private void ExecuteSearchTextChangedCommand(string searchText)
        {
            //void filters demand from search
            String searchTextToUpper = searchText.ToUpper();
            // The default view is fetched lazily. It is the same view that TypedSettingsBound
            // exposes.
            if (_typedSettingsAllView == null)
            {
                    _typedSettingsAllView = CollectionViewSource.GetDefaultView(TypedSettingsAll);
            }

                
                
            
            // Filtering starts at three characters. For one or two characters, such as "ab", the
            // previous filter stays in place rather than being replaced.
            if (searchTextToUpper.Length > 2)
            {
                // Both sides are upper-cased, so the match ignores case. "font" matches a setting
                // named "DefaultFontSize".
                _typedSettingsAllView.Filter = x => ((SettingWrapBase)x).SettingName.ToUpper().Contains(searchTextToUpper);
            }

            // Only an empty search text removes the name filter completely.
            if (searchTextToUpper.Length == 0)
            {
                _typedSettingsAllView.Filter = null;
            }

            // The notification makes bindings to TypedSettingsBound re-read the view after its
            // filter changed.
            RaisePropertyChanged("TypedSettingsBound");
        }

        /// <summary>
        /// Executes a search/filter action whenever some text gets typed in the searchbox.
        /// </summary>
        public ICommand TextChangedCommand
        {
            get
            {
                return new RelayCommand<SettingWrapBase>(ExecuteTextChangedCommand);
            }
        }

        private void ExecuteTextChangedCommand(SettingWrapBase obj)
        {
            // Dummy implementation wich must not be removed! For more details, see where TextChangedCommand is used.
        }




        /// <summary>
        /// Implementer for IHelpParamsProvider, provides the help topic of the adv. configuration browser
        /// </summary>
        public IHelpParams HelpParams
        {
            get
            {
                return new ConfigurationBrowserHelpParams();
            }
        }

        /// <summary>
        /// Help parameters of the adv. configuration browser
        /// </summary>
        private class ConfigurationBrowserHelpParams : IHelpParams
        {
            public string TopicId
            {
                get
                {
                    // The fixed topic identifier of this dialog in the online help.
                    return "5e598490a9be464db7500c3df6d4c910";
                }
            }

            public string ProductId
            {
                get
                {
                    // The product identifier is shared with the rest of the online help.
                    return OnlineHelpParameters.DefaultProductId;
                }
            }
        }
    }
}
