/*
 * Backs a properties panel for one planning function or planning sequence usage. FillProperties
 * copies the usage's name, technical id, formula alias, delta-processing settings, linked filter,
 * variable rows and filter rows into bindable properties. The bound commands turn user edits back
 * into commands that are cloned from and executed by the shared CoCommandProcessor. Every command
 * handler reads the usage stored in _planningObject, so FillProperties must run before any command
 * fires. Variable and filter rows share the four VariableSourceType instances built in the
 * constructor. Their Source versus FormerSource decides how a source switch is written back, and
 * single value edits all end in ExecutePlanPropertyChangeCommand.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using java.util;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.controls.PropertyEditor;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.controls;
using dramevel.ip.bi.pioneer.excel.controls.structurepane;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using BiControls.Views.Controls;
using BiExcelBase.ViewModels.Interfaces;
using BiExcelBase.ViewModels.Models;
using ICommand = System.Windows.Input.ICommand;

#endregion

namespace BiExcelBase.ViewModels
{
    /// <summary>
    /// View model for the planning object properties panel. Each bindable property raises its
    /// change notification through ViewModelBase.Set, and the command properties build
    /// RelayCommands over the private Execute/CanExecute pairs below.
    /// </summary>
    public class PlanningObjectPropertiesViewModel : ViewModelBase, IPlanningObjectPropertiesViewModel
    {
        #region Fields

        /// <summary>
        /// The usage last passed to FillProperties. After FillProperties(null) it is null, while
        /// the other bindable properties keep the values of the previous usage.
        /// </summary>
        private CrPlanningObjectUsage _planningObject;
        /// <summary>
        /// Used both to clone a registered command by its id string and to execute the filled
        /// clone. Every write-back in this class goes through it.
        /// </summary>
        private readonly CoCommandProcessor _commandProcessor;

        #endregion

        #region Properties

        public string PlanningObjectNameTitle
        {
            get { return _planningObjectNameTitle; }
            set { Set(ref _planningObjectNameTitle, value); }
        }

        public string PlanningObjectName
        {
            get { return _planningObjectName; }
            set { Set(ref _planningObjectName, value); }
        }

        public string PlanningObjectTechnicalNameTitle
        {
            get { return _planningObjectTechnicalNameTitle; }
            set { Set(ref _planningObjectTechnicalNameTitle, value); }
        }

        public string PlanningObjectTechnicalName
        {
            get { return _planningObjectTechnicalName; }
            set { Set(ref _planningObjectTechnicalName, value); }
        }

        public string FormulaAlias
        {
            get { return _formulaAlias; }
            set { Set(ref _formulaAlias, value); }
        }

        /// <summary>
        /// Each read builds a new RelayCommand, so the view always gets delegates bound to this
        /// instance. The alias dialog is never disabled, because its CanExecute returns true.
        /// </summary>
        public ICommand FormulaAliasCommand => new RelayCommand(ExecuteFormulaAliasCommand, CanExecuteFormulaAliasCommand);
        /// <summary>
        /// The image identifiers have no setter, so they are fixed once the constructor assigns
        /// them.
        /// </summary>
        public string FormulaAliasImageId { get; }

        /// <summary>
        /// Mirrors the usage's ChangedData flag as read by FillDeltaProcessing. Toggling it in the
        /// view runs ProcessChangedDataCommand, which writes the inverse of the model flag rather
        /// than this property's value.
        /// </summary>
        public bool IsProcessChangedDataChecked
        {
            get { return _isProcessChangedDataChecked; }
            set { Set(ref _isProcessChangedDataChecked, value); }
        }

        /// <summary>
        /// True only when the BICS planning function or sequence reports delta-processing support.
        /// </summary>
        public bool IsProcessChangedDataEnabled
        {
            get { return _isProcessChangedDataEnabled; }
            set { Set(ref _isProcessChangedDataEnabled, value); }
        }

        public ICommand ProcessChangedDataCommand => new RelayCommand(ExecuteProcessChangedDataCommand, CanExecuteProcessChangedDataCommand);

        /// <summary>
        /// For a planning function, true only when delta processing is supported and ChangedData is
        /// already set. For a sequence it is always false.
        /// </summary>
        public bool IsAggregationLevelEnabled
        {
            get { return _isAggregationLevelEnabled; }
            set { Set(ref _isAggregationLevelEnabled, value); }
        }

        /// <summary>
        /// Shows the assigned delta aggregation level id, or else the name of the info provider
        /// behind the function selector. For sequences it shows a fixed localized text.
        /// </summary>
        public string AggregationLevel
        {
            get { return _aggregationLevel; }
            set { Set(ref _aggregationLevel, value); }
        }

        public string AggregationLevelSelectImageId { get; }

        /// <summary>
        /// Selecting a level goes through EaSession.DoAmodalUserAction, unlike the other commands,
        /// which use UserActionProcessor.
        /// </summary>
        public ICommand AggregationLevelSelectCommand => new RelayCommand(ExecuteAggregationLevelSelectCommand, CanExecuteAggregationLevelSelectCommand);

        public string AggregationLevelRemoveImageId { get; }

        /// <summary>
        /// Enabled only while _isAggregationLevelRemoveEnabled is true. FillDeltaProcessing sets
        /// that flag for supported functions that have a DeltaALVL.
        /// </summary>
        public ICommand AggregationLevelRemoveCommand => new RelayCommand(ExecuteAggregationLevelRemoveCommand, CanExecuteAggregationLevelRemoveCommand);

        public string PlanningObjectVariablesTitle
        {
            get { return _planningObjectVariablesTitle; }
            set { Set(ref _planningObjectVariablesTitle, value); }
        }

        /// <summary>
        /// Set true for planning functions and false for sequences by FillProperties, so the filter
        /// section appears only for functions.
        /// </summary>
        public bool IsPlanningObjectFilterVisible
        {
            get { return _isPlanningObjectFilterVisible; }
            set { Set(ref _isPlanningObjectFilterVisible, value); }

        }

        /// <summary>
        /// Choices offered for variable rows: Value, Cell and Display. Unlike FilterSourceTypes,
        /// this list has a public setter.
        /// </summary>
        public ObservableCollection<IVariableSourceType> VariableSourceTypes { get; set; }

        /// <summary>
        /// Getter-only with an initializer, so the instance is never replaced. FillPlanVariables
        /// clears and refills it, and bindings stay attached.
        /// </summary>
        public ObservableCollection<PlanningObjectEntry> PlanningObjectVariables { get; } = new ObservableCollection<PlanningObjectEntry>();

        /// <summary>
        /// The three variable commands receive the row being edited as the command parameter.
        /// </summary>
        public ICommand VariableSourceChangedCommand => new RelayCommand<PlanningObjectEntry>(ExecuteVariableSourceChangedCommand, CanExecuteVariableSourceChangedCommand);

        public ICommand VariableValueHelpCommand => new RelayCommand<PlanningObjectEntry>(ExecuteVariableValueHelpCommand, CanExecuteVariableValueHelpCommand);

        public ICommand VariableValueChangedCommand => new RelayCommand<PlanningObjectEntry>(ExecuteVariableValueChangedCommand, CanExecuteVariableValueChangedCommand);

        /// <summary>
        /// Display text of the data provider linked as the function's filter, or an empty string
        /// when none is linked.
        /// </summary>
        public string PlanningFunctionFilterLinkedTo
        {
            get { return _planningFunctionFilterLinkedTo; }
            set { Set(ref _planningFunctionFilterLinkedTo, value); }
        }

        public string SelectFilterImageId { get; }

        public ICommand SelectFilterCommand => new RelayCommand(ExecuteSelectFilterCommand, CanExecuteSelectFilterCommand);

        /// <summary>
        /// One entry per non-selector data provider of the model application. ToolTip holds the
        /// provider key, which ExecuteSelectFilterChangedCommand uses to find the provider again.
        /// </summary>
        public ObservableCollection<SplitButtonSource> SelectFilterSources { get; set; } = new ObservableCollection<SplitButtonSource>();

        /// <summary>
        /// A plain auto-property set by the split button. Setting it raises no change notification,
        /// and SelectFilterChangedCommand can run only while it is non-null.
        /// </summary>
        public SplitButtonSource SelectFilterSourcesSelectedItem { get; set; }

        public ICommand SelectFilterChangedCommand => new RelayCommand(ExecuteSelectFilterChangedCommand, CanExecuteSelectFilterChangedCommand);

        public string DeleteFilterImageId { get; }

        public ICommand DeleteFilterCommand => new RelayCommand(ExecuteDeleteFilterCommand, CanExecuteDeleteFilterCommand);

        /// <summary>
        /// Rows for the function selector's characteristics. FillPlanFilterDimensions rebuilds them
        /// in place.
        /// </summary>
        public ObservableCollection<PlanningObjectEntry> PlanningObjectFilter { get; } = new ObservableCollection<PlanningObjectEntry>();

        /// <summary>
        /// Choices for filter rows: Value, Cell and from Filter (Link). Display is offered only for
        /// variables, and Link only for filters.
        /// </summary>
        public ObservableCollection<IVariableSourceType> FilterSourceTypes { get; }

        /// <summary>
        /// The filter commands mirror the variable commands but address the row's Characteristic
        /// instead of its Variable.
        /// </summary>
        public ICommand FilterSourceChangedCommand => new RelayCommand<PlanningObjectEntry>(ExecuteFilterSourceChangedCommand, CanExecuteFilterSourceChangedCommand);

        public ICommand FilterValueHelpCommand => new RelayCommand<PlanningObjectEntry>(ExecuteFilterValueHelpCommand, CanExecuteFilterValueHelpCommand);

        public ICommand FilterValueChangedCommand => new RelayCommand<PlanningObjectEntry>(ExecuteFilterValueChangedCommand, CanExecuteFilterValueChangedCommand);

        #endregion

        #region Methods

        #region Life Cycle

        /// <summary>
        /// Stores the processor, fixes the image identifiers and builds the shared source-type
        /// instances with localized names.
        /// </summary>
        public PlanningObjectPropertiesViewModel(CoCommandProcessor commandProcessor)
        {
            _commandProcessor = commandProcessor;
            FormulaAliasImageId = "General_Edit_PNG";
            AggregationLevelSelectImageId = "StructurePane_AddView";
            AggregationLevelRemoveImageId = "General_Del_red";
            SelectFilterImageId = "StructurePane_AddLink";
            DeleteFilterImageId = "General_Del_red";
            // Each source type is created once. The Value and Cell instances are placed in both
            // choice lists, and rows receive these same instances as their Source.
            _sourceTypeMembers = new VariableSourceType
            {
                Name = CoLanguageOptions.GetLocalizedText("lbl.Value", "Value"),
                Type = VariableSourceTypeEnum.Members
            };
            _sourceTypeCell = new VariableSourceType
            {
                Name = CoLanguageOptions.GetLocalizedText("lbl.Cell", "Cell"),
                Type = VariableSourceTypeEnum.Cell
            };
            _sourceTypeDisplay = new VariableSourceType
            {
                Name = CoLanguageOptions.GetLocalizedText("lbl.Display", "Display"),
                Type = VariableSourceTypeEnum.Display
            };
            _sourceTypeLink = new VariableSourceType
            {
                Name = CoLanguageOptions.GetLocalizedText("lbl.RefFilter", "from Filter"),
                Type = VariableSourceTypeEnum.Link
            };
            // Variable choices in display order: Value, Cell, Display.
            VariableSourceTypes = new ObservableCollection<IVariableSourceType>
            {
                _sourceTypeMembers,
                _sourceTypeCell,
                _sourceTypeDisplay
            };
            // Filter choices in display order: Value, Cell, from Filter.
            FilterSourceTypes = new ObservableCollection<IVariableSourceType>
            {
                _sourceTypeMembers,
                _sourceTypeCell,
                _sourceTypeLink
            };
        }

        #endregion Life Cycle

        #region Public Methods

        /// <summary>
        /// Loads all panel state from one usage. A null usage only clears _planningObject and
        /// returns. A CrPlanningFunctionUsage gets function titles, a visible filter section, delta
        /// settings, the filter link and filter rows. Any other usage is handled with sequence
        /// titles and the sequence delta settings. Variables are filled last in both cases.
        /// </summary>
        public void FillProperties(CrPlanningObjectUsage planningObject)
        {
            _planningObject = planningObject;
            if (planningObject == null)
                return;

            PlanningObjectName = planningObject.ObjectInfo.Name;
            PlanningObjectTechnicalName = planningObject.ObjectInfo.Id;
            // The alias shown is the usage's key string, the same value the formula alias dialog
            // edits.
            FormulaAlias = planningObject.Key.StringValue;

            if (planningObject is CrPlanningFunctionUsage planningFunctionUsage)
            {
                PlanningObjectNameTitle = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.function", "Planning Function");
                PlanningObjectTechnicalNameTitle =
                    CoLanguageOptions.GetLocalizedText("lbl.xl.plan.functiontech", "Planning Function Technical Name");
                PlanningObjectVariablesTitle = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.functionvariables", "Variables of Planning Function");
                IsPlanningObjectFilterVisible = true;
                // The filter link and then the filter rows are filled after delta processing. Each
                // step rebuilds its own collection and flags.
                FillDeltaProcessing(planningFunctionUsage);
                FillPlanFilter(planningFunctionUsage);
                FillPlanFilterDimensions(planningFunctionUsage);
            }
            else
            {
                PlanningObjectNameTitle = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.sequence", "Planning Sequence");
                PlanningObjectTechnicalNameTitle =
                    CoLanguageOptions.GetLocalizedText("lbl.xl.plan.sequencetech", "Planning Sequence Technical Name");
                PlanningObjectVariablesTitle = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.sequencevariables", "Variables of Planning Sequence");
                IsPlanningObjectFilterVisible = false;
                // The sequence overload is chosen by the static type of the as-cast result.
                FillDeltaProcessing(planningObject as CrPlanningSequenceUsage);
            }

            // FillPlanVariables reads _planningObject, which was assigned at the top of this
            // method.
            FillPlanVariables(planningObject);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the delta-processing controls for a planning function. The aggregation level text
        /// takes DeltaALVL.Id first and falls back to the selector's info provider name; a null
        /// anywhere in either chain passes null on. Example: with no DeltaALVL and an info provider
        /// named Y, the panel shows Y.
        /// </summary>
        private void FillDeltaProcessing(CrPlanningFunctionUsage planningFunctionUsage)
        {
            var planningFunction = planningFunctionUsage.PlanningObject as CrPlanningFunction;
            AggregationLevel = planningFunctionUsage.DeltaALVL?.Id ?? planningFunction?.BicsPlanningFunction?.getSelector()?.getInfoProvider()?.getName();
            IsProcessChangedDataChecked = planningFunctionUsage.ChangedData.BoolValue;
            // Delta processing is editable only when the BICS function exists and
            // supportsDeltaProcessing returns true. The aggregation level control then follows the
            // current ChangedData flag, so it stays disabled until changed-data processing is
            // switched on.
            if (planningFunction != null && planningFunction.BicsPlanningFunction?.supportsDeltaProcessing() == true)
            {
                IsProcessChangedDataEnabled = true;
                IsAggregationLevelEnabled = planningFunctionUsage.ChangedData.BoolValue;
                // Removing a level makes sense only when a delta aggregation level is assigned.
                _isAggregationLevelRemoveEnabled = planningFunctionUsage.DeltaALVL != null;
            }
            else
            {
                // Without delta support, both the checkbox and the aggregation level controls are
                // disabled.
                IsProcessChangedDataEnabled = false;
                IsAggregationLevelEnabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the split button sources from the model's data providers. It also sets the
        /// linked-to text and the delete-filter enablement from the usage's current
        /// SelectorDataProvider.
        /// </summary>
        private void FillPlanFilter(CrPlanningFunctionUsage planningFunctionUsage)
        {
            SelectFilterSources.Clear();
            foreach (var dataProvider in planningFunctionUsage.ModelApplication.DataProviderManager)
            {
                // Selector data providers are left out, so only other providers are offered as
                // filter sources.
                if (!dataProvider.IsSelector())
                {
                    // Text shows the description with key. ToolTip keeps the bare key string for
                    // the later lookup through DataProviderManager.GetDataProvider.
                    var source = new SplitButtonSource
                    {
                        Text = dataProvider.GetDescriptionWithKey(),
                        ToolTip = dataProvider.Key.StringValue
                    };
                    SelectFilterSources.Add(source);
                }
            }

            // With a linked provider, its display text is shown and DeleteFilterCommand is
            // enabled. Without one, the text is emptied and deleting is disabled.
            if (planningFunctionUsage.SelectorDataProvider != null)
            {
                PlanningFunctionFilterLinkedTo = GetDisplayText(planningFunctionUsage.SelectorDataProvider);
                _isDeleteFilterEnabled = true;
            }
            else
            {
                PlanningFunctionFilterLinkedTo = string.Empty;
                _isDeleteFilterEnabled = false;
            }
        }

        /// <summary>
        /// Fills the delta-processing controls for a sequence. The aggregation level is always a
        /// fixed localized text, and only the changed-data flag can be editable.
        /// </summary>
        private void FillDeltaProcessing(CrPlanningSequenceUsage planningSequenceUsage)
        {
            var planningSequence = planningSequenceUsage.PlanningObject as CrPlanningSequence;
            AggregationLevel = CoLanguageOptions.GetLocalizedText("lbl.xl.plan.alvlDefText", "as defined per step");
            IsProcessChangedDataChecked = planningSequenceUsage.ChangedData.BoolValue;
            // Comparing with true turns a null sequence or null BICS object into false.
            IsProcessChangedDataEnabled = planningSequence?.BicsPlanningSequence?.supportsDeltaProcessing() == true;
            IsAggregationLevelEnabled = false;
        }

        /// <summary>
        /// Rebuilds one variable row per input variable that accepts string input. The source is
        /// chosen in this order: Value by default, Display if the variable is on the ignore list,
        /// then Cell if a cell reference entry exists. A value config entry may then replace the
        /// displayed value but not the source. Example: a variable on the ignore list with a Cell
        /// reference entry ends up as Cell, with the cell reference as its value.
        /// </summary>
        private void FillPlanVariables(CrPlanningObjectUsage planningObjectUsage)
        {
            PlanningObjectVariables.Clear();

            var planningObjectInputVariables = planningObjectUsage.PlanningObject?.InputVariables;
            // A usage whose planning object or input variables are null gets an empty variable
            // list.
            if (planningObjectInputVariables == null)
                return;

            // Technical names of variables that start with the Display source.
            var ignoreVariables = _planningObject.GetIgnoreVariables(true);

            foreach (var variable in planningObjectInputVariables)
            {
                var crVariable = new CrVariable(variable, planningObjectUsage.ModelApplication);

                // Rows are made only when a BICS variable exists and reports string input support.
                // All other variables are skipped.
                if (crVariable.BicsVariable?.supportsStringInput() != true)
                    continue;

                var variableTechName = crVariable.BicsVariable.getTechnicalName();
                string value = null;
                var variableSourceType = _sourceTypeMembers as IVariableSourceType;

                if (ignoreVariables.Contains(variableTechName))
                {
                    variableSourceType = _sourceTypeDisplay;
                }

                // Only reference entries flagged as variable entries count here. Filter rows use
                // the non-variable entries of the same name.
                var referenceConfigEntry = _planningObject.GetReferenceConfigEntry(variableTechName);
                if (referenceConfigEntry != null &&
                    referenceConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell &&
                    referenceConfigEntry.IsVariableEntry)
                {
                    variableSourceType = _sourceTypeCell;
                    value = referenceConfigEntry.CellReference;
                }

                // A Value-type variable entry overrides the value. ComponentListInputString is
                // checked after InputValue, so it wins when both are set.
                var valueConfigEntry = _planningObject.GetValueConfigEntry(variableTechName);
                if (valueConfigEntry?.IsVariableEntry == true &&
                    valueConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Value)
                {
                    if (valueConfigEntry.InputValue != null)
                        value = valueConfigEntry.InputValue;

                    if (valueConfigEntry.ComponentListInputString != null)
                        value = valueConfigEntry.ComponentListInputString;
                }

                // The value is assigned only when one was found. Otherwise the row keeps whatever
                // the PlanningObjectEntry constructor set.
                var planningObjectEntry = new PlanningObjectEntry(crVariable, variableSourceType);

                if (value != null)
                {
                    planningObjectEntry.Value = value;
                }

                PlanningObjectVariables.Add(planningObjectEntry);
            }
        }

        /// <summary>
        /// Rebuilds the filter rows from the function selector's characteristics that support a
        /// selection state. It needs submitted variables; without them it logs a warning and leaves
        /// the list empty. A failure while reading the selector is logged and reported through the
        /// session messenger, and any rows added before the failure stay in the list.
        /// </summary>
        private void FillPlanFilterDimensions(CrPlanningFunctionUsage planningFunctionUsage)
        {
            PlanningObjectFilter.Clear();
            // Only usages whose planning object is a CrPlanningFunction have a selector to read.
            if (!(planningFunctionUsage.PlanningObject is CrPlanningFunction planningFunction))
                return;

            if (!planningFunction.VariableProcessor.isSubmitted())
            {
                CoLogger.Write("Cannot display filter of PF " + planningFunction.RefKey + " as variables are not submitted", CoLogger.Severity.Warning);
                return;
            }
            try
            {
                var functionSelector = planningFunction.BicsPlanningFunction.getSelector();
                var characteristics = functionSelector.getCharacteristicsExt();
                // Effective selection values are read once and looked up per characteristic by
                // name.
                var filterValues = GetFilterValues(functionSelector);
                foreach (var selectorDimension in characteristics.OfType<ICharacteristic>())
                {
                    // Characteristics without selection state support get no row. GetFilterValues
                    // skips the same characteristics.
                    if (!selectorDimension.supportsSelectionState())
                        continue;
                    var name = selectorDimension.getName();
                    string value = null;
                    var sourceType = _sourceTypeMembers as IVariableSourceType;
                    // Default row: Value source, showing the characteristic's current effective
                    // selection or null when it has none.
                    if (filterValues.TryGetValue(name, out var curValue))
                    {
                        value = curValue;
                    }

                    // Only non-variable reference entries apply to filter rows. A Cell entry
                    // replaces both source and value with the cell reference.
                    var referenceConfigEntry = _planningObject.GetReferenceConfigEntry(name);
                    if (referenceConfigEntry != null &&
                        referenceConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell &&
                        !referenceConfigEntry.IsVariableEntry)
                    {
                        sourceType = _sourceTypeCell;
                        value = referenceConfigEntry.CellReference;
                    }
                    // A Filter entry switches the source to Link but keeps the effective selection
                    // value read above.
                    if (referenceConfigEntry != null &&
                        referenceConfigEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Filter &&
                        !referenceConfigEntry.IsVariableEntry)
                    {
                        sourceType = _sourceTypeLink;
                    }
                    PlanningObjectFilter.Add(new PlanningObjectEntry(selectorDimension, sourceType, value));
                }
            }
            catch (Exception e)
            {
                CoLogger.Write(e);
                EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, CrExcelPlanningConstants.CoErrorReadFilterCharacteristics));
            }

        }

        /// <summary>
        /// Maps each characteristic name to the input string of its component in the cartesian
        /// product of the selector's effective selection. Only characteristics supporting selection
        /// state are kept. Dictionary.Add throws on a repeated name; when called from
        /// FillPlanFilterDimensions, that exception lands in its catch block.
        /// </summary>
        private Dictionary<string, string> GetFilterValues(ISelector functionSelector)
        {
            var filterValues = new Dictionary<string, string>();
            foreach (var component in functionSelector.getEffectiveSelection().getCartesianProduct().getComponents().OfType<IComponent>())
            {
                var name = component.getInfoObject().getName();
                if (functionSelector.getCharacteristic(name)?.supportsSelectionState() == true)
                {
                    filterValues.Add(name, component.getInputString());
                }
                   
            }
            return filterValues;
        }

        /// <summary>
        /// Gets the link text for a data provider. Providers whose DataSourceInfo.Type is "Filter"
        /// use their selector's BICS object, and all others use their query view's BICS object. The
        /// as-cast to IObject gives null for any other type. The text follows the current key/text
        /// display setting.
        /// </summary>
        private string GetDisplayText(ICrDataProvider iSelectorDataProvider)
        {
            IObject iObject;
            if (iSelectorDataProvider.DataSourceInfo.Type == "Filter")
            {
                iObject = iSelectorDataProvider.CrSelector?.BicsObject as IObject;
            }
            else
            {
                iObject = iSelectorDataProvider.CrQueryView?.BicsObject as IObject;
            }

            return CrBicsTextHelper.GetText(CoDisplayUtils.CurrentKeyTextDisplay, iObject);
        }

        #region Commands

        /// <summary>
        /// The CanExecute methods that return true leave their commands always enabled.
        /// </summary>
        private bool CanExecuteFormulaAliasCommand()
        {
            return true;
        }

        /// <summary>
        /// Lets the user edit the formula alias in a modal property dialog owned by the Office main
        /// window, inside a default WinForms DPI context. Nothing changes unless the dialog returns
        /// OK with a value different from the current key. Example: with key PF1 and result PF2,
        /// one multi-property change sets PF2 on the usage.
        /// </summary>
        private void ExecuteFormulaAliasCommand()
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                // The dialog's input checker is built from the current key and model application,
                // before the dialog opens.
                var checker = new EaKeyCheckerDataProvider(_planningObject.Key.StringValue, _planningObject.ModelApplication);
                using (new DefaultWinFormsDpiContextBlock())
                {
                    using (CnPropertyChangeControl keyChangeControl = new CnPropertyChangeControl())
                    {
                        keyChangeControl.InputChecker = checker;
                        keyChangeControl.Property = _planningObject.Key;
                        keyChangeControl.Text = CoLanguageOptions.GetLocalizedText("lbl.FormulaAlias", "Formula Alias");
                        var result = keyChangeControl.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));

                        if (result == DialogResult.OK && !_planningObject.Key.StringValue.Equals(keyChangeControl.ResultValue))
                        {
                            // The new value goes on a clone of the key property, which serves as
                            // the command's source property for every target model.
                            var sourceProperty = (CoPropertyString)_planningObject.Key.Clone();
                            sourceProperty.Value = keyChangeControl.ResultValue;

                            var commandMultProChange = (CrCommandMultiPropertyChange)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                            commandMultProChange.SourceProperties.Add(sourceProperty);
                            commandMultProChange.TargetModels.Add(_planningObject);

                            // A function whose linked filter provider is a selector also becomes a
                            // target, so the same key change is applied to that provider.
                            if (_planningObject is CrPlanningFunctionUsage planningFunctionUsage)
                            {
                                if (planningFunctionUsage.SelectorDataProvider?.IsSelector() == true)
                                {
                                    commandMultProChange.TargetModels.Add(planningFunctionUsage.SelectorDataProvider);
                                }
                            }
                            _commandProcessor.DoExecuteCommand(commandMultProChange);
                        }
                    }
                }
            });
        }

        private bool CanExecuteProcessChangedDataCommand()
        {
            return true;
        }

        /// <summary>
        /// Flips the usage's ChangedData flag through a multi-property change command. The new
        /// value is the inverse of the model's flag, not of the bound checkbox. Example: with
        /// ChangedData true, the source property carries false.
        /// </summary>
        private void ExecuteProcessChangedDataCommand()
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                var commandMultiProChange = (CrCommandMultiPropertyChange)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.common.command.MultiPropertyChange");
                commandMultiProChange.TargetModels.Add(_planningObject);
                var sourceProperty = _planningObject.ChangedData.Clone() as CoPropertyBool;
                sourceProperty.BoolValue = !_planningObject.ChangedData.BoolValue;
                commandMultiProChange.SourceProperties.Add(sourceProperty);

                _commandProcessor.DoExecuteCommand(commandMultiProChange);
            });
        }

        private bool CanExecuteAggregationLevelSelectCommand()
        {
            return true;
        }

        /// <summary>
        /// Runs the delta aggregation level command with IsNewALVL true.
        /// </summary>
        private void ExecuteAggregationLevelSelectCommand()
        {
            EaSession.Instance.DoAmodalUserAction(() =>
            {
                var commandAssignDeltaAlvl = (EaCommandAssignDeltaALVL)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assigndeltaalvl");
                commandAssignDeltaAlvl.IsNewALVL = true;
                _commandProcessor.DoExecuteCommand(commandAssignDeltaAlvl);
            });
        }

        private bool CanExecuteAggregationLevelRemoveCommand()
        {
            return _isAggregationLevelRemoveEnabled;
        }

        /// <summary>
        /// Runs the same delta aggregation level command as the select action, but with IsNewALVL
        /// false.
        /// </summary>
        private void ExecuteAggregationLevelRemoveCommand()
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                var commandAssignDeltaAlvl = (EaCommandAssignDeltaALVL)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assigndeltaalvl");
                commandAssignDeltaAlvl.IsNewALVL = false;
                _commandProcessor.DoExecuteCommand(commandAssignDeltaAlvl);
            });
        }

        private bool CanExecuteSelectFilterCommand()
        {
            return true;
        }

        /// <summary>
        /// Runs the assign-filter command with IsNewFilter true.
        /// </summary>
        private void ExecuteSelectFilterCommand()
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                var commandAssignFilter = (EaCommandAssignFilter)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assignfiltertopf");
                commandAssignFilter.IsNewFilter = true;
                _commandProcessor.DoExecuteCommand(commandAssignFilter);
            });
        }

        /// <summary>
        /// Enables DeleteFilterCommand. Set only by FillPlanFilter, true while the usage has a
        /// SelectorDataProvider.
        /// </summary>
        private bool _isDeleteFilterEnabled;

        private bool CanExecuteDeleteFilterCommand()
        {
            return _isDeleteFilterEnabled;

        }

        /// <summary>
        /// Unlinks the filter by running the assign-filter command with IsNewFilter false and
        /// DpAlias null. It does this only when the current usage is a function with a linked
        /// provider.
        /// </summary>
        private void ExecuteDeleteFilterCommand()
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                if ((_planningObject as CrPlanningFunctionUsage)?.SelectorDataProvider != null)
                {
                    var commandAssignFilter = (EaCommandAssignFilter)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assignfiltertopf");
                    commandAssignFilter.IsNewFilter = false;
                    commandAssignFilter.DpAlias = null;
                    _commandProcessor.DoExecuteCommand(commandAssignFilter);
                }
            });
        }

        private bool CanExecuteSelectFilterChangedCommand()
        {
            return SelectFilterSourcesSelectedItem != null;

        }

        /// <summary>
        /// Links the provider picked in the split button. The provider is found by the key stored
        /// in the item's ToolTip and assigned only when it differs from the current link, using its
        /// key as DpAlias. The filter list and link text are refreshed afterwards, even when
        /// nothing was assigned.
        /// </summary>
        private void ExecuteSelectFilterChangedCommand()
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                var planningFunctionUsage = _planningObject as CrPlanningFunctionUsage;
                var selectedDataSource = _planningObject.ModelApplication.DataProviderManager.GetDataProvider(SelectFilterSourcesSelectedItem?.ToolTip);
                if (selectedDataSource != null)
                {
                    if (planningFunctionUsage?.SelectorDataProvider != selectedDataSource)
                    {
                        var commandAssignFilter = (EaCommandAssignFilter)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.assignfiltertopf");
                        commandAssignFilter.IsNewFilter = false;
                        commandAssignFilter.DpAlias = selectedDataSource.Key.StringValue;
                        _commandProcessor.DoExecuteCommand(commandAssignFilter);
                    }
                }

                FillPlanFilter(planningFunctionUsage);
            });
        }

        /// <summary>
        /// A source-change command can run only when the row's Source differs from its
        /// FormerSource.
        /// </summary>
        private bool CanExecuteVariableSourceChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
            return planningObjectEntry.Source != planningObjectEntry.FormerSource;
        }

        /// <summary>
        /// Writes a Value-type config entry after a variable row's source changed. Leaving Display
        /// keeps the row's current value. Switching from Cell to Value passes the cell reference
        /// through ResolveAddress and shows the result in the row. Every other switch writes an
        /// empty string.
        /// </summary>
        private void ExecuteVariableSourceChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                var planConfigEntry = new CrPlanningConfigEntry(_planningObject, CrPlanningConfigEntry.CreReferenceType.Value,
                    planningObjectEntry.Variable.BicsVariable);
                string value = string.Empty;
                if (planningObjectEntry.FormerSource.Type == VariableSourceTypeEnum.Display)
                {
                    value = planningObjectEntry.Value;
                }
                else if (planningObjectEntry.FormerSource.Type == VariableSourceTypeEnum.Cell &&
                         planningObjectEntry.Source.Type == VariableSourceTypeEnum.Members)
                {
                    value = _planningObject.ModelApplication.ResolveAddress(planningObjectEntry.Value);
                    planningObjectEntry.Value = value;
                }
                planConfigEntry.SetValue(value);
                ExecutePlanPropertyChangeCommand(planConfigEntry);
            });
        }

        private bool CanExecuteVariableValueHelpCommand(PlanningObjectEntry planningObjectEntry)
        {
            return true;
        }

        /// <summary>
        /// Opens a value help that depends on the row's source. For Cell, a range picker starts at
        /// the active cell; on OK, the chosen reference is stored on the config entry and the row,
        /// then written. For Value, a member selector opens for characteristic member variables.
        /// Display rows do nothing.
        /// </summary>
        private void ExecuteVariableValueHelpCommand(PlanningObjectEntry planningObjectEntry)
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                var planConfigEntry = new CrPlanningConfigEntry(_planningObject, planningObjectEntry.Source.ReferenceType, planningObjectEntry.Variable.BicsVariable);
                if (planningObjectEntry.Source.Type == VariableSourceTypeEnum.Cell)
                {
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        using (var rangePicker = new EaRangePickerControl(true))
                        {
                            rangePicker.Range = new EaRange();
                            rangePicker.ModelWbApplication = EaSession.Instance.ActiveWbApplication;
                            rangePicker.Range.CreateFromXlRange(EaSession.Instance.XlApplication.ActiveCell, rangePicker.ModelWbApplication);
                            rangePicker.Text = CoLanguageOptions.GetLocalizedText("tnt.RangeSelection", "Range Selection");
                            var result = rangePicker.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                            if (result == DialogResult.OK)
                            {
                                planConfigEntry.CellReference = rangePicker.ResultValue;
                                planningObjectEntry.Value = rangePicker.ResultValue;
                                ExecutePlanPropertyChangeCommand(planConfigEntry);
                            }
                        }
                    }
                }
                else if (planningObjectEntry.Source.Type == VariableSourceTypeEnum.Members)
                {
                    if (planningObjectEntry.Variable?.BicsVariable is ICharacteristicMemberVariable variable)
                    {
                        // The selector starts from the variable's current input string and is
                        // shown through the showSelector command, keyed by the characteristic
                        // name.
                        var planningObjectSelector = new PlanningObjectSelector(planConfigEntry.Characteristic, variable.getInputString());
                        var commandShowSelector = (CnCommandShowSelector)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showSelector");
                        commandShowSelector.ContextProviderTag = planConfigEntry.Characteristic.getName();
                        commandShowSelector.ContextProvider = planningObjectSelector;
                        commandShowSelector.IsUndoable = false;
                        // Cell references are resolved and checked before the selector opens.
                        _planningObject.ResolveAndCheckCellReferences(false);
                        _commandProcessor.DoExecuteCommand(commandShowSelector);
                        // The components are copied regardless of the outcome. They are written to
                        // the model only when the selector reports a successful execution.
                        planConfigEntry.Components = planningObjectSelector.Result;
                        if (commandShowSelector.ExecutionResult)
                        {
                            planningObjectEntry.Value = planConfigEntry.Components.getInputString();
                            ExecutePlanPropertyChangeCommand(planConfigEntry);
                        }
                    }
                }
            });
        }


        private bool CanExecuteVariableValueChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
            return true;
        }

        /// <summary>
        /// Writes a variable row's edited value. The entry's reference type comes from the row's
        /// source. Value rows set the value, and Cell rows set the cell reference. Display rows
        /// match neither case, but their entry is still sent unchanged.
        /// </summary>
        private void ExecuteVariableValueChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                var planConfigEntry = new CrPlanningConfigEntry(_planningObject, planningObjectEntry.Source.ReferenceType, planningObjectEntry.Variable.BicsVariable);
                switch (planningObjectEntry.Source.Type)
                {
                    case VariableSourceTypeEnum.Members:
                        planConfigEntry.SetValue(planningObjectEntry.Value);
                        break;
                    case VariableSourceTypeEnum.Cell:
                        planConfigEntry.CellReference = planningObjectEntry.Value as string;
                        break;
                }

                ExecutePlanPropertyChangeCommand(planConfigEntry);
            });
        }

        private bool CanExecuteFilterSourceChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
            return planningObjectEntry.Source != planningObjectEntry.FormerSource;
        }

        /// <summary>
        /// Writes a Value-type config entry after a filter row's source changed; only function
        /// usages are handled. Switching to Link copies the characteristic's effective selection
        /// from the linked provider. The selector is used when it is ready, and otherwise the query
        /// view when it is ready. With no ready provider the value is empty. Cell to Value resolves
        /// the address, as for variables. Any other switch writes an empty string.
        /// </summary>
        private void ExecuteFilterSourceChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
            if (!(_planningObject is CrPlanningFunctionUsage planningFunctionUsage)) return;
            new UserActionProcessor().DoUserAction(() =>
            {
                var planConfigEntry = new CrPlanningConfigEntry(_planningObject, CrPlanningConfigEntry.CreReferenceType.Value, planningObjectEntry.Characteristic);
                string value = string.Empty;
                if (planningObjectEntry.Source.Type == VariableSourceTypeEnum.Link)
                {
                    var selectorDataProvider = planningFunctionUsage.SelectorDataProvider;
                    if (selectorDataProvider != null)
                    {
                        ISelector iselector = null;
                        if (selectorDataProvider.IsSelector() && selectorDataProvider.IsSelectorReady())
                        {
                            iselector = selectorDataProvider.CrSelector.BicsSelector;
                        }
                        else if (selectorDataProvider.IsQueryViewReady())
                        {
                            iselector = selectorDataProvider.CrQueryView.QueryView;
                        }

                        if (iselector != null && planningObjectEntry.Characteristic != null)
                        {
                            // The linked provider must know a characteristic of the same name.
                            // Otherwise component stays null and the empty value is kept.
                            var component = iselector.getCharacteristic(planningObjectEntry.Characteristic.getName())?.getEffectiveSelection();
                            if (component != null)
                            {
                                value = component.getInputString();
                                planConfigEntry.Components = component;
                            }
                        }
                    }

                    // The row shows the copied input string, or an empty string when nothing could
                    // be read.
                    planningObjectEntry.Value = value;
                }
                else if (planningObjectEntry.FormerSource.Type == VariableSourceTypeEnum.Cell &&
                         planningObjectEntry.Source.Type == VariableSourceTypeEnum.Members)
                {
                    value = _planningObject.ModelApplication.ResolveAddress(planningObjectEntry.Value);
                    planningObjectEntry.Value = value;
                }
                planConfigEntry.SetValue(value);
                ExecutePlanPropertyChangeCommand(planConfigEntry);
            });
        }

        private bool CanExecuteFilterValueHelpCommand(PlanningObjectEntry planningObjectEntry)
        {
            return true;
        }

        /// <summary>
        /// Same value help as for variables, but keyed by the row's characteristic. The member
        /// selector starts from the row's current value rather than a variable input string, and
        /// every Value row gets the selector with no type check.
        /// </summary>
        private void ExecuteFilterValueHelpCommand(PlanningObjectEntry planningObjectEntry)
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                var planConfigEntry = new CrPlanningConfigEntry(_planningObject, planningObjectEntry.Source.ReferenceType, planningObjectEntry.Characteristic);
                if (planningObjectEntry.Source.Type == VariableSourceTypeEnum.Cell)
                {
                    using (new DefaultWinFormsDpiContextBlock())
                    {
                        using (var rangePicker = new EaRangePickerControl(true))
                        {
                            rangePicker.Range = new EaRange();
                            rangePicker.ModelWbApplication = EaSession.Instance.ActiveWbApplication;
                            rangePicker.Range.CreateFromXlRange(EaSession.Instance.XlApplication.ActiveCell, rangePicker.ModelWbApplication);
                            rangePicker.Text = CoLanguageOptions.GetLocalizedText("tnt.RangeSelection", "Range Selection");
                            var result = rangePicker.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                            if (result == DialogResult.OK)
                            {
                                planConfigEntry.CellReference = rangePicker.ResultValue;
                                planningObjectEntry.Value = rangePicker.ResultValue;
                                ExecutePlanPropertyChangeCommand(planConfigEntry);
                            }
                        }
                    }
                }
                else if (planningObjectEntry.Source.Type == VariableSourceTypeEnum.Members)
                {
                    var planningObjectSelector = new PlanningObjectSelector(planConfigEntry.Characteristic, planningObjectEntry.Value);
                    var commandShowSelector = (CnCommandShowSelector)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showSelector");
                    commandShowSelector.ContextProviderTag = planConfigEntry.Characteristic.getName();
                    commandShowSelector.ContextProvider = planningObjectSelector;
                    commandShowSelector.IsUndoable = false;
                    _planningObject.ResolveAndCheckCellReferences(false);
                    _commandProcessor.DoExecuteCommand(commandShowSelector);
                    planConfigEntry.Components = planningObjectSelector.Result;
                    if (commandShowSelector.ExecutionResult)
                    {
                        planningObjectEntry.Value = planConfigEntry.Components.getInputString();
                        ExecutePlanPropertyChangeCommand(planConfigEntry);
                    }
                }
            });
        }

        private bool CanExecuteFilterValueChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
            return true;
        }

        /// <summary>
        /// Writes a filter row's edited value: Cell rows as a Cell-type entry with the reference,
        /// and Value rows as a Value-type entry. Link rows and a null row send nothing.
        /// </summary>
        private void ExecuteFilterValueChangedCommand(PlanningObjectEntry planningObjectEntry)
        {
            new UserActionProcessor().DoUserAction(() =>
            {
                if (planningObjectEntry?.Source.Type == VariableSourceTypeEnum.Cell)
                {
                    var planConfigEntry = new CrPlanningConfigEntry(_planningObject, CrPlanningConfigEntry.CreReferenceType.Cell, planningObjectEntry.Characteristic);
                    planConfigEntry.CellReference = planningObjectEntry.Value;
                    ExecutePlanPropertyChangeCommand(planConfigEntry);
                }
                else if (planningObjectEntry?.Source.Type == VariableSourceTypeEnum.Members)
                {
                    var planConfigEntry = new CrPlanningConfigEntry(_planningObject, CrPlanningConfigEntry.CreReferenceType.Value,
                        planningObjectEntry.Characteristic);
                    planConfigEntry.SetValue(planningObjectEntry.Value);
                    ExecutePlanPropertyChangeCommand(planConfigEntry);
                }
            });
        }

        /// <summary>
        /// Wraps one config entry in a plan property change command that targets the current usage.
        /// Excel screen-updating switching is disallowed while the command runs and allowed again
        /// once DoExecuteCommand returns.
        /// </summary>
        private void ExecutePlanPropertyChangeCommand(CrPlanningConfigEntry planningConfigEntry)
        {
            var planPropertyConfig = new CrPropertyPlanConfigEntry();
            var planPropertyChange = (EaCommandPlanPropertyChange)_commandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.changePlanProperty");
            planPropertyChange.TargetModels.Add(_planningObject);
            planPropertyConfig.PlanConfigEntry = planningConfigEntry;

            planPropertyChange.SourceProperties.Add(planPropertyConfig);
            EaSession.Instance.ExcelScreenUpdatingSwitchAllowed = false;
            _commandProcessor.DoExecuteCommand(planPropertyChange);
            EaSession.Instance.ExcelScreenUpdatingSwitchAllowed = true;
        }

        #endregion Commands

        #endregion

        #endregion

        #region Fields

        /// <summary>
        /// Backing fields of the bindable properties, written only through Set so that bindings are
        /// notified.
        /// </summary>
        private string _planningObjectNameTitle;
        private string _planningObjectName;
        private string _planningObjectTechnicalName;
        private string _planningObjectTechnicalNameTitle;

        private bool _isProcessChangedDataChecked;
        private bool _isProcessChangedDataEnabled;
        private bool _isAggregationLevelEnabled;
        /// <summary>
        /// Has no public property. It is read only by CanExecuteAggregationLevelRemoveCommand.
        /// </summary>
        private bool _isAggregationLevelRemoveEnabled;
        private string _formulaAlias;
        private string _aggregationLevel;
        private string _planningObjectVariablesTitle;
        private bool _isPlanningObjectFilterVisible;
        private string _planningFunctionFilterLinkedTo;
        /// <summary>
        /// The shared source-type instances, referenced by both choice lists and by the rows built
        /// in the Fill methods.
        /// </summary>
        private readonly VariableSourceType _sourceTypeMembers;
        private readonly VariableSourceType _sourceTypeCell;
        private readonly VariableSourceType _sourceTypeDisplay;
        private readonly VariableSourceType _sourceTypeLink;

        #endregion
    }
}
