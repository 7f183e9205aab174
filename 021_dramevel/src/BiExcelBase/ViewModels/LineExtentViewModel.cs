/*
 * Holds the editing state for a line extent rule: a choice between auto fit and a fixed value,
 * plus a whole-number input limited to 0 through 999. The rule-taking constructor builds the
 * fixed-value label from the axis of the rule's design operation, naming it row height or column
 * width where the axis allows. When the rule's Value parses as an integer, the constructor clamps
 * it into range and marks the value as fixed. ShowDialogCommand clones the EditLine command from
 * ControlCommandProcessor and executes it directly.
 */
using BiControls.Models;
using BiExcelBase.commands.RuleEditor;
using BiExcelBase.ViewModels.Interfaces;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Windows.Input;

namespace BiExcelBase.ViewModels
{
    public class LineExtentViewModel : CommandEnabledViewModel, IDisposable, ILineExtentViewModel
    {
        #region fields
        private bool _isValueFixed;

        private string _autoFitLabel;
        private string _fixedToLabel;

        /// <summary>
        /// Bounds applied when the constructor parses the rule's value; MaxInputLength of 3 matches
        /// the three digits of 999.
        /// </summary>
        private int _minInputValue;
        private int _maxInputValue;
        /// <summary>
        /// Null unless the rule's value parsed as an integer.
        /// </summary>
        private int? _inputValue;
        private int _maxInputLength;
        #endregion

        #region properties
        public string AutoFitLabel
        {
            get { return _autoFitLabel; }
            set { Set(ref _autoFitLabel, value); }
        }
        public string FixedToLabel
        {
            get { return _fixedToLabel; }
            set { Set(ref _fixedToLabel, value); }
        }
        public bool IsValueFixed
        {
            get { return _isValueFixed; }
            set { Set(ref _isValueFixed, value); }
        }
        public int MinInputValue
        {
            get { return _minInputValue; }
            set { Set(ref _minInputValue, value); }
        }
        public int MaxInputValue
        {
            get { return _maxInputValue; }
            set { Set(ref _maxInputValue, value); }
        }
        public int MaxInputLength
        {
            get { return _maxInputLength; }
            set { Set(ref _maxInputLength, value); }
        }
        public int? InputValue
        {
            get { return _inputValue; }
            set { Set(ref _inputValue, value); }
        }
        /// <summary>
        /// Null after the parameterless constructor, or when null was passed in.
        /// </summary>
        public LineExtentRule LineExtentRule { get; private set; }
        public string Headline { get; set; }
        /// <summary>
        /// Getter-only, so it can be set only in the constructors; the rule-taking one replaces the
        /// default with a localized text.
        /// </summary>
        public string EditSizeText { get; }
        #endregion properties

        #region commands
        public ICommand InputValueChangedCommand => new RelayCommand(ExecuteInputValueChangedCommand, CanInputValueChangedCommand);

        private void ExecuteInputValueChangedCommand()
        {

        }
        private bool CanInputValueChangedCommand()
        {
            return true;
        }

        public ICommand SelectionChangedCommand => new RelayCommand(ExecuteSelectionChangedCommand, CanExecuteSelectionChangedCommand);

        private bool CanExecuteSelectionChangedCommand()
        {
            return true;
        }

        private void ExecuteSelectionChangedCommand()
        {

        }

        /// <summary>
        /// No CanExecute is given, so the command is always enabled. Unlike CellStyleViewModel and
        /// FormulaViewModel, it runs the clone directly rather than inside an amodal user action.
        /// </summary>
        public ICommand ShowDialogCommand => new RelayCommand(ExecuteShowDailogCommand);

        private void ExecuteShowDailogCommand()
        {
            // ControlCommandProcessor must be assigned before the command runs. A clone that is
            // not an EaCommandTdRuleEditLine ends it quietly.
            var cloneCommand = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.commands.RuleEditor.EditLine")
                as EaCommandTdRuleEditLine;
            if (cloneCommand == null)
            {
                return;
            }
            ControlCommandProcessor.DoExecuteCommand(cloneCommand);
        }
        #endregion commands

        #region ctor
        public LineExtentViewModel()
        {
            AutoFitLabel = CoLanguageOptions.GetLocalizedText("lbl.btn.AutoFit", "Auto fit");
            FixedToLabel = @"Fix to:";
            EditSizeText = "Edit Size";
            // Set before any parsing, since the rule-taking constructor chains here and clamps
            // against these values.
            MinInputValue = 0;
            MaxInputValue = 999;
            MaxInputLength = 3;
        }
        public LineExtentViewModel(LineExtentRule lineExtentRule)
            : this()
        {
            // Runs after this() has set the plain default, and overwrites it with the localized
            // text.
            EditSizeText = CoLanguageOptions.GetLocalizedText("btn.RuleEdit.EditSize", "Edit Size");
            if (lineExtentRule != null)
            {
                // Falls back to the rule name when there is no address, or when the axis is
                // neither rows nor columns. For example, a rows axis yields the label "Row Height:
                // ".
                var helpstring = lineExtentRule.RuleName;
                if (lineExtentRule.DesignOperation != null && lineExtentRule.DesignOperation.getAddress() != null)
                {
                    var axis = lineExtentRule.DesignOperation.getAddress().getAxis();
                    if (axis == TdAxis.ROWS)
                    {
                        helpstring = CoLanguageOptions.GetLocalizedText("cmd.TableFormat.RowHeight", "Row Height");
                    }
                    else if (axis == TdAxis.COLUMNS)
                    {
                        helpstring = CoLanguageOptions.GetLocalizedText("cmd.TableFormat.ColumnWidth", "Column Width");
                    }
                }
                // When lineExtentRule is null, the default "Fix to:" stays.
                FixedToLabel = helpstring + @": ";
            }
            LineExtentRule = lineExtentRule;
            var convertedInt = -1;
            // TryParse fails on null or non-numeric text, which leaves InputValue null and
            // IsValueFixed false.
            if (lineExtentRule != null && int.TryParse(lineExtentRule.Value, out convertedInt))
            {
                // Clamped into 0 through 999; for example, "1200" becomes 999 and "-5" becomes 0.
                if (convertedInt < MinInputValue) convertedInt = MinInputValue;
                if (convertedInt > MaxInputValue) convertedInt = MaxInputValue;
                InputValue = convertedInt;
                IsValueFixed = true;
            }
        }
        #endregion ctor

        #region implement IDisposable
        /// <summary>
        /// Only Cleanup runs; LineExtentRule is kept.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
        }
        #endregion Implementation of Interface IDisposable

        #region Overrides of CommandEnabledViewModel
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

        }

        public override void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {

        }

        public override void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {

        }
        #endregion Overrides of CommandEnabledViewModel
    }
}
