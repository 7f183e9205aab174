/*
 * Edits an existing formula by reusing the flow of CnCommandFormulaNew and overriding only the
 * points where editing differs. The formula comes from the current context, nothing is added to
 * the structure, and the aggregation chosen in the editor dialog is written onto the formula's
 * data cells. UpdateVisibleState shows and enables the command only for a formula in a query view
 * that has no list calculation on it and whose structure offers formula capabilities.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.controls.formula;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Command to edit a formula.
    /// </summary>
    [Serializable]
    public class CnCommandFormulaEdit : CnCommandFormulaNew
    {
        #region override

        #region init

        protected override void Init()
        {
            var aText = CoLanguageOptions.GetLocalizedText("cmd.FormulaEdit", "Edit...");
            Init("dramevel.ip.bi.pioneer.core.command.FormulaEdit", -1, aText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        #endregion

        #region constructor

        public CnCommandFormulaEdit(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CnCommandFormulaEdit(CoCommandBase iCommand) : base(iCommand)
        {
        }

        #endregion

        #region properties

        public override string UndoRedoDisplayText
        {
            get
            {
                String aUndoRedoDisplayText = CoLanguageOptions.GetLocalizedText("cmd.EditFormulaUndo", "Change Formula \'{0}\'", TextUndoRedo);
                return aUndoRedoDisplayText;
            }
        }

        #endregion

        #region UpdateVisibleState

        /// <summary>
        /// Each guard returns with all three flags false. The formula, the query view and the
        /// structure are each resolved separately from the same first view's model object.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Enabled = false;
            Visible = false;
            VisibleInContextMenu = false;
            if (iCommandContext == null)
            {
                return;
            }
            if (iCommandContext.Views == null)
            {
                return;
            }
            if (iCommandContext.FirstView == null)
            {
                return;
            }
            var aFormula = CrTypes.Instance.TryGetFormula(iCommandContext.FirstView.ModelObject);
            if (aFormula == null)
            {
                return;
            }
            var aQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
            if (aQueryView == null)
            {
                return;
            }
            // A formula that has a list calculation in this query view keeps the command hidden
            // and disabled.
            if (CrQvFormula.HasListCalculation(aQueryView, aFormula))
            {
                return;
            }
            var aStructure = CrTypes.Instance.TryGetStructure(iCommandContext.FirstView.ModelObject);
            if (aStructure == null)
            {
                return;
            }
            if (aStructure.getFormulaCapabilities() == null)
            {
                return;
            }

            Visible = true;
            VisibleInContextMenu = true;
            Enabled = true;
        }

        /// <summary>
        /// Returns the formula already present in the first view instead of building a new one; it
        /// is null when the context or its first view is missing.
        /// </summary>
        protected override IQvFormula GetFormula(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
            {
                return null;
            }
            if (iCommandContext.FirstView == null)
            {
                return null;
            }
            return CrTypes.Instance.TryGetFormula(iCommandContext.FirstView.ModelObject);
        }

        /// <summary>
        /// Always returns false and leaves iStructure untouched, since the edited formula is taken
        /// from the context rather than created.
        /// </summary>
        protected override bool AddFormulaIfNecessary(IQvStructure iStructure, IQvFormula iFormula)
        {
            return false;
        }

        /// <summary>
        /// Changes data cells only when the formula model supports exception aggregation and the
        /// formula has data cells in the query view; otherwise the cells keep their settings.
        /// </summary>
        protected override void SetFormulaAggregation(CnFormulaEditorDialog iFormulaEditorDialog, IQueryView iQueryView, IQvFormula iFormula)
        {
            if (iFormulaEditorDialog == null)
            {
                return;
            }
            if (iQueryView == null)
            {
                return;
            }
            if (iFormula == null)
            {
                return;
            }

            var aModel = new CnFormulaModel(iQueryView, iFormula.getCharacteristic() as IQvStructure, iFormula);
            if (!aModel.SupportsExceptionAggregation())
            {
                return;
            }

            var aStructureMember = iFormula as IQvStructureMember;
            if (aStructureMember == null)
            {
                return;
            }

            var aDataCells = CrQueryView.GetDataCells(aStructureMember, iQueryView);
            if (aDataCells == null)
            {
                return;
            }

            // For every data cell the mode is set and the existing exception aggregation
            // characteristics are cleared. The dialog's characteristic is added only when the mode
            // is not null, so with a null mode each cell ends up with an empty characteristic
            // list.
            DataCell.AggregationMode aAggregationType = iFormulaEditorDialog.AggregationMode;
            IQvCharacteristic aAggregationCharacteristic = iFormulaEditorDialog.AggregationCharacteristic;
            foreach (var aDataCell in aDataCells)
            {
                aDataCell.setExceptionAggregationMode(iFormulaEditorDialog.AggregationMode);
                aDataCell.getExceptionAggregationCharacteristics().clear();
                if (aAggregationType != null)
                {
                    aDataCell.getExceptionAggregationCharacteristics().add(aAggregationCharacteristic);
                }
            }
        }

        #endregion

        #endregion
    }
}
