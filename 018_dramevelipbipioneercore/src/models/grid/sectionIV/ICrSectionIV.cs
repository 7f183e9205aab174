using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIV
{
    /// <summary>
    /// Data section of the grid, which can grow with new data rows and columns.
    /// </summary>
    public interface ICrSectionIV
        :ICrMatrix, ICoDebugSupport
    {
        /// <summary>
        /// Creates cells for a new data row.
        /// </summary>
        /// <param name="iRowTuple">tuple of the new  data row</param>
        /// <param name="iIndex">index of the new data row</param>
        /// <returns></returns>
        ICrGridCell[] createNewDataRow(IRsAxisTuple iRowTuple, int iIndex);
        
        /// <summary>
        /// Creates cells for a new data column.
        /// </summary>
        /// <param name="iColumnTuple">tuple of the new  data column</param>
        /// <param name="iIndex">index of the new data column</param>
        /// <returns></returns>
        ICrGridCell[] createNewDataColumn(IRsAxisTuple iColumnTuple, int iIndex);
    }
}
