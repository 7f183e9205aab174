/*
 * Drives a prompt dialog that gathers values for the input-enabled variables of a variable
 * container, either for one data provider or for all of them, and lets the user save, apply and
 * manage variants of those values. The constructor builds the display action list, the variant
 * drop-down, one view model per variable and, when enabled, the dependency maps between variables.
 * Most bound commands run through ExecuteCommand, which drops a command while another one is
 * running. Value help, selectors and variant work go through cloned commands whose results come
 * back in ProcessingFinishedHandler. OK closes the dialog only after every variable passes a full
 * check.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BiControls.Models;
using BiControls.VariablePrompt.Commands;
using BiControls.VariablePrompt.ViewModels.Models;
using BiControls.ViewModels.Interfaces;
using BiControls.Views.Controls;
using DrameVel.Cof.FrameworkExt.UI.ViewModels.Interfaces;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Profiling;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.ExtensionMethods;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.variants;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;
using WindowsForms = System.Windows.Forms;

namespace BiControls.VariablePrompt.ViewModels
{
    /// <summary>
    /// Implements the dialog-result, command-enabled and traceable interfaces so a dialog service
    /// can host it. Dispose detaches the settings handler and removes the commands this view model
    /// added to its command processor, so it has to be called when the dialog is done.
    /// </summary>
    public class PromptsViewModel : CloseableViewModel, IPromptsViewModel, ITraceableViewModel, ITraceableDialogServiceUser,
        ICnCommandEnabledDialog, ICnCommandEnabledControl, ISupportDialogResultSettable, ISupportDialogResult,
        IClosedListenable, IDisposable
    {
        #region Fields

        /// <summary>
        /// Assigned through SetTraceableDialogService from the constructor. OK and Cancel are
        /// routed through it, so it must exist before either command runs.
        /// </summary>
        private CnTraceableDialogService _traceableDialogService;
        /// <summary>
        /// Created lazily by VariableCollection and filled only by the constructor. The lookup
        /// dictionary used for dependencies is built from it once and never rebuilt.
        /// </summary>
        private ObservableCollection<Variable> _variableCollection;
        private ObservableCollection<DropDownEntry> _variantCollection;
        /// <summary>
        /// Cached split-button entries, built on first read from the image and tooltip properties.
        /// Those properties are set in the constructor, before any read from the view.
        /// </summary>
        private ObservableCollection<SplitButtonSource> _splitButtonSource;
        private ObservableCollection<SplitButtonSource> _splitButtonWithRangeSelectorSource;
        /// <summary>
        /// Supplies the variables and performs the container-wide value checks. Never null after
        /// construction.
        /// </summary>
        private readonly CrVariableContainer _variableContainer;
        /// <summary>
        /// Variants manager of the active application, read through a cast to ModelApplicationBase.
        /// The cast throws InvalidCastException if the active application is of another type.
        /// </summary>
        private readonly CrVariantsManager _variantsManager;
        /// <summary>
        /// Localized placeholder shown in the variant box. Several checks compare VariantName with
        /// it to tell the placeholder apart from a real name.
        /// </summary>
        private readonly string _variantsComboBoxDefaultText;
        /// <summary>
        /// True while the variant box shows the placeholder rather than a typed or selected name.
        /// </summary>
        private bool _variantDefaultText;
        private bool _variantsKeyVisible;
        /// <summary>
        /// Name of the variant last applied or saved. CanExecuteVariantSelectedCommand compares it
        /// with VariantName, so selecting the variant already in effect does not apply it again.
        /// </summary>
        private string _lastAppliedVariant;
        private string _variantName;
        /// <summary>
        /// Reentrancy flag for ExecuteCommand. While it is true, further wrapped commands return
        /// without running.
        /// </summary>
        private bool _busy;
        /// <summary>
        /// Index into ActionList picked in the Display drop-down; -1 means nothing is picked.
        /// ExecuteActionChangedCommand puts it back to -1 after each action.
        /// </summary>
        private int _selectedAction;
        private bool _showGroupingHeaders;
        /// <summary>
        /// Set when a hierarchy drop-down gets focus and cleared when focus is lost.
        /// OnContextMenuOpening reads it to decide whether hierarchy values need loading.
        /// </summary>
        private bool _hierarchyDropDownHasFocus;
        private string _summarySearchText;
        private string _summarySearchWatermarkText;
        private bool _showDeveloperControls;
        /// <summary>
        /// Developer settings. Its ShowDevTools value is ORed into ShowDeveloperControls, and
        /// changes to it are watched through a weak event handler.
        /// </summary>
        private readonly DevOnlyConfiguration _devConfig;
        /// <summary>
        /// Commands registered with the command processor. The list is created once, reused on
        /// later initialisations and removed from the processor again in Dispose.
        /// </summary>
        private IList<CoCommandBase> _commands;
        /// <summary>
        /// Processor that the commands were last added to; Dispose removes them from it.
        /// </summary>
        private CoCommandProcessor _commandProcessor;
        /// <summary>
        /// Result of the last container value check. While it is false, OK stays disabled until an
        /// edit, a removed line, or a successful selector, value help or variant apply sets it back
        /// to true.
        /// </summary>
        private bool _checkValuesResult = true;
        /// <summary>
        /// Dependency helpers keyed by data provider key string, or by the empty string in merged
        /// runtime. Filled only when flat hierarchy presentation or compounded-variable
        /// synchronisation is enabled; otherwise lookups return null.
        /// </summary>
        private readonly Dictionary<string, CrVariableDependency> _variableDependencies =
            new Dictionary<string, CrVariableDependency>();

        /// <summary>
        /// Raised after Clear All and after a variant is applied by selection, so the view can move
        /// focus to the first variable.
        /// </summary>
        public event EventHandler FocusFirstVariable;

        #endregion
        #region Properties

        /// <summary>
        /// Never returns null, because the backing collection is created on first access.
        /// </summary>
        public ObservableCollection<Variable> VariableCollection
        {
            get { return _variableCollection ?? (_variableCollection = new ObservableCollection<Variable>()); }
        }

        public ObservableCollection<DropDownEntry> VariantCollection
        {
            // Rebuilt in place by RefreshVariantsCollection, where a null entry stands for the
            // separator between user and public variants.
            get { return _variantCollection ?? (_variantCollection = new ObservableCollection<DropDownEntry>()); }
            set { _variantCollection = value; }
        }

        /// <summary>
        /// Host window of the dialog. Its handle becomes the parent window of the selector dialogs,
        /// so it must be set before a selector is launched.
        /// </summary>
        public DrameVel.Cof.FrameworkExt.UI.Views.Dialogs.BaseDialog DialogWindow { get; set; }

        public ObservableCollection<SplitButtonSource> SplitButtonSource
        {
            get
            {
                if (_splitButtonSource != null)
                {
                    return _splitButtonSource;
                }

                // Two entries: add lines and member selector. ExecuteSelectionChangedCommand
                // dispatches on their SourceType, and a later assignment through the setter
                // replaces this cached list.
                _splitButtonSource = new ObservableCollection<SplitButtonSource>
                {
                    new SplitButtonSource
                    {
                        Image = AddImage, Text = AddTooltip, SourceType = SplitButtonSourceType.AddLines
                    },
                    new SplitButtonSource
                    {
                        Image = SelectorImage, Text = SelectorTooltip, SourceType = SplitButtonSourceType.Selector
                    }
                };
                return _splitButtonSource;
            }

            set { _splitButtonSource = value; }
        }

        public ObservableCollection<SplitButtonSource> SplitButtonWithRangeSelectorSource
        {
            get
            {
                if (_splitButtonWithRangeSelectorSource != null)
                {
                    return _splitButtonWithRangeSelectorSource;
                }

                // Same entries as SplitButtonSource plus a third one for the range selector, which
                // reuses the selector image.
                _splitButtonWithRangeSelectorSource = new ObservableCollection<SplitButtonSource>
                {
                    new SplitButtonSource
                    {
                        Image = AddImage, Text = AddTooltip, SourceType = SplitButtonSourceType.AddLines
                    },
                    new SplitButtonSource
                    {
                        Image = SelectorImage, Text = SelectorTooltip, SourceType = SplitButtonSourceType.Selector
                    },
                    new SplitButtonSource
                    {
                        Image = SelectorImage,
                        Text = RangeSelectorTooltip,
                        SourceType = SplitButtonSourceType.RangeSelector
                    }
                };
                return _splitButtonWithRangeSelectorSource;
            }

            set { _splitButtonWithRangeSelectorSource = value; }
        }

        /// <summary>
        /// Display actions in fixed positions: 0 hide all, 1 show all, 2 hide optional, 3 a null
        /// separator, 4 display technical names. UpdateActionCheckmarks and
        /// ExecuteActionChangedCommand both rely on these indices.
        /// </summary>
        public List<PromptAction> ActionList { get; private set; }

        public string ActionSelectedItemText { get; set; }

        public int SelectedAction
        {
            get { return _selectedAction; }
            set { Set(ref _selectedAction, value); }
        }

        public bool VariantsKeyVisible
        {
            get { return _variantsKeyVisible; }
            set { Set(ref _variantsKeyVisible, value); }
        }

        /// <summary>
        /// Plain property without change notification. Each entry holds a CrVariant in BicsObject,
        /// and RefreshVariantsCollection swaps the value for the matching entry of the rebuilt
        /// list.
        /// </summary>
        public DropDownEntry SelectedVariant { get; set; }

        public string VariantName
        {
            get { return _variantName; }
            set { Set(ref _variantName, value); }
        }

        /// <summary>
        /// Starts as the generic title. FillVariablesCollection replaces it with a title naming the
        /// data provider when all variables belong to one provider.
        /// </summary>
        public string DialogTitle { get; private set; }
        public string OkButton { get; }
        public string CancelButton { get; }
        public string ValueHelpImage { get; }
        public string ValueHelpTooltip { get; }
        public string SelectorImage { get; }
        public string SelectorTooltip { get; }
        public string RangeSelectorTooltip { get; }
        public string AddImage { get; }
        public string AddTooltip { get; }
        public string SplitButtonTooltip { get; }
        public string DeleteImage { get; }
        public string DeleteTooltip { get; }
        public string ShowVariableImage { get; }
        public string HideVariableImage { get; }
        public string DisabledVariableImage { get; }
        public string ShowVariableTooltip { get; }
        public string HideVariableTooltip { get; }
        public string SummaryHeader { get; }
        public string ValuesHeader { get; }
        public string VariantModeImage { get; private set; }

        public bool VariantDefaultText
        {
            get { return _variantDefaultText; }
            set { Set(ref _variantDefaultText, value); }
        }

        public string VariantLabel { get; }
        public string VariantLabelTooltip { get; private set; }
        public string VariantSaveImage { get; }
        public string VariantSaveTooltip { get; }
        public string VariantManagerImage { get; }
        public Visibility VariantsVisible { get; }
        public bool VariantsEnabled { get; private set; }
        public string VariantManagerTooltip { get; }
        public string ClearAll { get; }

        /// <summary>
        /// The setter raises no change notification. Only the focus commands and the context-menu
        /// handler read and write this value.
        /// </summary>
        public bool HierarchyDropDownHasFocus
        {
            get { return _hierarchyDropDownHasFocus; }
            set { _hierarchyDropDownHasFocus = value; }
        }

        public bool ShowGroupingHeaders
        {
            get { return _showGroupingHeaders; }
            set { Set(ref _showGroupingHeaders, value); }
        }

        public string SummarySearchText
        {
            get { return _summarySearchText; }
            set
            {
                // Set returns false when the value did not change, so the filter below runs only
                // on an actual change.
                if (!Set(ref _summarySearchText, value))
                {
                    return;
                }

                if (string.IsNullOrEmpty(_summarySearchText))
                {
                    // With empty search text every variable shows in the summary and an existing
                    // selection is kept. The first variable is selected only when none is
                    // selected.
                    bool isSelectedInSummary = false;
                    foreach (Variable variable in VariableCollection)
                    {
                        variable.VisibleInSummary = true;
                        if (variable.IsSelected)
                        {
                            isSelectedInSummary = true;
                        }
                    }

                    if (VariableCollection.Count > 0 && !isSelectedInSummary)
                    {
                        VariableCollection[0].IsSelected = true;
                    }
                }
                else
                {
                    // Case-insensitive substring match on display name or technical name. Example:
                    // 'reg' matches 'Region' and a technical name 'VAR_REG'. The first match is
                    // selected, non-matches are hidden and deselected, and later matches keep
                    // their previous selection state.
                    string searchText = _summarySearchText.ToLowerInvariant();
                    bool firstMatch = true;
                    foreach (Variable variable in VariableCollection)
                    {
                        if (variable.Name.ToLowerInvariant().Contains(searchText) ||
                            variable.VariableTechnicalName.ToLowerInvariant().Contains(searchText))
                        {
                            variable.VisibleInSummary = true;
                            if (firstMatch)
                            {
                                variable.IsSelected = true;
                                firstMatch = false;
                            }
                        }
                        else
                        {
                            variable.VisibleInSummary = false;
                            variable.IsSelected = false;
                        }
                    }
                }
            }
        }

        public string SummarySearchWatermarkText
        {
            get { return _summarySearchWatermarkText; }
            set { Set(ref _summarySearchWatermarkText, value); }
        }

        public bool ShowDeveloperControls
        {
            // True when switched on through the private setter or when the ShowDevTools setting is
            // on. The setting's change event raises the notification for this property.
            get { return _showDeveloperControls || _devConfig.ShowDevTools.Value; }
            private set { Set(ref _showDeveloperControls, value); }
        }

        public bool ShowSearchTextBox
        {
            get { return true; }
        }

        public bool ShowClearAll
        {
            get { return true; }
        }

        #endregion // Properties

        #region CTor

        /// <summary>
        /// Requires a variable container and developer settings. dataProvider may be null, and then
        /// the dialog covers every data provider of the container.
        /// </summary>
        public PromptsViewModel(CrVariableContainer variableContainer, ICrDataProvider dataProvider,
            DevOnlyConfiguration devConfig)
        {
            _variableContainer = variableContainer ?? throw new ArgumentNullException(nameof(variableContainer));
            _devConfig = devConfig ?? throw new ArgumentNullException(nameof(devConfig));
            // Throws here if the active application is not a ModelApplicationBase.
            _variantsManager = ((ModelApplicationBase)CnSession.Instance.ActiveApplication).VariantsManager;

            DialogTitle = CoLanguageOptions.GetLocalizedText("lbl.Prompt.DialogTitle", "Prompts");

            ShowVariableImage = "PromptsDialog_Hide_prompts";
            HideVariableImage = "PromptsDialog_Show_prompts";
            DisabledVariableImage = "PromptsDialog_Pin_unfilled";
            ValueHelpImage = "Selector.valueHelp";
            ValueHelpTooltip = CoLanguageOptions.GetLocalizedText("ttp.prompts.f4", "Show Value Help");

            SelectorImage = "Selector_Filter";
            SelectorTooltip = CoLanguageOptions.GetLocalizedText("mni.Prompt.Selector",
                "Add Lines Using Filter By Member");
            RangeSelectorTooltip = CoLanguageOptions.GetLocalizedText("mni.Prompt.RangeSelector",
                "Add Lines Using Filter By Range");
            SplitButtonTooltip = CoLanguageOptions.GetLocalizedText("mni.Prompt.AddLine", "Add Line");

            AddImage = "PromptsDialog_Add";
            AddTooltip = CoLanguageOptions.GetLocalizedText("mni.Prompt.AddLine", "Add Line");

            DeleteImage = "PromptsDialog_Delete";
            DeleteTooltip = CoLanguageOptions.GetLocalizedText("ttp.prompts.del", "Delete Line");

            OkButton = CoLanguageOptions.GetLocalizedText("btn.Ok", "Ok");
            CancelButton = CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");

            ShowVariableTooltip = CoLanguageOptions.GetLocalizedText("ttp.prompts.show", "Show Variable");
            HideVariableTooltip = CoLanguageOptions.GetLocalizedText("ttp.prompts.hide", "Hide Variable");
            
            SummaryHeader = CoLanguageOptions.GetLocalizedText("lbl.Prompt.Summary", "Prompt Summary");
            ValuesHeader = CoLanguageOptions.GetLocalizedText("lbl.Prompt.SpecifyVaules", "Specify Value for Prompts");
            ClearAll = CoLanguageOptions.GetLocalizedText("lbl.Prompt.ClearAll", "Clear All");

            VariantModeImage = "DataSource_Excel_workbook";
            VariantLabel = CoLanguageOptions.GetLocalizedText("lbl.VariantsHeader.UseVar", "Use Variant");
            VariantSaveImage = "PromptsDialog_Save";
            VariantManagerImage = "PromptsDialog_Variants";
            VariantSaveTooltip = CoLanguageOptions.GetLocalizedText("ttp.VariantsHeader.Save", "Save Variant");
            VariantManagerTooltip = CoLanguageOptions.GetLocalizedText("ttp.VariantsHeader.Manager",
                "Show Variants Settings");
            // Placeholder text for the variant box; ResetVariantDefaultText and the save and enter
            // checks compare VariantName with it.
            _variantsComboBoxDefaultText = CoLanguageOptions.GetLocalizedText("msg.VariantsHeader.DefaultText",
                "Select a variant or enter a new name and press save button to create a user variant");

            SummarySearchWatermarkText = CoLanguageOptions.GetLocalizedText("msg.prompts.SearchVarWatermark",
                "Search variables...");

            // Order matters. The action list must exist before the variables are filled, because
            // FillVariablesCollection ends with UpdateActionCheckmarks, which does nothing while
            // the list is missing or has fewer than three entries.
            FillActionList();
            // Variants are set up before the variables. For a read-only system
            // FillVariantsCollection returns at once and variants stay disabled.
            FillVariantsCollection(dataProvider);
            FillVariablesCollection(dataProvider);
            // Dependencies are built last. They are only read later by the value-change, hierarchy
            // and variant-apply commands.
            FillVariablesDependencies(dataProvider);
            // -1 means no display action is selected.
            SelectedAction = -1;

            // The trace service initialises its command infrastructure here, before the dialog is
            // shown.
            SetTraceableDialogService(new CnTraceableDialogService(this));
            RegisterEventHandlers();

            // Shows any messages collected while building the dialog and then clears them, the
            // same show-then-clear pattern used after most operations in this class.
            CnSession.Instance.MessageUi.Show();
            CnSession.Instance.MessageUi.ClearMessages();
        }

        private void RegisterEventHandlers()
        {
            // Weak subscription, so the settings object does not keep this view model alive.
            // UnregisterEventHandlers, called from Dispose, removes it again.
            WeakEventManager<ITypedSetting<bool>, ValueChangedEventArgs<bool>>.AddHandler(
                _devConfig.ShowDevTools, "ValueChanged", ShowDevToolsSettingValueChanged);
        }

        private void UnregisterEventHandlers()
        {
            WeakEventManager<ITypedSetting<bool>, ValueChangedEventArgs<bool>>.RemoveHandler(
                _devConfig.ShowDevTools, "ValueChanged", ShowDevToolsSettingValueChanged);
        }

        private void ShowDevToolsSettingValueChanged(object sender, ValueChangedEventArgs<bool> eventArgs)
        {
            // Only re-raises the notification, because ShowDeveloperControls reads the setting on
            // every get.
            RaisePropertyChanged("ShowDeveloperControls");
        }

        /// <summary>
        /// The Conditional attribute removes every call to this method from builds compiled without
        /// the DEBUG symbol.
        /// </summary>
        [Conditional("DEBUG")]
        private void EnableDebugBuildControls()
        {
            ShowDeveloperControls = true;
        }


        /// <summary>
        /// Builds the Display actions in fixed positions. Index 3 is a null separator, and index 4
        /// is the technical-name toggle, whose check mark starts from the current key and text
        /// display mode.
        /// </summary>
        private void FillActionList()
        {
            ActionList = new List<PromptAction>();
            PromptAction action = new PromptAction { Text = CoLanguageOptions.GetLocalizedText("cmb.Prompt.HideAll", "Hide all") };
            ActionList.Add(action); // Hide all

            action = new PromptAction { Text = CoLanguageOptions.GetLocalizedText("cmb.Prompt.ShowAll", "Show all") };
            ActionList.Add(action); // Show All

            action = new PromptAction { Text = CoLanguageOptions.GetLocalizedText("cmb.Prompt.HideOptional", "Hide optional prompts") };
            ActionList.Add(action); // Hide Optional

            ActionList.Add(null); // Separator

            action = new PromptAction { Text = CoLanguageOptions.GetLocalizedText("cmb.Prompt.TechnicalNames", "Display Technical Names"), CheckMark = TechnicalNameEnabled() };
            ActionList.Add(action); // Display Technical Names

            ActionSelectedItemText = CoLanguageOptions.GetLocalizedText("mnh.selector.Display", "Display");
        }

        private void ToggleTechnicalName()
        {
            // Switches the static display mode between text only and text with key. Because the
            // mode is static on CrVariable, the change also applies outside this dialog.
            CrVariable.CurrentKeyTextDisplay = TechnicalNameEnabled()
                ? CoeKeyTextDisplay.Text
                : CoeKeyTextDisplay.TextKey;

            // Rebuilds the variant list and every variable's name and value text, so the new mode
            // shows everywhere in the dialog.
            RefreshVariantsCollection();

            foreach (Variable variable in VariableCollection)
            {
                variable.UpdateNameAndValue();
            }
        }

        private bool TechnicalNameEnabled()
        {
            // True when the display mode includes the key, either as text with key or as key only.
            return CrVariable.CurrentKeyTextDisplay == CoeKeyTextDisplay.TextKey ||
                   CrVariable.CurrentKeyTextDisplay == CoeKeyTextDisplay.TextKey ||
                   CrVariable.CurrentKeyTextDisplay == CoeKeyTextDisplay.Key;
        }

        /// <summary>
        /// Builds one view model per input-enabled variable of the five supported types. In the
        /// same pass it works out whether all variables share one data provider, which decides the
        /// dialog title and whether grouping headers are shown.
        /// </summary>
        private void FillVariablesCollection(ICrDataProvider dataProvider)
        {
            // Property read from the application with a default of false, then passed to each
            // characteristic member view model.
            bool allowInvalidValues = _variableContainer.BicsApplication.getProperties()
                .getBooleanValue(ApplicationProperties.PROPERTY_ALLOW_INVALID_VARIABLE_VALUES, false);

            bool uniqueDataProvider = true;
            string dataProviderDialogTitle = string.Empty;
            ICrDataProvider previousDataProvider = null;

            foreach (CrVariable crVariable in _variableContainer.GetVariables(dataProvider))
            {
                IProcessorVariable bicsVariable = crVariable.Variable;

                if (bicsVariable.isInputEnabled())
                {
                    VariableType variableType = bicsVariable.getVariableType();

                    // Only these five variable types are shown. Other input-enabled types are
                    // skipped, though their data provider is still tracked below.
                    if ((variableType == dramevel.ip.bi.bics.dataaccess.@base.constants.Variable.Type.INFO_OBJECT_MEMBER) ||
                        (variableType == VariableType.TEXT) ||
                        (variableType == VariableType.INTEGER) ||
                        (variableType == VariableType.DOUBLE) ||
                        (variableType == VariableType.OBJECT))
                    {
                        Variable viewModelVariable = null;

                        // Characteristic member variables get a view model by selection kind:
                        // range, interval, or multi/single input. Multi-component variables and
                        // single or hierarchy node variables share VariableMultiSingleInput.
                        if (crVariable.IsCharacteristicMemberVariable)
                        {
                            if (crVariable.IsRange)
                            {
                                viewModelVariable = new VariableRange(crVariable, allowInvalidValues);
                            }
                            else if (crVariable.IsInterval)
                            {
                                viewModelVariable = new VariableInterval(crVariable, allowInvalidValues);
                            }
                            else if (crVariable.IsMultiComponent)
                            {
                                viewModelVariable = new VariableMultiSingleInput(crVariable, allowInvalidValues);
                            }
                            else if (crVariable.IsSingle || crVariable.IsHierNode)
                            {
                                viewModelVariable = new VariableMultiSingleInput(crVariable, allowInvalidValues);
                            }
                        }
                        else if (crVariable.IsHierarchyObject)
                        {
                            viewModelVariable = new VariableHierarchyObject(crVariable);
                        }
                        else // Formula
                        {
                            // Any variable that is neither a characteristic member nor a hierarchy
                            // object is treated as a formula variable.
                            viewModelVariable = new VariableFormula(crVariable);
                        }

                        VariableCollection.Add(viewModelVariable);
                    }
                }

                // With a given data provider, uniqueness holds while each variable's provider is
                // the same instance as the previous one. The title uses the description of the
                // last non-null provider. Example: two variables both from provider 'Sales' give
                // the title 'Prompts for Sales'.
                if (dataProvider != null) // Single Runtime
                {
                    if (previousDataProvider != null && !ReferenceEquals(previousDataProvider, crVariable.DataProvider))
                    {
                        uniqueDataProvider = false;
                    }

                    previousDataProvider = crVariable.DataProvider;
                    if (previousDataProvider != null)
                    {
                        dataProviderDialogTitle = previousDataProvider.DisplayDescription;
                    }
                }
                else if (!_variableContainer.MergedRuntime)
                {
                    // Without a data provider the dialog spans providers. Unless the container
                    // runs merged, the variables count as coming from several providers.
                    uniqueDataProvider = false; // Multiple DataProviders
                }
            }

            // Hides the trailing separator after the last visible variable of each group.
            ShowSeparatorOfLastVisibleVariable(false);
            UpdateActionCheckmarks();

            if (uniqueDataProvider && !string.IsNullOrEmpty(dataProviderDialogTitle))
            {
                DialogTitle = CoLanguageOptions.GetLocalizedText("lbl.Prompt.DialogTitlePrefix",
                    "Prompts for") + " " + dataProviderDialogTitle;
            }

            // Grouping headers appear only when variables come from several providers that are
            // shown separately, that is, not in merged runtime.
            ShowGroupingHeaders = !uniqueDataProvider && !_variableContainer.MergedRuntime;
        }

        /// <summary>
        /// Sets the variant context for this dialog, refreshes it and fills the drop-down. On a
        /// read-only system nothing happens: VariantsEnabled stays false and the mode image keeps
        /// its constructor value.
        /// </summary>
        private void FillVariantsCollection(ICrDataProvider dataProvider)
        {
            if (dataProvider != null && dataProvider.DataSourceInfo.SystemInfo.IsReadOnly)
            {
                return;
            }

            SetVariantsManagerContext(dataProvider);
            bool fillVariantsCollection = true;

            if (_variantsManager != null)
            {
                // When variants are not supported, the manager's status message appears in the
                // variant box instead of the placeholder. RefreshVariantsCollection below then
                // returns without adding entries.
                _variantsManager.RefreshVariantsContext();

                if (!_variantsManager.AreVariantsSupported)
                {
                    VariantName = _variantsManager.StatusMessage;
                    fillVariantsCollection = false;
                }
            }

            if (fillVariantsCollection)
            {
                SetVariantDefaultText();
            }

            if (_variantsManager != null)
            {
                // The mode image shows where variants are stored: in the data provider, or in the
                // host document, with a workbook image for one host type and a presentation image
                // otherwise.
                switch (_variantsManager.VariantsWorkingMode)
                {
                    case CrVariantMode.Dataprovider:
                        VariantModeImage = "DataSource_Cube";
                        break;
                    case CrVariantMode.Document:
                        VariantModeImage = CnSession.Instance.OfficeApplication.ApplicationType ==
                                           CrConstants.CreMSOfficeApplication.MSExcel
                            ? "DataSource_Excel_workbook"
                            : "DataSource_Powerpoint_presentation";
                        break;
                }

                // Only switches on the working mode; any other mode leaves the tooltip empty.
                SetVariantTypeTooltips();
            }

            RefreshVariantsCollection();

            // Variants stay disabled when there is no manager or the manager reports them as
            // unsupported.
            VariantsEnabled = _variantsManager != null && _variantsManager.AreVariantsSupported;
        }

        private void SetVariantDefaultText()
        {
            VariantDefaultText = true;
            VariantName = _variantsComboBoxDefaultText;
        }

        private void SetVariantTypeTooltips()
        {
            string variantLabelTtp = string.Empty;

            switch (_variantsManager.VariantsWorkingMode)
            {
                case CrVariantMode.Dataprovider:
                    variantLabelTtp = CoLanguageOptions.GetLocalizedText("ttp.variants.ds", "Data Source Variant");
                    break;
                case CrVariantMode.Document:
                    variantLabelTtp = CoLanguageOptions.GetLocalizedText("ttp.variants.wb", "Workbook Variant");
                    break;
            }

            VariantLabelTooltip = variantLabelTtp;
        }

        private void SetVariantsManagerContext(ICrDataProvider iDataProvider)
        {
            // With merged variables, one document-level context with no provider covers
            // everything. Otherwise a given provider selects provider mode and null selects
            // document mode.
            if (_variableContainer.MergeVariables.BoolValue) // Merged variables shown in single prompt dialog
            {
                _variantsManager.SetVariantContext(CrVariantMode.Document, null);
                return;
            }

            _variantsManager.SetVariantContext(
                iDataProvider != null ? CrVariantMode.Dataprovider : CrVariantMode.Document, iDataProvider);
        }

        /// <summary>
        /// Restores pin states saved by GetPromptsVisibility, matching on the variable key text and
        /// the data provider key string. Null input leaves every state unchanged.
        /// </summary>
        public void SetPromptsVisibility(List<PromptVisibilityState> iVisibilityStates)
        {
            if (iVisibilityStates == null)
            {
                return;
            }

            foreach (Variable variable in VariableCollection)
            {
                // Uses the same key format as GetPromptsVisibility, so saved states round-trip.
                string varName = CrBicsTextHelper.GetText(CoeKeyTextDisplay.Key, variable.CrVariable.BicsVariable, true);

                string varDataProvider = null;
                if (variable.CrVariable.DataProvider != null)
                {
                    varDataProvider = variable.CrVariable.DataProvider.Key.StringValue;
                }

                PromptVisibilityState visibilityState = iVisibilityStates.FirstOrDefault(x => x.Variable == varName
                                                                                    && x.DataProvider == varDataProvider);

                // A state with a null Variable counts as no saved entry, and the variable keeps
                // its current visibility. Pin buttons are refreshed either way.
                if (visibilityState.Variable != null)
                {
                    variable.Visibility = visibilityState.Visibility; // Pinned when visible, unpinned when not visible
                    variable.ShowSeparator = visibilityState.Visibility;
                }

                variable.UpdatePinButtons();
            }

            ShowSeparatorOfLastVisibleVariable(false);
            UpdateActionCheckmarks();
        }

        private void CleanVariables()
        {
            foreach (Variable variable in VariableCollection)
            {
                variable.Clean();
            }
        }

        private void ResetVariables()
        {
            foreach (Variable variable in VariableCollection)
            {
                variable.Reset();
            }
        }

        private void ResetVariantDefaultText()
        {
            // Removes the placeholder so the user can type. A real name already in the box is left
            // as it is.
            VariantDefaultText = false;
            if (VariantName == _variantsComboBoxDefaultText)
            {
                VariantName = string.Empty;
            }
        }

        /// <summary>
        /// Captures each variable's visibility keyed by variable key text and, when the variable
        /// has one, its data provider key. Variables without a provider get a null DataProvider.
        /// </summary>
        public List<PromptVisibilityState> GetPromptsVisibility()
        {
            List<PromptVisibilityState> promptVisibilityStates = new List<PromptVisibilityState>();

            foreach (Variable variable in VariableCollection)
            {
                PromptVisibilityState promptVisibilityState = new PromptVisibilityState();
                promptVisibilityState.Variable =
                    CrBicsTextHelper.GetText(CoeKeyTextDisplay.Key, variable.CrVariable.BicsVariable, true);
                if (variable.CrVariable.DataProvider != null)
                {
                    promptVisibilityState.DataProvider = variable.CrVariable.DataProvider.Key.StringValue;
                }

                promptVisibilityState.Visibility = variable.Visibility;

                promptVisibilityStates.Add(promptVisibilityState);
            }

            return promptVisibilityStates;
        }

        #endregion // CTor

        #region Methods

        /// <summary>
        /// Opens value help for one line of a characteristic member variable inside a callback
        /// bracket. Null and other variable kinds return at once. The container's values are
        /// checked with CheckValues(true) before the value help command runs.
        /// </summary>
        public void LaunchSelectorWithLocalContext(VariableSingleComponent variableSingleComponent)
        {
            if (variableSingleComponent == null)
            {
                return;
            }

            if (!variableSingleComponent.Variable.CrVariable.IsCharacteristicMemberVariable)
            {
                return;
            }

            try
            {
                // CallbackStart is paired with CallbackEnd in the finally block, so the bracket
                // closes even when an exception is caught.
                CnSession.Instance.CallbackStart();

                bool resultCheckValues = _variableContainer.CheckValues(true);

                // When configured, the selection state is read again. If the variable's displayed
                // name and value changed as a result, the component list is replaced with the
                // current selection state.
                if (VariableConfiguration.Instance.UpdateVariableComponentListIfSelectionStateHasChanged.Value)
                {
                    variableSingleComponent.Variable.Characteristic.Characteristic.getSelectionState();
                    string variableNameAndValue = variableSingleComponent.Variable.NameAndValue;

                    variableSingleComponent.Variable.UpdateNameAndValue();

                    if (variableSingleComponent.Variable.NameAndValue != variableNameAndValue)
                    {
                        // Update List
                        variableSingleComponent.ComponentList.clear();
                        variableSingleComponent.ComponentList.getComponents()
                            .addAll(variableSingleComponent.Variable.Characteristic.Characteristic.getSelectionState());
                    }
                }

                CnCommandShowValueHelp cmdCloneValueHelp = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showValueHelp") as CnCommandShowValueHelp;
                if (ControlCommandProcessor != null)
                {
                    // After a failed check, a hierarchy node variable opens value help with empty
                    // input and ClearComponentListForSelector set to true. Every other case passes
                    // the current value and sets the flag to false.
                    if (!resultCheckValues && variableSingleComponent.Variable.CrVariable.IsHierarchyNodeVariable)
                    {
                        cmdCloneValueHelp.InputText = "";
                        variableSingleComponent.ClearComponentListForSelector = true;
                    }
                    else
                    {
                        cmdCloneValueHelp.InputText = variableSingleComponent.GetValue();
                        variableSingleComponent.ClearComponentListForSelector = false;
                    }

                    // The component itself is the context provider, and ProcessingFinishedHandler
                    // calls Update on it after a successful run.
                    cmdCloneValueHelp.ContextProviderTag = variableSingleComponent.ContextTag;
                    cmdCloneValueHelp.ContextProvider = variableSingleComponent;
                    cmdCloneValueHelp.TechnicalName = variableSingleComponent.VariableTechnicalName;
                    ControlCommandProcessor.DoExecuteCommand(cmdCloneValueHelp);
                    UpdateActionCheckmarks();
                }
            }
            catch (Exception exception)
            {
                CnSession.Instance.Messenger.Add(
                    new CoMessengerConfig(CoeMessageType.Error, exception));
            }
            finally
            {
                CnSession.Instance.MessageUi.Show();
                CnSession.Instance.MessageUi.ClearMessages();
                CnSession.Instance.CallbackEnd("LaunchSelectorWithLocalContext");
            }
        }

        /// <summary>
        /// Clones the member selector command, points it at the variable as context and parents it
        /// to the dialog window. CommandContext.Views is replaced by an empty list before
        /// execution. The result is applied in ProcessingFinishedHandler, which calls Update on the
        /// variable.
        /// </summary>
        private void LaunchSelector(VariableCharacteristicMember variable)
        {
            CnCommandShowSelector cmdCloneShowSelector =
                ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showSelector") as
                CnCommandShowSelector;

            if (cmdCloneShowSelector != null && ControlCommandProcessor != null)
            {
                cmdCloneShowSelector.ContextProviderTag = variable.CrVariable.BicsVariable.getTechnicalName();
                cmdCloneShowSelector.ContextProvider = variable;
                cmdCloneShowSelector.TechnicalName = variable.VariableTechnicalName;
                System.Windows.Interop.WindowInteropHelper owner = new System.Windows.Interop.WindowInteropHelper(DialogWindow);
                cmdCloneShowSelector.ParentHwnd = owner.Handle;
                ControlCommandProcessor.CommandContext.Views = new List<ICoSelectable>();
                ControlCommandProcessor.DoExecuteCommand(cmdCloneShowSelector);
            }
        }

        /// <summary>
        /// Same flow as LaunchSelector, using the range selector command.
        /// </summary>
        private void LaunchRangeSelector(VariableCharacteristicMember variable)
        {
            if (ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showRangeSelector") is
                    CnCommandShowRangeSelector cmdCloneShowRangeSelector &&
                ControlCommandProcessor != null)
            {
                cmdCloneShowRangeSelector.ContextProviderTag = variable.CrVariable.BicsVariable.getTechnicalName();
                cmdCloneShowRangeSelector.ContextProvider = variable;
                cmdCloneShowRangeSelector.TechnicalName = variable.VariableTechnicalName;
                System.Windows.Interop.WindowInteropHelper owner = new System.Windows.Interop.WindowInteropHelper(DialogWindow);
                cmdCloneShowRangeSelector.ParentHwnd = owner.Handle;
                ControlCommandProcessor.CommandContext.Views = new List<ICoSelectable>();
                ControlCommandProcessor.DoExecuteCommand(cmdCloneShowRangeSelector);
            }
        }
        
        /// <summary>
        /// Refreshes every variable's status, scans the per-variable check results, then runs the
        /// container check and stores it in _checkValuesResult. Returns true only when both the
        /// scan flag and the container check are true; otherwise it logs a warning.
        /// </summary>
        private bool CheckAllVariables()
        {
            bool returnValue = false;

            foreach(Variable variable in VariableCollection)
            {
                variable.UpdateStatus();
            }

            bool resultMandatory = true;
            // Scans variables whose CheckValue is false. Each one sets the flag to false and
            // scanning continues, unless it is mandatory with empty input, which sets the flag to
            // true and ends the scan. Example: one optional variable with input 'X' that failed
            // its check makes the method return false whatever the container reports.
            foreach (Variable otherVariable in VariableCollection)
            {
                bool? checkValue = otherVariable.CrVariable.CheckValue;
                if (checkValue == false)
                {
                    if (otherVariable.Mandatory &&
                        string.IsNullOrEmpty(otherVariable.CrVariable.GetInputString()))
                    {
                        resultMandatory = true;
                        break;
                    }
                    resultMandatory = false;
                }
            }

            // Runs even when the scan already failed, so _checkValuesResult always holds the
            // latest container check.
            _checkValuesResult = _variableContainer.CheckValues();
            if (resultMandatory && _checkValuesResult)
            {
                returnValue = true;
            }
            else
            {
                CoLogger.Write("Variable Validation failed", CoLogger.Severity.Warning);
            }

            return returnValue;
        }

        /// <summary>
        /// Sets ShowSeparator on the last visible variable before each variable that starts a data
        /// provider group, and on the last visible variable overall. Example: A visible, B hidden,
        /// C starting a group and visible. A gets the value when C is reached, and C gets it at the
        /// end.
        /// </summary>
        private void ShowSeparatorOfLastVisibleVariable(bool show)
        {
            Variable lastVisibleVariable = null;
            foreach (Variable variable in VariableCollection)
            {
                if (variable.DataProviderVisibility && lastVisibleVariable != null)
                {
                    lastVisibleVariable.ShowSeparator = show;
                }

                if (variable.Visibility)
                {
                    lastVisibleVariable = variable;
                }
            }

            if (lastVisibleVariable != null)
            {
                lastVisibleVariable.ShowSeparator = show;
            }
        }

        /// <summary>
        /// Recomputes the Display check marks from current visibility. Hide all is checked when
        /// optional variables and passed mandatory variables are hidden while the other mandatory
        /// ones are visible. Show all is checked when everything is visible. Hide optional is
        /// checked when mandatory variables are visible and optional ones hidden.
        /// </summary>
        private void UpdateActionCheckmarks()
        {
            // The three visibility actions are needed. The technical-name mark at index 4 is set
            // only when that entry exists.
            if (ActionList == null || ActionList.Count < 3)
            {
                return;
            }

            bool allMandatoryVisible = true;
            bool allVisible = true;
            bool allNotMandatoryInvisible = true;

            foreach (Variable variable in VariableCollection)
            {
                if (variable.Mandatory)
                {
                    allNotMandatoryInvisible &= variable.Visibility;

                    // A mandatory variable may be hidden under Hide all only when its check result
                    // is true. A null or false result means it must stay visible.
                    if (variable.CrVariable.CheckValue.HasValue && variable.CrVariable.CheckValue.Value)
                    {
                        allMandatoryVisible = allMandatoryVisible && !variable.Visibility;
                    }
                    else
                    {
                        allMandatoryVisible = allMandatoryVisible && variable.Visibility;
                    }
                }
                else
                {
                    allNotMandatoryInvisible &= !variable.Visibility;
                    allMandatoryVisible = allMandatoryVisible && !variable.Visibility;
                }

                allVisible &= variable.Visibility;
            }

            ActionList[0].CheckMark = allMandatoryVisible;
            ActionList[1].CheckMark = allVisible;
            ActionList[2].CheckMark = allNotMandatoryInvisible;
            if (ActionList.Count >= 5)
            {
                ActionList[4].CheckMark = TechnicalNameEnabled();
            }
        }

        /// <summary>
        /// Rebuilds the variant drop-down and keeps the selection by technical name. The optional
        /// delegate runs after the list is cleared and before it is refilled, so changes it makes
        /// to the variants are picked up. Returns at once when there is no manager or variants are
        /// unsupported.
        /// </summary>
        private void RefreshVariantsCollection(VariantChangingActionDelegate actionDelegate = null)
        {
            if (_variantsManager == null || !_variantsManager.AreVariantsSupported)
            {
                return;
            }

            // The typed name and the selected variant's technical name are cached first, because
            // the steps below reset SelectedVariant.
            string variantNameCache = VariantName;
            string variantTechnicalNameCache = string.Empty;
            if (SelectedVariant != null)
            {
                variantTechnicalNameCache = ((CrVariant)SelectedVariant.BicsObject).TechnicalName;
            }

            VariantsKeyVisible = TechnicalNameEnabled();
            VariantCollection.Clear();
            SelectedVariant = null;

            if (actionDelegate != null)
            {
                actionDelegate();
            }

            // private variants
            List<CrVariant> userVariants = _variantsManager.GetUserVariants();
            // User variants come first, sorted by description with a culture-sensitive comparison.
            // A null separator follows only when both lists are non-empty, then the public
            // variants sorted the same way.
            userVariants?.Sort((s1, s2) => string.Compare(s1.Description, s2.Description));

            if (userVariants != null)
            {
                foreach (CrVariant userVariant in userVariants)
                {
                    DropDownEntry variantDropDownEntry = new DropDownEntry(userVariant.TechnicalName,
                        userVariant.Description, userVariant);

                    VariantCollection.Add(variantDropDownEntry);

                    // Reselects the entry with the cached technical name. If both lists contain
                    // that name, the public entry is assigned later and wins.
                    if (userVariant.TechnicalName == variantTechnicalNameCache)
                    {
                        SelectedVariant = variantDropDownEntry;
                    }
                }
            }

            // public variants
            List<CrVariant> publicVariants = _variantsManager.GetPublicVariants();
            if (userVariants?.Count > 0 &&
                publicVariants?.Count > 0)
            {
                VariantCollection.Add(null); // Separator
            }

            publicVariants?.Sort((s1, s2) => string.Compare(s1.Description, s2.Description));

            if (publicVariants != null)
            {
                foreach (CrVariant publicVariant in publicVariants)
                {
                    DropDownEntry variantDropDownEntry = new DropDownEntry(publicVariant.TechnicalName,
                        publicVariant.Description, publicVariant);

                    VariantCollection.Add(variantDropDownEntry);

                    if (publicVariant.TechnicalName == variantTechnicalNameCache)
                    {
                        SelectedVariant = variantDropDownEntry;
                    }
                }
            }

            // The name shown afterwards is the reselected variant's description. It is empty when
            // a variant was selected but no longer exists, for example after deletion in the
            // manager dialog. Otherwise the text typed before is kept.
            if (SelectedVariant != null)
            {
                VariantName = ((CrVariant) SelectedVariant.BicsObject).Description;
            }
            else if (SelectedVariant == null && !string.IsNullOrEmpty(variantTechnicalNameCache))
            {
                VariantName = string.Empty;
            }
            else
            {
                VariantName = variantNameCache;
            }
        }

        /// <summary>
        /// Saves the typed name as a public variant. When the trimmed name equals the selected
        /// variant's description, the user must confirm replacing it, with an information icon for
        /// a user variant and a warning for a global one. Yes saves over that variant's technical
        /// name and No cancels. Any other name is saved with no technical name set.
        /// </summary>
        private void ApproveVariantName()
        {
            bool resultChangeVariantName = true;

            CrCommandVariantSave cmdCloneVariantSave =
                ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.Variant.Save") as CrCommandVariantSave;

            if (cmdCloneVariantSave != null)
            {
                // Trimmed, so ' V1 ' matches an existing 'V1' in the comparison below.
                cmdCloneVariantSave.VariantDescription = VariantName.Trim();
                cmdCloneVariantSave.VariantType = CrVariantType.Public;

                if (((CrVariant) SelectedVariant?.BicsObject)?.Description == cmdCloneVariantSave.VariantDescription)
                {
                    string msgHeader = "";
                    string msgText = "";
                    WindowsForms.MessageBoxIcon resultMsgBoxIcon = WindowsForms.MessageBoxIcon.None;

                    if (((CrVariant) SelectedVariant?.BicsObject).UserVariant)
                    {
                        msgHeader = CoLanguageOptions.GetLocalizedText("enm.logSev.info", "Information");
                        msgText = CoLanguageOptions.GetLocalizedText("msg.variants.Exists",
                            "'{0}' already exists.\r\nDo you want to replace it?",
                            ((CrVariant) SelectedVariant?.BicsObject).Description);

                        resultMsgBoxIcon = WindowsForms.MessageBoxIcon.Asterisk;
                    }
                    else
                    {
                        msgHeader = CoLanguageOptions.GetLocalizedText("enm.logSev.warn", "Warning");
                        msgText = CoLanguageOptions.GetLocalizedText("msg.variants.SaveGlbl",
                            "'{0}' is a global Variant.\r\nDo you want to replace it?",
                            ((CrVariant) SelectedVariant?.BicsObject).Description);

                        resultMsgBoxIcon = WindowsForms.MessageBoxIcon.Exclamation;
                    }

                    if (WindowsForms.MessageBox.Show(msgText, msgHeader, WindowsForms.MessageBoxButtons.YesNo,
                            resultMsgBoxIcon) == WindowsForms.DialogResult.Yes)
                    {
                        cmdCloneVariantSave.VariantTechnicalName =
                            ((CrVariant) SelectedVariant?.BicsObject).TechnicalName;
                    }
                    else
                    {
                        resultChangeVariantName = false;
                    }
                }

                if (resultChangeVariantName)
                {
                    // The save result is handled in ProcessingFinishedHandler, which refreshes the
                    // list and reports success or failure.
                    ControlCommandProcessor.DoExecuteCommand(cmdCloneVariantSave);
                }
            }
        }

        /// <summary>
        /// Drops the call while another wrapped command is still running. The flag is cleared after
        /// the delegate returns.
        /// </summary>
        private void ExecuteCommand(ExecuteCommandDelegate commandDelegate)
        {
            if (_busy)
            {
                return;
            }

            _busy = true;
            commandDelegate();
            _busy = false;
        }

        private delegate void ExecuteCommandDelegate();

        private delegate void VariantChangingActionDelegate();

        /// <summary>
        /// Re-evaluates hierarchy node variables with a positive processing priority by clearing
        /// them and writing their values back. All values are captured first, and a full check runs
        /// when any exist. Then every captured variable is emptied and checked, and only afterwards
        /// is each saved string restored and checked in turn.
        /// </summary>
        private bool ReResolveDependentHierarchyNodeVariables()
        {
            IDictionary<Variable, string> hierarchyNodeVariablesWithValue = new Dictionary<Variable, string>();
            foreach (Variable variable in VariableCollection)
            {
                if (variable.CrVariable.IsHierarchyNodeVariable && variable.CrVariable.Variable.getProcessingPriority() > 0)
                {
                    hierarchyNodeVariablesWithValue.Add(variable, variable.InputString);
                }
            }

            bool resultValuesChanged = true;

            if (hierarchyNodeVariablesWithValue.Count > 0)
            {
                CheckAllVariables();
            }

            foreach (Variable variable in hierarchyNodeVariablesWithValue.Keys)
            {
                variable.CrVariable.Variable.setInputString(string.Empty);
                IVariable bicsVariable = variable.CrVariable.Variable;
                bicsVariable.checkValue();
            }
            foreach (KeyValuePair<Variable, string> keyValuePair in hierarchyNodeVariablesWithValue)
            {
                Variable variable = keyValuePair.Key;
                variable.CrVariable.Variable.setInputString(keyValuePair.Value);
                IVariable bicsVariable = variable.CrVariable.Variable;
                bicsVariable.checkValue();
            }

            return resultValuesChanged;
        }

        /// <summary>
        /// OK path: optional re-resolve of dependent hierarchy node variables, full check, verbose
        /// log of values, and message flush. A failed check keeps the dialog open. DialogResult is
        /// set to true before asking whether closing is allowed, and Closed is raised before the
        /// close command runs.
        /// </summary>
        public void OKHandler()
        {
            if (VariableConfiguration.Instance.ReResolveDependentHierarchyNodeVariables.Value && !ReResolveDependentHierarchyNodeVariables())
            {
                return;
            }
            bool resultCheckValues = CheckAllVariables();

            // The value list is built only when verbose logging is on, since GetAllVariableValues
            // walks every variable.
            if (resultCheckValues && CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("Closing prompt dialog; logging list of variables:\r\n" + GetAllVariableValues(),
                    CoLogger.Severity.Verbose);
            }

            CnSession.Instance.MessageUi.Show();
            CnSession.Instance.MessageUi.ClearMessages();

            if (!resultCheckValues)
            {
                return;
            }

            DialogResult = true;

            if (!CanExecuteCloseCommand())
            {
                return;
            }

            Closed?.Invoke(this, null);
            ExecuteCloseCommand();
        }

        public void CancelHandler()
        {
            // Closed is raised before DialogResult becomes false, so its handlers still read the
            // previous value.
            if (CanExecuteCloseCommand())
            {
                Closed?.Invoke(this, null);
                DialogResult = false;
                ExecuteCloseCommand();
            }
        }

        #endregion // Methods

        #region Commands

        #region Overridden Methods

        public override string CommandProcessorName => "VariablePrompting";

        /// <summary>
        /// Applies the results of commands finished by the processor. Successful selector and value
        /// help runs refresh their context view model and re-enable OK. A variant save updates the
        /// name, selection and list, then reports success or failure. A variant apply re-enables OK
        /// whatever its result.
        /// </summary>
        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            if (eventArgs.Command is CnCommandShowSelector && eventArgs.Command.ExecutionResult)
            {
                ((VariableCharacteristicMember) ((CnCommandShowSelector) eventArgs.Command).ContextProvider).Update();
                _checkValuesResult = true;
            }

            if (eventArgs.Command is CnCommandShowValueHelp && eventArgs.Command.ExecutionResult)
            {
                ((VariableSingleComponent) ((CnCommandShowValueHelp) eventArgs.Command).ContextProvider).Update();
                _checkValuesResult = true;
            }

            if (eventArgs.Command is CrCommandVariantSave)
            {
                CrCommandVariantSave cmdResultVariantSave = (CrCommandVariantSave) eventArgs.Command;
                if (cmdResultVariantSave.ExecutionResult)
                {
                    // The last-applied name and the box both get the saved description, so
                    // selecting that variant right afterwards does not apply it again. The new
                    // entry only carries the technical name until RefreshVariantsCollection swaps
                    // it for the list's own entry.
                    _lastAppliedVariant = VariantName = cmdResultVariantSave.SavedVariant.Description;
                    SelectedVariant = new DropDownEntry(cmdResultVariantSave.VariantTechnicalName,
                        cmdResultVariantSave.VariantDescription, cmdResultVariantSave.SavedVariant);
                    RefreshVariantsCollection();

                    CoMessengerConfig msg = new CoMessengerConfig(CoeMessageType.Success,
                        111009) { Var1 = cmdResultVariantSave.SavedVariant.Description };
                    CnSession.Instance.Messenger.Add(msg);
                }
                else
                {
                    CoMessengerConfig msg = new CoMessengerConfig(CoeMessageType.Error,
                        111010) { Var1 = cmdResultVariantSave.VariantDescription };
                    CnSession.Instance.Messenger.Add(msg);
                }

                CnSession.Instance.MessageUi.Show();
                CnSession.Instance.MessageUi.ClearMessages();
            }

            if (eventArgs.Command is CrCommandVariantApply)
            {
                _checkValuesResult = true;
            }
        }
        
        /// <summary>
        /// Left empty: this view model takes no action when commands or context are deserialized.
        /// </summary>
        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor,
            CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender,
            CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Registers the dialog's commands with the processor. Returns early when the list exists
        /// and the processor already knows every command by name. Otherwise the list is created
        /// once, added again, for example to a new processor, and that processor is remembered for
        /// Dispose.
        /// </summary>
        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            if ((_commands != null && _commands.Any())
                && _commands.Select(c => c.Name).All(commandProcessor.HasCommand))
            {
                return;
            }

            if (_commands == null)
            {
                _commands = new List<CoCommandBase>
                {
                    new CnCommandShowVariantManagerDialog(commandProcessor),
                    new CnCommandShowSelector(commandProcessor),
                    new CnCommandShowRangeSelector(commandProcessor),
                    new CnCommandShowValueHelp(commandProcessor),
                    new CrCommandVariantApply(commandProcessor),
                    new CrCommandVariantSave(commandProcessor),
                    new CommandExecuteVariableValueChanged(commandProcessor),
                    new CommandExecuteShowValueHelp(commandProcessor)
                };
            }

            commandProcessor.AddCommands(_commands);

            _commandProcessor = commandProcessor;
        }

        public override bool CreateCommandProcessor => true;

        #endregion // Overridden Methods

        /// <summary>
        /// Activate for next step execution in case of using dialog DoubleExecution Trace.
        /// </summary>
        public void ActivateForNextStepExecution()
        {
            _traceableDialogService.DoActivate();
        }

        public override bool CreateOwnUndoStack => true;

        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            _traceableDialogService = service;
            // InitializeCommandInfrastructure(true) is called on every service passed in,
            // including the one created by the constructor.
            _traceableDialogService.InitializeCommandInfrastructure(true);
        }

        #endregion

        #region Implementation of ISupportDialogResult

        public event EventHandler Closed;
        public bool? DialogResult { get; private set; }

        public void SetDialogResult(bool? iDialogResult)
        {
            DialogResult = iDialogResult;
        }

        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// Detaches the settings handler, then removes the commands from the processor inside a
        /// using block, so the trace service is disposed after the removal even if the removal
        /// throws. The list is copied before it is cleared, so the removal still gets the full set.
        /// </summary>
        public void Dispose()
        {
            UnregisterEventHandlers();
            CoCommandBase[] commands = _commands?.ToArray() ?? Array.Empty<CoCommandBase>();
            _commands?.Clear();
            using (_traceableDialogService)
            {
                _commandProcessor?.RemoveCommands(commands, true);
            }
        }

        #endregion

        #region Primitive Commands

        /// <summary>
        /// Each read of a command property creates a new RelayCommand around the same execute and
        /// can-execute methods.
        /// </summary>
        public ICommand ClearAllCommand => new RelayCommand(ExecuteClearAllCommand, CanExecuteClearAllCommand);

        private bool CanExecuteClearAllCommand()
        {
            return true;
        }

        private void ExecuteClearAllCommand()
        {
            ExecuteCommand(() =>
            {
                // Every variable is cleaned before any is reset, and the view is then asked to
                // focus the first variable.
                CleanVariables();
                ResetVariables();
                FocusFirstVariable?.Invoke(this, null);
            });
        }

        public ICommand VariantKeyEnterCommand => new RelayCommand(ExecuteVariantKeyEnterCommand, CanExecuteVariantKeyEnterCommand);

        private bool CanExecuteVariantKeyEnterCommand()
        {
            // Enter in the variant box needs a real name: not empty, not only whitespace, and not
            // the placeholder.
            return !string.IsNullOrEmpty(VariantName) &&
                   !string.IsNullOrEmpty(VariantName.Trim()) &&
                   VariantName != _variantsComboBoxDefaultText;
        }

        private void ExecuteVariantKeyEnterCommand()
        {
            // ApplyVariant acts only on SelectedVariant, so a typed name that matches no entry
            // changes nothing.
            ExecuteCommand(ApplyVariant);
        }

        public ICommand VariantSelectedCommand =>
            new RelayCommand(ExecuteVariantSelectedCommand, CanExecuteVariantSelectedCommand);

        private bool CanExecuteVariantSelectedCommand()
        {
            // Blocks re-applying the variant whose name is already in effect.
            return SelectedVariant != null && _lastAppliedVariant != VariantName;
        }

        private void ExecuteVariantSelectedCommand()
        {
            ExecuteCommand(() =>
            {
                ApplyVariant();
                FocusFirstVariable?.Invoke(this, null);
            });
        }

        /// <summary>
        /// Applies the selected variant with the apply command inside a user action that shows a
        /// wait cursor. On success every variable view model is reset from the container. On
        /// failure or any exception an error message is shown and the list is rebuilt.
        /// </summary>
        private void ApplyVariant()
        {
            new UserActionProcessor().DoUserAction(Impl, CoUseWaitCursorEnum.Yes, this);

            void Impl()
            {
                CrVariant variant = (CrVariant)SelectedVariant?.BicsObject;

                if (variant == null)
                {
                    return;
                }

                // Recorded before the command runs, so it keeps the name even when applying fails.
                _lastAppliedVariant = VariantName;
                CrCommandVariantApply cmdCloneVariantApply = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.Variant.Apply") as CrCommandVariantApply;

                if (cmdCloneVariantApply == null)
                {
                    return;
                }

                // RepeatApplyWhenBicsWarning is set only when compounded variables are
                // synchronised and at least one dependency helper reports compounded variables.
                if (VariableConfiguration.Instance.SynchronizeCompoundedVariables.Value &&
                    _variableDependencies.Any(keyValuePair => keyValuePair.Value.Compounded.Any()))
                {
                    cmdCloneVariantApply.RepeatApplyWhenBicsWarning = true;
                }

                cmdCloneVariantApply.VariableContainer = _variableContainer;
                cmdCloneVariantApply.Variant = variant;

                string variantDescription = variant.Description;
                bool isApplyVariantUnsuccessful = false;
                try
                {
                    ControlCommandProcessor.DoExecuteCommand(cmdCloneVariantApply);
                    if (cmdCloneVariantApply.ExecutionResult)
                    {
                        ResetVariables();
                    }
                    else
                    {
                        ShowErrorMsgCantBeApplied(variantDescription);
                        isApplyVariantUnsuccessful = true;
                    }
                }
                catch (Exception) //Can be any exception while changing variant\variable value 
                {
                    ShowErrorMsgCantBeApplied(variantDescription);
                    isApplyVariantUnsuccessful = true;
                }

                if (isApplyVariantUnsuccessful)
                {
                    RefreshVariantsCollection();
                }
            }
        }

        private void ShowErrorMsgCantBeApplied(string iVariantDescription)
        {
            // Error message carrying the variant description, shown and cleared at once.
            CoMessengerConfig msg =
                new CoMessengerConfig(CoeMessageType.Error, 111011) { Var1 = iVariantDescription };
            CnSession.Instance.Messenger.Add(msg);
            CnSession.Instance.MessageUi.Show();
            CnSession.Instance.MessageUi.ClearMessages();
        }

		/// <summary>
		/// Builds dependency helpers only when flat hierarchy presentation or compounded-variable
		/// synchronisation is enabled. Merged runtime gets one helper over all providers under the
		/// empty key. A given provider gets one under its key. Otherwise every provider whose
		/// instantiation did not fail gets its own helper.
		/// </summary>
		private void FillVariablesDependencies(ICrDataProvider dataProvider)
		{
			if (!CrHierarchyNodeVariableHelper.AllowFlatPresentation()
                && !VariableConfiguration.Instance.SynchronizeCompoundedVariables.Value)
			{
				return;
			}

			if (_variableContainer.MergedRuntime)
			{
				_variableDependencies.Add(string.Empty,
                    new CrVariableDependency(_variableContainer.ModelApplication.DataProviderManager));
				return;
			}

			if (dataProvider != null)
			{
				_variableDependencies.Add(dataProvider.Key.StringValue, new CrVariableDependency(dataProvider));
			}
			else
			{
				foreach (ICrDataProvider anyDataProvider in _variableContainer.ModelApplication.DataProviderManager)
				{
					if (!anyDataProvider.InstantiationFailed)
					{
						_variableDependencies.Add(anyDataProvider.Key.StringValue, new CrVariableDependency(anyDataProvider));
					}
				}
			}
		}

        private CrVariableDependency GetVariableDependency(Variable variable)
        {
            // The key mirrors FillVariablesDependencies: the empty string in merged runtime,
            // otherwise the variable's provider key. Returns null when no helper was created for
            // that key.
            string key = _variableContainer.MergedRuntime ? string.Empty : variable.DataProviderKey;
            _variableDependencies.TryGetValue(key, out CrVariableDependency dependency);
            return dependency;
        }

        /// <summary>
        /// Maps dependent technical names to the UI variables of the same provider, skipping
        /// unknown names and duplicates. Returns an empty list when there are no dependencies.
        /// </summary>
        private List<Variable> GetDependentVariables(Variable variable)
        {
            List<Variable> dependents = new List<Variable>();

            List<string> dependentNames = GetVariableDependency(variable)?.GetDependents(variable.VariableTechnicalName);
            if (dependentNames == null)
            {
                return dependents;
            }

            foreach (string dependentName in dependentNames)
            {
                Variable dependent = GetUiVariable(variable.DataProviderKey, dependentName);
                if (dependent != null && !dependents.Contains(dependent))
                {
                    dependents.Add(dependent);
                }
            }

            return dependents;
        }

        /// <summary>
        /// Lazy index of UI variables by 'providerKey/name', built once from VariableCollection.
        /// </summary>
        private Dictionary<string, Variable> _variableDictionary;

        private Variable GetUiVariable(string dataProviderKey, string variableName)
        {
            SetupVariablesDictionary();

            _variableDictionary.TryGetValue(GetVariableKey(dataProviderKey, variableName), out Variable dependent);
            return dependent;
        }
        private string GetVariableKey(string dataProviderKey, string variableName)
        {
            // Example: provider key 'DP_1' and variable 'VAR_A' give 'DP_1/VAR_A'.
            return dataProviderKey + "/" + variableName;
        }

        private void SetupVariablesDictionary()
        {
            if (_variableDictionary != null)
            {
                return;
            }

            _variableDictionary = new Dictionary<string, Variable>();
            foreach (Variable variable in VariableCollection)
            {
                // Keyed by the CrVariable text. Two variables with the same key under one provider
                // make Dictionary.Add throw.
                string variableKey = GetVariableKey(variable.DataProviderKey, variable.CrVariable.GetText());
                _variableDictionary.Add(variableKey, variable);
            }
        }


        /// <summary>
        /// Bound to the variant drop-down; running it removes the placeholder text.
        /// </summary>
        public ICommand VariantResetDefaultTextCommand => new RelayCommand(ExecuteVariantDropDownOpenedCommand, CanExecuteVariantDropDownOpenedCommand);

        private bool CanExecuteVariantDropDownOpenedCommand()
        {
            return true;
        }

        private void ExecuteVariantDropDownOpenedCommand()
        {
            ExecuteCommand(ResetVariantDefaultText);
        }


        public ICommand VariantSaveCommand => new RelayCommand(ExecuteSaveVariantCommand, CanExecuteSaveVariantCommand);

        private bool CanExecuteSaveVariantCommand()
        {
            return !string.IsNullOrEmpty(VariantName) && !string.IsNullOrEmpty(VariantName.Trim()) &&
                   VariantName != _variantsComboBoxDefaultText;
        }

        private void ExecuteSaveVariantCommand()
        {
            // Wrapped in a user action with a wait cursor; ApproveVariantName may show a
            // confirmation box before saving.
            ExecuteCommand(() =>
            {
                new UserActionProcessor().DoUserAction(ApproveVariantName, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand VariantManagerCommand =>
            new RelayCommand(ExecuteVariantManagerCommand, CanExecuteVariantManagerCommand);

        private bool CanExecuteVariantManagerCommand()
        {
            return true;
        }

        /// <summary>
        /// Clears the placeholder, then runs the variant manager dialog command inside
        /// RefreshVariantsCollection's delegate. The drop-down is therefore rebuilt from the
        /// manager's state after that command returns.
        /// </summary>
        private void ExecuteVariantManagerCommand()
        {
            ExecuteCommand(() =>
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    ResetVariantDefaultText();
                    RefreshVariantsCollection(() =>
                    {
                        CnCommandShowVariantManagerDialog cmdCloneShowVariantManagerDlg =
                            (CnCommandShowVariantManagerDialog)ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.et.excel.cmd.showVariantMangerDialog");
                        cmdCloneShowVariantManagerDlg.VariantsManager = _variantsManager;
                        ControlCommandProcessor.DoExecuteCommand(cmdCloneShowVariantManagerDlg);
                    });
                }, CoUseWaitCursorEnum.No, this);
            });
        }


        public ICommand ActionChangedCommand => new RelayCommand(ExecuteActionChangedCommand, CanExecuteActionChangedCommand);

        private bool CanExecuteActionChangedCommand()
        {
            return true;
        }

        private void ExecuteActionChangedCommand()
        {
            ExecuteCommand(() =>
            {
                // The last entry toggles technical names, and other indices set visibility per
                // variable. Show all (1) makes every variable visible. Otherwise optional
                // variables are hidden and mandatory ones stay visible, except that Hide all (0)
                // also hides mandatory variables whose check result is true.
                if (SelectedAction == ActionList.Count - 1) // Technical Names
                {
                    ToggleTechnicalName();
                }
                else
                {
                    foreach (Variable variable in VariableCollection)
                    {
                        bool visibility = false;
                        if (SelectedAction == 1) // Show All
                        {
                            visibility = true;
                        }
                        else if (variable.Mandatory)
                        {
                            visibility = true;
                            if (SelectedAction == 0) // Hide all
                            {
                                if (variable.CrVariable.CheckValue.HasValue)
                                {
                                    if (variable.CrVariable.CheckValue.Value)
                                    {
                                        visibility = false;
                                    }
                                }
                            }
                        }

                        variable.Visibility = visibility;
                        variable.UpdatePinButtons();

                        variable.ShowSeparator = visibility;
                    }
                }

                // Resets to no selection, then recomputes separators and check marks for the new
                // visibility.
                SelectedAction = -1; // reset selection to default value
                ShowSeparatorOfLastVisibleVariable(false);
                UpdateActionCheckmarks();
            });
        }


        public ICommand HideVariableCommand =>
            new RelayCommand<Variable>(ExecuteHideVariableCommand, CanExecuteHideVariableCommand);

        private bool CanExecuteHideVariableCommand(Variable variable)
        {
            return variable != null && variable.Visibility;
        }

        private void ExecuteHideVariableCommand(Variable variable)
        {
            ExecuteCommand(() =>
            {
                variable.Visibility = false;
                variable.UpdatePinButtons();
                variable.ShowSeparator = false;
                ShowSeparatorOfLastVisibleVariable(false);
                UpdateActionCheckmarks();
            });
        }


        public ICommand ToggleVariableVisilityCommand =>
            new RelayCommand<Variable>(ExecuteToggleVariableVisibilityCommand, CanExecuteToggleVariableVisibilityCommand);

        /// <summary>
        /// Not wrapped in ExecuteCommand, so it runs even while another command is busy.
        /// </summary>
        private void ExecuteToggleVariableVisibilityCommand(Variable iVariable)
        {
            if (iVariable == null)
            {
                return;
            }

            iVariable.Visibility = !iVariable.Visibility;
            iVariable.UpdatePinButtons();
            iVariable.ShowSeparator = iVariable.Visibility;
            ShowSeparatorOfLastVisibleVariable(false);
            UpdateActionCheckmarks();
        }

        private bool CanExecuteToggleVariableVisibilityCommand(Variable iVariable)
        {
            // Disabled for variables whose visibility is fixed, as flagged by DisabledVisible.
            return iVariable != null && !iVariable.DisabledVisible;
        }


        public ICommand ShowVariableCommand =>
            new RelayCommand<Variable>(ExecuteShowVariableCommand, CanExecuteShowVariableCommand);

        private bool CanExecuteShowVariableCommand(Variable variable)
        {
            if (variable == null)
            {
                return false;
            }

            return !variable.Visibility;
        }

        private void ExecuteShowVariableCommand(Variable variable)
        {
            ExecuteCommand(() =>
            {
                // First puts separators back on the current last visible variables, because
                // showing this variable can make another variable the last one. Then the variable
                // is shown and the separators of the new last ones are hidden.
                ShowSeparatorOfLastVisibleVariable(true);
                variable.Visibility = true;
                variable.UpdatePinButtons();
                variable.ShowSeparator = true;
                ShowSeparatorOfLastVisibleVariable(false);
                UpdateActionCheckmarks();
            });
        }


        public ICommand ShowValueHelpCommand =>
            new RelayCommand<VariableSingleComponent>(ExecuteShowValueHelpCommand, CanExecuteShowValueHelpCommand);

        private bool CanExecuteShowValueHelpCommand(VariableSingleComponent variableSingleComponent)
        {
            // Enabled only for variables whose characteristic member supports value help; a
            // missing variable or member gives false.
            if (variableSingleComponent == null)
            {
                return false;
            }

            return variableSingleComponent.Variable?.CharacteristicMemberVariable?.supportsValueHelp() == true;
        }
        private void ExecuteShowValueHelpCommand(VariableSingleComponent variableSingleComponent)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    // Uses GetCommand rather than GetCommandClone, so the registered instance
                    // itself is configured and executed, with this view model as its Parent.
                    CommandExecuteShowValueHelp cmdClone = ControlCommandProcessor.GetCommand("BiControls.VariablePrompt.Commands.CommandExecueShowValueHelp") as CommandExecuteShowValueHelp;
                    cmdClone.TechnicalName = variableSingleComponent.VariableTechnicalName;
                    cmdClone.ContextTag = variableSingleComponent.ContextTag;
                    cmdClone.SingleComponent = variableSingleComponent;
                    cmdClone.Parent = this;
                    ControlCommandProcessor.DoExecuteCommand(cmdClone);
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand ShowFromValueHelpCommand =>
            new RelayCommand<VariableSingleInterval>(ExecuteShowFromValueHelpCommand,
                CanExecuteShowFromValueHelpCommand);

        private bool CanExecuteShowFromValueHelpCommand(VariableSingleInterval variableSingleInterval)
        {
            if (variableSingleInterval == null)
            {
                return false;
            }

            return variableSingleInterval.Variable?.CharacteristicMemberVariable?.supportsValueHelp() == true;
        }

        private void ExecuteShowFromValueHelpCommand(VariableSingleInterval variableSingleInterval)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CommandExecuteShowValueHelp cmdClone =
                        ControlCommandProcessor.GetCommand("BiControls.VariablePrompt.Commands.CommandExecueShowValueHelp") as
                            CommandExecuteShowValueHelp;
                    cmdClone.TechnicalName = variableSingleInterval.VariableTechnicalName;
                    cmdClone.ContextTag = variableSingleInterval.ContextTag;
                    // ActiveValue is FromValue here and ToValue in the matching To command; the
                    // rest of the setup is the same.
                    cmdClone.ActiveValue = FromTo.FromValue;
                    cmdClone.SingleComponent = variableSingleInterval;
                    cmdClone.Parent = this;
                    ControlCommandProcessor.DoExecuteCommand(cmdClone);
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand ShowToValueHelpCommand =>
            new RelayCommand<VariableSingleInterval>(ExecuteShowToValueHelpCommand, CanExecuteShowToValueHelpCommand);

        private bool CanExecuteShowToValueHelpCommand(VariableSingleInterval variableSingleInterval)
        {
            if (variableSingleInterval == null)
            {
                return false;
            }

            return variableSingleInterval.Variable?.CharacteristicMemberVariable?.supportsValueHelp() == true;
        }

        private void ExecuteShowToValueHelpCommand(VariableSingleInterval variableSingleInterval)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CommandExecuteShowValueHelp cmdClone =
                        ControlCommandProcessor.GetCommand("BiControls.VariablePrompt.Commands.CommandExecueShowValueHelp") as
                        CommandExecuteShowValueHelp;
                    cmdClone.TechnicalName = variableSingleInterval.VariableTechnicalName;
                    cmdClone.ContextTag = variableSingleInterval.ContextTag;
                    cmdClone.ActiveValue = FromTo.ToValue;
                    cmdClone.SingleComponent = variableSingleInterval;
                    cmdClone.Parent = this;
                    ControlCommandProcessor.DoExecuteCommand(cmdClone);
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand ShowSelectorCommand =>
            new RelayCommand<VariableSingleComponent>(ExecuteShowSelectorCommand, CanExecuteShowSelectorCommand);

        private bool CanExecuteShowSelectorCommand(VariableSingleComponent variableSingleComponent)
        {
            return variableSingleComponent != null;
        }

        private void ExecuteShowSelectorCommand(VariableSingleComponent variableSingleComponent)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    // Clears messages, opens the member selector for the component's variable,
                    // then refreshes the check marks.
                    CnSession.Instance.MessageUi.ClearMessages();
                    LaunchSelector(variableSingleComponent.Variable);
                    UpdateActionCheckmarks();
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand ShowRangeSelectorCommand => new RelayCommand<VariableSingleComponent>(
            ExecuteShowRangeSelectorCommand, CanExecuteShowRangeSelectorCommand);

        /// <summary>
        /// Like the other selector predicates, a null component returns false.
        /// </summary>
        private bool CanExecuteShowRangeSelectorCommand(VariableSingleComponent variableSingleComponent)
        {
            if (variableSingleComponent == null)
            {
                return false;
            }

            // The range selector needs a variable that supports ranges or intervals.
            return variableSingleComponent.Variable.SelectionCapabilities.supportsRange() ||
                   variableSingleComponent.Variable.SelectionCapabilities.supportsInterval();
        }

        private void ExecuteShowRangeSelectorCommand(VariableSingleComponent variableSingleComponent)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CnSession.Instance.MessageUi.ClearMessages();
                    LaunchRangeSelector(variableSingleComponent.Variable);
                    UpdateActionCheckmarks();
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand DeleteCommand =>
            new RelayCommand<VariableSingleComponent>(ExecuteRemoveCommand, CanExecuteRemoveCommand);

        private bool CanExecuteRemoveCommand(VariableSingleComponent variableSingleComponent)
        {
            return variableSingleComponent != null;
        }

        private void ExecuteRemoveCommand(VariableSingleComponent variableSingleComponent)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CnSession.Instance.MessageUi.ClearMessages();
                    // After a line is removed, the check result counts as fine again, so OK
                    // becomes enabled.
                    variableSingleComponent.Variable.RemoveSingleComponent(variableSingleComponent);
                    _checkValuesResult = true;
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand AddCommand => new RelayCommand<VariableSingleComponent>(ExecuteAddCommand, CanExecuteAddCommand);

        private bool CanExecuteAddCommand(VariableSingleComponent variableSingleComponent)
        {
            return variableSingleComponent != null;
        }

        private void ExecuteAddCommand(VariableSingleComponent variableSingleComponent)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CnSession.Instance.MessageUi.ClearMessages();
                    variableSingleComponent.Variable.AppendSingleComponent();
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand TextChangedCommand => new RelayCommand<object>(ExecuteTextChangedCommand);

        private void ExecuteTextChangedCommand(object obj)
        {
            // Typing sets the variable's check result to null, meaning unknown, and resets
            // _checkValuesResult, so CanExecuteOkCommand passes again until the next check. Other
            // parameter types are ignored.
            if (obj is VariableSingleComponent variable)
            {
                variable.Variable.CrVariable.CheckValue = null;
                _checkValuesResult = true;
            }
            else if (obj is VariableFormula formula)
            {
                formula.CrVariable.CheckValue = null;
                _checkValuesResult = true;
            }
        }


        public ICommand ValueChangedCommand => new RelayCommand<VariableSingleComponent>(ExecuteValueChangedCommand, CanExecuteValueChangedCommand);

        private bool CanExecuteValueChangedCommand(VariableSingleComponent variableSingleComponent)
        {
            return true;
        }

        /// <summary>
        /// Logs the change and sends it through a cloned value-changed command. When compounded
        /// variables are synchronised and this variable is a compounding parent with dependents
        /// shown in the dialog, it then runs a container check.
        /// </summary>
        private void ExecuteValueChangedCommand(VariableSingleComponent variableSingleComponent)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CoLogger.Write("Variable " + variableSingleComponent.VariableTechnicalName + " changed to '" + variableSingleComponent.Value + "'", CoLogger.Severity.Verbose);

                    CommandExecuteVariableValueChanged cmdClone =
                        ControlCommandProcessor.GetCommandClone("BiControls.VariablePrompt.Commands.CommandExecuteVariableValueChanged") as
                            CommandExecuteVariableValueChanged;
                    // The context tag is generated anew here, while the interval commands pass the
                    // stored ContextTag.
                    cmdClone.ContextTag = variableSingleComponent.GenerateContextTag();
                    cmdClone.TechnicalName = variableSingleComponent.VariableTechnicalName;
                    cmdClone.SingleComponent = variableSingleComponent;

                    ControlCommandProcessor.DoExecuteCommand(cmdClone);

                    if (VariableConfiguration.Instance.SynchronizeCompoundedVariables.Value)
                    {
                        VariableCharacteristicMember variable = variableSingleComponent.Variable;
                        if (GetVariableDependency(variable)?.IsCompounded(variable.VariableTechnicalName) == true)
                        {
                            if (GetDependentVariables(variable).Any())
                            {
                                CoLogger.Write("Dependent variable found, synchronize with server", CoLogger.Severity.Verbose);
                                _variableContainer.CheckValues(true);
                            }
                            else
                            {
                                CoLogger.Write("Variable " + variableSingleComponent.VariableTechnicalName + " does not have dependents", CoLogger.Severity.Verbose);
                            }
                        }
                        else
                        {
                            CoLogger.Write("Variable " + variableSingleComponent.VariableTechnicalName + " is not a compounding father", CoLogger.Severity.Verbose);
                        }
                    }

                    UpdateActionCheckmarks();
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand FromValueChangedCommand =>
            new RelayCommand<VariableSingleInterval>(ExecuteFromValueChangedCommand, CanExecuteFromValueChangedCommand);

        private bool CanExecuteFromValueChangedCommand(VariableSingleInterval variableSingleComponent)
        {
            return true;
        }

        private void ExecuteFromValueChangedCommand(VariableSingleInterval variableSingleInterval)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CnSession.Instance.MessageUi.ClearMessages();
                    CommandExecuteVariableValueChanged cmdClone =
                        ControlCommandProcessor.GetCommandClone("BiControls.VariablePrompt.Commands.CommandExecuteVariableValueChanged") as
                        CommandExecuteVariableValueChanged;
                    cmdClone.ContextTag = variableSingleInterval.ContextTag;
                    cmdClone.TechnicalName = variableSingleInterval.VariableTechnicalName;
                    cmdClone.SingleComponent = variableSingleInterval;
                    // Marks the change as belonging to the From end; the To command below sets
                    // ToValue.
                    cmdClone.ActiveValue = FromTo.FromValue;
                    ControlCommandProcessor.DoExecuteCommand(cmdClone);
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand ToValueChangedCommand =>
            new RelayCommand<VariableSingleInterval>(ExecuteToValueChangedCommand, CanExecuteToValueChangedCommand);

        private bool CanExecuteToValueChangedCommand(VariableSingleInterval variableSingleComponent)
        {
            return true;
        }

        private void ExecuteToValueChangedCommand(VariableSingleInterval variableSingleInterval)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CnSession.Instance.MessageUi.ClearMessages();
                    CommandExecuteVariableValueChanged cmdClone =
                        ControlCommandProcessor.GetCommandClone("BiControls.VariablePrompt.Commands.CommandExecuteVariableValueChanged") as
                        CommandExecuteVariableValueChanged;
                    cmdClone.ContextTag = variableSingleInterval.ContextTag;
                    cmdClone.TechnicalName = variableSingleInterval.VariableTechnicalName;
                    cmdClone.SingleComponent = variableSingleInterval;
                    cmdClone.ActiveValue = FromTo.ToValue;
                    ControlCommandProcessor.DoExecuteCommand(cmdClone);
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand HierarchySelectionChangedCommand => new RelayCommand<VariableHierarchyObject>(ExecuteHierarchySelectionChangedCommand, CanExecuteHierarchySelectionChangedCommand);

        private bool CanExecuteHierarchySelectionChangedCommand(VariableHierarchyObject variableSingleComponent)
        {
            return true;
        }

        /// <summary>
        /// Ignores changes while the drop-down is being filled. Otherwise it sets the value. With
        /// flat presentation allowed and the input now empty, each dependent variable whose
        /// characteristic has a hierarchy assigned loses its input, selection state and hierarchy,
        /// and every dependent view model is reset.
        /// </summary>
        private void ExecuteHierarchySelectionChangedCommand(VariableHierarchyObject variableSingleComponent)
        {
            ExecuteCommand(delegate
             {
                 if (variableSingleComponent == null || variableSingleComponent.BusyFillingDropDown)
                 {
                     return;
                 }

                 new UserActionProcessor().DoUserAction(() =>
                 {
                     CnSession.Instance.MessageUi.ClearMessages();
                     variableSingleComponent.VariableInput_SetVariableValue(null);

                     if (CrHierarchyNodeVariableHelper.AllowFlatPresentation() &&
                     variableSingleComponent.InputString.Equals(string.Empty))
                     {
                         List<Variable> dependentVariables = GetDependentVariables(variableSingleComponent);
                         foreach (Variable dependentVariable in dependentVariables)
                         {
                             ICharacteristicMemberVariable dependentHierarchyVar =
                                 dependentVariable?.CrVariable.BicsVariable as ICharacteristicMemberVariable;
                             if (dependentHierarchyVar != null &&
                                 dependentHierarchyVar.getCharacteristic().isHierarchyAssigned())
                             {
                                 if (dependentHierarchyVar.isInputEnabled())
                                 {
                                     ((IInputEnabled)dependentHierarchyVar).setInputString(string.Empty);
                                 }
                                 // Clears both the variable's own selection state and hierarchy
                                 // and those of its characteristic.
                                 dependentHierarchyVar.getSelectionState().clear();
                                 dependentHierarchyVar.getCharacteristic().setHierarchy(null);

                                 ICharacteristic dependentChari = dependentHierarchyVar.getCharacteristic();
                                 dependentChari.getSelectionState().clear();
                                 dependentChari.setHierarchy(null);
                             }
                             dependentVariable?.Reset();
                         }
                     }
                 }, CoUseWaitCursorEnum.Yes, this);
             });
        }

        public ICommand OperatorChangedCommand => new RelayCommand<VariableSingleRange>(ExecuteOperatorChangedCommand, CanExecuteOperatorChangedCommand);

        private bool CanExecuteOperatorChangedCommand(VariableSingleRange variableSingleRange)
        {
            return true;
        }

        private void ExecuteOperatorChangedCommand(VariableSingleRange variableSingleRange)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CnSession.Instance.MessageUi.ClearMessages();
                    variableSingleRange.OperatorChanged();
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand FormulaValueChangedCommand => new RelayCommand<VariableFormula>(ExecuteFormulaValueChangedCommand, CanExecuteFormulaValueChangedCommand);

        private bool CanExecuteFormulaValueChangedCommand(VariableFormula variableSingleComponent)
        {
            return true;
        }

        private void ExecuteFormulaValueChangedCommand(VariableFormula variable)
        {
            ExecuteCommand(delegate
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    CnSession.Instance.MessageUi.ClearMessages();
                    variable.VariableInput_SetVariableValue(null);
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand OkCommand => new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);

        private bool CanExecuteOkCommand()
        {
            // OK needs no variable with a failed check, where null does not count as failed, and a
            // passing last container check.
            return !VariableCollection.Any(x => x.CrVariable.CheckValue == false) && _checkValuesResult;
        }

        private void ExecuteOkCommand()
        {
            // Profiling scope around the click; the using statement accepts null when no profiling
            // service is available. The OK itself goes through the traceable dialog service.
            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.UserClick, "OK on prompt"))
            ExecuteCommand(() =>
            {
                new UserActionProcessor().DoUserAction(() =>
                {
                    _traceableDialogService.CallOkHandler();
                }, CoUseWaitCursorEnum.Yes, this);
            });
        }


        public ICommand CancelCommand => new RelayCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            ExecuteCommand(() =>
            {
                _traceableDialogService.CallCancelHandler();
            });
        }


        public ICommand SelectionChangedCommand => new RelayCommand<VariableSingleComponent>(ExecuteSelectionChangedCommand);

        /// <summary>
        /// Dispatches the split-button choice to the matching command when it is allowed, then
        /// resets the combo box selection. An unknown source type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void ExecuteSelectionChangedCommand(VariableSingleComponent obj)
        {
            if (obj?.SplitComboBoxSelectedItem == null)
            {
                return;
            }

            switch (obj.SplitComboBoxSelectedItem.SourceType)
            {
                case SplitButtonSourceType.Selector:
                    if (CanExecuteShowSelectorCommand(obj))
                    {
                        ExecuteShowSelectorCommand(obj);
                    }
                    break;
                case SplitButtonSourceType.RangeSelector:
                    if (CanExecuteShowRangeSelectorCommand(obj))
                    {
                        ExecuteShowRangeSelectorCommand(obj);
                    }
                    break;
                case SplitButtonSourceType.AddLines:
                    if (CanExecuteAddCommand(obj))
                    {
                        ExecuteAddCommand(obj);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            obj.ResetSplitComboBoxSelection();
        }
        
        public ICommand MouseDownCommand => new RelayCommand<object>(ExecuteMouseDownCommand);
        private void ExecuteMouseDownCommand(object o)
        {
            if (o is Variable sourceVariable)
            {
                SelectCurrentVariable(sourceVariable);
            }
        }

        public ICommand ContextMenuOpeningCommand => new RelayCommand<VariableHierarchyObject>(OnContextMenuOpening);

        //Loads hierarchy nodes on context menu open
        private void OnContextMenuOpening(VariableHierarchyObject variableHierarchyObject)
        {
            // Reloads hierarchy values only when some variable changed since the last load. With
            // no change it returns. A single change on this same variable only clears its flag.
            // Any other change clears all flags, checks the container and loads values. Example:
            // VAR_A changed and the menu opens on hierarchy VAR_B, so the flag is cleared, the
            // container checked and values loaded.
            int count = VariableCollection.Count(x => x.ValueHasChanged == true);

            if (HierarchyDropDownHasFocus && count == 0)
            {
                return;
            }

            if (count >= 1)
            {
                if (count == 1)
                {
                    Variable variable = VariableCollection.First(x => x.ValueHasChanged == true);
                    if (variable.CrVariable.GetUiKey().Equals(variableHierarchyObject.CrVariable.GetUiKey()))
                    {
                        variable.ValueHasChanged = false;
                        return;
                    }
                }

                foreach (Variable variable in VariableCollection)
                {
                    if (variable.ValueHasChanged)
                    {
                        variable.ValueHasChanged = false;
                    }
                }
            }
            else
            {
                return;
            }

            HierarchyDropDownHasFocus = true;
            _variableContainer.CheckValues(true);
            variableHierarchyObject.GetHierarchyValues();
        }


        public ICommand GotFocusCommand => new RelayCommand<RoutedEventArgs>(GotFocusCommandExecute);
        public ICommand LostFocusCommand => new RelayCommand<object>(LostFocusCommandExecute);

        public ICommand ClearSummarySearchCommand => new RelayCommand<object>(ClearSummarySearchCommandExecute);

        public ICommand CopySelectedVariableValueToClipboardCommand =>
            new RelayCommand<Variable>(ExecuteCopySelectedVariableValueToClipboardCommand);

        private void ExecuteCopySelectedVariableValueToClipboardCommand(Variable variable)
        {
            if (variable == null)
            {
                return;
            }
            // Line format '[TECH] text = input', the same one GetAllVariableValues writes and the
            // export parser reads.
            Clipboard.SetText(FormatVariableNameAndValue(variable));
        }

        public ICommand CopyAllVariableValuesToClipboardCommand =>
            new RelayCommand(ExecuteCopyAllVariableValuesToClipboardCommand);

        private void ExecuteCopyAllVariableValuesToClipboardCommand()
        {
            string text = GetAllVariableValues();
            if (text != null)
            {
                Clipboard.SetText(text);
            }
        }

        /// <summary>
        /// Lines are sorted by provider key text. Outside merged runtime, a 'provider text:'
        /// heading starts each new provider, with two blank lines between groups. In merged runtime
        /// one '[Merged Variables]:' heading comes first. Returns null when there are no variables.
        /// </summary>
        private string GetAllVariableValues()
        {
            if (VariableCollection == null || VariableCollection.Count < 1)
            {
                return null;
            }

            IOrderedEnumerable<Variable> sortedVariables =
                VariableCollection.OrderBy(variable => variable.DataProviderKeyText);

            StringBuilder builder = new StringBuilder();
            string dataProviderKey = string.Empty;

            if (_variableContainer.MergedRuntime)
            {
                builder.AppendLine("[Merged Variables]:");
            }

            foreach (Variable variable in sortedVariables)
            {
                // A group change is detected on DataProviderText, while sorting uses
                // DataProviderKeyText. Variables with empty key text get no heading.
                if (!_variableContainer.MergedRuntime &&
                    !string.IsNullOrEmpty(variable.DataProviderKeyText) &&
                    dataProviderKey != variable.DataProviderText)
                {
                    if (!string.IsNullOrEmpty(dataProviderKey))
                    {
                        builder.AppendLine();
                        builder.AppendLine();
                    }

                    dataProviderKey = variable.DataProviderText;
                    builder.AppendLine(dataProviderKey + ":");
                }

                builder.AppendLine(FormatVariableNameAndValue(variable));
            }

            return builder.ToString();
        }

        private static string FormatVariableNameAndValue(Variable variable)
        {
            return "[" + variable.VariableTechnicalName + "] " + variable.CrVariable.Text + " = " +
                   variable.InputString;
        }

        public ICommand PasteVariableValuesFromClipboardCommand =>
            new RelayCommand(ExecutePasteVariableValuesFromClipboardCommand,
                CanExecutePasteVariableValuesFromClipboardCommand);

        private bool CanExecutePasteVariableValuesFromClipboardCommand()
        {
            // Developer-only: enabled when the clipboard text parses in log format or in export
            // format. Parsing runs on every can-execute query; parse errors are logged at verbose
            // level and disable the command.
            if (!ShowDeveloperControls || !Clipboard.ContainsText())
            {
                return false;
            }

            string text = Clipboard.GetText();
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            try
            {
                Dictionary<string, Dictionary<string, string>> values = GetVariableValuesFromLogfile(text);
                if (values.Count > 0)
                {
                    return true;
                }

                values = GetVariableValuesFromClipboardExport(text);
                if (values.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception exception)
            {
                CoLogger.Write("Variable Paste Check failed", exception, CoLogger.Severity.Verbose);
            }

            return false;
        }

        /// <summary>
        /// Parses the format written by GetAllVariableValues into provider, then technical name,
        /// then value. Lines ending in ':' set the current provider, so the merged heading yields
        /// '[Merged Variables]'. Value lines before any heading are ignored. Example: '[VAR_A]
        /// Region = EMEA' gives VAR_A with value 'EMEA'.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> GetVariableValuesFromClipboardExport(string text)
        {
            Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();
            if (!text.Contains(":") || !text.Contains("=") || !text.Contains("[") || !text.Contains("]"))
            {
                return values;
            }

            // Splits on CR and LF separately and drops empty entries, so both line-ending styles
            // work.
            string[] lines = text.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string currentDataProvider = string.Empty;

            foreach (string line in lines)
            {
                string trim = line.Trim();
                if (trim.EndsWith(":"))
                {
                    currentDataProvider = trim.Split(':')[0].Trim();
                }
                else if (!string.IsNullOrEmpty(currentDataProvider) && trim.Contains("[") && trim.Contains("]") &&
                         trim.Contains("="))
                {
                    // Splits into at most three parts on '[', ']' and '='. The empty part before
                    // '[' is removed, leaving technical name, text and value.
                    string[] split = trim.Split("[]=".ToCharArray(), 3, StringSplitOptions.RemoveEmptyEntries);

                    string variableTechnicalName = split[0].Trim();
                    string variableValue = string.Empty;

                    if (split.Length >= 3)
                    {
                        variableValue = split[2].Trim();
                    }

                    if (!string.IsNullOrEmpty(variableTechnicalName))
                    {
                        if (!values.ContainsKey(currentDataProvider))
                        {
                            values.Add(currentDataProvider, new Dictionary<string, string>());
                        }

                        // If a variable repeats under the same provider, the last value is kept.
                        values[currentDataProvider][variableTechnicalName] = (variableValue);
                    }
                }
            }

            return values;
        }

        private Dictionary<string, Dictionary<string, string>> GetVariableValuesFromLogfile(string text)
        {
            Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();
            if (!text.Contains("|") || !text.Contains("@@") || !text.Contains("&&"))
            {
                return values;
            }

            string[] lines = text.Split(Environment.NewLine.ToCharArray());
            foreach (string line in lines)
            {
                string[] split = line.Split('|');
                string bicsParameters = split[split.Length - 1];

                if (bicsParameters.Contains("@@") && bicsParameters.Contains("&&"))
                {
                    string dataProvider =
                        bicsParameters.Split("@@".ToArray(), StringSplitOptions.RemoveEmptyEntries)[0].Trim();

                    if (!string.IsNullOrEmpty(dataProvider))
                    {
                        string multiCallparam =
                            bicsParameters.Split("@@".ToArray(), StringSplitOptions.RemoveEmptyEntries)[1].Trim();

                        if (!string.IsNullOrEmpty(multiCallparam))
                        {
                            string[] multiCallList = multiCallparam.Split("&&".ToArray(),
                                StringSplitOptions.RemoveEmptyEntries);
                            if (multiCallList.Length >= 2)
                            {
                                string variablePart = multiCallList[0].Trim();
                                string valuePart = multiCallList[1].Trim();

                                if (!string.IsNullOrEmpty(variablePart))
                                {
                                    if (valuePart == "<|empty value|>")
                                    {
                                        valuePart = "";
                                    }

                                    valuePart = valuePart.Split("&&".ToArray(), StringSplitOptions.RemoveEmptyEntries)[0]
                                        .Trim();

                                    if (!string.IsNullOrEmpty(valuePart))
                                    {
                                        if (!values.ContainsKey(dataProvider))
                                        {
                                            values.Add(dataProvider, new Dictionary<string, string>());
                                        }

                                        values[dataProvider][variablePart] = valuePart;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return values;
        }

        private void ExecutePasteVariableValuesFromClipboardCommand()
        {
            // Tries log format first and export format second, and does nothing when neither
            // yields values. Values are matched by provider text, or against all variables in
            // merged runtime, and by technical name. Only the first matching variable is set, and
            // unchanged inputs are skipped. All view models are reset from the container
            // afterwards.
            ExecuteCommand(() =>
            {
                Dictionary<string, Dictionary<string, string>> values =
                    GetVariableValuesFromLogfile(Clipboard.GetText());

                if (values.Count == 0)
                {
                    values = GetVariableValuesFromClipboardExport(Clipboard.GetText());
                }

                if (values.Count == 0)
                {
                    return;
                }

                foreach (KeyValuePair<string, Dictionary<string, string>> query in values)
                {
                    IEnumerable<Variable> variablesOfDataProvider;

                    if (_variableContainer.MergedRuntime)
                    {
                        variablesOfDataProvider = VariableCollection;
                    }
                    else
                    {
                        variablesOfDataProvider = VariableCollection.Where(variable =>
                            variable.DataProviderText == query.Key);
                    }

                    foreach (KeyValuePair<string, string> keyValue in query.Value)
                    {
                        foreach (Variable variable in variablesOfDataProvider)
                        {
                            if (variable.VariableTechnicalName == keyValue.Key)
                            {
                                if (variable.CrVariable.GetInputString() == keyValue.Value)
                                {
                                    break;
                                }

                                variable.CrVariable.SetInputString(keyValue.Value);
                                break;
                            }
                        }
                    }
                }

                ResetVariables();
            });
        }

        public ICommand CopyVariablesForUnitTestToClipboardCommand =>
            new RelayCommand(ExecuteCopyVariablesForUnitTestToClipboardCommand);

        /// <summary>
        /// Writes test code that sets each variable's current input and checks it. Outside merged
        /// runtime, each provider gets its own processor variable named with a '_' plus key suffix.
        /// A provider's check-and-submit block is written when the next provider starts.
        /// </summary>
        private void ExecuteCopyVariablesForUnitTestToClipboardCommand()
        {
            if (VariableCollection == null || VariableCollection.Count < 1)
            {
                return;
            }

            IOrderedEnumerable<Variable> sortedVariables =
                VariableCollection.OrderBy(variable => variable.DataProviderKeyText);

            StringBuilder builder = new StringBuilder();
            string dataProviderKey = string.Empty;
            string dataProviderName = string.Empty;
            List<string> variableIdentifiers = new List<string>(); // used as local variable names in generated unit tests
            int numberOfDataProviders = 0;

            builder.AppendLine("// Variable processing");

            if (_variableContainer.MergedRuntime)
            {
                builder.AppendLine();
                builder.AppendLine("// Setup of shared VariableContainer (Merged Variables)");
                builder.AppendLine("IVariableContainer variableContainer = pTestEnvironment.getVariableContainer();");
                builder.AppendLine("variableContainer.setMergeVariables(true);");
                builder.AppendLine("pServiceDescriptionQueryView.setVariableContainer(variableContainer);");
                builder.AppendLine();
                builder.AppendLine("// Get variable processor");
                builder.AppendLine("IVariableProcessor variableProcessor = queryView.getVariableProcessor();");
                builder.AppendLine("assertNotNull(variableProcessor);");
            }

            foreach (Variable variable in sortedVariables)
            {
                if (!_variableContainer.MergedRuntime &&
                    !string.IsNullOrEmpty(variable.DataProviderKeyText) &&
                    dataProviderKey != variable.DataProviderKey)
                {
                    if (!string.IsNullOrEmpty(dataProviderKey))
                    {
                        builder.AppendLine();
                        builder.AppendLine(
                            $"// Check and submit values of DataProvider {dataProviderName}");
                        builder.AppendLine(
                            $"assertTrue(getMessages(queryView{dataProviderName}), variableProcessor{dataProviderName}.checkValues());");
                        builder.AppendLine(
                            $"assertTrue(getMessages(queryView{dataProviderName}), variableProcessor{dataProviderName}.submitVariables());");
                        builder.AppendLine();
                        builder.AppendLine();
                        builder.AppendLine();
                    }

                    dataProviderKey = variable.DataProviderKey;
                    dataProviderName = "_" + dataProviderKey;

                    builder.AppendLine("// DataProvider " + dataProviderKey);
                    builder.AppendLine(
                        $"IVariableProcessor variableProcessor{dataProviderName} = queryView{dataProviderName}.getVariableProcessor();");
                    builder.AppendLine(
                        $"assertNotNull(variableProcessor{dataProviderName});");
                    builder.AppendLine();

                    numberOfDataProviders++;
                }

                string variableIdentifier = string.Empty;
                // The identifier comes from the technical name with '/' and '!' replaced by '_',
                // and a name already used gets the provider suffix. Example: 'A/B' becomes
                // 'variable_A_B', and a second one under provider 'Q2' becomes 'variable_A_B_Q2'.
                variableIdentifier = "variable_" + variable.VariableTechnicalName.Replace("/", "_").Replace("!", "_");
                if (variableIdentifiers.Contains(variableIdentifier))
                {
                    variableIdentifier += dataProviderName;
                }

                variableIdentifiers.Add(variableIdentifier);

                builder.AppendLine(
                    $"IProcessorVariable {variableIdentifier} = (IProcessorVariable)variableProcessor{dataProviderName}.getVariablesByTechnicalName(\"{variable.VariableTechnicalName}\").get(0);");
                builder.AppendLine(
                    $"assertNotNull({variableIdentifier});");
                builder.AppendLine(
                    $"assertTrue({variableIdentifier}.setInputString(\"{variable.InputString}\"));");
                builder.AppendLine(
                    $"assertTrue({variableIdentifier}.checkValue());");
                builder.AppendLine();
            }

            // The closing check-and-submit block is written for merged runtime or for fewer than
            // two providers. In merged runtime the suffix is empty, so it refers to the unsuffixed
            // names.
            if (_variableContainer.MergedRuntime || numberOfDataProviders < 2)
            {
                builder.AppendLine();
                builder.AppendLine(
                    $"// Check and submit values of merged variables");
                builder.AppendLine(
                    $"assertTrue(getMessages(queryView{dataProviderName}), variableProcessor{dataProviderName}.checkValues());");
                builder.AppendLine(
                    $"assertTrue(getMessages(queryView{dataProviderName}), variableProcessor{dataProviderName}.submitVariables());");
            }

            Clipboard.SetText(builder.ToString());
        }

        private void ClearSummarySearchCommandExecute(object obj)
        {
            SummarySearchText = string.Empty;
        }

        public ICommand CopyVariableValuesForLauncherUrlToClipboardCommand =>
            new RelayCommand(ExecuteCopyVariableValuesForLauncherUrlToClipboardCommand);

        /// <summary>
        /// Builds a launch URL for the current document or query, followed by '&amp;var' parameters
        /// for the visible variables. The system and id depend on working mode and variant mode.
        /// When neither a connection nor a document system is found, only the variable parameters
        /// are copied.
        /// </summary>
        private void ExecuteCopyVariableValuesForLauncherUrlToClipboardCommand()
        {
            if (VariableCollection == null || VariableCollection.Count < 1)
            {
                return;
            }

            IOrderedEnumerable<Variable> sortedVariables =
                VariableCollection.OrderBy(variable => variable.DataProviderKeyText);

            StringBuilder builder = new StringBuilder();

            CrModelApplication modelApplication = _variableContainer.ModelApplication;

            CrBwRfcConnection bwConnection = null;
            CoBoeSystemInfo boeSystem = null;
            string objectType = string.Empty;
            string id = string.Empty;

            // Light mode with document variants uses the document system and the server document
            // id. Heavy mode with document variants uses the connection for the document's system
            // alias and object type DOCUMENT. Provider variants use the first variable's provider,
            // its system connection and query technical name, with the object type mapped from the
            // data source type; unknown types leave it empty.
            if (modelApplication.WorkingMode == WorkingModes.LightMode && _variantsManager.VariantsWorkingMode == CrVariantMode.Document)
            {
                boeSystem = CrSession.Instance.BoeHandler.GetActiveBoeSystem();
                id = modelApplication.ServerDocumentId;
            }
            else if (_variantsManager.VariantsWorkingMode == CrVariantMode.Document)
            {
                if (modelApplication.WorkingMode == WorkingModes.HeavyMode)
                {
                    bwConnection = CrSession.Instance.ConnectionManager.GetConnection(modelApplication.DocumentSystemAliasBw) as CrBwRfcConnection;
                    id = modelApplication.DocumentTechNameBw;
                    objectType = "DOCUMENT";
                }
            }
            else if (_variantsManager.VariantsWorkingMode == CrVariantMode.Dataprovider)
            {
                string queryKey = VariableCollection[0].DataProviderKey;
                ICrDataProvider crDataProvider = modelApplication.DataProviderManager.GetDataProvider(queryKey);
                bwConnection = CrSession.Instance.ConnectionManager.GetConnection(crDataProvider.DataSourceInfo.SystemInfo.Alias) as CrBwRfcConnection;
                id = crDataProvider.CrQueryView.GetTechnicalName();

                switch (crDataProvider.DataSourceInfo.Type)
                {
                    case "Query":
                        objectType = "QUERY";
                        break;
                    case "QueryView":
                        objectType = "QUERY_VIEW";
                        break;
                    case "Cube":
                        objectType = "INFOPROVIDER";
                        break;
                }
            }

            if (bwConnection != null)
            {
                string url = bwConnection.LaunchDocumentUrl;
                // Without a configured launch URL, one is built from the message server name with
                // a fixed port and path.
                if (string.IsNullOrEmpty(url))
                {
                    url = "http://" + bwConnection.BwSystemInfo.MessageServerName + ":50000/sap/bw/analysis";
                }

                // Client, host application name, object type and id are then appended as query
                // parameters.
                url = url + "?sap-client=" + bwConnection.BwSystemInfo.Client;

                if (CrCofGlobals.CofApplication.OfficeApplication == OfficeApplicationEnum.PowerPoint)
                {
                    url = url + "&APPLICATION=POWERPOINT";
                }
                else
                {
                    url = url + "&APPLICATION=EXCEL";
                }

                url = url + "&OBJECT_TYPE=" + objectType + "&OBJECT_ID=" + id;

                builder.Append(url);
            }
            else if (boeSystem != null)
            {
                // For the document system: scheme, host and port, then a fixed document-open path
                // that takes the id as CUID.
                string url = boeSystem.Scheme + "://" + boeSystem.Hostname + ":" +
                             (boeSystem.Port);
                url = url + "/BOE/OpenDocument/opendoc/openDocument.jsp?sIDType=CUID&iDocID=" + id;
                builder.Append(url);
            }

            string currentDataProvider = string.Empty;
            int numberOfVisibleVariables = 0;
            foreach (Variable variable in sortedVariables)
            {
                if (variable.Visibility)
                {
                    numberOfVisibleVariables++;

                    // In document mode outside merged runtime, parameter names carry the provider
                    // key in brackets. Example: input 'A B' for VAR_A under provider DP1 gives
                    // '&var[DP1]VAR_A=A+B', because UrlEncode turns spaces into '+'.
                    if (!_variableContainer.MergedRuntime &&
                        _variantsManager.VariantsWorkingMode == CrVariantMode.Document)
                    {
                        currentDataProvider = "[" + variable.DataProviderKey + "]";
                    }
                    else
                    {
                        currentDataProvider = string.Empty;
                    }

                    builder.Append("&var" + currentDataProvider + variable.VariableTechnicalName + "=" +
                                   WebUtility.UrlEncode(variable.InputString));
                }
            }

            Clipboard.SetText(builder.ToString());
        }

        public ICommand CopyVariableValuesForLauncherXmlToClipboardCommand =>
            new RelayCommand(ExecuteCopyVariableValuesForLauncherXmlToClipboardCommand);

        private void ExecuteCopyVariableValuesForLauncherXmlToClipboardCommand()
        {
            // Copies the XML built by the variant life cycle manager for the whole container.
            Clipboard.SetText(CrBipVariantLifeCycleManager.CreateVariablesXml(_variableContainer));
        }

        /// <summary>
        /// Selects only the clicked variable and returns its index, or -1 when it is null or not in
        /// the collection.
        /// </summary>
        private int SelectCurrentVariable(Variable clickedVariable)
        {
            int index = -1;
            for (int i = 0; i < VariableCollection.Count; i++)
            {
                Variable variable = VariableCollection[i];
                variable.IsSelected = false;
                if (variable == clickedVariable)
                {
                    variable.IsSelected = true;
                    index = i;
                }
            }
            return index;
        }

        private void LostFocusCommandExecute(object obj)
        {
            HierarchyDropDownHasFocus = false;
        }

        private void GotFocusCommandExecute(RoutedEventArgs obj)
        {
            // Focus coming from a combo box item does not mark the hierarchy drop-down as focused.
            if (obj.OriginalSource.GetType() == typeof(ComboBoxItem))
            {
                // combobox item selection is handled by SelectionChangedCommand
                return;
            }

            HierarchyDropDownHasFocus = true;
        }

        public ICommand NameAndValueClickCommand =>
            new RelayCommand<object>(ExecuteNameAndValueClickCommand);

        private void ExecuteNameAndValueClickCommand(object obj)
        {
            // Expects an object array holding the ItemsControl and the clicked Variable. Scrolls
            // only when the index is valid for the control's items.
            object[] objects = (object[])obj;
            ItemsControl itemsControl = objects[0] as ItemsControl;
            Variable variable = objects[1] as Variable;

            int index = SelectCurrentVariable(variable);

            if (itemsControl?.Items != null && itemsControl.Items.Count > index && index >= 0)
            {
                itemsControl.ScrollIntoView(itemsControl.Items[index]);
            }
        }

        #endregion // Commands
    }
}
