/*
 * Backs the rule-editor panel for a formula rule. It exposes localized labels and tooltips, opens
 * the formula-location and formula-variable editors as cloned processor commands, and switches the
 * Excel window between its normal and formula view. The editing commands need an active, present
 * rule that is not a planning data cell formula; the toggle needs an active, present rule and an
 * active Excel window. Activation remembers the selection, selects the formula's range in a grid
 * item of DataProvider and turns ShowFormulas on; deactivation turns it off and reselects.
 * Assigning a processor lets deserialized variable commands get their variable back from the rule.
 */
using BiControls.Models;
using BiExcelBase.commands.RuleEditor;
using BiExcelBase.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Linq;
using System.Windows.Input;

namespace BiExcelBase.ViewModels
{
    public class FormulaViewModel : CommandEnabledViewModel, IFormulaViewModel, IDisposable
    {
        /// <summary>
        /// Selection captured just before the formula view was activated; DeactivateFormulaView
        /// reselects it.
        /// </summary>
        private EaMultiRange _activeSelection;
        /// <summary>
        /// ShowFormulas value read before activation; cleared to null on deactivation.
        /// </summary>
        private bool? _showFormulas;
        /// <summary>
        /// Initialised directly from the window's ShowFormulas in the rule-taking constructor, and
        /// later written through Set by the toggle.
        /// </summary>
        private bool _formulaViewIsActive;

        /// <summary>
        /// Set only by the rule-taking constructor; ActivateExcelFormulaView searches its ItemList
        /// for grid items.
        /// </summary>
        public ICrDataProvider DataProvider { get; private set; }
        public string LabelFormulaLine { get; private set; }
        public string LabelFormulaLocation { get; private set; }
        public string LabelFormulaDefinition { get; private set; }
        public string ToolTipFormulaLine { get; private set; }
        public string ToolTipFormulaLocation { get; private set; }
        public string ToolTipFormulaDefinition { get; private set; }
        public string ButtonImageIdInfo { get; private set; }
        public string ButtonImageIdSelector { get; private set; }
        public string ButtonImageIdSync { get; private set; }
        public string SyncButtonToolTip { get; private set; }
        public string EditButtonToolTip { get; private set; }
        public string FormulaLocbute { get; set; }

        public bool FormulaViewIsActive
        {
            get { return _formulaViewIsActive; }
            set { Set(ref _formulaViewIsActive, value); }
        }
        public FormulaRule FormulaRule { get; set; }

        #region Commands
        /// <summary>
        /// A new RelayCommand is built on each read of this property.
        /// </summary>
        public ICommand ChangeLocationCommand => new RelayCommand(ExecuteChangeLocationCommand, CanExecuteChangeLocationCommand);

        private bool CanExecuteChangeLocationCommand()
        {
            if (FormulaRule == null)
            {
                return false;
            }
            if (!FormulaRule.IsActive || !FormulaRule.IsPresent)
            {
                return false;
            }
            // Planning data cell formulas disable location editing, as they also do for variable
            // editing.
            if (FormulaRule.IsPlanningDataCellFormula)
            {
                return false;
            }
            return true;
        }
        private void ExecuteChangeLocationCommand()
        {
            // The clone runs inside an amodal user action with the wait cursor. A missing or
            // differently typed command just ends the action.
            CnSession.Instance.DoAmodalUserAction(delegate
            {
                var commandClone = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EditFormulaLocation") as EaCommandTdRuleEditFormulaLocation;
                if (commandClone == null)
                {
                    return;
                }
                ControlCommandProcessor.DoExecuteCommand(commandClone);
            }, CoUseWaitCursorEnum.Yes);
        }
        /// <summary>
        /// The variable to edit arrives as the command parameter, so a null parameter disables the
        /// command.
        /// </summary>
        public ICommand ChangeVariableCommand => new RelayCommand<FormulaVariable>(ExecuteChangeVariableCommand, CanExecuteChangeVariableCommand);

        private bool CanExecuteChangeVariableCommand(FormulaVariable formulaVariable)
        {
            if (formulaVariable == null)
            {
                return false;
            }
            if (FormulaRule == null || !FormulaRule.IsActive || !FormulaRule.IsPresent)
            {
                return false;
            }
            if (FormulaRule.IsPlanningDataCellFormula)
            {
                return false;
            }
            return true;
        }
        private void ExecuteChangeVariableCommand(FormulaVariable formulaVariable)
        {
            CnSession.Instance.DoAmodalUserAction(delegate
            {
                var commandClone = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EditFormulaVariable") as EaCommandTdRuleEditFormulaVariable;
                if (commandClone == null)
                {
                    return;
                }
                // The chosen variable is copied onto the clone before it runs; after
                // deserialization, CommandDeserializedHandler restores it.
                commandClone.FormulaVariable = formulaVariable;
                ControlCommandProcessor.DoExecuteCommand(commandClone);
            }, CoUseWaitCursorEnum.Yes);
        }

        public ICommand ToggleFormulaViewCommand => new RelayCommand(ExceuteToggleFormulaView, CanExceuteToggleFormulaView);

        private bool CanExceuteToggleFormulaView()
        {
            try
            {
                // Reading the session alone is tried first. If the getter throws, the exception is
                // written to the console and the toggle is disabled.
                var session = EaSession.Instance;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
            // An active Excel window is needed because the toggle reads and writes its
            // ShowFormulas.
            if (EaSession.Instance == null || EaSession.Instance.XlApplication == null || EaSession.Instance.XlApplication.ActiveWindow == null)
            {
                return false;
            }
            // A null FormulaRule disables the command, as in the other CanExecute methods.
            return FormulaRule != null && FormulaRule.IsPresent && FormulaRule.IsActive;
        }

        private void ExceuteToggleFormulaView()
        {
            // The direction is decided by the window's real ShowFormulas, not by
            // FormulaViewIsActive, so a view switched in Excel itself is still toggled the right
            // way.
            if (!EaSession.Instance.XlApplication.ActiveWindow.ShowFormulas)
            {
                ActivateExcelFormulaView();
                FormulaViewIsActive = true;
            }
            else
            {
                DeactivateFormulaView();
                FormulaViewIsActive = false;
            }
        }
        private void ActivateExcelFormulaView()
        {
            // The previous IgnoreEvents value is kept and restored in finally, so an exception
            // during selection still leaves the session's event setting as it was.
            var isEvent = EaSession.Instance.IgnoreEvents;
            try
            {
                EaSession.Instance.IgnoreEvents = true;
                // The current selection is captured before the formula range is selected over it.
                _activeSelection = new EaMultiRange();
                _activeSelection.CreateFromXlRange(EaSession.Instance.XlApplication.SelectionAsRange, EaSession.Instance.ActiveWbApplication);
                IWorksheet selWs = EaSession.Instance.XlApplication.SelectionAsRange.Worksheet;
                // Picks the first grid item in ItemList. If that item is on another sheet, it is
                // replaced by the first later item on the selection's worksheet. For example,
                // items A (Sheet2), B (Sheet1) and C (Sheet1) with the selection on Sheet1 give B;
                // if no item is on Sheet1, the result is A.
                EaItemGrid bestDpItem = null;
                foreach (var crModelItem in DataProvider.ItemList)
                {
                    var excelGridItem = crModelItem as EaItemGrid;
                    if (excelGridItem != null)
                    {
                        if (bestDpItem == null)
                        {
                            bestDpItem = excelGridItem;
                            if (bestDpItem.EaRange.Worksheet.Worksheet.Equals(selWs))
                            {
                                break; // best fit.
                            }
                        }
                        else if (!bestDpItem.EaRange.Worksheet.Worksheet.Equals(selWs) && excelGridItem.EaRange.Worksheet.Worksheet.Equals(selWs))
                        {
                            bestDpItem = excelGridItem;
                            break; // best fit.
                        }
                    }
                }
                // With no grid item, or no range found for the rule name, nothing is selected and
                // ShowFormulas is left unchanged.
                if (bestDpItem != null)
                {
                    // FormulaRule is non-null here because CanExceuteToggleFormulaView requires
                    // it.
                    var formulaRanges = bestDpItem.GetRangesFromTableDesignFormula(FormulaRule.RuleName);
                    var xlFormulaBaseRange = formulaRanges?.GetXlRange();
                    if (xlFormulaBaseRange != null)
                    {
                        xlFormulaBaseRange.Select();
                        // The prior setting is saved before ShowFormulas is forced on.
                        _showFormulas = EaSession.Instance.XlApplication.ActiveWindow.ShowFormulas;
                        EaSession.Instance.XlApplication.ActiveWindow.ShowFormulas = true;
                    }
                }
            }
            finally
            {
                EaSession.Instance.IgnoreEvents = isEvent;
            }
        }
        private void DeactivateFormulaView()
        {
            // This inverts the current setting. The toggle only calls it while ShowFormulas is
            // true, so it switches the formula view off.
            EaSession.Instance.XlApplication.ActiveWindow.ShowFormulas = !EaSession.Instance.XlApplication.ActiveWindow.ShowFormulas;
            // Either step may be null: no selection is captured if activation never ran, and
            // GetXlRange may give no range.
            _activeSelection?.GetXlRange()?.Select();
            _showFormulas = null;
        }
        #endregion

        /// <summary>
        /// Sets only labels, tooltips and image ids; the rule and DataProvider stay unset.
        /// </summary>
        public FormulaViewModel()
        {
            LabelFormulaDefinition = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.FormDef", "Formula Definition:");
            LabelFormulaLine = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.FormulaLine", "Formula Line:");
            LabelFormulaLocation = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.FormulaLocation", "Formula Location:");
            ToolTipFormulaLine = CoLanguageOptions.GetLocalizedText("ttp.RuleEdit.FormulaLineText", "The Formula Line defines where the line in which formula is inserted and therefore how this line is repeated.");
            ToolTipFormulaLocation = CoLanguageOptions.GetLocalizedText("ttp.RuleEdit.FormulaLocText", "The Formula Location defines which components determine where the formula appears.");
            ToolTipFormulaDefinition = CoLanguageOptions.GetLocalizedText("ttp.RuleEdit.FormulaDefText", "The Formula Definiton describes the formula string with it‘s cell or range references.");
            FormulaLocbute = CoLanguageOptions.GetLocalizedText("ttp.RuleEdit.FormulaLocbute", "Edit Formula Location");
            ButtonImageIdSelector = "Selector_Valuehelp";
            ButtonImageIdSync = "datasource_data_records";
            ButtonImageIdInfo = "General_tooltip";
            SyncButtonToolTip = CoLanguageOptions.GetLocalizedText("ttp.RuleEdit.ShowFormulas", "Show Formulas within Crosstab");
            EditButtonToolTip = CoLanguageOptions.GetLocalizedText("ttp.RuleEdit.FormulaDefbute", "Edit Formula Definition");
        }

        public FormulaViewModel(FormulaRule formulaRule, ICrDataProvider dataProvider)
            : this()
        {
            FormulaRule = formulaRule;
            DataProvider = dataProvider;
            // Reads the active window at construction, so an Excel window must be open. The field
            // is written directly, without Set.
            _formulaViewIsActive = EaSession.Instance.XlApplication.ActiveWindow.ShowFormulas;
        }

        #region Overrides of CommandEnabledViewModel
        public override CoCommandProcessor ControlCommandProcessor
        {
            get
            {
                return base.ControlCommandProcessor;
            }
            set
            {
                // Each assignment subscribes CommandDeserializedHandler to the new processor's
                // CommandDeserialized event.
                base.ControlCommandProcessor = value;
                base.ControlCommandProcessor.CommandDeserialized += CommandDeserializedHandler;
            }
        }

        public override string CommandProcessorName
        {
            get
            {
                if (ControlCommandProcessor == null)
                    return string.Empty;
                return ControlCommandProcessor.ID;
            }
        }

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

        public override void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            EaCommandTdRuleEditFormulaVariable targetCommand;
            if ((targetCommand = iEventArgs.Command as EaCommandTdRuleEditFormulaVariable) != null)
            {
                // A deserialized variable command gets its FormulaVariable back by matching each
                // variable's Index to the command's UniqueIdentifier. With no match, it becomes
                // null.
                targetCommand.FormulaVariable = FormulaRule.VariableCollection.FirstOrDefault(x => x.Index.Equals(targetCommand.UniqueIdentifier));
            }
        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {

        }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {

        }
        #endregion Overrides of CommandEnabledViewModel

        #region Implementation of IDisposable

        /// <summary>
        /// Only Cleanup runs; the rule, DataProvider and processor references are kept.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
        }
        #endregion Implementation of IDisposable
    }
}
