/*
 * Presents another virtual matrix transposed without copying it: rows of the origin serve as
 * columns and columns as rows, and the same swap applies to total counts and fixed header counts.
 * Each cell request swaps its coordinates before delegating to the origin, then marks the returned
 * cell as pivoted.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix
{
    using IKVM.Attributes;

    public class VirtualMatrixPivot : VirtualMatrix
    {
        [LineNumberTable(new byte[] { 159, 163, 108 })]
        public VirtualMatrixPivot(bics.dataaccess.consumer.queryview.pivot.matrix.IVirtualMatrix origin)
            : base("Pivot", origin)
        {
        }

        [LineNumberTable(new byte[] { 159, 168, 115, 103 })]
        public override dramevel.ip.bi.@base.application.display.matrix.IMxGridCell getCell(int x, int y)
        {
            // Cell (x, y) here is cell (y, x) in the origin, so getCell(2, 5) reads
            // origin.getCell(5, 2); the cast expects the origin to return pivot cells.
            bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell pivotCell = (bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell)m_origin.getCell(y, x);
            pivotCell.setIsPivoted(true);
            return pivotCell;
        }

        [LineNumberTable(33)]
        public override dramevel.ip.bi.@base.application.display.matrix.IMxGridLine getColumn(int x)
        {
            return m_origin.getRow(x);
        }

        [LineNumberTable(38)]
        public override dramevel.ip.bi.@base.application.display.matrix.IMxGridLine getRow(int y)
        {
            return m_origin.getColumn(y);
        }

        [LineNumberTable(43)]
        public override int getColumnCount()
        {
            return m_origin.getRowCount();
        }

        [LineNumberTable(48)]
        public override int getRowCount()
        {
            return m_origin.getColumnCount();
        }

        [LineNumberTable(53)]
        public override int getFixedColumnsCount()
        {
            // The origin's fixed rows become the fixed columns here, and the reverse below,
            // matching the swapped row and column counts.
            return m_origin.getFixedRowsCount();
        }

        [LineNumberTable(58)]
        public override int getFixedRowsCount()
        {
            return m_origin.getFixedColumnsCount();
        }
    }
}
