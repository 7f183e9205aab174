/*
 * Backs a rule-editor panel for a cell style rule. It lists the rule's scope texts and the local
 * names of the workbook's styles, and sends the chosen style and scope back through the command
 * processor. Changing either the scope or the style runs the same ChangeStyle step inside an
 * amodal user action with a wait cursor, so the command always carries both current values. The
 * edit-style command opens the workbook's define-style dialog; if a style was added, it appends
 * that style to the list and selects it on the rule. The commands are enabled only while
 * IsEditable holds, which needs the rule-taking constructor to have supplied a present rule.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using BiExcelBase.commands.RuleEditor;
using BiExcelBase.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.models;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;
using GalaSoft.MvvmLight.Command;

namespace BiExcelBase.ViewModels
{
    public class CellStyleViewModel : CommandEnabledViewModel, ICellStyleViewModel, IDisposable
    {
        public string ContextShortText
        {
            get;
        }

        public string ScopeShortText
        {
            get;
        }

        public string StyleShortText
        {
            get;
        }

        public string ContextLongText
        {
            get;
        }

        public string ScopeLongText
        {
            get;
        }

        public string StyleLongText
        {
            get;
        }

        public string AddStyleButtonText
        {
            get;
        }

        public string AddStyleButtonImageId
        {
            get;
        }

        /// <summary>
        /// Null after the parameterless constructor and after Dispose; IsEditable and ChangeStyle
        /// both check for that.
        /// </summary>
        public CellStyleRule CellStyleRule
        {
            get;
            private set;
        }

        /// <summary>
        /// Scope texts copied from the rule at construction. ChangeStyle sends a scope as its
        /// position in this list, so the order here is the order of the rule's ScopeTexts.
        /// </summary>
        public ObservableCollection<string> ObservableScopes
        {
            get;
            private set;
        }
        /// <summary>
        /// Local names of every workbook style at construction, plus styles added later through
        /// AddStyleCommand. GetNewStyleName treats any workbook style missing from this list as
        /// newly added.
        /// </summary>
        public ObservableCollection<string> ObservableStyles
        {
            get;
            private set;
        }

        #region IsEditable
        /// <summary> 
        /// True, if item is editable
        /// False, if item is not editable
        /// </summary>
        public bool IsEditable
        {
            get
            {
                // A rule that exists but is not present also locks the panel, which disables all
                // three commands.
                if (CellStyleRule == null || !CellStyleRule.IsPresent)
                {
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region commands
        /// <summary>
        /// Each read of this property builds a new RelayCommand. The scope and style commands both
        /// end in ChangeStyle.
        /// </summary>
        public ICommand ScopeChangedCommand => new RelayCommand(ExecuteScopeChangedCommand, CanExecuteScopeChangedCommand);

        void ExecuteScopeChangedCommand()
        {
            CnSession.Instance.DoAmodalUserAction(ChangeStyle, CoUseWaitCursorEnum.Yes);
        }

        bool CanExecuteScopeChangedCommand()
        {
            return IsEditable;
        }

        public ICommand StyleChangedCommand => new RelayCommand(ExecuteStyleChangedCommand, CanExecuteStyleChangedCommand);

        void ExecuteStyleChangedCommand()
        {
            CnSession.Instance.DoAmodalUserAction(ChangeStyle, CoUseWaitCursorEnum.Yes);
        }

        bool CanExecuteStyleChangedCommand()
        {
            return IsEditable;
        }

        public ICommand AddStyleCommand => new RelayCommand(ExecuteEditStyleCommand, CanExecuteEditStyleCommand);

        bool CanExecuteEditStyleCommand()
        {
            return IsEditable;
        }

        void ExecuteEditStyleCommand()
        {
            // Type.Missing leaves the remaining optional dialog arguments omitted, as COM interop
            // uses it.
            if (EaSession.Instance.XlApplication.GetDialog(EaXlBuiltinDialog.xlDialogDefineStyle).Show("", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing)/* Addstyle dialog not cancelled */ )
            {
                // If the dialog only changed an existing style, no unlisted name is found and
                // nothing below runs.
                var newStyleName = GetNewStyleName();
                if (newStyleName != null)
                {
                    ObservableStyles.Add(newStyleName);
                    // Because the name was added to the list first, a later GetNewStyleName call
                    // will not return it again.
                    CellStyleRule.Style = newStyleName;
                }
            }
        }

        /// <summary>
        /// Get the new Style that was added.
        /// </summary>
        /// <returns>Name of the style that was added or null if it couldn't be found.</returns>
        private string GetNewStyleName()
        {
            // Returns the first workbook style not yet in ObservableStyles. For example, a list of
            // {Normal, Good} and a workbook with {Normal, Good, Mine} gives Mine. With several new
            // styles, only the first in workbook order is returned.
            foreach (dramevel.ip.bi.pioneer.excel.xl.IStyle style in EaSession.Instance.ActiveWbApplication.Workbook.Styles)
            {
                if (!ObservableStyles.Contains(style.NameLocal))
                {
                    return style.NameLocal;
                }
            }
            return null;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Only sets the labels; the collections and the rule stay null, so a panel built this way
        /// is read-only.
        /// </summary>
        public CellStyleViewModel()
        {
            ContextShortText = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Context", "Context:");
            ScopeShortText = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Scope", "Scope:");
            StyleShortText = CoLanguageOptions.GetLocalizedText("lbl.TableFormat.Style", "Style:");
            ContextLongText = "Context tooltip description";
            ScopeLongText = "Scope tooltip description";
            StyleLongText = "Style tooltip description";
            AddStyleButtonText = "Edit Style";
            AddStyleButtonImageId = "Dialogs_New_Cell_Style";
        }

        public CellStyleViewModel(CellStyleRule cellStyleRule)
            : this()
        {
            // cellStyleRule must not be null, since its ScopeTexts is read right away.
            ObservableScopes = new ObservableCollection<string>(cellStyleRule.ScopeTexts);
            ObservableStyles = new ObservableCollection<string>();

            // Styles are read from the active workbook application's workbook at construction
            // time.
            foreach (dramevel.ip.bi.pioneer.excel.xl.IStyle style in EaSession.Instance.ActiveWbApplication.Workbook.Styles)
            {
                ObservableStyles.Add(style.NameLocal);
            }

            CellStyleRule = cellStyleRule;
        }
        #endregion Constructors

        private void ChangeStyle()
        {
            // Without a command processor or a rule, the change is skipped silently.
            if (ControlCommandProcessor != null && CellStyleRule != null)
            {
                var commandClone = ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.commands.RuleEditor.EditStyle") as EaCommandTdRuleEditStyle;
                if (commandClone == null)
                {
                    return;
                }

                // set command params
                commandClone.StyleName = EaSession.Instance.ActiveWbApplication.GetStylesRuntime().GetEnglishStyleName(CellStyleRule.Style);
                // IndexOf gives -1 when the rule's scope is not in the list, and that -1 is passed
                // on as is.
                commandClone.ScopeIndex = ObservableScopes.IndexOf(CellStyleRule.Scope);

                ControlCommandProcessor.DoExecuteCommand(commandClone);
            }
        }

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

        #region Implementation of IDisposable
        /// <summary>
        /// Drops the rule, both collections and the processor before Cleanup. Afterwards IsEditable
        /// is false and ChangeStyle does nothing.
        /// </summary>
        public void Dispose()
        {
            CellStyleRule = null;
            ObservableScopes = null;
            ObservableStyles = null;
            ControlCommandProcessor = null;
            Cleanup();
        }
        #endregion Implementation of IDisposable
    }
}
