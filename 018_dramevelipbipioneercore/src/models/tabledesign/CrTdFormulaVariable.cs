using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula;
using dramevel.ip.bi.pioneer.core.exceptions;
using System;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    [System.Serializable]
    public class CrTdFormulaVariable
    {
        private CrTdSemanticDataCell mSemanticCell;
        private bool mRangeVar;
        /// <summary>
        /// The query view and the native variable are not serialized, so after deserialization
        /// GetBicsVariable returns null.
        /// </summary>
        [NonSerialized]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.formula.ITableDesignFormulaVariable mBicsVar;
        private string mName;
        [NonSerialized]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView mQueryView;

        /// <summary>
        /// gets the mSemanticCell
        /// </summary>
        public CrTdSemanticDataCell SemanticCell
        {
            get
            {
                return mSemanticCell;
            }
        }
        /// <summary>
        /// gets the name of the variable
        /// </summary>
        public string Name
        {
            get
            {
                return mName;
            }
        }

        /// <summary>
        /// For a RANGE variable SemanticCell stays null.
        /// </summary>
        public CrTdFormulaVariable(string iName, IQueryView iQueryView, ITableDesignFormulaVariable iBicsVar)
        {
            mQueryView = iQueryView;
            mName = iName;
            mBicsVar = iBicsVar;
            if(iBicsVar.getVariableType().Equals(TdVariableType.RANGE))
            {
                mRangeVar = true;
            }
            else
            {
                mRangeVar = false;
                mSemanticCell = new CrTdSemanticDataCell(iQueryView, iBicsVar.getAddress());
            }
        }

        public ITableDesignFormulaVariable GetBicsVariable()
        {
            return mBicsVar;
        }

        /// <summary>
        /// Keeps only the members of the referenced cell that lie on the given axis, the axis of
        /// the formula line, so the reference follows the formula along the other axis. A range
        /// variable has no cell and stays as it is.
        /// </summary>
        public void AdjustToAutoComplete(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis iAxis)
        {
            if (mRangeVar || mSemanticCell == null)
            {
                return;
            }

            mSemanticCell.MemberLines.RemoveAll(line =>
            {
                var semanticLine = line.GetSemanticLine();
                return semanticLine != null && !iAxis.Equals(semanticLine.getAxis());
            });
        }
    }
}
