/*
 * Drives a dialog for Excel protection: a protection type, a password with confirmation, and
 * "allow" options, some of them added by plugins. The constructor gets the protection service from
 * the global Excel application, fills the options from the saved configuration, then builds the
 * selectable protection types and picks the first selection. Checkbox changes arrive through a
 * static event on the option wrapper, and type changes through the ProtectionType setter; both set
 * HasChanged, which enables OK. OK checks the two passwords, builds a new configuration, and
 * either saves it at once or leaves it in NewProtectionConfiguration; Dispose detaches the static
 * event handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using GalaSoft.MvvmLight.CommandWpf;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels
{
    /// <summary>
    /// Used as a closeable dialog whose DialogResult is true after a successful OK and false after
    /// Cancel; it stays null if the dialog is closed another way.
    /// </summary>
    public class ExcelProtectionViewModel : CloseableViewModel, ISupportDialogResult, IDisposable
    {
        #region Members

        private readonly ICofProtectionService _protectionService;
        /// <summary>
        /// The saved configuration, or a generated unprotected default when none was passed; it is
        /// never null after construction.
        /// </summary>
        private readonly ICofProtectionConfiguration _protectionConfiguration;
        /// <summary>
        /// When true, OK only builds the new configuration and leaves saving to the caller, who
        /// reads NewProtectionConfiguration.
        /// </summary>
        private readonly bool _deferUpdate;
        /// <summary>
        /// A protection type the dialog is limited to; it is reset to NoProtection when the saved
        /// configuration already has a type, so the list is not narrowed.
        /// </summary>
        private readonly ProtectionTypeEnum _targetedProtectionType;
        private List<ProtectionTypeWrapper> _protectionTypes;
        /// <summary>
        /// Lookup from type to list entry, used only to select the initial entry at the end of
        /// InitializeProtectionTypes.
        /// </summary>
        private Dictionary<ProtectionTypeEnum, ProtectionTypeWrapper> _protectionTypeDictionary;
        private List<ProtectionOptionWrapper> _protectionOptions;

        /// <summary>
        /// Null until OK succeeds, and also null after OK when NoProtection was chosen.
        /// </summary>
        private ICofProtectionConfiguration _newConfiguration;

        /// <summary>
        /// The selected list entry; it is always one of the entries in _protectionTypes, so the
        /// view can match it by reference.
        /// </summary>
        private ProtectionTypeWrapper _protectionType;
        private bool _hasChanged;

        public ICommand CancelCommand { get; set; }

        public ICommand OkCommand { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Wraps one checkbox: a built-in sheet option (Option set, PluginId null) or a plugin
        /// option (Option 0, PluginId and plugin-defined Id set).
        /// </summary>
        public class ProtectionOptionWrapper
        {
            /// <summary>
            /// Static, so every wrapper of every dialog instance raises this one event; each
            /// subscribed view model hears all of them until it unsubscribes in Dispose.
            /// </summary>
            public static event EventHandler SelectedChanged;

            public SheetProtectionOption Option { get; set; }

            public string Id { get; set; }

            public string PluginId { get; set; }

            public string Caption { get; set; }

            /*
             * The visibility of the checkbox is configurable.
             */
            private bool _displayed = true;

            private bool _selected;

            public bool Selected
            {
                get
                {
                    return _selected;
                }

                set
                {
                    _selected = value;
                    // Raised on every assignment, even when the value does not change, and also
                    // while the wrapper is being built; those first raises happen before the view
                    // model subscribes.
                    SelectedChanged?.Invoke(this, null);
                }
            }

            public bool Displayed
            {
                get
                {
                    return _displayed;
                }
                set
                {
                    _displayed = value;
                }
            }
        }

        public class ProtectionTypeWrapper
        {
            public string Caption { get; set; }

            public ProtectionTypeEnum ProtectionType { get; set; }
        }

        public ExcelProtectionViewModel(ICofProtectionConfiguration protectionConfig, bool deferUpdate, ProtectionTypeEnum targetedProtectionType)
        {
            // The protection service exists only on the Excel flavour of the Office application,
            // so any other host is logged and rejected.
            if (!(FrameworkGlobals.CofOfficeApplication is ICofExcelApplication cofExcelApplication))
            {
                var message = $"The Protection feature is not available for {FrameworkGlobals.CofOfficeApplication.OfficeApplication}";
                TraceLog.Error(FrameworkLogCategory.Protection, message);
                throw new InvalidOperationException(message);
            }

            _protectionService = cofExcelApplication.ProtectionService;
            _protectionConfiguration = protectionConfig;
            _deferUpdate = deferUpdate;

            if (_protectionConfiguration == null)
            {
                // Default for a never-protected sheet: Contents, DrawingObjects and Scenarios set,
                // which ProtectionOptionsIsSelected shows as "Edit Objects" and "Scenarios"
                // unchecked, with an empty password.
                _protectionConfiguration = _protectionService.BuildProtectionConfiguration(ProtectionTypeEnum.NoProtection, String.Empty, SheetProtectionOption.DrawingObjects | SheetProtectionOption.Contents | SheetProtectionOption.Scenarios);
            }

            _targetedProtectionType = targetedProtectionType;
            // A saved protection type takes priority over the targeted one
            if (_protectionConfiguration.ProtectionType != ProtectionTypeEnum.NoProtection)
            {
                _targetedProtectionType = ProtectionTypeEnum.NoProtection;
            }

            // Options are built first; both steps read only the configuration and the targeted
            // type, which are final by now.
            InitializeProtectionOptions();
            InitializeProtectionTypes();

            // OK receives the two password boxes as its command parameter and can run only once
            // something has changed.
            OkCommand = new RelayCommand<object>(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new RelayCommand(ExecuteCancelCommand);
        }
        #endregion

        #region Properties

        public bool? DialogResult { get; private set; }
        #endregion

        #region Initialize Display Data

        private void InitializeProtectionTypes()
        {
            _protectionTypes = new List<ProtectionTypeWrapper>();
            _protectionTypeDictionary = new Dictionary<ProtectionTypeEnum, ProtectionTypeWrapper>();
            // Asks the service which types can be applied in the current context; the out values
            // are read here as "worksheet possible" and "workbook possible".
            _protectionService.GetProtectionPossibilities(out var isWorksheetProtected, out var isWorkbookProtected);

            if (_targetedProtectionType != ProtectionTypeEnum.NoProtection)
            {
                // A targeted type that cannot be applied fails construction instead of showing an
                // empty choice.
                if ((_targetedProtectionType == ProtectionTypeEnum.WorkbookProtection && !isWorkbookProtected)
                    || (_targetedProtectionType == ProtectionTypeEnum.WorksheetProtection && !isWorksheetProtected))
                {
                    throw new NotSupportedException($"The targeted protection type '{_targetedProtectionType}' is not possible.");
                }
            }

            // Worksheet and Workbook protection can only be applied in a cell affected context,
            // thus so far, it is mandatory to act on the same protection type or no protection desired

            // No Protection
            if (_targetedProtectionType == ProtectionTypeEnum.NoProtection)
            {
                var item = new ProtectionTypeWrapper
                {
                    ProtectionType = ProtectionTypeEnum.NoProtection,
                    Caption = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.NoProtection", "No Protection")
                };
                _protectionTypes.Add(item);
                _protectionTypeDictionary[ProtectionTypeEnum.NoProtection] = item;
            }
            // Worksheet Protection
            if ((_protectionConfiguration.ProtectionType == ProtectionTypeEnum.WorksheetProtection) || isWorksheetProtected)
            {
                if ((_targetedProtectionType == ProtectionTypeEnum.NoProtection || _targetedProtectionType == ProtectionTypeEnum.WorksheetProtection))
                {
                    var item = new ProtectionTypeWrapper
                    {
                        ProtectionType = ProtectionTypeEnum.WorksheetProtection,
                        Caption = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.WorksheetProtection", "Worksheet Protection")
                    };
                    _protectionTypes.Add(item);
                    _protectionTypeDictionary[ProtectionTypeEnum.WorksheetProtection] = item;

                }
            }

            // Workbook protection
            if ((_protectionConfiguration.ProtectionType == ProtectionTypeEnum.WorkbookProtection) || isWorkbookProtected)
            {
                if ((_targetedProtectionType == ProtectionTypeEnum.NoProtection || _targetedProtectionType == ProtectionTypeEnum.WorkbookProtection))
                {
                    var item = new ProtectionTypeWrapper
                    {
                        ProtectionType = ProtectionTypeEnum.WorkbookProtection,
                        Caption = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.WorkbookProtection", "Workbook Protection")
                    };
                    _protectionTypes.Add(item);
                    _protectionTypeDictionary[ProtectionTypeEnum.WorkbookProtection] = item;
                }
            }

            // Picks the first selection. A target on an unprotected configuration selects the
            // target, whose entry must exist because its possibility was checked above. Otherwise
            // the saved type is selected: NoProtection is present when no target is set, and a
            // saved type always adds its own entry, since the target was reset.
            if (_targetedProtectionType != ProtectionTypeEnum.NoProtection && _protectionConfiguration.ProtectionType == ProtectionTypeEnum.NoProtection)
            {
                _protectionType = _protectionTypeDictionary[_targetedProtectionType];
            }
            else
            {
                _protectionType = _protectionTypeDictionary[_protectionConfiguration.ProtectionType];
            }
        }

        private void InitializeProtectionOptions()
        {
            _protectionOptions = new List<ProtectionOptionWrapper>();

            // The order of this array is the display order of the built-in checkboxes.
            _protectionOptions.AddRange(new[]
            {
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowFormatCells, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_FormatCells", "Format Cells")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowFormatColumns, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_FormatColumns", "Format Columns")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowFormatRows, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_FormatRows", "Format Rows")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowColumnInsert, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_InsertColumns", "Insert Columns")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowRowInsert, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_InsertRows", "Insert Rows")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowHyperlinkInsert, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_InsertHyperlinks", "Insert Hyperlinks")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowColumnDelete, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_DeleteColumns", "Delete Columns")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowRowDelete, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_DeleteRows", "Delete Rows")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowSorting, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_Sort", "Sort")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowFiltering, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_Filter", "Use AutoFilter")),
                BuildProtectionOptionWrapper(SheetProtectionOption.AllowUsingPivotTables, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_PivotTables", "Use PivotTable Reports")),
                BuildProtectionOptionWrapper(SheetProtectionOption.DrawingObjects, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_EditObjects", "Edit Objects")),
                BuildProtectionOptionWrapper(SheetProtectionOption.Scenarios, LocalisationGlobals.CofTexts.GetLocalizedText("lbl.PO_Scenarios", "Scenarios"))
            });

            // Not configurable so far
            var userInterfaceOnlyOption =
                BuildProtectionOptionWrapper(
                    SheetProtectionOption.UserInterfaceOnly, "So far, UserInterfaceOnly should not be displayed in the UI");
            // Kept in the list though hidden, so GetNewProtectionConfiguration carries the saved
            // UserInterfaceOnly flag over unchanged.
            userInterfaceOnlyOption.Displayed = false;
            _protectionOptions.Add(userInterfaceOnlyOption);

            // Add protection options defined in plugins
            foreach (var plugin in FrameworkGlobals.CofOfficeApplication.Plugins.Values)
            {
                // Each plugin is switched to design mode before its custom protection
                // implementation is queried.
                plugin.SetMode(PluginModeEnum.Design);
                if (plugin.GetImplementation<IPluginCustomProtection>() is IPluginCustomProtection customProtection)
                {
                    if (customProtection.CustomProtectionOptions != null)
                    {
                        foreach (var customOption in customProtection.CustomProtectionOptions)
                        {
                            var option = new ProtectionOptionWrapper
                            {
                                Id = customOption.Id,
                                Option = 0,
                                Caption = customOption.Caption,
                                PluginId = plugin.Id,
                                Selected = CustomProtectionOptionsIsSelected(plugin.Id, customOption)
                            };

                            _protectionOptions.Add(option);
                        }
                    }
                }
            }

            // Subscribed only after all wrappers are built, so loading the initial selections does
            // not set HasChanged.
            ProtectionOptionWrapper.SelectedChanged += OnOptionSelectedChanged;
        }

        private void OnOptionSelectedChanged(object sender, EventArgs eventArgs)
        {
            // Also fires for wrappers of other open protection dialogs, because the event is
            // static and the sender is not checked.
            HasChanged = true;
        }

        private ProtectionOptionWrapper BuildProtectionOptionWrapper(SheetProtectionOption protectionOption, string caption)
        {
            var item = new ProtectionOptionWrapper
            {
                Option = protectionOption,
                Id = protectionOption.ToString(),
                Caption = caption,
                Selected = ProtectionOptionsIsSelected(protectionOption)
            };

            return item;
        }

        private bool ProtectionOptionsIsSelected(SheetProtectionOption sheetProtectionOption)
        {
            // Selected only if every bit of the option is present in the saved flags.
            var isSelected = (_protectionConfiguration.Options & sheetProtectionOption) == sheetProtectionOption;

            switch (sheetProtectionOption)
            {
                // These three flags mean "protected" in the configuration, while the checkboxes
                // mean "allowed", so the result is inverted. Example: default flags
                // DrawingObjects|Contents|Scenarios leave "Edit Objects" unchecked, and
                // AllowFormatCells, which is absent, is also unchecked.
                case SheetProtectionOption.DrawingObjects:
                case SheetProtectionOption.Contents:
                case SheetProtectionOption.Scenarios:
                    return !isSelected;
            }

            return isSelected;
        }

        private bool CustomProtectionOptionsIsSelected(string pluginId, ICofCustomProtectionOption customOption)
        {
            // An empty stored password is read as a configuration that was never saved, so the
            // plugin's default applies.
            if (String.IsNullOrEmpty(_protectionConfiguration.EncryptedPassword))
            {
                return customOption.IsDefault;
            }

            if (_protectionConfiguration.PluginCustomOptions == null)
            {
                return false;
            }

            var pluginCustomOptions = _protectionConfiguration.PluginCustomOptions.FirstOrDefault(o => o.PluginId == pluginId);

            if (pluginCustomOptions == null)
            {
                return false;
            }

            if (String.IsNullOrWhiteSpace(pluginCustomOptions.Options))
            {
                return false;
            }

            // The stored value is the comma-joined id list written by
            // GetNewProtectionConfiguration; ids must match exactly, with no trimming. Example:
            // "a,b" selects id "b" but not "B" or " b".
            return pluginCustomOptions.Options.Split(',').Any(optionId => optionId == customOption.Id);
        }

        #endregion

        #region Display Data

        public string Title
        {
            get
            {
                // A dialog opened for a specific type on an unprotected configuration is titled
                // after that type; every other case uses the generic title.
                if ((_targetedProtectionType != ProtectionTypeEnum.NoProtection) && (_protectionConfiguration.ProtectionType == ProtectionTypeEnum.NoProtection))
                {
                    if (_targetedProtectionType == ProtectionTypeEnum.WorksheetProtection)
                    {
                        return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.WorksheetProtection", "Worksheet Protection");
                    }
                    return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.WorkbookProtection", "Workbook Protection");
                }
                return LocalisationGlobals.CofTexts.GetLocalizedText("tit.ProtectionTitle", "Excel Protection");
            }
        }

        public string OkLabel
        {
            get { return LocalisationGlobals.CofTexts.GetLocalizedText("btn.Ok", "OK"); }
        }

        public string CancelLabel
        {
            get { return LocalisationGlobals.CofTexts.GetLocalizedText("btn.Cancel", "Cancel"); }
        }

        public string ProtectionPasswordLabel
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ProtectionPassword", "Protection Password:");
            }
        }

        public string PasswordConfirmationLabel
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ConfirmPassword", "Confirm Password:");
            }
        }

        public string ProtectionOptionsLabel
        {
            get
            {
                return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ProtectionOptions", "Allow all users of the worksheet to:");
            }
        }

        public ICofProtectionConfiguration ProtectionConfiguration
        {
            get { return _protectionConfiguration; }
        }

        public List<ProtectionOptionWrapper> ProtectionOptions
        {
            get { return _protectionOptions; }
        }

        public List<ProtectionTypeWrapper> ProtectionTypes
        {
            get { return _protectionTypes; }
        }

        public bool IsProtected
        {
            // Derived from ProtectionType, so the setter raises a notification for it as well.
            get { return (_protectionType.ProtectionType != ProtectionTypeEnum.NoProtection); }
        }

        public bool CanSelectProtectionType
        {
            // False only when the dialog was narrowed to one targeted type on an unprotected
            // configuration, in which case the list holds that single entry.
            get { return (_targetedProtectionType == ProtectionTypeEnum.NoProtection) || (_protectionConfiguration.ProtectionType != ProtectionTypeEnum.NoProtection); }
        }

        public ProtectionTypeWrapper ProtectionType
        {
            get
            {
                return _protectionType;
            }
            set
            {
                // Entries are compared by their enum, so re-selecting the same type neither
                // notifies nor marks a change; value is dereferenced and must not be null.
                if (_protectionType.ProtectionType != value.ProtectionType)
                {
                    _protectionType = value;

                    RaisePropertyChanged(nameof(ProtectionType));
                    RaisePropertyChanged(nameof(IsProtected));

                    HasChanged = true;
                }
            }
        }

        public bool HasChanged
        {
            get { return _hasChanged; }
            set
            {
                // Notifies only on real changes; the OK command's CanExecute returns this value.
                if (_hasChanged != value)
                {
                    _hasChanged = value;
                    RaisePropertyChanged(nameof(HasChanged));
                }
            }
        }

        public ICofProtectionConfiguration NewProtectionConfiguration
        {
            get { return _newConfiguration; }
        }
        #endregion

        #region Update Protection

        /// <summary>
        /// Update the protection settings.
        /// </summary>
        /// <param name="password">A <see cref="String"/> with the protection password.</param>
        /// <param name="passwordConfirmation">A <see cref="String"/> with the repeated protection password.</param>
        /// <returns>A <see cref="Boolean"/> with the value true when the settings are updated, false otherwise.</returns>
        private bool UpdateProtectionConfiguration(string password, string passwordConfirmation)
        {
            // Checked before the protection type is looked at, so a password is required even when
            // NoProtection is chosen.
            if (String.IsNullOrEmpty(password))
            {
                ShowErrorMessage(LocalisationGlobals.CofTexts.GetLocalizedText("msg.PasswordEmpty", "An empty password is not allowed."));
                return false;
            }

            if (password != passwordConfirmation)
            {
                ShowErrorMessage(LocalisationGlobals.CofTexts.GetLocalizedText("msg.PasswordMismatch", "Confirmation password is not identical."));
                return false;
            }

            // Null when NoProtection is selected; it is then passed to the save call as is.
            _newConfiguration = GetNewProtectionConfiguration(password);

            if (!_deferUpdate)
            {
                // The previous protection type is passed along with the new configuration.
                _protectionService.SaveProtectionConfiguration(_newConfiguration, _protectionConfiguration.ProtectionType);
            }

            return true;
        }

        /// <summary>
        /// Builds a new protection configuration from the protection options in 
        /// combination with the selected protection type and the passed password.
        /// </summary>
        /// <param name="password">A <see cref="String"/> with the protection password.</param>
        /// <returns>A <see cref="ICofProtectionConfiguration"/> with the new protection settings, or null when no protection is selected.</returns>
        private ICofProtectionConfiguration GetNewProtectionConfiguration(string password)
        {
            // No protection
            if (_protectionType.ProtectionType == ProtectionTypeEnum.NoProtection)
            {
                return null;
            }

            // Starts fully protected on the three inverted flags; each checked "allow" box then
            // clears its flag or adds its own.
            var protectionOptions = SheetProtectionOption.DrawingObjects | SheetProtectionOption.Contents | SheetProtectionOption.Scenarios;
            var customProtectionOptions = new Dictionary<string, string>();

            foreach (var protectionOption in ProtectionOptions)
            {
                if (!protectionOption.Selected)
                {
                    continue;
                }

                if (!String.IsNullOrWhiteSpace(protectionOption.PluginId))
                {
                    if (customProtectionOptions.TryGetValue(protectionOption.PluginId, out var options))
                    {
                        // Joins several checked ids of one plugin. Example: "a" then "b" gives
                        // "a,b", the format CustomProtectionOptionsIsSelected splits again.
                        options = String.Concat(options, ",", protectionOption.Id);
                    }
                    else
                    {
                        options = protectionOption.Id;
                    }

                    customProtectionOptions[protectionOption.PluginId] = options;
                    continue;
                }

                switch (protectionOption.Option)
                {
                    case SheetProtectionOption.DrawingObjects:
                    case SheetProtectionOption.Contents:
                    case SheetProtectionOption.Scenarios:
                    {
                        // A checked "Edit Objects" removes DrawingObjects. Example: with "Format
                        // Cells" and "Edit Objects" checked the result is
                        // Contents|Scenarios|AllowFormatCells.
                        protectionOptions &= ~protectionOption.Option;
                        break;
                    }
                    default:
                    {
                        protectionOptions |= protectionOption.Option;
                        break;
                    }
                }
            }

            // Built-in flags go into the configuration at construction; plugin options are
            // attached afterwards, one entry per plugin.
            var configuration = _protectionService.BuildProtectionConfiguration(_protectionType.ProtectionType, password, protectionOptions);

            foreach (var customProtectionOption in customProtectionOptions)
            {
                configuration.AddCustomProtectionOptions(customProtectionOption.Key, customProtectionOption.Value);
            }

            return configuration;
        }

        private void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, LocalisationGlobals.CofTexts.GetLocalizedText("tit.ProtectionTitle", "Excel Protection"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        #endregion

        #region Execute Commands

        private void ExecuteOkCommand(object parameter)
        {
            // PasswordBox.Password is not a dependency property and cannot be bound, so the view
            // passes the boxes themselves.
            GetPaswordBoxes(parameter, out var protectionPassword, out var passwordConfirmation);

            // On a validation failure the message has already been shown and the dialog stays open
            // with DialogResult unchanged.
            if (!UpdateProtectionConfiguration(protectionPassword.Password, passwordConfirmation.Password))
            {
                return;
            }

            // Set before closing, so the caller sees the result when the close completes.
            DialogResult = true;

            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }

        private bool CanExecuteOkCommand(object parameter)
        {
            return _hasChanged;
        }

        private void ExecuteCancelCommand()
        {
            // Cancel changes no configuration; NewProtectionConfiguration keeps whatever value it
            // had.
            DialogResult = false;

            if (CloseCommand.CanExecute(null))
            {
                CloseCommand.Execute(null);
            }
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Get the protectionPassword and the passwordConfirmation bound as command parameter from the source view.
        /// </summary>
        /// <param name="parameter">A <see cref="object"/> with the parameter passed via Xaml.</param>
        /// <param name="protectionPassword">A <see cref="PasswordBox"/> with the password box for the protection password.</param>
        /// <param name="passwordConfirmation">A <see cref="PasswordBox"/> with the password box for the repeated protection password.</param>
        private void GetPaswordBoxes(object parameter, out PasswordBox protectionPassword, out PasswordBox passwordConfirmation)
        {
            var paswordBoxes = parameter as object[];

            // Exactly two elements are required, in the order protection password then
            // confirmation.
            if (paswordBoxes == null || paswordBoxes.Length != 2)
            {
                throw new ArgumentException("The Ok/Cancel command binding for ExcelProtectionViewModel should contain two elements", nameof(parameter));
            }

            protectionPassword = paswordBoxes[0] as PasswordBox;
            passwordConfirmation = paswordBoxes[1] as PasswordBox;

            if (protectionPassword == null || passwordConfirmation == null)
            {
                throw new ArgumentException("The Ok/Cancel command binding for ExcelProtectionViewModel should contain two password boxes", nameof(parameter));
            }
        }
        #endregion

        #region IDisposable methods implementation

        public void Dispose()
        {
            // Required: the static event otherwise keeps this view model reachable and keeps
            // raising change notifications into it.
            ProtectionOptionWrapper.SelectedChanged -= OnOptionSelectedChanged;
        }

        #endregion
    }
}
