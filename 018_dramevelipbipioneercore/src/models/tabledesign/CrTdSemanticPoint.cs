/*
 * Wraps a table design semantic point, which is excluded from serialization, and forwards
 * questions about its primary line.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using System;
namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    [Serializable]
    public class CrTdSemanticPoint
    {
        [NonSerialized]
        private ITableDesignSemanticPoint mTdSemanticPoint;

        public ITableDesignSemanticPoint TdSemanticPoint
        {
            get
            {
                return this.mTdSemanticPoint;
            }
            private set
            {
                this.mTdSemanticPoint = value;
            }
        }

        /// <summary>
        /// Both indexes start at -1; GetRowIndex and GetColumnIndex return them.
        /// </summary>
        private int mColumn = -1;
        private int mRow = -1;

        public CrTdSemanticPoint(ITableDesignSemanticPoint iTdPoint)
        {
            this.TdSemanticPoint = iTdPoint;
        }
        public ITableDesignSemanticLine getPrimaryLine()
        {
            return this.mTdSemanticPoint.getPrimaryLine();
        }

        public bool AllowsAddingLines()
        {
            // A missing point gives false instead of an exception.
            return mTdSemanticPoint != null && mTdSemanticPoint.getPrimaryLine().allowsAddingLines();
        }
        public int GetRowIndex()
        {
            return mRow;
        }
        public int GetColumnIndex()
        {
            return mColumn;
        }
    }
}
