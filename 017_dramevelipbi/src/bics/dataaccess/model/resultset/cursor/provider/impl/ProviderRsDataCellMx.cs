/*
 * Holds a single data cell that callers set and read back. It ignores cursor-change notifications,
 * so the stored cell stays the same until setDataCell is called again.
 */
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider;

namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl
{
    public class ProviderRsDataCellMx : ProviderCursor, IProviderRsDataCellMx
    {
        /// <summary>
        /// Null until setDataCell is called, and getDataCell returns that null.
        /// </summary>
        private IRsDataCellMx m_cell;

        public ProviderRsDataCellMx()
        {
        }

        public virtual void setDataCell(IRsDataCellMx cell)
        {
            this.m_cell = cell;
        }

        public virtual IRsDataCellMx getDataCell()
        {
            return this.m_cell;
        }

        /// <summary>
        /// Intentionally does nothing, so cursor moves never replace or update m_cell.
        /// </summary>
        public virtual void notifyCursorChange(int x, int y)
        {
        }
    }
}
