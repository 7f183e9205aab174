/*
 * Creates local formulas for a set of formula contexts. FillFormulaOperationContexts must run
 * before execution, because both ExecuteCommand and ExecuteCommandInternal iterate the stored set.
 * ExecuteCommand first checks whether refresh is paused; if so, it only warns and stops. Otherwise
 * the base command drives ExecuteCommandInternal, which names each context and hands it to
 * CreateFormulaFromContext. That method replaces any formula already on the point through
 * EaTdFormulaHelper.CreateFormula, then strips the point's cell-text operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign.formula
{
    [Serializable]
    public class EaCommandTdFormulaNew : EaCommandTdCommon
    {
        #region Init

        /// <summary>
        /// Holds the contexts for one execution and is cleared afterwards, so a repeated execution
        /// finds an empty set and returns false.
        /// </summary>
        private HashSet<CrTdFormulaOperationContext> _formulaOperationContexts;

        protected override void Init()
        {
            string defaultOperationText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.NewFormula", "New Local Formula");
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaNew", -1, defaultOperationText);
            RequiresModifiablePoint = true;
        }

        #endregion

        public bool WithEditor = true;

        public EaCommandTdFormulaNew(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public EaCommandTdFormulaNew(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        public void FillFormulaOperationContexts(ISet<CrTdFormulaOperationContext> tdFormulaOperationContexts)
        {
            // The caller's set is copied into a new HashSet, so adding to or removing from the
            // caller's set later does not change what this command processes.
            _formulaOperationContexts = new HashSet<CrTdFormulaOperationContext>(tdFormulaOperationContexts);
        }

        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
        }

        #region ExecuteCommand
        protected override bool ExecuteCommand()
        {
            // While refresh is paused no formula is created and the command returns false. The
            // loop breaks after the first context, so exactly one warning is shown; its wording
            // depends only on whether that first enumerated context is a planning data cell. An
            // empty set shows nothing.
            if (CrSession.Instance.ActiveApplication.IsRefreshPaused)
            {
                foreach (var cmdArg in _formulaOperationContexts)
                {
                    CoMessengerConfig lMessenger;
                    if (cmdArg.PlanningDataCell)
                    {
                        lMessenger = new CoMessengerConfig(CoeMessageType.Warning, CoLanguageOptions.GetLocalizedText("msg.TD.ForPlan.Pause", "Pause Refresh is currently active. Therefore formulas are not retained and will be deleted by a refresh. Changes of input-enabled cells are kept."));
                    }
                    else
                    {
                        lMessenger = new CoMessengerConfig(CoeMessageType.Warning, CoLanguageOptions.GetLocalizedText("msg.TD.ForVirt.Pause", "Pause Refresh is currently active. Therefore formulas are not retained and will be deleted by a refresh."));
                    }

                    CnSession.Instance.Messenger.Add(lMessenger);
                    break;
                }
                return false;
            }
            return base.ExecuteCommand();
        }

        private bool CreateFormulaFromContext(CrTdFormulaOperationContext formulaOperationContext)
        {
            ITableDesignManager lTableDesignManager = formulaOperationContext.TableDesignManager;
            ITableDesignPoint lTdPoint = formulaOperationContext.TdPoint;
            ITableDesignOperation lCurrentFormulaOperation = null;
            // A point without a formula value skips the duplicate check and removal, so
            // lCurrentFormulaOperation stays null and RemoveFormula later does nothing.
            if (lTdPoint?.getFormulaProperties()?.getValue() != null)
            {
                // The existing formula is resolved to Excel references and compared with the
                // requested display string; an identical formula counts as nothing to do.
                if (GetCurrentFormulaString(lTdPoint).Equals(formulaOperationContext.FormulaDisplayString))
                {
                    // These can be cancelled. User has to use CTRL key to overwrite formulas.
                    mExecutionCancelled = true;
                    return false; //doesn't happen anyway because of GetCommandMenuStatus (tdpoints with formulas are not selected)
                }
                // The operation is captured before RemoveCurrentUsedFormula runs, and the same
                // reference is passed to RemoveFormula again after the new formula is created.
                lCurrentFormulaOperation = GetCurrentFormulaOperation(lTdPoint);
                RemoveCurrentUsedFormula(lTdPoint, lTableDesignManager);
            }
            var createdFormula = EaTdFormulaHelper.CreateFormula(lTableDesignManager, formulaOperationContext);
            if (createdFormula != null)
            {
                RemoveFormula(lCurrentFormulaOperation, lTableDesignManager);
                // Runs only when creation succeeded, and removes every CELL_TEXT operation applied
                // to the point.
                RemoveAllActivatedTextsOnPoint(lTdPoint, lTableDesignManager);
                return true;
            }
            return false;
        }

        /// <inheritdoc />
        protected override bool ExecuteCommandInternal()
        {
            bool result = false;
            // Each context gets a fresh "Formula_" name from the table design manager right before
            // its formula is built, because no editor dialog supplies one.
            foreach (var formulaContext in _formulaOperationContexts)
            {
                // The formula name is generated within the command instead proper context, as we don't need it there due no EaEditor dialog is shown.
                formulaContext.Name = CrTdOperationManager.GetNextFreeRuleName(formulaContext.TableDesignManager, "Formula_");
                // result is overwritten on each pass, so only the last context decides the return
                // value. For example, with three contexts where the first two succeed and the
                // third is cancelled, the method returns false.
                result = CreateFormulaFromContext(formulaContext);
            }
            _formulaOperationContexts.Clear();
            return result;
        }

        private void RemoveAllActivatedTextsOnPoint(ITableDesignPoint tdPoint, ITableDesignManager tableDesignManager)
        {
            // toArray yields an array that the filter enumerates, so removing operations from the
            // manager inside the loop does not alter the sequence being walked.
            IEnumerable<ITableDesignOperation> listOfOperations = ((object[])tdPoint.getAppliedOperations().toArray()).OfType<ITableDesignOperation>().Where(op => Equals(op.getSubType(), TdOperationSubType.CELL_TEXT));
            foreach (ITableDesignOperation operation in listOfOperations)
            {
                tableDesignManager.getOperations().remove(operation);
            }
        }

        /// <summary>
        /// if current tdPoint or AddLine has a local formula remove it. no proper handling for group tdPoint operations yet.
        /// </summary>
        /// <param name="tdPoint">current td point</param>
        /// <param name="tableDesignManager">current tableDesignManager</param>
        private void RemoveCurrentUsedFormula(ITableDesignPoint tdPoint, ITableDesignManager tableDesignManager)
        {
            ITableDesignOperation lCurrentFormulaOperation = GetCurrentFormulaOperation(tdPoint);
            RemoveFormula(lCurrentFormulaOperation, tableDesignManager);
        }

        private void RemoveFormula(ITableDesignOperation currentFormulaOperation, ITableDesignManager tableDesignManager)
        {
            // A null operation means the point had no formula, which leaves the undo text
            // unchanged.
            if (currentFormulaOperation != null)
            {
                tableDesignManager.getOperations().remove(currentFormulaOperation);
                // Replacing an existing formula relabels the undo entry as a modification.
                TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.ModifyFormula", "Modify Local Formula");
            }
        }
        #endregion ExecuteCommand

        #region helper
        private ITableDesignOperation GetCurrentFormulaOperation(ITableDesignPoint tdPoint)
        {
            return tdPoint.getFormulaProperties().getOperation();
        }

        /// <summary>
        /// get formula string of current tdPoint, works with formula on addLine as well
        /// </summary>
        /// <param name="tdPoint">current tdPoint</param>
        private string GetCurrentFormulaString(ITableDesignPoint tdPoint)
        {
            return GetResolvedFormulaStringForTdPoint(tdPoint);
        }

        private string GetResolvedFormulaStringForTdPoint(ITableDesignPoint tdPoint)
        {
            ITableDesignFormula lFormula = tdPoint.getFormulaProperties().getValue();
            return GetResolvedFormulaString(lFormula);
        }

        private string GetResolvedFormulaString(ITableDesignFormula formula)
        {
            // Each early exit returns an empty string. Such a string won't match a display string
            // that holds a formula, so the caller then goes on to replace the formula.
            if (formula == null)
            {
                return "";
            }
            List lFormulaCellReferences = formula.getVariableResults();
            // A formula with no variables is always resolvable. One that has variables but no
            // results yields "" here.
            if (!EaTdFormulaHelper.IsResolvable(formula.getVariableList(), lFormulaCellReferences))
            {
                return "";
            }

            // The grid comes from the command's first view; without it, point positions can't be
            // turned into cell addresses.
            EaItemGrid lItemGrid = EaTypes.Instance.TryGetEaItemGrid(CommandContext.FirstView.ModelObject);
            if (lItemGrid == null)
                return "";
            // The helper replaces each "|<i>|" placeholder with its cell reference, and "=" is
            // prepended so the result compares against a formula as typed in Excel.
            return "=" + EaTdFormulaHelper.GetResolvedFormulaString(lItemGrid,  formula, lFormulaCellReferences);
        }
        #endregion
    }
}
