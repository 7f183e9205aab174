/*
 * Backs a rule editor pane that lists the table design operations of the selected crosstab data
 * provider as FormatRule rows, filters them by operation group, and runs edit, copy, status,
 * delete, move, filter and clipboard commands on them. FillFormatRules is the central refresh. It
 * reads every operation from the provider's table design manager, adds rows for new ones, rereads
 * presence and activity of known ones, and drops rows whose operation is gone. It then syncs the
 * selection with the crosstab cell and reorders the rows of the current group. Each row command
 * first turns the selected rows into selectable views through CalculateContext, then runs a
 * command cloned from ControlCommandProcessor inside DoAmodalUserAction. SetContext,
 * SelectedDataProvider, IsVisible and the filter command all lead back to FillFormatRules, and the
 * row list stays empty while IsVisible is false.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Threading;
using BiControls.Models;
using java.util;
using dramevel.ip.bi.bicsmodules.tabledesign.api.formula;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.controls.Configuration;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.utils.Tracing;
using dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces;
using dramevel.ip.bi.pioneer.excel.models;
using BiExcelBase.commands.RuleEditor;
using BiExcelBase.controls.SAPTableDesign.DesignPane;
using BiExcelBase.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.CommandWpf;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;
using System.Windows.Forms;
using System.Linq;

namespace BiExcelBase.ViewModels
{
    public sealed partial class RuleEditorViewModel : CommandEnabledViewModel, IRuleEditorViewModel, ITraceableViewModel
    {
        #region Fields

        /// <summary>
        /// Set only by SetTraceableDialogService; ActivateForNextStepExecution and Dispose
        /// dereference it, so that method has to run before either of them.
        /// </summary>
        private CnTraceableDialogService mTraceableDialogService;

        private FilterRuleType _ruleTypeValue;

        /// <summary>
        /// Group that a row must belong to in order to be visible. SetTdOperation sets it from
        /// RuleTypeValue, and null means no group filter, so every row is visible.
        /// </summary>
        private TdOperationGroupType _tdOperationGroupType; //needed to filter the list of operations

        /// <summary>
        /// Backing field of CurrentFormatRule. The getter replaces a null here with an empty
        /// FormatRule, so readers of the property never get null.
        /// </summary>
        private FormatRule _currentFormatRule;
        private ICrDataProvider _selectedDataProvider;
        private ObservableCollection<ICrDataProvider> _dataProviders;

        /// <summary>
        /// Starts from the stored task pane setting in the constructor; while false,
        /// SyncSelectionWithCrosstab returns without touching any row selection.
        /// </summary>
        private bool _isSyncSelectionEnabled;
        private string _fallbackText;

        private bool _noResult;
        private bool _isVisible;
        private bool _isCellStyleControlVisible;
        private CellStyleViewModel _cellStyleViewModel;
        private bool _isLineExtentControlVisible;
        private LineExtentViewModel _lineExtentViewModel;
        private bool _isFormulaControlVisible;
        private FormulaViewModel _formulaViewModel;

        /// <summary>
        /// Used to create the correct ICoModel from a bics obj.
        /// </summary>
        private CrBicsFactory mMaBicsFactory;

        #endregion

        #region Properties

        /// <summary>
        /// Headertext for the name of the rule
        /// </summary>
        public string DialogTitle { get; set; }

        /// <summary>
        /// Text for ruletype combobox
        /// </summary>
        public List<string> RuleTypes { get; set; }

        /// <summary>
        /// Text for the edit button
        /// </summary>
        public string EditButtonText { get; set; }

        /// <summary>
        /// Text for the copy button
        /// </summary>
        public string CopyButtonText { get; set; }

        /// <summary>
        /// Id of the image of the Add Button
        /// </summary>
        public string AddButtonImageId { get; set; }
        /// <summary>
        /// Id of the image of the Edit Button
        /// </summary>
        public string EditButtonImageId { get; set; }
        /// <summary>
        /// Id of the image of the Copy Button
        /// </summary>
        public string CopyButtonImageId { get; set; }
        /// <summary>
        /// Id of the image of the Up Button
        /// </summary>
        public string UpButtonImageId { get; set; }
        /// <summary>
        /// Id of the image of the Down Button
        /// </summary>
        public string DownButtonImageId { get; set; }
        /// <summary>
        /// Id of the image of the Delete Button
        /// </summary>
        public string DeleteButtonImageId { get; set; }
        /// <summary>
        /// Id of the image of the NoResult message
        /// </summary>
        public string NoResultImageId { get; set; }
        /// <summary>
        /// Id of the image of the NoProperties message
        /// </summary>
        public string PropertiesImageId { get; private set; }
        /// <summary>
        /// Id of the image of the CopyAll button
        /// </summary>
        public string CopyAllButtonImageId { get; set; }
        /// <summary>
        /// Id of the image of the PasteAll button
        /// </summary>
        public string PasteAllButtonImageId { get; set; }

        /// <summary>
        /// Text of the CopyAll button
        /// </summary>
        public string CopyAllText { get; set; }
        /// <summary>
        /// Text of the PasteAll button
        /// </summary>
        public string PasteAllText { get; set; }

        /// <summary>
        ///  indicates if the view is visible
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                // Only a real change has an effect. InvokeAsync queues FillFormatRules on the
                // dispatcher of the calling thread instead of running it inline, so the refresh
                // happens after the setter has returned. Hiding the view also queues it, and
                // FillFormatRules then clears the rows because IsVisible is false.
                bool hasChanged = (value != _isVisible);
                _isVisible = value;
                if (hasChanged)
                {
                    Dispatcher.CurrentDispatcher.InvokeAsync(FillFormatRules);
                }
            }
        }

        /// <summary>
        /// indicates that no operation is selected
        /// </summary>
        public bool NoProperties
        {
            get { return _noProperties; }
            set { Set(ref _noProperties, value); }
        }

        /// <summary>
        /// Text that appears when no rule is selected
        /// </summary>
        public string NoPropertiesText { get; set; }

        /// <summary>
        /// Text that should be visible when there exists no operation
        /// </summary>
        public string PropertiesText { get; private set; }

        /// <summary>
        /// Text for the add button
        /// </summary>
        public string AddButtonText { get; set; }

        /// <summary>
        /// Text for the status button
        /// </summary>
        public string StatusButtonText { get; set; }

        /// <summary>
        /// Text for the delete button
        /// </summary>
        public string DeleteButtonText { get; set; }

        /// <summary>
        /// Text for the up button
        /// </summary>
        public string UpButtonText { get; }

        /// <summary>
        /// Text for the down button
        /// </summary>
        public string DownButtonText { get; }


        /// <summary>
        /// Text for the label stating there are no results
        /// </summary>
        public string NoResultText { get; set; }

        /// <summary>
        /// indicates if the view contains one element
        /// </summary>
        public bool NoResult
        {
            get { return _noResult; }
            // FillFormatRules and RefreshVisibility set this to true when no row is visible, even
            // if hidden rows of other groups exist.
            set { Set(ref _noResult, value); }
        }

        /// <summary>
        /// headertext for the name of the rule
        /// </summary>
        public string HeaderRuleName { get; set; }

        /// <summary>
        /// string for the header of the value of the rule
        /// </summary>
        public string HeaderRuleValue { get => _headerRuleValue; set => Set(ref _headerRuleValue, value); }

        /// <summary>
        /// headertext for the description of the rule
        /// </summary>
        public string HeaderRuleDescription { get; set; }

        /// <summary>
        /// SapIcon for UpButton
        /// </summary>
        public string UpButtonSapIcon { get; set; }

        /// <summary>
        /// SapIcon for DownButton
        /// </summary>
        public string DownButtonSapIcon { get; set; }
        /// <summary>
        /// IconFontFamily name
        /// </summary>
        public string IconFontFamily { get; set; }

        /// <summary>
        /// enables and disables all buttons
        /// </summary>
        public bool IsButtonEnabeld { get; set; }

        /// <summary>
        /// indicates if crosstab selection is synced with selected operation
        /// </summary>
        public bool IsSyncSelectionEnabled
        {
            get { return _isSyncSelectionEnabled; }
            set
            {
                // Set returns true only on a real change, so the value is passed to a fresh
                // TaskPaneConfiguration only then. Because the field starts false, the
                // constructor's read of the stored value passes it back only when it is true.
                if (Set(ref _isSyncSelectionEnabled, value))
                {
                    var config = new TaskPaneConfiguration();
                    config.SynchronizeRuleEditorWithCrosstab.Value = value;
                }
            }
        }

        /// <summary>
        /// Text that should be visible for the Sync SelectionText
        /// </summary>
        public string SyncSelectionText { get; private set; }

        /// <summary>
        /// the text that shows how to change the status
        /// </summary>
        public string FallbackText { get => _fallbackText; set => _fallbackText = value; }

        /// <summary>
        /// Flag, determine the visibility of cell style control
        /// </summary>
        public bool IsCellStyleControlVisible
        {
            get { return _isCellStyleControlVisible; }
            set { Set(ref _isCellStyleControlVisible, value); }
        }

        /// <summary>
        /// Replaced whenever a style rule becomes current; the CurrentFormatRule setter disposes
        /// the previous instance first.
        /// </summary>
        public CellStyleViewModel CellStyleViewModel
        {
            get { return _cellStyleViewModel; }
            private set { Set(ref _cellStyleViewModel, value); }
        }

        /// <summary>
        /// Flag, determine the visibility of line extent control
        /// </summary>
        public bool IsLineExtentControlVisible
        {
            get { return _isLineExtentControlVisible; }
            set { Set(ref _isLineExtentControlVisible, value); }
        }
        public LineExtentViewModel LineExtentViewModel
        {
            get { return _lineExtentViewModel; }
            set { Set(ref _lineExtentViewModel, value); }
        }

        /// <summary>
        /// Flag, determine the visibility of formula control
        /// </summary>
        public bool IsFormulaControlVisible
        {
            get { return _isFormulaControlVisible; }
            set { Set(ref _isFormulaControlVisible, value); }
        }

        public FormulaViewModel FormulaViewModel
        {
            get { return _formulaViewModel; }
            set { Set(ref _formulaViewModel, value); }
        }

        /// <summary>
        /// Data Provider of the crosstab which is currently selected 
        /// </summary>
        public ICrDataProvider SelectedDataProvider
        {
            get
            {
                return _selectedDataProvider;
            }
            set
            {
                // A different provider means a different table design, so the rows are cleared
                // first. FillFormatRules then treats every operation as new and rebuilds the whole
                // list, or leaves it empty while the view is hidden or the provider is null.
                // Assigning the same provider does nothing.
                if (Set(ref _selectedDataProvider, value))
                {
                    CleanUpRules();
                    FillFormatRules();
                }
            }
        }

        /// <summary>
        /// List of all DataProvider
        /// </summary>
        public ObservableCollection<ICrDataProvider> DataProviders
        {
            get
            {
                return _dataProviders;
            }
            set
            {
                Set(ref _dataProviders, value);
            }
        }

        /// <summary>
        /// RuleTypeValue - object of FilterRuleType
        /// represntes the for types of Property - Filter (Add Line, Style, Value and Text)
        /// </summary>
        public FilterRuleType RuleTypeValue
        {
            get
            {
                return _ruleTypeValue;
            }
            set
            {
                Set(ref _ruleTypeValue, value);
            }
        }
        
        public CoCommandProcessor CommandProcessor
        {
            get { return _commandProcessor; }
            set
            {
                _commandProcessor = value;

                // Each non-null assignment subscribes CommandDeserializedHandler, so filter-change
                // commands restored by this processor get reconnected to this view model. No
                // earlier subscription is removed here.
                if (_commandProcessor != null)
                {
                    _commandProcessor.CommandDeserialized += CommandDeserializedHandler;
                }
            }
        }
        /// <summary>
        /// Set by SetContext. ContextChanged, SyncSelectionWithCrosstab and GetDataProviders read
        /// its FirstView.
        /// </summary>
        public CoCommandContext CommandContext { get; set; }

        public FormatRule CurrentFormatRule
        {
            get
            {
                // A null rule is replaced lazily through the setter, so the getter never returns
                // null. That setter call also sends the empty rule to CalculateContext. Because it
                // is a plain FormatRule, the setter then hides all three property panels.
                // NoProperties is set to true before this happens.
                if (_currentFormatRule == null)
                {
                    NoProperties = true;
                    CurrentFormatRule = new FormatRule();
                }

                return _currentFormatRule;
            }
            set
            {
                // Only a real change rebuilds the property panel. The context is first
                // recalculated for the new rule alone. Then the panel matching the rule's runtime
                // type is built: the previous panel view model of that type is disposed, a new one
                // is created around the rule and given ControlCommandProcessor, and only that
                // panel's visibility flag is left true.
                if (Set(ref _currentFormatRule, value))
                {
                    CalculateContext(new List<FormatRule> { value });
                    if (_currentFormatRule is CellStyleRule)
                    {
                        if (CellStyleViewModel != null)
                        {
                            CellStyleViewModel.Dispose();
                        }
                        CellStyleViewModel = new CellStyleViewModel((CellStyleRule)_currentFormatRule);
                        CellStyleViewModel.ControlCommandProcessor = ControlCommandProcessor;
                        IsCellStyleControlVisible = true;
                        IsLineExtentControlVisible = false;
                        IsFormulaControlVisible = false;
                        NoProperties = false;
                    }
                    else if (_currentFormatRule is LineExtentRule)
                    {
                        if (LineExtentViewModel != null)
                        {
                            LineExtentViewModel.Dispose();
                        }
                        LineExtentViewModel = new LineExtentViewModel((LineExtentRule)_currentFormatRule);
                        LineExtentViewModel.ControlCommandProcessor = ControlCommandProcessor;
                        IsCellStyleControlVisible = false;
                        IsLineExtentControlVisible = true;
                        IsFormulaControlVisible = false;
                        NoProperties = false;
                    }
                    else if (_currentFormatRule is FormulaRule)
                    {
                        if (FormulaViewModel != null)
                        {
                            FormulaViewModel.Dispose();
                        }
                        // The formula panel also needs the current data provider; the style and
                        // line panels get only the rule.
                        FormulaViewModel = new FormulaViewModel((FormulaRule)_currentFormatRule, SelectedDataProvider);
                        FormulaViewModel.ControlCommandProcessor = ControlCommandProcessor;
                        IsCellStyleControlVisible = false;
                        IsLineExtentControlVisible = false;
                        IsFormulaControlVisible = true;
                        NoProperties = false;
                    }
                    else
                    {
                        // Any other rule type, including the empty placeholder from the getter,
                        // drops all three panel view models without disposing them here and hides
                        // every panel. NoProperties is left unchanged in this branch.
                        CellStyleViewModel = null;
                        LineExtentViewModel = null;
                        FormulaViewModel = null;
                        IsFormulaControlVisible = false;
                        IsLineExtentControlVisible = false;
                        IsCellStyleControlVisible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the view handed to the command context for one row. The key is the rule name.
        /// When a provider with a non-empty operation collection exists, the model object is the
        /// adapter the bics factory creates for the operation with the same RuleId, parented on the
        /// provider's query view. For a null rule the view is returned with neither key nor model.
        /// </summary>
        private ICoSelectable createContextView(FormatRule formatRule)
        {
            var view = new EaDesignPaneView();
            if (formatRule != null)
            {
                view.Key = formatRule.RuleName;
                if (SelectedDataProvider != null)
                {
                    ITdNamedOperationCollection tdOperations = GetAllRules();

                    if (tdOperations != null && !tdOperations.isEmpty())
                    {
                        ITableDesignOperation operation = GetOperationById(formatRule.RuleId, tdOperations);
                        view.ModelObject = CreateModelAdapter(operation, SelectedDataProvider.CrQueryView);
                    }
                }
            }
            return view;
        }

        /// <summary>
        /// a collection of the format/condition rules of the current selected crosstab
        /// </summary>
        public ObservableCollection<FormatRule> FormatRules { get; private set; }

        /// <summary>
        /// Filled once by FillRuleTypeComboBox; RuleTypeValue holds one of these instances.
        /// </summary>
        public ObservableCollection<FilterRuleType> ObservableRuleTypes { get; private set; }

        /// <summary>
        /// Text that should be visible when there exists an operation
        /// </summary>
        public string RulesForText { get; private set; }

        /// <summary>
        /// Text that should be visible when there exists an operation '
        /// </summary>
        public string RuleTypeText { get; private set; }

        public string StatusButtonImageId { get; set; }

        #endregion

        #region fields

        private string _headerRuleValue;
        private CoCommandProcessor _commandProcessor;
        private bool _noProperties;

        #endregion

        /// <summary>
        /// removes all rules from the list
        /// </summary>
        public void CleanUpRules()
        {
            // Only empties the list; the panels, the flags and the current rule are left as they
            // are.
            FormatRules?.Clear();
        }

        #region Constructor

        public RuleEditorViewModel()
        {
            // The factory is taken from the session once and used by CreateModelAdapter for every
            // context view. The session instance is cast to CrSession, so any other session type
            // throws here.
            this.mMaBicsFactory = ((CrSession)EaSession.Instance).BicsFactory;
            this.DataProviders = new ObservableCollection<ICrDataProvider>();

            //set text of the gui elements
            DialogTitle = CoLanguageOptions.GetLocalizedText("todo", "Table Design Editor", null);
            // Each text is looked up by its key, and the given English text is the fallback when
            // no translation exists.
            EditButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Edit", "Edit", null);
            AddButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Add", "Add", null);
            DeleteButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Delete", "Delete Rule", null);
            RulesForText = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.ViewDesc", "Rules for:", null);
            RuleTypeText = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.RuleType", "Ruletype:", null);
            SyncSelectionText = CoLanguageOptions.GetLocalizedText("chk.RuleEdit.SyncRules", "Keep selection in sync with crosstab selection", null);
            HeaderRuleDescription = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.Description", "Description", null);
            HeaderRuleName = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.Style", "Name", null);
            HeaderRuleValue = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.Size", "Size", null);
            NoResultText = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.NoRules", "No Rules Available", null);
            NoPropertiesText = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.NoProperties", "No Properties Available", null);
            // Glyph characters of the icon font named in IconFontFamily; the up and down buttons
            // render them as text.
            UpButtonSapIcon = ((char)0xe1e4).ToString();
            DownButtonSapIcon = ((char)0xe1e3).ToString(); ;
            IconFontFamily = "/Framework;Component/Resources/Fonts/#SAP-icons";
            FallbackText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Active", "Activate Rule", null);
            PropertiesText = CoLanguageOptions.GetLocalizedText("lbl.Properties", "Properties", null);

            // In xtab-wizard activate-Text is corrupted for Office 15
            if (CrCofGlobals.CofApplication.OfficeVersion == DrameVel.Cof.Interfaces.Office.OfficeVersionEnum.Office2013)
            {
                PropertiesText = PropertiesText.ToUpperInvariant();
            }
           

            //set images of the gui elements
            AddButtonImageId = "DESIGNPANE_EDIT_RULE";
            EditButtonImageId = "DESIGNPANE_EDIT_RULE";
            UpButtonImageId = "DESIGNPANE_RULE_UP";
            DownButtonImageId = "DESIGNPANE_RULE_DOWN";
            DeleteButtonImageId = "PROMPTSDIALOG_DELETE";
            StatusButtonImageId = "DESIGNPANE_RULE_INACTIVE";
            NoResultImageId = "SELECTOR_NOMEMBERS";
            PropertiesImageId = "NavigationPane_Properties";

            CopyAllButtonImageId = "DESIGNPANE_COPY_ALL_RULES";
            PasteAllButtonImageId = "DESIGNPANE_PASTE_ALL_RULES";

            CopyButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Copy", "Copy Rule", null);
            CopyButtonImageId = "DESIGNPANE_COPY_RULE";
            UpButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Up", "Move Up", null);
            DownButtonText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.Down", "Move Down", null);
            CopyAllText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.CopyAll", "Copy All Rules to Clipboard", null);
            PasteAllText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.PasteAll", "Paste All Rules from Clipboard", null);

            // Starts as an empty editor: no rows and no property panel until a refresh fills them.
            NoResult = true;

            NoProperties = true;

            // FormatRules has to exist before a provider is selected below, because the
            // SelectedDataProvider setter clears and refills it. That refill returns early while
            // IsVisible is still false, so the list stays empty until the view is shown.
            if (FormatRules == null)
                FormatRules = new ObservableCollection<FormatRule>();

            var config = new TaskPaneConfiguration();
            // Reads the stored setting. The property setter passes it back only when it is true,
            // because the field starts as false.
            IsSyncSelectionEnabled = config.SynchronizeRuleEditorWithCrosstab.Value;

            // Sets RuleTypeValue to the added-lines filter before any refresh, so the first
            // FillFormatRules filters on ADD_LINE.
            FillRuleTypeComboBox();

            // Without an active workbook application, no provider is listed or selected. Otherwise
            // the first provider found becomes the selection.
            var loModelWbApplication = EaSession.Instance.ActiveWbApplication;
            if (loModelWbApplication != null)
            {
                GetDataProviders(loModelWbApplication);

                if (DataProviders.Count > 0)
                    SelectedDataProvider = DataProviders[0];
            }
        }

        #endregion

        #region RelayCommands

        #region EditCommand

        /// <summary>
        /// Each read of a command property builds a new RelayCommand. CanExecute is evaluated
        /// against the current rule and the selected rows that the view passes as the parameter.
        /// </summary>
        public ICommand EditCommand => new RelayCommand<IList>(ExecuteEditCommand, CanExecuteEditCommand);

        private bool CanExecuteEditCommand(IList itemList)
        {
            // Edit needs exactly one selected row, and its rule must be present. Formula and text
            // rules are not editable here. Example: two selected style rules give false, and one
            // present style rule gives true.
            if (CurrentFormatRule == null || itemList == null || itemList.Count == 0)
                return false;

            if (!CurrentFormatRule.IsPresent)
                return false;
            
            if (CurrentFormatRule.OperationGroupType == TdOperationGroupType.FORMULA ||
                CurrentFormatRule.OperationGroupType == TdOperationGroupType.CELL_TEXT)
                return false;

            if (itemList.Count == 1)
                return true;

            return false;
        }

        private void ExecuteEditCommand(IList itemList)
        {
            // The context is built from the selected rows before the user action runs. Only
            // ADD_LINE and CELL_STYLE rules lead to an edit command; any other group does nothing
            // inside the action.
            CalculateContext(itemList);
            
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                if (Equals(CurrentFormatRule.OperationGroupType, TdOperationGroupType.ADD_LINE))
                {
                    EditLineExtent();
                }
                else if (Equals(CurrentFormatRule.OperationGroupType, TdOperationGroupType.CELL_STYLE))
                {
                    EditCellStyleOperation();
                }
            });
        }

        #endregion
        #region CopyCommand

        public ICommand CopyCommand => new RelayCommand<IList>(ExecuteCopyCommand, CanExecuteCopyCommand);

        private bool CanExecuteCopyCommand(IList itemList)
        {
            if (CurrentFormatRule == null || itemList == null || itemList.Count == 0)
                return false;

            if (!CurrentFormatRule.IsPresent)
                return false;

            // A formula rule without a formula line cannot be copied. The cast chain expects the
            // design operation of a FORMULA rule to be a TableDesignOperationFormula whose value
            // is a TableDesignFormulaDescription. Any other shape throws an invalid cast.
            if (Equals(CurrentFormatRule.OperationGroupType, TdOperationGroupType.FORMULA)
                 && ((TableDesignFormulaDescription)((TableDesignOperationFormula)CurrentFormatRule.DesignOperation).getValue()).getFormulaLine() == null)
                return false;

            // Only style, added-line and formula rules can be copied; text rules and every other
            // group give false.
            if (Equals(CurrentFormatRule.OperationGroupType, TdOperationGroupType.CELL_STYLE) ||
                Equals(CurrentFormatRule.OperationGroupType, TdOperationGroupType.ADD_LINE) ||
                Equals(CurrentFormatRule.OperationGroupType, TdOperationGroupType.FORMULA))
                return true;

            return false;
        }

        private void ExecuteCopyCommand(IList itemList)
        {
            CalculateContext(itemList);
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                // Commands are cloned from ControlCommandProcessor by identifier. A missing or
                // differently typed command gives null, and the action then ends without doing
                // anything; the other command methods follow the same pattern.
                BiExcelBase.commands.RuleEditor.EaCommandTdRuleCopy commandCopy = ControlCommandProcessor.GetCommandClone(
                    "dramevel.ip.bi.pioneer.core.commands.RuleEditor.Copy") as BiExcelBase.commands.RuleEditor.EaCommandTdRuleCopy;
                if (commandCopy == null)
                    return;
                ControlCommandProcessor.DoExecuteCommand(commandCopy);
            });
        }
        #endregion
        #region AddCommand

        public ICommand AddCommand => new RelayCommand(ExecuteAddCommand, CanExecuteAddCommand);

        private bool CanExecuteAddCommand()
        {
            return true;
        }

        private void ExecuteAddCommand()
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
            });
        }
        #endregion
        #region StatusCommand

        public ICommand StatusCommand => new RelayCommand<IList>(ExecuteStatusCommand, CanExecuteStatusCommand);

        private bool CanExecuteStatusCommand(IList itemList)
        {
            if (CurrentFormatRule == null || itemList == null || itemList.Count == 0)
                return false;

            // A single selected row is always allowed. With more rows, every selected row in
            // FormatRules must share the same IsActive value, so the toggle has one direction.
            // Example: two selected active rules give true, while one active and one inactive give
            // false. The check reads IsSelected on FormatRules, not the passed list.
            if (itemList.Count == 1)
                return true;

            bool? lastActiveProp = null;
            foreach (var formatRule in FormatRules)
            {
                if (formatRule.IsSelected)
                {
                    bool actValue = formatRule.IsActive;

                    if (!lastActiveProp.HasValue)
                        lastActiveProp = actValue;


                    //if there are not all rules active or not all rules inactive return false
                    if (lastActiveProp != actValue)
                        return false;
                }
            }
            return true;
        }

        private void ExecuteStatusCommand(IList itemList)
        {
            CalculateContext(itemList);
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                // The status command works on the context built above. This view model does not
                // flip IsActive itself; FillFormatRules later reads the flag back from the
                // operation.
                EaCommandTdRuleChangeStatus commandChangeStatus = ControlCommandProcessor.GetCommandClone(
                    "dramevel.ip.bi.pioneer.core.commands.RuleEditor.ChangeStatus") as EaCommandTdRuleChangeStatus;
                if (commandChangeStatus == null)
                    return;
                ControlCommandProcessor.DoExecuteCommand(commandChangeStatus);
            });
        }
        #endregion
        #region DeleteCommand

        public ICommand DeleteCommand => new RelayCommand<IList>(ExecuteDeleteCommand, CanExecuteDeleteCommand);

        private bool CanExecuteDeleteCommand(IList itemList)
        {
            if (CurrentFormatRule == null || itemList == null || itemList.Count == 0)
                return false;

            return true;
        }

        private void ExecuteDeleteCommand(IList itemList)
        {
            CalculateContext(itemList);
            CnSession.Instance.DoAmodalUserAction(() =>
            {

                BiExcelBase.commands.RuleEditor.EaCommandTdRuleDelete commandDelete = ControlCommandProcessor.GetCommandClone(
                       "dramevel.ip.bi.pioneer.core.commands.RuleEditor.Delete") as BiExcelBase.commands.RuleEditor.EaCommandTdRuleDelete;
                if (commandDelete == null)
                    return;

                ControlCommandProcessor.DoExecuteCommand(commandDelete);
                // After the delete, the current rule is cleared. The next read of
                // CurrentFormatRule substitutes an empty rule, hides the panels and sets
                // NoProperties.
                CurrentFormatRule = null;
            });
        }
        #endregion
        #region UpCommand

        public ICommand UpCommand => new RelayCommand<IList>(ExecuteUpCommand, CanExecuteUpCommand);

        private bool CanExecuteUpCommand(IList itemList)
        {
            // Moving needs exactly one row with a design operation. Its index is looked up in the
            // sublist of its own group, and moving up is refused for the last sublist entry.
            // Example: in a group of three, index 2 gives false and index 0 or 1 gives true; a
            // group of one always gives false.
            if (CurrentFormatRule == null || CurrentFormatRule.DesignOperation == null || itemList == null || itemList.Count != 1)
                return false;

            var operations = GetAllRules();
            if (operations == null)
                return false;

            var operationTypeRules = operations.getSubList(CurrentFormatRule.OperationGroupType);
            int indexOperation = operationTypeRules.indexOf(CurrentFormatRule.DesignOperation);
            if (operationTypeRules.size() > 1
                && indexOperation != operationTypeRules.size() - 1)
            {
                return true;
            }
            return false;
        }

        private void ExecuteUpCommand(IList itemList)
        {
            CalculateContext(itemList);
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                BiExcelBase.commands.RuleEditor.EaCommandTdRuleMove commandUp = ControlCommandProcessor.GetCommandClone(
                    "dramevel.ip.bi.pioneer.core.commands.RuleEditor.Move") as BiExcelBase.commands.RuleEditor.EaCommandTdRuleMove;

                if (commandUp == null)
                    return;
                // Up and down share one move command. UpOrDown false is used here for up, and
                // ExecuteDownCommand sets true for down.
                commandUp.UpOrDown = false;
                ControlCommandProcessor.DoExecuteCommand(commandUp);
            });
        }
        #endregion
        #region DownCommand

        public ICommand DownCommand => new RelayCommand<IList>(ExecuteDownCommand, CanExecuteDownCommand);

        private bool CanExecuteDownCommand(IList itemList)
        {
            if (CurrentFormatRule == null || CurrentFormatRule.DesignOperation == null || itemList == null || itemList.Count != 1)
                return false;

            var operations = GetAllRules();
            if (operations == null || CurrentFormatRule == null || CurrentFormatRule.DesignOperation == null)
                return false;

            // Down mirrors up and is refused for sublist index 0. In a group of three, index 0
            // gives false, while 1 and 2 give true.
            var operationTypeRules = operations.getSubList(CurrentFormatRule.OperationGroupType);
            int indexOperation = operationTypeRules.indexOf(CurrentFormatRule.DesignOperation);
            if (operationTypeRules.size() > 1
                && indexOperation != 0)
            {
                return true;
            }
            return false;
        }

        private void ExecuteDownCommand(IList itemList)
        {
            CalculateContext(itemList);
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                BiExcelBase.commands.RuleEditor.EaCommandTdRuleMove commandDown = ControlCommandProcessor.GetCommandClone(
                        "dramevel.ip.bi.pioneer.core.commands.RuleEditor.Move") as BiExcelBase.commands.RuleEditor.EaCommandTdRuleMove;

                if (commandDown == null)
                    return;
                commandDown.UpOrDown = true;
                ControlCommandProcessor.DoExecuteCommand(commandDown);
            });
        }

        #endregion
        #region FilterChangedCommand

        public ICommand FilterChangedCommand => new RelayCommand(ExecuteFilterChangedCommand, CanExecuteFilterChangedCommand);

        private bool CanExecuteFilterChangedCommand()
        {
            return true;
        }

        private void ExecuteFilterChangedCommand()
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                BiExcelBase.commands.RuleEditor.EaCommandTdRuleFilterChange commandFilterChange = ControlCommandProcessor.GetCommandClone(
                    "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EaCommandTdRuleFilterChange") as BiExcelBase.commands.RuleEditor.EaCommandTdRuleFilterChange;

                if (commandFilterChange != null)
                {
                    // The command receives this view model, the chosen filter type and
                    // ChangeFilter as its callback; the row list is not changed here directly.
                    commandFilterChange.ViewModel = this;
                    commandFilterChange.FilterRuleTypes = RuleTypeValue.Type;
                    commandFilterChange.ExecutionCallback = ChangeFilter;
                    ControlCommandProcessor.DoExecuteCommand(commandFilterChange);
                }
            });
        }

        private bool ChangeFilter()
        {
            // Callback for the filter command. FillFormatRules calls SetTdOperation, so the group
            // filter is current again before RefreshVisibility applies it to every row. The value
            // column header then follows the group: formulas get an empty header, and no group
            // gets the generic value header.
            FillFormatRules();

            SetTdOperation();

            RefreshVisibility();

            if (_tdOperationGroupType.Equals(TdOperationGroupType.CELL_STYLE))
            {
                HeaderRuleValue = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.Format", "Style", null);
            }
            else if (_tdOperationGroupType.Equals(TdOperationGroupType.ADD_LINE))
            {
                HeaderRuleValue = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.Size", "Size", null);
            }
            else if (_tdOperationGroupType.Equals(TdOperationGroupType.CELL_TEXT))
            {
                HeaderRuleValue = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.Text", "Text", null);
            }
            else if (_tdOperationGroupType.Equals(TdOperationGroupType.FORMULA))
            {
                HeaderRuleValue = string.Empty;
            }
            else
            {
                HeaderRuleValue = CoLanguageOptions.GetLocalizedText("lbl.RuleEdit.Value", "Value", null);
            }

            //If filter changed operations list gets shorter the solution is to unselect all operations which are not visible
            //because older selections (not visible) may delete the next one if not handled
            foreach (FormatRule formatRule in FormatRules)
            {
                if (!formatRule.IsVisible)
                {
                    formatRule.IsSelected = false;
                }
            }
            // Always reports success to the filter command.
            return true;
        }
        #endregion
        #region CopyAllCommand

        public ICommand CopyAllCommand => new RelayCommand(ExecuteCopyAllCommand, CanExecuteCopyAllCommand);

        private bool CanExecuteCopyAllCommand()
        {
            // Copy all is offered as soon as any row exists, visible or not.
            if (FormatRules.Count > 0)
                return true;

            return false;
        }

        private void ExecuteCopyAllCommand()
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                EaCommandTdRuleCopyAll commandCopyAll = ControlCommandProcessor.GetCommandClone(
                    "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.CopyAll") as EaCommandTdRuleCopyAll;
                if (commandCopyAll == null)
                    return;
                // Copy all and paste all act on the whole query view of the selected provider, not
                // on the selected rows, so no context is calculated first. SelectedDataProvider
                // must be set.
                commandCopyAll.CrQuery = SelectedDataProvider.CrQueryView;
                ControlCommandProcessor.DoExecuteCommand(commandCopyAll);
            });
        }
        #endregion
        #region PasteAllCommand

        public ICommand PasteAllCommand => new RelayCommand(ExecutePasteAllCommand, CanExecutePasteAllCommand);

        private bool CanExecutePasteAllCommand()
        {
            // Runs on every command requery, so the clipboard is read often. The text comes from a
            // named clipboard format. Empty text, text starting with the pQuery tag, or text
            // without a TABLE_DESIGN element all give false, so only design rules can be pasted.
            // Clipboard errors are logged and treated as false.
            string clipmessage = string.Empty;
            try
            {
                clipmessage = (string)Clipboard.GetData("CrystalEnterprise.pQuery");
                if (string.IsNullOrEmpty(clipmessage)) //return false if it's empty
                    return false;

                if (clipmessage.StartsWith("<pQuery")) // this is not a operation but a report, best case
                    return false;

                if (!(clipmessage.Contains("<TABLE_DESIGN>"))) // its not a Tabledesign
                    return false;
            }
            catch (Exception ex)
            {
                CoLogger.Write("Couldn't get data from Clipboard", ex, CoLogger.Severity.Error);
                return false;
            }
            return true;
        }

        private void ExecutePasteAllCommand()
        {
            CnSession.Instance.DoAmodalUserAction(() =>
            {
                EaCommandTdRulePasteAll commandPasteAll = ControlCommandProcessor.GetCommandClone(
                    "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.PasteAll") as EaCommandTdRulePasteAll;
                if (commandPasteAll == null)
                    return;

                commandPasteAll.CrQuery = SelectedDataProvider.CrQueryView;
                ControlCommandProcessor.DoExecuteCommand(commandPasteAll);
            });
        }
        #endregion

        public void OKHandler()
        {
            //Do NOTHING ON OK  
        }

        public void CancelHandler()
        {
            //Do Nothing on Cancel
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Turns the selected rows into one selectable view each and hands them to
        /// CommandProcessor.CalculateContext. Every item must be a FormatRule, because foreach
        /// casts each one, and CommandProcessor must already be set. An empty list yields an empty
        /// selection.
        /// </summary>
        private void CalculateContext(IList itemList)
        {
            List<ICoSelectable> selection = new List<ICoSelectable>();
            foreach (FormatRule formatRule in itemList)
            {
                selection.Add(createContextView(formatRule));
            }
            
            CommandProcessor.CalculateContext(selection);
        }

        #endregion

        /// <summary>
        /// need for ExcelDockingPane tracing (SwitchCommandProcessors)
        /// if we use Rule Editor Dialogs from tracing files we need 
        /// MainProcessor of Tracing and from sessionFiles other...
        /// </summary>
        public override string CommandProcessorName => ControlCommandProcessor == null ? string.Empty : ControlCommandProcessor.ID;

        /// <summary>
        /// ActivateForNextStepExecution
        /// Activate operation is customer specific except the last step.
        /// Last step is the final one and no further UI (therefore no activate operation is required).
        /// </summary>
        public void ActivateForNextStepExecution()
        {
            mTraceableDialogService.DoActivate();
        }

        #region Overrides

        public override bool CreateCommandProcessor
        {
            get
            {
                return false;
            }
        }

        public override bool CreateOwnUndoStack
        {
            get
            {
                return false;
            }
        }

        public override void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {

        }

        /// <summary>
        /// Reconnects filter-change commands that come out of deserialization to this view model
        /// and to ChangeFilter. The filter type is left as the command carries it.
        /// </summary>
        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            EaCommandTdRuleFilterChange commandFilterChange = iEventArgs.Command as EaCommandTdRuleFilterChange;
            if (commandFilterChange != null)
            {
                commandFilterChange.ViewModel = this;
                commandFilterChange.ExecutionCallback = ChangeFilter;
            }
        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {

        }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {

        }


        #endregion

        /// <summary>
        /// This method creates an ICoModel from the passed bics data.
        /// </summary>
        private ICoModel CreateModelAdapter(object iBicsObject, object iSemanticParent)
        {
            return mMaBicsFactory.createModelAdapter(iBicsObject, iSemanticParent);
        }

        /// <summary>
        /// Sets the tracing service for the dialog.
        /// </summary>
        /// <param name="service">the service to use for the communication.</param>
        public void SetTraceableDialogService(CnTraceableDialogService service)
        {
            mTraceableDialogService = service;
            // Command infrastructure is set up with the context of the session's main command
            // processor, without an own processor for this dialog.
            mTraceableDialogService.InitializeCommandInfrastructure(false, CrSession.Instance.CommandManager.MainCommandProcessor.CommandContext);
        }

        /// <summary>
        /// free the resources of the viewmodel
        /// </summary>
        public void Dispose()
        {
            // SetTraceableDialogService must have run before this, because the service is
            // dereferenced without a check.
            mTraceableDialogService.Dispose();
            mTraceableDialogService = null;
            DataProviders.Clear();
            DataProviders = null;
            // Setting the provider to null runs its setter. The setter clears the rows and,
            // through FillFormatRules, sets NoResult and NoProperties.
            SelectedDataProvider = null;

            Messenger.Default.Unregister(this);
            Cleanup();
        }

        /// this interface will probably be a change from the resource UI (called by Control-Platform)
        /// the method is called BEFORE the viewmodel gets attached the view
        /// this means the setting of context will NOT trigger a bindingRedraw, this is ONLY done here.
        /// This should be no problem because an additional update due to ContextChanges will only be
        /// executed when the viewmodel is attached the one time but never detach/attach again!
        public void SetContext(CoCommandContext commandContext, bool updateNecessary)
        {
            CommandContext = commandContext;
            // ContextChanged is async void. When updateNecessary is true, this call returns before
            // the queued refresh and the selection sync have finished; when it is false, all work
            // runs inline.
            ContextChanged(updateNecessary);
        }

        private static void SetIsActiveIcon(FormatRule formatRule)
        {
            // Picks the row icon from two flags. Active and present shows no icon, inactive shows
            // the inactive icon whether present or not, and active but not present shows the
            // not-applicable icon. Example: IsActive false with IsPresent false gives the inactive
            // icon.
            if (formatRule.IsActive && formatRule.IsPresent)
            {
                formatRule.IsActiveIcon = string.Empty;
            }
            else if (!formatRule.IsActive)
            {
                formatRule.IsActiveIcon = "DESIGNPANE_RULE_INACTIVE";
            }
            else if (!formatRule.IsPresent)
            {
                formatRule.IsActiveIcon = "DESIGNPANE_RULE_NOT_APPLICABLE";
            }
        }

        private void SetTdOperation()
        {
            // A missing RuleTypeValue counts as Undefined, which clears the group filter so that every
            // rule becomes visible.
            switch (RuleTypeValue?.Type ?? FilterRuleTypes.Undefined)
            {
                case FilterRuleTypes.Formats:
                    _tdOperationGroupType = TdOperationGroupType.CELL_STYLE;
                    break;
                case FilterRuleTypes.Formulas:
                    _tdOperationGroupType = TdOperationGroupType.FORMULA;
                    break;
                case FilterRuleTypes.NewLines:
                    _tdOperationGroupType = TdOperationGroupType.ADD_LINE;
                    break;
                case FilterRuleTypes.Texts:
                    _tdOperationGroupType = TdOperationGroupType.CELL_TEXT;
                    break;
                case FilterRuleTypes.All:
                case FilterRuleTypes.Undefined:
                default:
                    //for missing operations
                    _tdOperationGroupType = null;
                    break;
            }
        }

        /// <summary>
        ///  creates new TableDesginOperation without AddingToTableDesign
        /// </summary>
        /// <param name="iTdPoint">the ITdPoint</param>
        /// <param name="iCellStyle">the ITdCellStyle</param>
        /// <param name="iFormatRange">the number of the format range</param>
        /// <param name="operationAnchorType"></param>
        /// <returns>ITableDesignOperation</returns>
        public ITableDesignOperation CreateStyleOperation(CrTdCellType operationAnchorType, ITableDesignSemanticPoint iTdPoint,
            ITdCellStyle iCellStyle, int iFormatRange)
        {
            // Builds a style operation for a point without adding it to the rule list, and returns
            // null when the provider has no table design manager. The anchor type decides how the
            // range number is read before it is mapped to an area; iTdPoint must not be null
            // because its axis is read at once.
            ITableDesignManager tableDesignManager = GetTableDesignManager();
            if (tableDesignManager == null)
                return null;

            ITableDesignOperation operation = null;

            //variables preset for into scope preset case
            TdSeperatedArea operationArea;
            TdAxis tdAxis = iTdPoint.getAxis();

            if (operationAnchorType == CrTdCellType.ALL_CELLS ||
                operationAnchorType == CrTdCellType.ALL_CELLS_OF_DATA ||
                operationAnchorType == CrTdCellType.ALL_CELLS_OF_GRID ||
                operationAnchorType == CrTdCellType.ALL_CELLS_OF_ROW_HEADERS ||
                operationAnchorType == CrTdCellType.ALL_HIERARCHIES_OF_ROWS ||
                operationAnchorType == CrTdCellType.ROOT_ELEMENTS_HEADERS ||
                operationAnchorType == CrTdCellType.ALL_CELLS_OF_COLUMN_HEADERS ||
                operationAnchorType == CrTdCellType.ALL_AXIS_SEPARATION_ROWS ||
                operationAnchorType == CrTdCellType.ALL_CELLS_OF_ATTRIBUTES)
            {
                // For these whole-area anchors the range is shifted by one, so 0 maps to
                // FIRST_AREA, 1 to BOTH_AREAS and 2 to LAST_AREA below. A non-negative input
                // therefore never reaches the unscoped setStyle branch.
                iFormatRange++;
            }
            else if (operationAnchorType == CrTdCellType.ALL_HEADERS_OF_ROWS ||
                     operationAnchorType == CrTdCellType.ALL_HEADERS_OF_COLUMNS)
            {
                // Header anchors encode the axis in the range: 1 to 3 mean rows, and above 3 means
                // columns with 3 subtracted. Example: 5 becomes COLUMNS with range 2, so
                // BOTH_AREAS; 2 stays ROWS with BOTH_AREAS; 0 stays 0 and styles the whole point.
                tdAxis = TdAxis.ROWS;
                if (iFormatRange > 3)
                {
                    tdAxis = TdAxis.COLUMNS;
                    iFormatRange -= 3;
                }
            }

            // For column-header anchors, the point is replaced by the point of its primary line
            // when that line allows the conversion. The axis is then taken from the new point,
            // overriding the axis chosen above.
            if (operationAnchorType == CrTdCellType.ALL_CELLS_OF_COLUMN_HEADERS && iTdPoint.getPrimaryLine().allowsConversionToPoint())
            {
                iTdPoint = iTdPoint.getPrimaryLine().toPoint();
                tdAxis = iTdPoint.getAxis();
            }

            // Range 1, 2 and 3 select the first, both and last area. Any other value falls back to
            // FIRST_AREA, but range 0 skips the area later and styles the whole point.
            switch (iFormatRange)
            {
                case 1: operationArea = TdSeperatedArea.FIRST_AREA;
                    break;
                case 2: operationArea = TdSeperatedArea.BOTH_AREAS;
                    break;
                case 3: operationArea = TdSeperatedArea.LAST_AREA;
                    break;
                default: operationArea = TdSeperatedArea.FIRST_AREA;
                    break;
            }

            if (operationAnchorType == CrTdCellType.ALL_ATTRIBUTES_OF_ROW_HEADERS)
            {
                // Row-header attribute anchors ignore the passed point and range. The address of
                // the current rule's operation is cast to a modifiable semantic line, and the
                // style range is created on the matrix for that line's creator operation over both
                // areas. The cast throws if the address is any other kind.
                ITableDesignSemanticLineModifiable headerLine =
                    (ITableDesignSemanticLineModifiable)CurrentFormatRule.DesignOperation.getAddress();
                if (headerLine != null)
                {
                   
                    operation = tableDesignManager.getMatrix().createHeaderLineStyleRange(headerLine.getCreatorOperation(),
                                                                                          TdSeperatedArea.BOTH_AREAS,
                                                                                          iCellStyle);
                }
            }
            else
            {
                if (iFormatRange == 0) //full area no scoping
                {
                    operation = iTdPoint.setStyle(iCellStyle);
                }
                else
                {
                    operation = iTdPoint.setStyleRange(iCellStyle, operationArea, tdAxis);
                }
            }

            // Unnamed operations get the next free rule name with the Format_ prefix from the
            // table design manager.
            if (operation != null && operation.getName() == null)
            {
                operation.setName(CrTdOperationManager.GetNextFreeRuleName(tableDesignManager, "Format_"));
            }

            return operation;
        }

        /// <summary>
        /// The value the rule list shows for an operation: the operation's own value as text, an
        /// empty text when it has none.
        /// </summary>
        private static string GetOperationValue(ITableDesignOperation operation)
        {
            object value = (operation as ITdValue)?.getValue();
            return value?.ToString() ?? string.Empty;
        }

        private static string CreateDescription(ITableDesignOperation operation)
        {
            string sDescription = string.Empty;

            // Point operations are described by their UI context plus, when scope texts exist, the
            // text picked by the operation's scope index in parentheses after it. Added lines are
            // described by the UI context of their primary line. Any other operation gets an empty
            // description.
            if (operation is ITableDesignOperationPoint)
            {
                ITableDesignOperationPoint opP = operation as ITableDesignOperationPoint;
                string uiOpContext = CrTdOperationManager.GetUiOperationContext(opP);
                List<string> operationScopeTexts = CrTdFormatManager.GetOperationScopeTexts(opP);

                string operationScopeText = string.Empty;
                if (operationScopeTexts.Count > 0)
                {
                    int operationIndex = CrTdFormatManager.GetOperationScopeIndex(opP);

                    string scopeText = operationScopeTexts[operationIndex];
                    operationScopeText = " (" + scopeText + ")";
                }
                sDescription = uiOpContext + operationScopeText;
            }
            else if (operation is ITableDesignOperationAddLine)
            {
                sDescription = CrTdOperationManager.GetUiContextString((operation as ITableDesignOperationAddLine).toPoint().getPrimaryLine().getContext());
            }

            return sDescription;
        }

        /// <summary>
        /// Add new rule to formatrule list and select type 
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="group">operationGroup (parent groupType)</param>
        /// <param name="description"></param>
        /// <param name="value"></param>
        private void AddNewRuleToList(ITableDesignOperation operation, TdOperationGroupType group, string description, string value)
        {
            FormatRule formatRule;

            // The row class follows the operation group: style, added-line and formula groups get
            // their own subclass, and every other group gets a plain FormatRule. A formula row
            // also needs the table design manager and the provider's query view, so
            // SelectedDataProvider must be set.
            if (group == TdOperationGroupType.CELL_STYLE)
            {
                formatRule = new CellStyleRule(operation, group);
            }
            else if (group == TdOperationGroupType.ADD_LINE)
            {
                formatRule = new LineExtentRule(operation, group);
            }
            else if (group == TdOperationGroupType.FORMULA)
            {
                formatRule = new FormulaRule((ITableDesignOperationFormula)operation, group, GetTableDesignManager(), SelectedDataProvider.CrQueryView.QueryView);
            }
            else
            {
                formatRule = new FormatRule(operation, group); //create FormatRule
            }

            formatRule.Description = description;
            formatRule.Value = value;
            // New rows go to the top. FillFormatRules walks the operations with reverseIterator,
            // so each later operation lands above the earlier ones, and a first fill lists rows
            // opposite to the iterator's order. AdjustRulePriority later realigns the rows of the
            // current group.
            FormatRules.Insert(0, formatRule); //add to List

            // Visibility follows the same rule as RefreshVisibility: every row when there is no
            // group filter, otherwise only rows of the filtered group.
            if (_tdOperationGroupType == null)
            {
                formatRule.IsVisible = true;
            }
            else
            {
                formatRule.IsVisible = formatRule.OperationGroupType == _tdOperationGroupType;
            }

            SetIsActiveIcon(formatRule);
        }

        /// <summary>
        /// Runs the cloned edit-line command on the context set by ExecuteEditCommand.
        /// EditCellStyleOperation does the same with the edit-style command.
        /// </summary>
        private void EditLineExtent()
        {
            EaCommandTdRuleEditLine commandTdRuleEditLine = ControlCommandProcessor.GetCommandClone(
                "dramevel.ip.bi.pioneer.core.commands.RuleEditor.EditLine") as EaCommandTdRuleEditLine;
            if (commandTdRuleEditLine == null)
                return;
            ControlCommandProcessor.DoExecuteCommand(commandTdRuleEditLine);
        }

        private void EditCellStyleOperation()
        {
            EaCommandTdRuleEditStyle commandTdRuleEditStyle = ControlCommandProcessor.GetCommandClone(
                "dramevel.ip.bi.pioneer.core.commands.RuleEditor.EditStyle") as EaCommandTdRuleEditStyle;
            if (commandTdRuleEditStyle == null)
                return;
            ControlCommandProcessor.DoExecuteCommand(commandTdRuleEditStyle);
        }

        private void FillRuleTypeComboBox()
        {
            // Only these four types are offered in the filter list, with added lines first as the
            // default. All is not in the list.
            ObservableRuleTypes = new ObservableCollection<FilterRuleType>
            {
                new FilterRuleType(FilterRuleTypes.NewLines), 
                new FilterRuleType(FilterRuleTypes.Formats),
                new FilterRuleType(FilterRuleTypes.Formulas),
                new FilterRuleType(FilterRuleTypes.Texts)
            };
            RuleTypeValue = ObservableRuleTypes[0];
        }

        /// <summary>
        /// Awaits the refresh queued on the dispatcher of the current thread, so callers continue
        /// only after FillFormatRules has run.
        /// </summary>
        private async Task FillFormatRulesAsync() 
        {
            await Dispatcher.CurrentDispatcher.InvokeAsync(FillFormatRules);
        }

        private void AdjustRulePriority(ITdNamedOperationCollection allRules) 
        {
            // Reorders the rows of the filtered group so that their positions, counted from the
            // first such row, match the group's sublist as reverseIterator yields it; rows of
            // other groups stay put. With no group filter, no row equals the null group, so
            // nothing moves. Example: X at 0 and Y at 1 with backend list [Y, X]: X has backend
            // index 1 and visual index 0, so it moves to 1, giving Y, X, and Y then stays at 0.
            // Positions are recomputed with IndexOf on each pass, because every Move shifts the
            // rows in between.
            if (FormatRules.Any(x => x.OperationGroupType.Equals(_tdOperationGroupType)))
            {
                var operationTypeRules = allRules.getSubList(_tdOperationGroupType).reverseIterator();
                var backendOperationList = new List<ITableDesignOperation>();
                while (operationTypeRules.hasNext())
                {
                    backendOperationList.Add((ITableDesignOperation)operationTypeRules.next());
                }

                var visibleRules = FormatRules.Where(x => x.OperationGroupType.Equals(_tdOperationGroupType)).ToList();
                if (visibleRules.Count > 0)
                {
                    var visibleRuleStartIndex = FormatRules.IndexOf(visibleRules[0]);
                    foreach (var operationTypeRule in visibleRules) 
                    {
                        var backendIndex = backendOperationList.FindIndex(x => x.getId().Equals(operationTypeRule.DesignOperation.getId()));
                        var visualIndex = FormatRules.IndexOf(operationTypeRule) - visibleRuleStartIndex;
                        if (visualIndex != backendIndex) 
                        {
                            FormatRules.Move(visibleRuleStartIndex + visualIndex, visibleRuleStartIndex + backendIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Synchronized locks the instance for each call, so refreshes reached from different paths
        /// do not run concurrently on this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void FillFormatRules()
        {
            // A hidden view or a missing provider empties the list and shows both empty messages.
            if (SelectedDataProvider == null || !IsVisible)
            {
                CleanUpRules();
                NoResult = true;
                NoProperties = true;
                return;
            }

            SetTdOperation();

            ITdNamedOperationCollection allRules = GetAllRules();
            // Without a table design manager, the flags are set but any existing rows stay as they
            // are.
            if (allRules == null)
            {
                NoResult = true;
                NoProperties = true;
                return;
            }

            java.util.Iterator ruleIterator = allRules.reverseIterator();
            // An empty operation collection clears every row.
            if (!ruleIterator.hasNext())
            {
                FormatRules.Clear();

                NoResult = true;
                NoProperties = true;
                return;
            }

            // Collects every backend id so that rows whose operation is gone can be removed after
            // the loop. Rows are matched by RuleId, so an operation that already has a row is not
            // added again and keeps its stored description and value.
            var backendOperationIDs = new List<string>();
            while (ruleIterator.hasNext())
            {
                ITableDesignOperation operation = ruleIterator.next() as ITableDesignOperation;
                if (operation != null)
                {
                    var opUID = operation.getId();
                    DrameVel.Cof.Interfaces.Logging.TraceLog.Debug(AoPluginLogCategory.Default, "Processing rule {0}: {1}", opUID, operation.getName());
                    backendOperationIDs.Add(opUID);
                    if (!FormatRules.Any(rule => rule.RuleId.Equals(opUID)))
                    {
                        string operationValue = GetOperationValue(operation);
                        string sDescription;
                        // The description is computed and written back to the operation. If that
                        // throws, the description already stored on the operation is used instead.
                        try
                        {
                            sDescription = CreateDescription(operation); //create Description out of operation
                            operation.setDescription(sDescription);
                           
                        }
                        catch (Exception)
                        {
                            //Formula has no value because it's an empty formula
                            sDescription = operation.getDescription();
                        }

                        TdOperationGroupType group = operation.getSubType().getGroup();
                        AddNewRuleToList(operation, group, sDescription, operationValue);
                    }
                }
            }

            // Removals are gathered first and applied after the loop, because removing from an
            // ObservableCollection while enumerating it throws.
            var ruleToBeDeleted = new List<FormatRule>();
            foreach (FormatRule formatRule in FormatRules)
            {
                if (!backendOperationIDs.Contains(formatRule.RuleId))
                {
                    ruleToBeDeleted.Add(formatRule);
                }
                else
                {

                    // Known rows, except line-extent ones, get presence and activity reread from
                    // their backend operation and their icon reset. Added-line rows also get their
                    // value reread from the operation.
                    if (formatRule.OperationGroupType != TdOperationGroupType.LINE_EXTENT)
                    {
                        ITableDesignOperation updatedOperation = GetOperationById(formatRule.RuleId, allRules);

                        formatRule.IsPresent = updatedOperation.getAddress().isPresent();
                        formatRule.IsActive = updatedOperation.isActive();
                        SetIsActiveIcon(formatRule);

                        if (formatRule.OperationGroupType == TdOperationGroupType.ADD_LINE)
                        {
                            formatRule.Value = GetOperationValue(formatRule.DesignOperation);
                        }

                    }
                }
            }
            ruleToBeDeleted.ForEach(x => FormatRules.Remove(x));

            // Selection is synced before the reordering. AdjustRulePriority moves row objects
            // without touching their IsSelected flags.
            SyncSelectionWithCrosstab();

            // Any two rules, e.g. add line, style
            AdjustRulePriority(allRules);
            // For visual display, new added rules get the topmost priority. In backend, they get the lowest

            NoResult = !FormatRules.Any(x => x.IsVisible);
        }

        ///<summary>
        /// Search for given ID in List of ITableDesignOperation
        ///</summary>
        /// <param name="id">the id to search</param>
        /// <param name="tdOperations">the list of ITableDesignOperations</param>
        /// returns the found operation
        /// <returns>ITableDesignOperation</returns>
        private ITableDesignOperation GetOperationById(string id, ITdNamedOperationCollection tdOperations)
        {
            // An empty id or collection gives null. Otherwise the collection is turned into an
            // array and scanned for the first operation whose id equals the given one, with null
            // if there is none.
            if (string.IsNullOrEmpty(id))
                return null;

            if (tdOperations == null || tdOperations.isEmpty())
                return null;

            var operations = tdOperations.toArray().Cast<ITableDesignOperation>();
            var foundOperation = operations.FirstOrDefault(tdOperation => tdOperation.getId().Equals(id));

            return foundOperation;
        }


        #region Filter
        /// <summary>
        ///  sets Format Rules which are visible
        /// </summary>
        private void RefreshVisibility()
        {

            // Reapplies the current group filter to every row and updates NoResult. SetTdOperation
            // must have run first, because this reads _tdOperationGroupType.
            foreach (FormatRule formatRule in FormatRules)
            {
                if (_tdOperationGroupType == null)
                {
                    formatRule.IsVisible = true;
                }
                else
                {
                    formatRule.IsVisible = formatRule.OperationGroupType == _tdOperationGroupType;
                }
            }
            NoResult = !FormatRules.Any(x => x.IsVisible);
        }
        #endregion

        private void SyncSelectionWithCrosstab()
        {
            // Acts only when syncing is on and the first view of the command context holds a grid
            // cell. Any other context leaves the current selection untouched.
            if (!IsSyncSelectionEnabled)
                return;

            if (CommandContext == null || CommandContext.FirstView == null
                || CommandContext.FirstView.ModelObject == null)
                return;

            ICrGridCell gridCell = EaTypes.Instance.TryGetGridCell(CommandContext.FirstView.ModelObject);

            // select formats of this cell
            if (gridCell == null)
                return;

            // Once a grid cell is found, every row is deselected first, so only rules that apply
            // to that cell end up selected.
            foreach (FormatRule formatRule in FormatRules)
            {
                formatRule.IsSelected = false;
            }

            //gridcell.AppliedOperations does not handle virtual lines
            if (gridCell.IsOnVirtualLine)
            {

                // Operations of the virtual line are matched to rows by id, and only visible rows
                // are selected.
                List<CrGridCell2.SLineOperation> lineOperations = gridCell.GetLineOperations();
                foreach (CrGridCell2.SLineOperation lineOperation in lineOperations)
                {
                    FormatRule currentFormatRule = FormatRules.FirstOrDefault(rule => rule.RuleId.Equals(lineOperation.mTableDesignOperation.getId()));

                    if (currentFormatRule != null && currentFormatRule.IsVisible)
                    {
                        currentFormatRule.IsSelected = true;
                    }
                }
            }

            java.util.List appliedOperations = gridCell.GetAppliedOperations();
            // With no applied operations, the worksheet's formula display is switched off if it is
            // on, any error from that is swallowed, and the method returns. Selections made from
            // virtual lines remain.
            if (appliedOperations == null || appliedOperations.isEmpty())
            {
                try
                {
                    if (EaSession.Instance.XlApplication.ActiveWindow.ShowFormulas)
                    {
                        EaSession.Instance.XlApplication.ActiveWindow.ShowFormulas = false;
                    }
                }
                catch
                {
                }
                return;
            }

            java.util.Iterator operations = appliedOperations.iterator();
            while (operations.hasNext())
            {
                ITableDesignOperation lOperation = operations.next() as ITableDesignOperation;

                if (lOperation != null)
                {
                    FormatRule currentFormatRule = FormatRules.FirstOrDefault(x => x.RuleId.Equals(lOperation.getId()));

                    if (currentFormatRule != null)
                    {
                        // A matching row is selected only if it is visible, and a hidden one is
                        // deselected. Any matched rule outside the formula group switches the
                        // worksheet formula display off; formula rules leave it as it is.
                        currentFormatRule.IsSelected = currentFormatRule.IsVisible;

                        if (!Equals(currentFormatRule.OperationGroupType, TdOperationGroupType.FORMULA))
                        {
                            EaSession.Instance.XlApplication.ActiveWindow.ShowFormulas = false;
                        }

                    }
                }
            }
        }

        private async void ContextChanged(bool updateNecessary)
        {
            // CommandContext and its FirstView must be set. Only a null model object is handled,
            // and it ends the method.
            var context = CommandContext.FirstView.ModelObject;
            
            if (context == null)
                return;
            
            // The provider list is first merged with the application of the context. Then the
            // provider of the crosstab in the context is selected; when it differs, the setter
            // clears and refills the rows.
            GetDataProviders();
            var tableView = CrTypes.Instance.TryGetCrQueryView(context);
            if (tableView != null)
            {
                SelectedDataProvider = tableView.DataProvider;
            }

            if (updateNecessary)
            {
                // ConfigureAwait(false) lets the rest of the method resume without returning to
                // the captured synchronization context.
                await FillFormatRulesAsync().ConfigureAwait(false);
            }
            
            SyncSelectionWithCrosstab(); //needed for synchronising the selection inside the rule editor

            // Makes WPF re-evaluate CanExecute of every command, since the rule list and the
            // selection may have changed.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// returns the current TableDesignManager
        /// </summary>
        /// <returns>current TableDesignManager</returns>
        private ITableDesignManager GetTableDesignManager()
        {
            // SelectedDataProvider must not be null here; only a missing query view gives null.
            // The module manager is cast to IModuleManager to reach the table design manager.
            if (SelectedDataProvider.CrQueryView == null)
            {
                return null;
            }

            IModuleManager moduleManager = (IModuleManager)SelectedDataProvider.CrQueryView.QueryView.getModuleManager();
            return moduleManager.getTableDesignManager();
        }

        private void GetDataProviders()
        {
            // Resolves the application model from the first view of the context and merges its
            // providers into DataProviders.
            CrModelApplication applicationModel = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);

            GetDataProviders(applicationModel);
        }

        private void GetDataProviders(CrModelApplication iModelApplication)
        {
            // Merges in place instead of replacing the collection, so existing entries keep their
            // order and the bound list sees single adds and removes. Example: list [A, B] and
            // manager [B, C] give [A, B, C] after the first loop and [B, C] after the removal.
            // Entries to remove are gathered in a separate list, because the collection cannot
            // change while it is enumerated.
            if (iModelApplication == null || iModelApplication.DataProviderManager == null) return;

            foreach (ICrDataProvider crDataProvider in iModelApplication.DataProviderManager)
            {
                if (!DataProviders.Contains(crDataProvider))
                {
                    DataProviders.Add(crDataProvider);
                }
            }

            var dataProviders = new List<ICrDataProvider>();
            foreach (ICrDataProvider dp in DataProviders)
            {
                if (
                    !iModelApplication.DataProviderManager.Contains(dp)
                    ) dataProviders.Add(dp);
            }

            foreach (ICrDataProvider dp in dataProviders)
            {
                DataProviders.Remove(dp);
            }
        }

        /// <summary>
        /// Get all rules from tabledesign manager
        /// </summary>
        /// <returns>Get all rules from tabledesign manager</returns>
        public ITdNamedOperationCollection GetAllRules()
        {
            // Null when the provider has no query view; callers treat null as having no rules.
            ITableDesignManager tdManager = GetTableDesignManager();
            if (tdManager == null)
                return null;
            return tdManager.getOperations();
        }
    }
}
