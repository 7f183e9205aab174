/*
 * Read contract shared by the grid sections. initMatrix reports a CrMatrixState, and cells are
 * then fetched by column and row, optionally shifted by an offset. Rows and columns are returned
 * as ICrLine, with fixed, total and matrix counts kept apart.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.matrix
{
    public interface ICrMatrix
        : ICoDebugSupport
    {
        CrMatrixState initMatrix();

        ICrGridCell getCell(int col, int row);

        ICrGridCell getShiftedCell(int col, int row, int iOffset);

        ICrGridCell CreateFillCell(int col, int row, int offset = 0);

        ICrLine getRow(int row);

        ICrLine getColumn(int col);

        /// <summary>
        /// Both extent getters return int?, so a row or column may report no extent, and callers
        /// must handle null.
        /// </summary>
        int? getRowExtent(int row);

        int? getColumnExtent(int col);

        int getFixedRowsCount();

        int getFixedColumnsCount();

        int getRowsCount();

        int getColumnsCount();

        int getMatrixColumnsCount();

        int getMatrixRowsCount();

        ITableDesignManager GetTableDesignManager();
    }
}
