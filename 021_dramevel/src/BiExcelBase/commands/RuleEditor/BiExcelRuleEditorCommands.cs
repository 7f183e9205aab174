/*
 * Edits one part of a selected rule's formula (a single variable, or its location) by building a
 * replacement formula operation and swapping it in for the old one. The abstract command runs the
 * flow in ExecuteCommandSpecific: it shows a dialog, then asks the overridable hooks
 * GetNewLocation, GetFormulaLine and GetNewVariables for the parts of the new formula, creates it
 * through the formula manager, removes the old operation and gives the new one the old name. The
 * hooks run after the dialog, because the subclasses read state that their ShowDialog sets up (the
 * rebuilt FormulaVariable, or _designRuleLocation). _tableDesignManager and _tdOperations are
 * filled by the base initialization before ExecuteCommandSpecific is called.
 */
using BiControls.Models;
using BiControls.ViewModels;
using BiControls.Views;
using BiExcelBase.views.Controls;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bicsmodules.modulemanager;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.tabledesign.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BiExcelBase.commands.RuleEditor
{
    /// <summary>
    /// Command definition 'EaCommandTdRuleEditFormula'.
    /// </summary>
    [Serializable]
    public abstract class EaCommandTdRuleEditFormula : EaCommandTdRuleBaseUndoByQueryXml
    {
        /// <summary>
        /// Command id passed to Init; each concrete subclass returns its own fixed string.
        /// </summary>
        protected abstract string CommandName { get; }
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.ModifyFormula", "Modify Local Formula");
            Init(CommandName, -1, iText);
        }

        /// <summary>
        /// The specific main logic of derived classes is enclosed in this method.
        /// </summary>
        /// <returns>'true' if the command execution was successfull</returns>
        protected override bool ExecuteCommandSpecific(ITableDesignOperation operation)
        {
            // The dialog and its data provider are taken from the first selected view, so that
            // view must hold a CrTdOperation.
            if (CommandContext == null ||
                CommandContext.FirstView == null ||
                !(CommandContext.FirstView.ModelObject is CrTdOperation))
            {
                return false;
            }
            var dataProvider = EaTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
            // Only an explicit true continues; false or null from the dialog ends with false and
            // leaves the table design untouched. The default ShowDialog returns false, so a
            // subclass that does not override it never edits anything.
            var isDialogConfirmed = ShowDialog(dataProvider);
            if (isDialogConfirmed != null && ((bool)isDialogConfirmed))
            {
                // The operation must be an ITdValue whose value is a formula description; any
                // other value makes the edit fail.
                var tableDesignFormula = ((ITdValue)operation).getValue() as ITableDesignFormulaDescription;
                if (tableDesignFormula == null)
                {
                    return false;
                }
                ITableDesignOperationFormula newOperation = null;
                // Each part comes from an overridable hook, so a subclass changes only what its
                // dialog edited and keeps the rest of the old formula.
                ITableDesignSemanticPoint newLocation = GetNewLocation(tableDesignFormula);
                ITableDesignOperationAddLine formulaLine = GetFormulaLine(tableDesignFormula);
                java.util.List newVariables = GetNewVariables(tableDesignFormula);
                // With both a location and variables the formula is created at that location. With
                // no location the auto-complete variant is used. A location with a null variable
                // list matches neither branch, so newOperation stays null and the method returns
                // false.
                if (newLocation != null && newVariables != null)
                {
                    newOperation = _tableDesignManager.getFormulaManager().createFormula(
                        formulaLine,
                        newLocation,
                        tableDesignFormula.getFormulaString(),
                        newVariables);
                }
                // In the case of a Rule of Measure, we will auto-correct the formula parameters to adapt to the result grid
                else if (newLocation == null)
                {
                    newOperation = _tableDesignManager.getFormulaManager().createAutoCompleteFormulaSemantic(
                        formulaLine,
                        tableDesignFormula.getFormulaString(),
                        newVariables);
                }
                if (newOperation != null)
                {
                    // The name is read before removal so the new operation can take over the old
                    // rule's name.
                    string lastOperationName = operation.getName();
                    // If the old operation cannot be removed, the new one is taken back out of the
                    // collection and the edit reports failure.
                    if (_tdOperations.remove(operation))
                    {
                        newOperation.setName(lastOperationName);
                        return true;
                    }
                    else
                    {
                        _tdOperations.remove(newOperation);
                        return false;
                    }

                }
            }
            return false;
        }
        /// <summary>
        /// Default: reuse the formula's existing line.
        /// </summary>
        protected virtual ITableDesignOperationAddLine GetFormulaLine(ITableDesignFormulaDescription tableDesignFormulaDescription)
        {
            return tableDesignFormulaDescription.getFormulaLine();
        }
        protected EaCommandTdRuleEditFormula(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }

        /// <summary>
        /// Default answer is false, which aborts the edit in ExecuteCommandSpecific.
        /// </summary>
        protected virtual bool? ShowDialog(ICrDataProvider dataProvider)
        {
            return false;
        }

        /// <summary>
        /// Default: keep the formula's current location; null for a null description, which would
        /// select the auto-complete path.
        /// </summary>
        protected virtual ITableDesignSemanticPoint GetNewLocation(ITableDesignFormulaDescription tableDesignFormulaDescription)
        {
            if (tableDesignFormulaDescription != null)
            {
                return tableDesignFormulaDescription.getFormulaLocation();
            }
            return null;
        }

        /// <summary>
        /// Default: keep the current variable list unchanged; null for a null description.
        /// </summary>
        protected virtual java.util.List GetNewVariables(ITableDesignFormulaDescription tableDesignFormulaDescription)
        {
            if (tableDesignFormulaDescription != null)
            {
                return tableDesignFormulaDescription.getVariableList();
            }
            return null;
        }

   

    }


    /// <summary>
    /// Command definition 'EaCommandTdRuleEditFormulaVariable'.
    /// </summary>
    [Serializable]
    public class EaCommandTdRuleEditFormulaVariable : EaCommandTdRuleEditFormula
    {

        /// <summary>
        /// Mirrors FormulaVariable.Index and stays -1 until the property is set; unlike the
        /// non-serialized variable object, this value is serialized with the command.
        /// </summary>
        public int UniqueIdentifier { get; private set; } = -1;

        /// <summary>
        /// Constructor initializes command.
        /// </summary>
        public EaCommandTdRuleEditFormulaVariable(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }
        /// <summary>
        /// Not serialized, so it is null after deserialization until assigned again.
        /// </summary>
        [NonSerialized]
        private FormulaVariable _formulaVariable;
        /// <summary>
        /// Setting null throws, because the setter reads value.Index to update UniqueIdentifier.
        /// </summary>
        public FormulaVariable FormulaVariable
        {
            get
            {
                return _formulaVariable;
            }

            set
            {
                _formulaVariable = value;
                UniqueIdentifier = value.Index;
            }
        }

        protected override string CommandName
        {
            get
            {
                return "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EditFormulaVariable";
            }
        }

        /// <summary>
        /// FormulaVariable must be assigned before execution. It is replaced with a fresh copy
        /// built from its own type, indexes and underlying variable, bound to the current table
        /// design manager and query view. The dialog then edits that copy, which GetNewVariables
        /// reads afterwards.
        /// </summary>
        protected override bool? ShowDialog(ICrDataProvider dataProvider)
        {

            using (EditFormulaComponentDialog dialog = new EditFormulaComponentDialog())
            {
                //temporary create variables
                FormulaVariable = new FormulaVariable(FormulaVariable.TableDesignFormulaVariable,
                    FormulaVariable.IndexForVariableType, FormulaVariable.Index, 
                    _tableDesignManager, dataProvider.CrQueryView.QueryView);
                var viewModel = new ViewModels.FormulaVariableViewModel(
                    FormulaVariable, dataProvider);
                dialog.DataContext = viewModel;
                return dialog.ShowDialog();
            }
        }
        /// <summary>
        /// Copies the variable list entry by entry and replaces only the entry at
        /// FormulaVariable.Index with a variable built from the edited copy. The RANGE flag is
        /// passed when the variable type is RANGE. Example: three variables and Index 1 give [old0,
        /// new1, old2]. An Index outside the list replaces nothing. Unlike the base hook, a null
        /// description is not checked here.
        /// </summary>
        protected override java.util.List GetNewVariables(ITableDesignFormulaDescription tableDesignFormulaDescription)
        {
            var variableList = tableDesignFormulaDescription.getVariableList();
            //Recreate the variable list to avoid TableDesign native bug with the new Var number
            java.util.List newVariableList = new java.util.ArrayList(variableList.size());
            for (int i = 0; i < variableList.size(); i++)
            {
                if (i == FormulaVariable.Index)
                {
                    newVariableList.add(FormulaVariable.GetTableDesignFormulaVariable(_tableDesignManager,
                        Equals(FormulaVariable.TdVariableType, TdVariableType.RANGE)));
                }
                else
                {
                    newVariableList.add(variableList.get(i));
                }
            }
            return newVariableList;
        }
    }

    /// <summary>
    /// Command definition 'EaCommandTdRuleEditFormulaLocation'.
    /// </summary>
    [Serializable]
    public class EaCommandTdRuleEditFormulaLocation : EaCommandTdRuleEditFormula
    {
        /// <summary>
        /// Constructor initializes command.
        /// </summary>
        public EaCommandTdRuleEditFormulaLocation(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        { }
        /// <summary>
        /// Command id of the location editor.
        /// </summary>
        protected override string CommandName
        {
            get
            {
                return "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EditFormulaLocation";
            }
        }

        /// <summary>
        /// Set by ShowDialog before the hooks run; while it is null, GetNewLocation returns null
        /// and GetFormulaLine falls back to the formula's own line.
        /// </summary>
        [NonSerialized]
        private DesignRuleLocation _designRuleLocation;

        protected override bool? ShowDialog(ICrDataProvider dataProvider)
        {
            using (EditFormulaComponentDialog dialog = new EditFormulaComponentDialog())
            {
                // The location is built from the operation of the first selected view, not from
                // the operation passed to ExecuteCommandSpecific.
                var tableDesignOperation = ((CrTdOperation)CommandContext.FirstView.ModelObject).TableDesignOperation;
                _designRuleLocation = new DesignRuleLocation(tableDesignOperation, _tableDesignManager, GetQueryView());
                var viewModel = new ViewModels.RuleLocationViewModel(_designRuleLocation, dataProvider);
                dialog.DataContext = viewModel;
                return dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the location as edited in the dialog, converted through the table design
        /// manager.
        /// </summary>
        protected override ITableDesignSemanticPoint GetNewLocation(ITableDesignFormulaDescription tableDesignFormulaDescription)
        {
            if (_designRuleLocation != null)
            {
                return _designRuleLocation.GetTableDesignSemanticPoint(_tableDesignManager);
            }
            return null;
        }
        /// <summary>
        /// Uses a formula line derived from the edited location when it yields one; otherwise keeps
        /// the formula's existing line.
        /// </summary>
        protected override ITableDesignOperationAddLine GetFormulaLine(ITableDesignFormulaDescription tableDesignFormulaDescription)
        {
            if (_designRuleLocation != null)
            {
                return _designRuleLocation.GetNewFormulaLine(_tableDesignManager) ?? base.GetFormulaLine(tableDesignFormulaDescription);
            }
            return base.GetFormulaLine(tableDesignFormulaDescription);
        }
    }
}
