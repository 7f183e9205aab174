/*
 * A title cell with the TWIN grid type that holds references to a left, a right and a leading grid
 * cell. The three references are set only from outside through the plain properties.
 */
using System;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{



    [System.Serializable]
    public class CrTitleTwinCell2 : CrTitleCell2, ICrTitleTwinCell, ICrTitleCell, dramevel.ip.bi.pioneer.core.models.grid.cell.ICrGridCell, dramevel.ip.bi.pioneer.common.utils.debug.ICoDebugSupport, dramevel.ip.bi.pioneer.common.models.ICoModel, dramevel.ip.bi.pioneer.common.models.ICoModelPasteable
    {
        private ICrGridCell mLeftCell;
        private ICrGridCell mRightCell;
        /// <summary>
        /// Unlike the left and right cells, this one is not cleared by reset.
        /// </summary>
        private ICrGridCell mLeadingCell;


        public CrTitleTwinCell2(CrGrid2 iGrid, dramevel.ip.bi.pioneer.core.models.grid.cell.CrGridCellType iType) : base(iGrid, iType)
        {
        }


        public dramevel.ip.bi.pioneer.core.models.grid.cell.ICrGridCell LeftCell
        {
            get
            {
                return mLeftCell;
            }
            set
            {
                mLeftCell = value;
            }
        }


        public dramevel.ip.bi.pioneer.core.models.grid.cell.ICrGridCell RightCell
        {
            get
            {
                return mRightCell;
            }
            set
            {
                mRightCell = value;
            }
        }


        public dramevel.ip.bi.pioneer.core.models.grid.cell.ICrGridCell LeadingCell
        {
            get
            {
                return mLeadingCell;
            }
            set
            {
                mLeadingCell = value;
            }
        }


        /// <summary>
        /// Creates the cell with the TWIN grid cell type.
        /// </summary>
        public static CrTitleTwinCell2 createTwinCell(CrGrid2 iGrid)
        {
            return new CrTitleTwinCell2(iGrid, CrGridCellType.TWIN);
        }

        /// <summary>
        /// Runs the title-cell reset, which clears the title state, then drops the left and right
        /// cells; the leading cell is kept.
        /// </summary>
        public override void reset()
        {
            base.reset();
            mLeftCell = null;
            mRightCell = null;
        }


    }
}
