using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using System;

namespace dramevel.ip.bi.pioneer.excel.views.grid
{
    /// <summary>
    /// Rectangle finder for text wrapping
    /// </summary>
    class EaRectangleFinderWrap : EaRectangleFinderByte
    {
        private EaRenderStructure mStruct;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iStruct">Render structure</param>
        /// <param name="iRange">Range over which ranges shall be found</param>
        /// <param name="offset">Offset</param>
        public EaRectangleFinderWrap(EaRenderStructure iStruct, dramevel.ip.bi.pioneer.excel.utils.EaRange iRange, int offset) : base(iStruct, iRange, offset)
        {
            mStruct = iStruct;
            mXllRangesDefBytes = new System.Collections.Generic.List<EaXllRangesDefByte>(2);
            // Plain flags: 0 means no wrap and 1 means wrap. No style name is attached.
            mXllRangesDefBytes.Add(new EaXllRangesDefByte(0));
            mXllRangesDefBytes.Add(new EaXllRangesDefByte(1));
        }

        /// <summary>
        /// Cells at or beyond both the fixed row count and the fixed column count are never
        /// reported here; the workbook matrix formats that blank corner itself.
        /// </summary>
        protected override bool CheckCellInteresting(int iCol, int iRow)
        {
            if (iRow >= mStruct.ModelItemGrid.Grid.getFixedRowsCount() && iCol >= mStruct.ModelItemGrid.Grid.getFixedColumnsCount())
            {
                // workbook matrix handles the left bottom corner blank
                return false;
            }
            return base.CheckCellInteresting(iCol, iRow);
        }

        /// <summary>
        /// Skips the rest of the row once scanning reaches the area beyond the fixed rows and
        /// columns.
        /// </summary>
        protected override bool SkipRow(int iCol, int iRow)
        {
            if (iRow >= mStruct.ModelItemGrid.Grid.getFixedRowsCount() && iCol >= mStruct.ModelItemGrid.Grid.getFixedColumnsCount())
            {
                // workbook matrix handles the left bottom corner blank
                return true;
            }
            return false;
        }

        /// <summary>
        /// A rectangle may not grow into the area that the workbook matrix handles, even when the
        /// byte values match.
        /// </summary>
        protected override bool StillInRectangle(int iCol, int iRow)
        {
            if (iRow >= mStruct.ModelItemGrid.Grid.getFixedRowsCount() && iCol >= mStruct.ModelItemGrid.Grid.getFixedColumnsCount())
            {
                // workbook matrix handles the left bottom corner blank
                return false;
            }
            return base.StillInRectangle(iCol, iRow);
        }

    }
}
