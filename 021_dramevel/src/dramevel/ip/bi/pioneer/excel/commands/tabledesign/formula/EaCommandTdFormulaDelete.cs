/*
 * Deletes the table design formula operations of a set of grid cells that the caller passes to
 * FillFormulasToBeDeleted before execution. The command lists no values. Execution looks up each
 * cell's table design point, removes the operation behind any formula found, and reports success
 * if at least one removal succeeded.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign.formula
{
    [Serializable]
    public class EaCommandTdFormulaDelete : EaCommandTdCommon
    {
        /// <summary>
        /// A private copy of the caller's set, so later changes to that set do not affect this
        /// command. It stays null until FillFormulasToBeDeleted runs.
        /// </summary>
        HashSet<ICrGridCell> _gridCellTdFormulas;
        protected override void Init()
        {
            string lText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.DeleteFormula", "Delete Local Formula");
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaDelete", -1, lText);
        }

        public EaCommandTdFormulaDelete(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public EaCommandTdFormulaDelete(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        

        public void FillFormulasToBeDeleted(ISet<ICrGridCell> gridCellTdFormulas)
        {
            _gridCellTdFormulas = new HashSet<ICrGridCell>(gridCellTdFormulas);
        }

        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
            
        }
        
        protected override bool ExecuteCommandInternal()
        {
            bool lDeleted = false;
            ITableDesignManager tableDesignManager = GetTableDesignManager(CommandContext);
            var lTableDesignMatrix = tableDesignManager?.getMatrix();

            // A missing manager, a missing matrix or an empty cell set cancels the run, so the
            // base class shows no error message.
            if (tableDesignManager == null || lTableDesignMatrix == null)
            {
                mExecutionCancelled = true;
                return false;
            }

            if (_gridCellTdFormulas == null || (_gridCellTdFormulas != null && !_gridCellTdFormulas.Any()))
            {
                mExecutionCancelled = true;
                return false;
            }

            foreach (ICrGridCell lCell in _gridCellTdFormulas)
            {
                ITableDesignPoint lTdPoint = lTableDesignMatrix.getPoint(lCell.GridColumn, lCell.GridRow);                
                // A point whose formula properties have no operation is skipped without touching
                // the cancel flag.
                if (lTdPoint?.getFormulaProperties()?.getValue() != null)
                {
                    var lOperation = lTdPoint.getFormulaProperties().getOperation();
                    if (lOperation != null)
                    {
                        // Any successful removal is kept, so a later failed removal does not
                        // overwrite an earlier success.
                        lDeleted = tableDesignManager.getOperations().remove(lOperation) || lDeleted;
                    }
                }
                else
                {
                    // The loop continues after a cell without a formula. For example, with one
                    // cell that has a formula and one that has none, the result is true even
                    // though the cancel flag is set. If nothing is removed, the cancel flag
                    // suppresses the error message.
                    mExecutionCancelled = true;
                }
                }

            return lDeleted;
        }
    }
}
