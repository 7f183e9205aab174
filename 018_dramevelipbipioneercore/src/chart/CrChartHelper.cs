using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;

namespace dramevel.ip.bi.pioneer.core.chart
{
    public static class CrChartHelper
    {
        /// <summary>
        /// look for excluded columns: a) virtual line, b) hierarchy: not collapsed bracket cell
        /// </summary>
        /// <param name="iGrid">current grid</param>
        /// <param name="iIncludedRows">List of included rows</param>
        /// <returns>List of identified excluded columns</returns>
        public static List<int> CheckForExcludedColumns(ICrGrid iGrid, List<int> iIncludedRows)
        {
            List<int> aExcludedColumns = new List<int>();
            var aRowCount = iGrid.getRowsCount();
            var aFirstColumn = iGrid.getFixedColumnsCount();
            var aColumnCount = iGrid.getColumnsCount();

            for (int aColumn = aFirstColumn; aColumn < aColumnCount; aColumn++)
            {
                for (int aRow = 0; aRow < aRowCount; aRow++)
                {
                    // This test depends only on the column, so the row loop ends at its first row
                    // for a virtual column.
                    if (iGrid.IsVirtualLine(TdAxis.COLUMNS, aColumn))
                    {
                        aExcludedColumns.Add(aColumn);
                        break;
                    }

                    var aGridCell = iGrid.getCell(aColumn, aRow);

                    if (aGridCell is ICrTupleElementCell && ((ICrTupleElementCell)aGridCell).IsHierarchyCell && 
                        ((ICrTupleElementCell)aGridCell).DrillState.isTypeOf(CrGenericDrillState.EXPANDED))
                    {
                        aExcludedColumns.Add(aColumn);
                        break;
                    }

                    // Totals exclude a column only in rows the chart includes; totals in other
                    // rows are ignored.
                    if (iIncludedRows.Contains(aRow) && aGridCell.SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL))
                    {
                        aExcludedColumns.Add(aColumn);
                        break;
                    }
                }

            }
            return aExcludedColumns;
        }

        /// <summary>
        /// Check if the given row has to be excluded from the chart
        /// </summary>
        /// <param name="iGrid">The grid</param>
        /// <param name="iColsOffset">Number of columns for dimension headers and variable header cells (so pure data cells=total-i-Coloffset)</param>
        /// <param name="iRow">Row index</param>
        /// <param name="oExcludeType">Type of exclusion</param>
        /// <returns>true if the row is to be excluded.</returns>
        public static bool IsRowToBeExcluded(ICrGrid iGrid, int iColsOffset, int iRow, out ExcludeType oExcludeType)
        {
            bool aRowIsToBeExcluded = false;
            var aFirstCellInRowWithFirstDimension = -1;
            var aColumnCount = iGrid.getColumnsCount();

            oExcludeType = ExcludeType.NA;

            // Remove rows of TD virtual line and newLine
            if (iGrid.IsVirtualLine(TdAxis.ROWS, iRow))
            {
                oExcludeType = ExcludeType.TABLEDESIGN;
                return true;
            }

            // Remove row with newline
            if (iGrid.IsNewLine(iRow))
            {
                oExcludeType = ExcludeType.NEWLINE;
                return true;
            }

            // Consider total lines
            var aFoundNonTotalVirtualLineCell = false;
            // Only data columns are checked. A row whose data cells are all totals or virtual-line
            // cells counts as a total line; with no data columns at all this is always the case.
            for (int aColumn = iColsOffset; aColumn < aColumnCount; ++aColumn)
            {
                if (!iGrid.getCell(aColumn, iRow).SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL) && !iGrid.getCell(aColumn, iRow).IsOnVirtualLine)
                {
                    aFoundNonTotalVirtualLineCell = true;
                    break;
                }
            }
            if (!aFoundNonTotalVirtualLineCell)
            {
                oExcludeType = ExcludeType.TOTALLINE;
                return true;
            }

            // Remove rows of expanded hierarchies since BICS shows summary lines
            if (aFirstCellInRowWithFirstDimension < 0)
            {
                for (int aColumn = 0; aColumn < iColsOffset; ++aColumn)
                {
                    if (iGrid.getCell(aColumn, iRow) is ICrTupleElementCell && ((ICrTupleElementCell)iGrid.getCell(aColumn, iRow)).IsHierarchyCell)
                    {
                        aFirstCellInRowWithFirstDimension = aColumn;
                        break;
                    }
                }
            }
            // The cast holds because the index was set only for a cell that passed the
            // ICrTupleElementCell check.
            if (aFirstCellInRowWithFirstDimension >= 0 && ((ICrTupleElementCell)iGrid.getCell(aFirstCellInRowWithFirstDimension, iRow)).DrillState.isTypeOf(CrGenericDrillState.EXPANDED))
            {
                oExcludeType = ExcludeType.EXPANDED;
                aRowIsToBeExcluded = true;
            }

            return aRowIsToBeExcluded;
        }

        public enum ExcludeType
        {
            NA,
            TABLEDESIGN,
            TOTALLINE,
            NEWLINE,
            EXPANDED
        }
    }
}
