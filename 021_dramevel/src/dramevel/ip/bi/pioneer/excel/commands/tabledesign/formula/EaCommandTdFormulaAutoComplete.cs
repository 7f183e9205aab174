/*
 * Auto-completes a table design formula across a selected range of virtual cells, copying the
 * formula found in the range's first or last cell. Execution is gated by the static
 * RecalculateEventTriggered flag, which must be true when the command runs and is cleared by the
 * ProcessingFinished handler after each processing run of the command processor.
 * IsContextSupported validates the selection. ExecuteCommandInternal then builds a formula context
 * from the first cell, or from the last cell if the first has none, removes the old formula
 * operation and creates the auto-complete one through EaTdFormulaHelper.
 */
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.excel.utils;
using System;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign.formula
{
    [Serializable]
    public class EaCommandTdFormulaAutoComplete : EaCommandTdCommon
    {
        /// <summary>
        /// Built in ExecuteCommandInternal from the formula of the first or last selected cell, and
        /// it can also be assigned through FormulaOperationContext. A value left from an earlier
        /// assignment is still used when IsContextSupported fails.
        /// </summary>
        private dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdFormulaOperationContext mFormulaOperationContext = null;
        private bool isVerticalRange = false;
        /// <summary>
        /// Static, so one flag is shared by every instance of this command.
        /// </summary>
        public static bool RecalculateEventTriggered = false;

        public dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdFormulaOperationContext FormulaOperationContext
        {
            get { return mFormulaOperationContext; }
            set { mFormulaOperationContext = value; }
        }

        public bool IsVerticalRange
        {
            get { return isVerticalRange; }
            set { isVerticalRange = value; }
        }

        protected override void Init()
        {
            string lText = CoLanguageOptions.GetLocalizedText("cmd.TD.FormulaAutoComplete", "Formula Auto Complete");
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaAutoComplete", -1, lText);
            // Sets context dependence to true, overriding the false that the base Init applies
            // just before.
            IsContextDependent = true;
        }

        public EaCommandTdFormulaAutoComplete(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
            // Only this constructor subscribes. Instances created from another command do not
            // reset the flag themselves.
            iCommandProcessor.ProcessingFinished += iCommandProcessor_ProcessingFinished;
        }

        private void iCommandProcessor_ProcessingFinished(object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            RecalculateEventTriggered = false;
        }

        public EaCommandTdFormulaAutoComplete(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
            // No values are listed. The context is stored so that IsContextSupported and
            // ExecuteCommandInternal read the same selection.
            CommandContext = iCommandContext;
        }

        /// <summary>
        /// A single-view selection is the only rejection that sets the cancel flag here. The other
        /// rejections leave that decision to ExecuteCommandInternal.
        /// </summary>
        public bool IsContextSupported()
        {
            if (!RecalculateEventTriggered)
            {
                return false;
            }

            if (CommandContext.Views.Count <= 1)
            {
                mExecutionCancelled = true;
                return false;
            }
            
            //Common Validation
            if (!IsVerticalRange)
            {
                // Horizontal ranges are refused when any selected cell has a display presentation.
                // Vertical ranges skip this check.
                var lGridCellPresentationList = from x in CommandContext.Views
                                                select EaTypes.Instance.TryGetGridCell(x.ModelObject)?.Presentation;

                if (lGridCellPresentationList.Any(x => x != null && x.isDisplayPresentation()))
                {
                    return false;
                }
            }

            var lGridCellNextOrFirstList = from iSelectable in CommandContext.Views
                                           select EaTypes.Instance.TryGetGridCell(iSelectable.ModelObject);

            // Every selected view must resolve to a virtual grid cell, so a single real or
            // unresolved cell makes the selection unsupported. After that, a formula in either the
            // first or the last cell is enough.
            if (lGridCellNextOrFirstList.All(lGridCell => lGridCell != null && lGridCell.IsVirtual))
            {
                ICrGridCell lSelectedGridCell = GetGridCell(CommandContext);
                ICrGridCell lLastGridCell = GetLastGridCell(CommandContext);

                return (HasFormulaInCell(lSelectedGridCell) || HasFormulaInCell(lLastGridCell));
            }

            return false;
        }

        /// <summary>
        /// The first selected cell is preferred, and the last cell is read only when the first
        /// yields no formula context. If creating the new formula fails after the old operation was
        /// removed, false is returned without the cancel flag, so the base class reports an error
        /// and its captured state stays available for Undo.
        /// </summary>
        protected override bool ExecuteCommandInternal()
        {
            if (IsContextSupported())
            {
                ICrGridCell lSelectedGridCell = GetGridCell(CommandContext);
                mFormulaOperationContext = GetFormulaContextFromCell(lSelectedGridCell);
                //Min 2 Pages //Condition checked before.
                if (mFormulaOperationContext == null)
                {
                    ICrGridCell lLastGridCell = GetLastGridCell(CommandContext);
                    mFormulaOperationContext = GetFormulaContextFromCell(lLastGridCell);
                }
            }

            // Without a context, or without the name of an old operation to replace, nothing is
            // changed and the run counts as cancelled, so no error message is shown.
            if (mFormulaOperationContext != null && mFormulaOperationContext.OldFormulaOperationName != null)
            {
                EaTdFormulaHelper.RemoveOperation(GetTableDesignManager(CommandContext),
                    mFormulaOperationContext.OldFormulaOperationName);

                mFormulaOperationContext.AdjustToAutoComplete();
                if (EaTdFormulaHelper.CreateAutoCompleteFormula(GetTableDesignManager(CommandContext),
                    mFormulaOperationContext) != null)
                {
                    return true;
                }
            }
            else
            {
                mExecutionCancelled = true;
                return false;
            }

            return false;
        }

        /// <summary>
        /// If the Cell is a new created VirtualCell (Excel Grid), the first found ICrDataRecord of the current selection is used.
        /// </summary>
        /// <param name="iCell">EXcelGridCell<ICrGridCell></param>
        /// <returns>CrTdFormulaOperationContext</returns>
        private dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdFormulaOperationContext GetFormulaContextFromCell(ICrGridCell iCell)
        {
            if (HasFormulaInCell(iCell))
            {
                ITableDesignPoint lTdPoint = GetTableDesignManager(CommandContext).getMatrix().getPoint(iCell.GridColumn, iCell.GridRow);
                return new dramevel.ip.bi.pioneer.core.models.tabledesign.CrTdFormulaOperationContext(GetBicsQueryView(CommandContext), lTdPoint.getFormulaProperties());
            }

            return null;
        }

        /// <summary>
        /// A cell counts as having a formula when its table design point, looked up by grid column
        /// and row, has formula properties with a non-null value.
        /// </summary>
        private bool HasFormulaInCell(ICrGridCell iCell)
        {
            ITableDesignPoint lTdPoint = GetTableDesignManager(CommandContext).getMatrix().getPoint(iCell.GridColumn, iCell.GridRow);
            if (lTdPoint.getFormulaProperties() != null && lTdPoint.getFormulaProperties().getValue() != null)
            {
                return true;
            }

            return false;
        }
    }
}
