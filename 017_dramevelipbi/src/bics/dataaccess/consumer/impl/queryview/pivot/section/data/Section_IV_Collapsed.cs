/*
 * Supplies the data area of a pivot section that holds exactly one cell. The constructor fetches
 * result-set cell 0 into a new data cell and stores it as a 1x1 matrix, which getCell and ToString
 * then read. The matrix is indexed row first, so getCell(x, y) reads m_dataMatrix[y][x].
 */
using System;

using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.util.builder.bi;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data {
    public class Section_IV_Collapsed : Section_IV {
        // Neither axis is filled: the section is the single overall data cell, built once here
        // as its own cell object (not the shared recycle cell).
        public Section_IV_Collapsed(dramevel.ip.bi.@base.application.display.attributes.GenericClientType client, dramevel.ip.bi.@base.application.IApplication app, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III rowInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header.ISection_II_III columnInfo, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet rs, bool hasDocuments, dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCellFactory cellFactory) : base(client, app, rowInfo, columnInfo, rs, hasDocuments, cellFactory)
        {
            // Both counts are fixed at 1, matching the single-cell matrix built below.
            this.m_rowCount = 1;
            this.m_columnCount = 1;
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.data.IDataPivotCell cell = cellFactory.createDataCell();
            // The cell is placed at row 0, column 0 and filled from the first result-set data
            // cell; hasDocuments is passed through unchanged.
            cell.set(app, rs.getDataCell(0), dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants.CellType.PV_DATACELL, 0, 0, true, false, hasDocuments, false);
            // Outer array is rows and inner array is columns, giving one row that holds one cell.
            this.m_dataMatrix = new IPivotCell[][] { new IPivotCell[] { cell } };
        }

        protected internal IPivotCell[][] m_dataMatrix;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString() {
            // The builder comes from a shared pool, and resolveAndRelease at the end returns it.
            // Returning early without that call would keep it out of the pool.
            BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(Section_IV_Collapsed).TypeHandle));

            if (m_dataMatrix != null) {
                {
                    IPivotCell[][] item = m_dataMatrix;

                    // Each row prints as "=>", then each cell in brackets, then "<=" and a line
                    // break. One cell yields "=>[cell text]<=\r\n".
                    foreach (IPivotCell[] row in item) {
                        sb.append("=>");

                        {
                            IPivotCell[] item2 = row;

                            foreach (IPivotCell cell in item2) {
                                sb.append("[").append(((java.lang.Object)cell).ToString()).append("]");
                            }
                        }

                        sb.append("<=\r\n");
                    }
                }
            }

            return sb.resolveAndRelease();
        }

        public override IMxGridCell getCell(int x, int y) {
            // Only (0, 0) exists here. Any other x or y throws IndexOutOfRangeException.
            return m_dataMatrix[y][x];
        }
    }
}
