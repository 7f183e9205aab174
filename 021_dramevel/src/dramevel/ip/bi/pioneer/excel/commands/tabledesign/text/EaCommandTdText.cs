/*
 * Inserts, replaces or deletes custom text on a table design point that OperationContext
 * describes; the context must be set before execution. An existing text operation is removed
 * first. New text is then applied under a name taken from the rule id, the old operation name or
 * the next free "Text_" name. When anything changed, the cell formula operations applied to the
 * point are also removed. Text is set to say whether the run modified, deleted or created text,
 * and the base class provides Undo through its captured query view state.
 */
using System;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using System.Linq;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign.text
{
    [Serializable]
    public class EaCommandTdText : EaCommandTdCommon, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// NonSerialized, so it has to be assigned again after deserialization before the command
        /// runs.
        /// </summary>
        [NonSerialized]
        private CrTdTextOperationContext mOperationContext = null;
        /// <summary>
        /// Name of the text operation created by the last run that created one. Unlike the context,
        /// it is serialized.
        /// </summary>
        private string mOperationName;

        public CrTdTextOperationContext OperationContext
        {
            get { return mOperationContext; }
            set { mOperationContext = value; }
        }

        public string OperationName
        {
            get { return mOperationName; }
        }

        protected override void Init()
        {
            string lText = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.ChangeText", "Insert custom text");
            Init("dramevel.ip.bi.pioneer.excel.commands.tabledesign.ChangeText", -1, lText);
            // Turns on the base class's modifiable-point check for this command.
            RequiresModifiablePoint = true;
        }

        public EaCommandTdText(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public EaCommandTdText(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override void CreateValueListInternal(CoCommandContext iCommandContext)
        {
        }

        protected override bool ExecuteCommandInternal()
        {
            CrTdSemanticPoint lTdSemanticPoint = mOperationContext.TdSemanticPoint;
            if (lTdSemanticPoint == null)
            {
                // Returns false without the cancel flag, so the base class posts its generic error
                // message.
                return false;
            }

            if (!CanTdTextBeAddedInSelectedCell())
            {
                mExecutionCancelled = true;
                return false;
            }

            string lText = OperationContext.Text;

            //If the value of the property text is set to a null value (not-empty), the text is removed.
            bool lHasTdTextPropertyAndValue = lTdSemanticPoint.TdSemanticPoint.getTextProperties()?.getValue() != null;
            //If the text is empty or null and the value of the property is null, then the text was already removed. The command is not executed.
            if (!lHasTdTextPropertyAndValue && string.IsNullOrEmpty(lText))
            {
                mExecutionCancelled = true;
                return false;
            }
        
            ITableDesignManager tableDesignManager = GetTableDesignManager(CommandContext);

            bool lDeleted = false;
            bool lNew = false;
            bool lRecreate = false;

            string lOperationName = null;
            // The old operation's name is kept so that a replacement text can reuse it when the
            // context gives no rule id.
            if (lHasTdTextPropertyAndValue)
            {
                ITableDesignOperation lOperation = lTdSemanticPoint.TdSemanticPoint.getTextProperties().getOperation();
                if (lOperation != null)
                {
                    lOperationName = lOperation.getName();
                    lDeleted = tableDesignManager.getOperations().remove(lOperation);
                    lRecreate = lDeleted;
                }
            }
            // For example, existing text with new non-empty text is removed and re-created, which
            // sets both lDeleted and lNew and gives "Modify Text". Empty new text over existing
            // text only deletes.
            if (!String.IsNullOrEmpty(lText))
            {
                ITableDesignOperationPoint lOperationPoint = lTdSemanticPoint.TdSemanticPoint.setText(lText);
                if (lOperationPoint != null)
                {
                    mOperationName = GetNewOperationName(lOperationName, tableDesignManager);
                    lOperationPoint.setName(mOperationName);
                }             
                // When text is given, both flags follow whether setText returned an operation
                // point, and lRecreate is overwritten whatever the deletion above set.
                lNew = (lOperationPoint != null);
                lRecreate = lNew;
            }

            if (lRecreate)
            {
                // Cell formula operations applied to mOperationContext.TdPoint are removed
                // whenever text was deleted or set, so the point keeps text rather than a formula.
                mOperationContext.TdPoint.getAppliedOperations().toArray().OfType<ITableDesignOperation>().Where(o => o.getSubType().Equals(TdOperationSubType.CELL_FORMULA)).ToList().ForEach(o => tableDesignManager.getOperations().remove(o));                
            }

            //Command Name Text
            if (lDeleted && lNew)
            {
                Text = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.ModifyText", "Modify Text");
            }
            else if (lDeleted)
            {
                Text = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.DeleteText", "Delete Text");
            }
            else if (lNew)
            {
                Text = CoLanguageOptions.GetLocalizedText("cmd.TableDesign.NewText", "New Text");
            }
            // The result is true only if the final step above changed something.
            return lRecreate;
        }

        /// <summary>
        /// Rejects a header cell that already holds text and logs the new text, the cell
        /// coordinates and the existing header text. A selection with no grid cell is also
        /// rejected.
        /// </summary>
        private bool CanTdTextBeAddedInSelectedCell()
        {
            bool lResult = true;
            var lGridCell = GetGridCell(CommandContext);
            if (lGridCell == null)
            {
                return false;
            }

            if (lGridCell.TdCellType == CrTdCellType.TEXT && lGridCell.CellType == CrGridCellType.HEADER)
            {
                string lCellCoordinates = String.Format("({0} , {1})", lGridCell.GridColumn, lGridCell.GridRow);
                CoLogger.Write("Text \"" + OperationContext.Text + "\" can not be added in header cell at location " + lCellCoordinates + ". Because it has already header text \"" + lGridCell.Text + "\"", CoLogger.Severity.Error);
                lResult = false;
            }

            return lResult;
        }

        /// <summary>
        /// The rule id from the context takes precedence, then the removed operation's name, and
        /// only then a newly generated name with the "Text_" prefix.
        /// </summary>
        private string GetNewOperationName(string oldOperationName, ITableDesignManager tableDesignManager)
        {
            if (!String.IsNullOrEmpty(OperationContext.RuleId))
            {
                return OperationContext.RuleId;
            }

            if (!String.IsNullOrEmpty(oldOperationName))
            {
                return oldOperationName;
            }

            return CrTdOperationManager.GetNextFreeRuleName(tableDesignManager, "Text_");
        }

        /// <summary>
        /// Used only in API mode. The command applies when a context is set and that context
        /// reports itself as supported.
        /// </summary>
        public override bool IsAPIExecutionApplicable(ICoModel iModel)
        {
            if (OperationContext==null)
            {
                return false;
            }

            return OperationContext.Supported;
        }
    }
}
