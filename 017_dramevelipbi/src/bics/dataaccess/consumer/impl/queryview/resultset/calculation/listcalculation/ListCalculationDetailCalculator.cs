/*
 * Runs one detail calculation, such as rank, sum, count, min, max, moving average or
 * normalization, over the data cells of a columns band and a rows band of a result set. The
 * constructor picks the value calculator once, and the public calculate stores the two bands as
 * shared state and derives the result-tuple axis indices. It then calls the private calculate for
 * the band and, when results are included, for the result row, the result column and their
 * crossing cell. The private calculate collects valid cells in the configured direction, gets a
 * reference cell from getReferenceDataCell when the calculator needs one, and passes both to
 * compute. The level lists read by the group-level lookup come in through the two setters.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.exceptions;
using IKVM.Attributes;
using java.lang;
using java.util;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation
{
	
/// <summary>
/// Applies one detail calculation to cell blocks, one band pair per calculate call, and keeps the
/// current bands in fields that the private helpers read.
/// </summary>
[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.ICalculator"})]
internal sealed class ListCalculationDetailCalculator : global::java.lang.Object, ICalculator
{
    
    
    // Owner passed to every value calculator; its getDataCell() supplies the model data cell used
    // to ask for band indices and for the query-wide reference cell.
    private ListCalculator listCalculator;

    
    
    // Decides how cells are grouped for compute: DEFAULT makes one block of all rows by all
    // columns, COLUMNS_AXIS makes one group per row, and ROWS_AXIS makes one group per column.
    private global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection direction;

    
    
    // When true, the band's result row, result column and their crossing cell are calculated too,
    // and parent bands are processed even if they still have object sub-bands.
    private bool applyToResults;

    
    
    // Chosen once in the constructor from the detail calculation operator; every compute call goes
    // through it.
    private IDetailValueCalculator calculator;

    
    
    // Copied from the calculator after construction, so it cannot change for the life of this
    // instance.
    private bool requiresReferenceDataCell;

    
    
    // Copied from the calculator; getReferenceDataCell handles only -1, 0 and 1 and throws on any
    // other value.
    private int referenceDataCellLevel;

    
    // Bands of the current public calculate call, overwritten on every call and read by the
    // private calculate and by getReferenceDataCell.
    internal CalculationBand rowsBand;
    internal CalculationBand columnsBand;

    // Bands grouped by level, searched from the last level to the first to find the band whose
    // sub-bands contain columnsBand; only the level-1 lookup reads this list, and it is not
    // null-checked there.
    [Signature("Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/" +
        "resultset/calculation/CalculationBand;>;>;")]
    private List columnsLevelList;

    // Same structure as columnsLevelList, searched in the same way for the parent of rowsBand.
    [Signature("Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/" +
        "resultset/calculation/CalculationBand;>;>;")]
    private List rowsLevelList;

    
    
    // The index arrays are axis positions, with columns first in every getDataCell call. A
    // negative reference index means the band has no result tuple, and these lines may fill it in
    // before the reference cell is fetched.
    private void calculate(IResultSetBase resultSet, int columnsRefCellIndex, int rowsRefCellIndex, int[] columnsDirectionIndices, int[] rowsDirectionIndices)
    {
        int columnsCount = columnsDirectionIndices.Length;
        int rowsCount = rowsDirectionIndices.Length;
        // A single-column set with no result tuple may act as its own reference. For example, with
        // indices {4} and no focus element, the reference index becomes 4. When a focus element
        // exists, 4 is used only if it spans one tuple, the band has no result tuple and its
        // result visibility is CONDITIONAL, or if the level is not 1.
        if ((columnsCount == 1) && (columnsRefCellIndex < 0))
        {
            bool useFirstIndex = true;
            // With a focus element, the lone column counts as its own result only if the element
            // covers a single tuple, the band carries no result tuple, and totals are shown
            // conditionally.
            if (columnsBand.focusElement != null)
            {
                useFirstIndex = columnsBand.focusElement.getFirstTuple() == columnsBand.focusElement.getLastTuple() && columnsBand.getResultTuple() == null && (object) columnsBand.focusElement.getCharacteristic().getResultVisibility() == Visibility.CONDITIONAL;
            }
            if (useFirstIndex || referenceDataCellLevel != 1)
                columnsRefCellIndex = columnsDirectionIndices[0];
        }
        // Mirrors the column case for a single-row set.
        if ((rowsCount == 1) && (rowsRefCellIndex < 0))
        {
            bool useFirstIndex = true;
            if (rowsBand.focusElement != null)
            {
                useFirstIndex = rowsBand.focusElement.getFirstTuple() == rowsBand.focusElement.getLastTuple() && rowsBand.getResultTuple() == null && (object) rowsBand.focusElement.getCharacteristic().getResultVisibility() == Visibility.CONDITIONAL;
            }
            if (useFirstIndex || referenceDataCellLevel != 1)
                rowsRefCellIndex = rowsDirectionIndices[0];
        }
        // Direction constants are compared by reference, so a value that matches none of the three
        // branches does no work.
        if ((object) this.direction == DataCell.CalculationDirection.DEFAULT)
        {
            // The jagged block is indexed [row][column]. Cells that are missing or whose value is
            // not valid are stored as null, so compute gets the full shape together with the count
            // of non-null cells.
            IRsDataCellInternal[][] flattenedDataCells = new IRsDataCellInternal[rowsCount][];
            int validCount = 0;
            for (int row = 0; row < rowsCount; ++row)
            {
                flattenedDataCells[row] = new IRsDataCellInternal[columnsCount];
                for (int column = 0; column < columnsCount; ++column)
                {
                    flattenedDataCells[row][column] = this.getValidDataCell(resultSet, columnsDirectionIndices[column], rowsDirectionIndices[row]);
                    if (flattenedDataCells[row][column] != null)
                        ++validCount;
                }
            }
            // A block with no valid cell is skipped entirely, and compute is not called for it.
            if (validCount > 0)
            {
                IRsDataCellBase referenceDataCell = null;
                if (this.requiresReferenceDataCell)
                {
                    // At level 1, a multi-cell set with no result tuple uses its last index as the
                    // reference position.
                    if ((columnsCount > 1) && (columnsRefCellIndex < 0) && this.referenceDataCellLevel == 1)
                        columnsRefCellIndex = columnsDirectionIndices[columnsDirectionIndices.Length - 1];
                    if ((rowsCount > 1) && (rowsRefCellIndex < 0) && this.referenceDataCellLevel == 1)
                        rowsRefCellIndex = rowsDirectionIndices[rowsDirectionIndices.Length - 1];
                    // Only this branch looks up a reference cell; without it, compute receives
                    // null.
                    referenceDataCell = this.getReferenceDataCell(resultSet, columnsRefCellIndex, rowsRefCellIndex);
                }
                // Passes the reference cell, the block width and height, the block and the number
                // of non-null cells. For example, 3 columns by 2 rows with one invalid cell gives
                // compute(ref, 3, 2, block, 5).
                this.calculator.compute(referenceDataCell, columnsCount, rowsCount, flattenedDataCells, validCount);
            }
        }
        else if ((object) this.direction == DataCell.CalculationDirection.COLUMNS_AXIS)
        {
            // A single one-row buffer is refilled for each row, so each compute call sees only the
            // current row's cells.
            IRsDataCellInternal[][] flattenedDataCells = new IRsDataCellInternal[1][];
            flattenedDataCells[0] = new IRsDataCellInternal[columnsCount];
            for (int row = 0; row < rowsCount; ++row)
            {
                // Counted per row, so an all-invalid row is skipped while other rows are still
                // computed.
                int validCount = 0;
                for (int column = 0; column < columnsCount; ++column)
                {
                    flattenedDataCells[0][column] = this.getValidDataCell(resultSet, columnsDirectionIndices[column], rowsDirectionIndices[row]);
                    if (flattenedDataCells[0][column] != null)
                        ++validCount;
                }
                if (validCount > 0)
                {
                    IRsDataCellBase referenceDataCell = null;
                    if (this.requiresReferenceDataCell)
                    {
                        // The defaulted index is written to the parameter, so it carries over to
                        // every later row in this loop.
                        if ((columnsCount > 1) && (columnsRefCellIndex < 0) && this.referenceDataCellLevel == 1)
                            columnsRefCellIndex = columnsDirectionIndices[columnsDirectionIndices.Length - 1];
                        // The reference cell pairs the columns reference position with the row
                        // being processed, giving each row its own reference.
                        referenceDataCell = this.getReferenceDataCell(resultSet, columnsRefCellIndex, rowsDirectionIndices[row]);
                    }
                    // Each call describes one row: columnsCount wide and 1 high.
                    this.calculator.compute(referenceDataCell, columnsCount, 1, flattenedDataCells, validCount);
                }
            }
        }
        else if ((object) this.direction == DataCell.CalculationDirection.ROWS_AXIS)
        {
            // A rowsCount-by-1 buffer is reused for each column, so compute sees one column at a
            // time as a vertical block.
            IRsDataCellBase[][] flattenedDataCells = new IRsDataCellBase[rowsCount][];
            for (int row = 0; row < rowsCount; ++row)
                flattenedDataCells[row] = new IRsDataCellBase[1];
            for (int column = 0; column < columnsCount; ++column)
            {
                // The count is reset for each column, so an empty column is skipped on its own.
                int validCount = 0;
                for (int row = 0; row < rowsCount; ++row)
                {
                    flattenedDataCells[row][0] = this.getValidDataCell(resultSet, columnsDirectionIndices[column], rowsDirectionIndices[row]);
                    if (flattenedDataCells[row][0] != null)
                        ++validCount;
                }
                if (validCount > 0)
                {
                    IRsDataCellBase referenceDataCell = null;
                    if (this.requiresReferenceDataCell)
                    {
                        // The same last-index default as the other directions, applied to rows
                        // only. The value persists across the later columns of this loop.
                        if ((rowsCount > 1) && (rowsRefCellIndex < 0) && this.referenceDataCellLevel == 1)
                            rowsRefCellIndex = rowsDirectionIndices[rowsDirectionIndices.Length - 1];
                        // Pairs the column being processed with the rows reference position.
                        referenceDataCell = this.getReferenceDataCell(resultSet, columnsDirectionIndices[column], rowsRefCellIndex);
                    }
                    // Each call describes one column: 1 wide and rowsCount high.
                    this.calculator.compute(referenceDataCell, 1, rowsCount, flattenedDataCells, validCount);
                }
            }
        }
    }

    
    
    // Builds a member list for the tuple's axis with null for each characteristic that supports
    // aggregation and the tuple's own member for each that does not. It then searches the axis for
    // the matching element. For example, on an axis with aggregatable A and non-aggregatable B,
    // the tuple (a1, b2) maps to the first tuple of (null, b2), or to null if no such element
    // exists.
    private IRsAxisTuple getOverallResultTuple(IRsAxisTuple tuple)
    {
        // A tuple that already is the overall result is returned unchanged, without a search.
        if (tuple.isOverallResult())
            return tuple;
        IQvAxis axis = tuple.getAxis().getAxis();
        // Characteristics are visited in axis order, so the list lines up position by position
        // with what searchTupleElement expects.
        ArrayList arrayList = new ArrayList(axis.countCharacteristics());
        IRestrictedModifiableList characteristics = tuple.getAxis().getAxis().getCharacteristics();
        int index = 0;
        for (int upper = ((List) characteristics).size(); index != upper; ++index)
        {
            IQvCharacteristic qvCharacteristic = (IQvCharacteristic) ((List) characteristics).get(index);
            if (qvCharacteristic.supportsAggregation())
                arrayList.add((object) null);
            else
                arrayList.add((object) tuple.getElement(qvCharacteristic.getIndex()).getCharacteristicMember());
        }
        // Only the first tuple of the matched element is returned.
        IRsAxisTupleElement axisTupleElement = tuple.getAxis().searchTupleElement(((AbstractList) arrayList).iterator());
        if (axisTupleElement != null)
            return axisTupleElement.getFirstTuple();
        return (IRsAxisTuple) null;
    }

    
    [Signature("()Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/" +
        "resultset/calculation/CalculationBand;>;>;")]
    private List getColumnsLevelList()
    {
        return this.columnsLevelList;
    }

    
    [Signature("()Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/" +
        "resultset/calculation/CalculationBand;>;>;")]
    private List getRowsLevelList()
    {
        return this.rowsLevelList;
    }

    
    
    // Returns the cell at the given position only when it exists and its value exception reports a
    // valid value; otherwise it returns null, and that null is counted as a gap in compute's
    // block.
    private IRsDataCellInternal getValidDataCell(IResultSetBase resultSet, int columnsIndex, int rowsIndex)
    {
        IRsDataCellInternal rsDataCellInternal = (IRsDataCellInternal) resultSet.getDataCell(columnsIndex, rowsIndex);
        if (rsDataCellInternal != null && rsDataCellInternal.getValueException().isValidValue())
            return rsDataCellInternal;
        return (IRsDataCellInternal) null;
    }

    
    
    // Chooses the reference cell by the calculator's level: -1 uses the query-wide reference cell,
    // 0 uses the overall result crossing, and 1 uses the nearest enclosing group result. At levels
    // 0 and 1, when the result of the axis being calculated is HIDDEN, the query-wide reference
    // cell is returned instead whenever one exists.
    private IRsDataCellBase getReferenceDataCell(IResultSetBase resultSet, int columnsRefCellIndex, int rowsRefCellIndex)
    {
        // At level -1 the cell at the reference position only selects which model data cell the
        // query-wide reference belongs to. If either index is negative or the cell is missing,
        // null is passed on.
        if (this.referenceDataCellLevel == -1)
        {
            IQvDataCell modelObject = (IQvDataCell) null;
            if (columnsRefCellIndex >= 0 && rowsRefCellIndex >= 0)
            {
                IRsDataCellBase dataCell = resultSet.getDataCell(columnsRefCellIndex, rowsRefCellIndex);
                if (dataCell != null)
                    modelObject = ((IRsDataCell) dataCell).getDataCell();
            }
            return ((IResultSetBaseInt) resultSet).getQueryResultReferenceDataCell(modelObject);
        }
        // Level 0 crosses the overall result tuples of both axes. An axis without a reference
        // index uses its first tuple as the starting point.
        if (this.referenceDataCellLevel == 0)
        {
            IRsAxisTuple tuple1;
            if (columnsRefCellIndex >= 0)
                tuple1 = this.getOverallResultTuple(resultSet.getColumnsAxis().getTuple(columnsRefCellIndex));
            else
                tuple1 = this.getOverallResultTuple(resultSet.getColumnsAxis().getTuple(0));
            IRsAxisTuple tuple2;
            if (rowsRefCellIndex >= 0)
                tuple2 = this.getOverallResultTuple(resultSet.getRowsAxis().getTuple(rowsRefCellIndex));
            else
                tuple2 = this.getOverallResultTuple(resultSet.getRowsAxis().getTuple(0));
            // Taken before the visibility checks, so it is the value returned when no
            // hidden-result substitute applies.
            IRsDataCellBase dataCell = resultSet.getDataCell(tuple1, tuple2);
            // Only the axis named by the direction is checked; DEFAULT does no hidden-result check
            // here and returns the crossing cell directly.
            if (this.direction.Equals((object) DataCell.CalculationDirection.ROWS_AXIS))
            {
                if (tuple2 != null && tuple2.size() > 0)
                {
                    // The last element of the tuple is the innermost characteristic, and its
                    // result visibility decides whether the total is shown.
                    IRsAxisTupleElement element = tuple2.getElement(tuple2.size() - 1);
                    Visibility visibility = element.getCharacteristic().getResultVisibility();
                    if ((object) visibility == Visibility.HIDDEN)
                    {
                        // A HIDDEN result has no visible total cell to rely on, so the query-wide
                        // reference for the owner's data cell is returned if it exists.
                        IRsDataCellInternal queryResultReferenceDataCell = ((IResultSetBaseInt) resultSet).getQueryResultReferenceDataCell(this.listCalculator.getDataCell());
                        if (queryResultReferenceDataCell != null)
                            return (IRsDataCellBase) queryResultReferenceDataCell;
                    }
                }
            }
            else if (this.direction.Equals((object) DataCell.CalculationDirection.COLUMNS_AXIS) && (tuple1 != null && tuple1.size() > 0))
            {
                IRsAxisTupleElement element = tuple1.getElement(tuple1.size() - 1);
                Visibility visibility = element.getCharacteristic().getResultVisibility();
                if ((object) visibility == Visibility.HIDDEN)
                {
                    IRsDataCellInternal queryResultReferenceDataCell = ((IResultSetBaseInt) resultSet).getQueryResultReferenceDataCell(this.listCalculator.getDataCell());
                    if (queryResultReferenceDataCell != null)
                        return (IRsDataCellBase) queryResultReferenceDataCell;
                }
            }
            // Also returned when the substitute lookup yields null.
            return dataCell;
        }
        // Level 1 looks for a group result. A known axis index is used as is; otherwise the parent
        // band's result tuple is found through the level lists.
        if (this.referenceDataCellLevel == 1)
        {
            object referencedColumnsTuple = (object) null;
            object referencedRowsTuple = (object) null;
            // A result tuple on the columns band gives the reference column directly, and the
            // level-list search is skipped.
            if (columnsRefCellIndex >= 0)
            {
                referencedColumnsTuple = (object) resultSet.getColumnsAxis().getTuple(columnsRefCellIndex);
            }
            else if (this.referenceDataCellLevel == 1)
            {
                // With no columns result tuple, the rows side is fixed to an overall result tuple
                // first, so the group cell found below crosses a parent column result with that
                // row total.
                List columnsLevelList = this.getColumnsLevelList();
                if (rowsRefCellIndex >= 0)
                    referencedRowsTuple = (object) this.getOverallResultTuple(resultSet.getRowsAxis().getTuple(rowsRefCellIndex));
                else
                    referencedRowsTuple = (object) this.getOverallResultTuple(resultSet.getRowsAxis().getTuple(0));
                IRsAxisTuple tuple;
                if (columnsRefCellIndex >= 0)
                    tuple = this.getOverallResultTuple(resultSet.getColumnsAxis().getTuple(columnsRefCellIndex));
                else
                    tuple = this.getOverallResultTuple(resultSet.getColumnsAxis().getTuple(0));
                // Searches from the last level back to the first and stops at the first band whose
                // sub-bands include the current columns band. That band's result tuple is the
                // enclosing group's column.
                for (int levelIndex = columnsLevelList.size() - 1; levelIndex >= 0; --levelIndex)
                {
                    List list = (List) columnsLevelList.get(levelIndex);
                    int bandIndex = 0;
                    for (int bandCount = list.size(); bandIndex != bandCount; ++bandIndex)
                    {
                        CalculationBand calculationBand = (CalculationBand) list.get(bandIndex);
                        if (Arrays.asList((object[]) calculationBand.getSubBands()).contains((object) this.columnsBand))
                        {
                            // The first matching parent decides the result, and no further levels
                            // or bands are examined.
                            IRsDataCellBase dataCell = resultSet.getDataCell(calculationBand.getResultTuple(), (IRsAxisTuple) referencedRowsTuple);
                            if (this.direction.Equals((object) DataCell.CalculationDirection.ROWS_AXIS))
                            {
                                IRsAxisTupleElement rsAxisTupleElement = ((IRsAxisTuple) referencedRowsTuple).getElement(((IRsAxisTuple) referencedRowsTuple).size() - 1);
                                Visibility resultVisibility = rsAxisTupleElement.getCharacteristic().getResultVisibility();
                                if ((object) resultVisibility == Visibility.HIDDEN)
                                {
                                    IRsDataCellInternal queryResultReferenceDataCell = ((IResultSetBaseInt) resultSet).getQueryResultReferenceDataCell(this.listCalculator.getDataCell());
                                    if (queryResultReferenceDataCell != null)
                                        return (IRsDataCellBase) queryResultReferenceDataCell;
                                }
                            }
                            else if (this.direction.Equals((object) DataCell.CalculationDirection.COLUMNS_AXIS))
                            {
                                IRsAxisTupleElement rsAxisTupleElement = tuple.getElement(tuple.size() - 1);
                                Visibility resultVisibility = rsAxisTupleElement.getCharacteristic().getResultVisibility();
                                if ((object) resultVisibility == Visibility.HIDDEN)
                                {
                                    IRsDataCellInternal queryResultReferenceDataCell = ((IResultSetBaseInt) resultSet).getQueryResultReferenceDataCell(this.listCalculator.getDataCell());
                                    if (queryResultReferenceDataCell != null)
                                        return (IRsDataCellBase) queryResultReferenceDataCell;
                                }
                            }
                            return dataCell;
                        }
                    }
                }
                // No enclosing band was found, so the overall result of the first column tuple
                // stands in for the reference column.
                referencedColumnsTuple = (object) this.getOverallResultTuple(resultSet.getColumnsAxis().getTuple(0));
            }
            // The rows side follows the same pattern. This branch is reached only when a columns
            // result tuple existed or no columns parent was found.
            if (rowsRefCellIndex >= 0)
            {
                referencedRowsTuple = (object) resultSet.getRowsAxis().getTuple(rowsRefCellIndex);
            }
            else if (this.referenceDataCellLevel == 1)
            {
                // Mirrors the columns search: the column side becomes an overall result tuple, and
                // the nearest band containing rowsBand supplies the group row.
                List rowsLevelList = this.getRowsLevelList();
                IRsAxisTuple tuple;
                if (rowsRefCellIndex >= 0)
                    tuple = this.getOverallResultTuple(resultSet.getRowsAxis().getTuple(rowsRefCellIndex));
                else
                    tuple = this.getOverallResultTuple(resultSet.getRowsAxis().getTuple(0));
                if (columnsRefCellIndex >= 0)
                    referencedColumnsTuple = (object) this.getOverallResultTuple(resultSet.getColumnsAxis().getTuple(columnsRefCellIndex));
                else
                    referencedColumnsTuple = (object) this.getOverallResultTuple(resultSet.getColumnsAxis().getTuple(0));
                // Searched from the last level to the first, as on the columns side.
                for (int levelIndex = rowsLevelList.size() - 1; levelIndex >= 0; --levelIndex)
                {
                    List list = (List) rowsLevelList.get(levelIndex);
                    int bandIndex = 0;
                    for (int bandCount = list.size(); bandIndex != bandCount; ++bandIndex)
                    {
                        CalculationBand calculationBand = (CalculationBand) list.get(bandIndex);
                        if (Arrays.asList((object[]) calculationBand.getSubBands()).contains((object) this.rowsBand))
                        {
                            // Crosses the reference column with the parent band's result row.
                            IRsDataCellBase dataCell = resultSet.getDataCell((IRsAxisTuple) referencedColumnsTuple, calculationBand.getResultTuple());
                            if (this.direction.Equals((object) DataCell.CalculationDirection.ROWS_AXIS))
                            {
                                // Here the HIDDEN check reads the overall result tuple derived for
                                // rows, not the parent's result tuple.
                                if (tuple != null)
                                {
                                    IRsAxisTupleElement rsAxisTupleElement = tuple.getElement(tuple.size() - 1);
                                    Visibility resultVisibility = rsAxisTupleElement.getCharacteristic().getResultVisibility();
                                    if ((object) resultVisibility == Visibility.HIDDEN)
                                    {
                                        IRsDataCellInternal queryResultReferenceDataCell = ((IResultSetBaseInt) resultSet).getQueryResultReferenceDataCell(this.listCalculator.getDataCell());
                                        if (queryResultReferenceDataCell != null)
                                            return (IRsDataCellBase) queryResultReferenceDataCell;
                                    }
                                }
                            }
                            else if (this.direction.Equals((object) DataCell.CalculationDirection.COLUMNS_AXIS) && referencedColumnsTuple != null)
                            {
                                IRsAxisTupleElement rsAxisTupleElement = ((IRsAxisTuple) referencedColumnsTuple).getElement(((IRsAxisTuple) referencedColumnsTuple).size() - 1);
                                Visibility resultVisibility = rsAxisTupleElement.getCharacteristic().getResultVisibility();
                                if ((object) resultVisibility == Visibility.HIDDEN)
                                {
                                    IRsDataCellInternal queryResultReferenceDataCell = ((IResultSetBaseInt) resultSet).getQueryResultReferenceDataCell(this.listCalculator.getDataCell());
                                    if (queryResultReferenceDataCell != null)
                                        return (IRsDataCellBase) queryResultReferenceDataCell;
                                }
                            }
                            return dataCell;
                        }
                    }
                }
                // No enclosing rows band was found, so the overall result of the first row tuple
                // is used.
                referencedRowsTuple = (object) this.getOverallResultTuple(resultSet.getRowsAxis().getTuple(0));
            }
            // Both tuples have been settled, either from indices or from the fallbacks, and their
            // crossing is the level-1 candidate.
            IRsDataCellBase dataCell1 = resultSet.getDataCell((IRsAxisTuple) referencedColumnsTuple, (IRsAxisTuple) referencedRowsTuple);
            // A candidate that is a detail cell rather than a result is kept only in the
            // single-member conditional case. Otherwise the query-wide reference is preferred, and
            // the detail cell is returned only when no such reference exists.
            if (((IRsDataCell) dataCell1).isDetail())
            {
                // The rows check runs for ROWS_AXIS, or for DEFAULT when the column tuple has at
                // most one element; otherwise the columns check may apply.
                if (this.direction.Equals((object) DataCell.CalculationDirection.ROWS_AXIS) || this.direction.Equals((object) DataCell.CalculationDirection.DEFAULT) && referencedColumnsTuple != null && ((IRsAxisTuple) referencedColumnsTuple).size() <= 1)
                {
                    if (referencedRowsTuple != null && ((IRsAxisTuple) referencedRowsTuple).size() > 0)
                    {
                        IRsAxisTupleElement lastElement = ((IRsAxisTuple) referencedRowsTuple).getElement(((IRsAxisTuple) referencedRowsTuple).size() - 1);
                        Visibility visibility = lastElement.getCharacteristic().getResultVisibility();
                        // A last element spanning one tuple with CONDITIONAL visibility has its
                        // total suppressed, so the detail cell is treated as its own group result.
                        if (((IRsDataCell) dataCell1).isDetail() && lastElement.getFirstTuple() == lastElement.getLastTuple() && (object) visibility == Visibility.CONDITIONAL)
                            return dataCell1;
                    }
                }
                else if (this.direction.Equals((object) DataCell.CalculationDirection.COLUMNS_AXIS) || this.direction.Equals((object) DataCell.CalculationDirection.DEFAULT) && referencedRowsTuple != null && ((IRsAxisTuple) referencedRowsTuple).size() <= 1)
                {
                    if (referencedColumnsTuple != null && ((IRsAxisTuple) referencedColumnsTuple).size() > 0)
                    {
                        IRsAxisTupleElement lastElement = ((IRsAxisTuple) referencedColumnsTuple).getElement(((IRsAxisTuple) referencedColumnsTuple).size() - 1);
                        Visibility visibility = lastElement.getCharacteristic().getResultVisibility();
                        if (((IRsDataCell) dataCell1).isDetail() && lastElement.getFirstTuple() == lastElement.getLastTuple() && (object) visibility == Visibility.CONDITIONAL)
                            return dataCell1;
                    }
                }
                // Reached when the detail cell did not qualify as its own result.
                IRsDataCellInternal queryResultReferenceDataCell = ((IResultSetBaseInt) resultSet).getQueryResultReferenceDataCell(this.listCalculator.getDataCell());
                if (queryResultReferenceDataCell != null)
                    return (IRsDataCellBase) queryResultReferenceDataCell;
            }
            // Also returned when the candidate is already a result cell.
            return dataCell1;
        }
        // Levels other than -1, 0 and 1 end here with a programming-error exception.
        global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
        throw Throwable.__unmap((global::System.Exception) new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Unsupported reference data cell level!"));
    }

    
    // Maps each detail calculation operator to one value calculator. Paired operators such as RANK
    // and RANK_OLYMPIC, or MAX and MAX_ONLY_NORMAL, share a class and differ only in the boolean
    // argument. The three normalization operators pass 1, 0 and -1, the same values
    // getReferenceDataCell accepts as levels.
    internal ListCalculationDetailCalculator(ListCalculator listCalculator, global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation detailCalc, global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.CalculationDirection direction, bool applyToResults)
    {
        this.listCalculator = listCalculator;
        this.direction = direction;
        this.applyToResults = applyToResults;
        // Operators are compared by reference, and the first match wins.
        if ((object) detailCalc == DataCell.DetailCalculation.RANK)
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.RankCalculator.nt();
            // Rank with false; RANK_OLYMPIC below uses the same class with true.
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.RankCalculator(listCalculator, false);
        }
        else if ((object) detailCalc == DataCell.DetailCalculation.RANK_OLYMPIC)
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.RankCalculator.nt();
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.RankCalculator(listCalculator, true);
        }
        else if ((object) detailCalc == DataCell.DetailCalculation.SUM)
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.SumCalculator.chn();
            // SUM passes false and SUM_ROUNDED passes true to the same class.
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.SumCalculator(listCalculator, false);
        }
        else if ((object) detailCalc == DataCell.DetailCalculation.SUM_ROUNDED)
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.SumCalculator.chn();
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.SumCalculator(listCalculator, true);
        }
        else if ((object) detailCalc == DataCell.DetailCalculation.COUNTER)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.CountCalculator(listCalculator, false);
        else if ((object) detailCalc == DataCell.DetailCalculation.COUNTER_ONLY_NORMAL)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.CountCalculator(listCalculator, true);
        else if ((object) detailCalc == DataCell.DetailCalculation.MAX)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.NonMovingMaxDetailCalculator(listCalculator, false);
        else if ((object) detailCalc == DataCell.DetailCalculation.MIN)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.NonMovingMinDetailCalculator(listCalculator, false);
        else if ((object) detailCalc == DataCell.DetailCalculation.MAX_ONLY_NORMAL)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.NonMovingMaxDetailCalculator(listCalculator, true);
        else if ((object) detailCalc == DataCell.DetailCalculation.MIN_ONLY_NORMAL)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.NonMovingMinDetailCalculator(listCalculator, true);
        else if ((object) detailCalc == DataCell.DetailCalculation.MOVING_MAX)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.MaxCalculator(listCalculator, false);
        else if ((object) detailCalc == DataCell.DetailCalculation.MOVING_MIN)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.MinCalculator(listCalculator, false);
        else if ((object) detailCalc == DataCell.DetailCalculation.MOVING_AVERAGE)
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.AverageCalculator.cho();
            // MOVING_AVERAGE passes false; the ONLY_NORMAL variant below passes true.
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.AverageCalculator(listCalculator, false);
        }
        else if ((object) detailCalc == DataCell.DetailCalculation.MOVING_AVERAGE_ONLY_NORMAL)
        {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.AverageCalculator.cho();
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.AverageCalculator(listCalculator, true);
        }
        else if ((object) detailCalc == DataCell.DetailCalculation.NORMALIZE_GROUP_RESULT)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.NormalizationCalculator(listCalculator, 1);
        else if ((object) detailCalc == DataCell.DetailCalculation.NORMALIZE_OVERALL_RESULT)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.NormalizationCalculator(listCalculator, 0);
        else if ((object) detailCalc == DataCell.DetailCalculation.NORMALIZE_UNRESTRICTED_OVERALL_RESULT)
            this.calculator = (IDetailValueCalculator) new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.NormalizationCalculator(listCalculator, -1);
        else
        {
            // Any operator not listed above fails construction, and the message includes the
            // operator's name.
            global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
            throw Throwable.__unmap((global::System.Exception) new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException(new global::java.lang.StringBuilder("Unsupported detail calculation operator: ").append(detailCalc.getName()).ToString()));
        }
        // Read only after a calculator has been chosen, since the reference-cell behaviour depends
        // on which calculator was created.
        this.requiresReferenceDataCell = this.calculator.requiresReferenceDataCell();
        this.referenceDataCellLevel = this.calculator.getReferenceDataCellLevel();
    }

    // Entry point for one pair of bands. colIndex and rowIndex are used only to compare against
    // zero, so the result column, result row and corner cell are calculated on a 0 call only.
    // Example: with results applied, indices 0 and 0, and result tuples at column 5 and row 7,
    // four calculations run: band by band, band columns by row 7, column 5 by band rows, and cell
    // (5, 7).
    public void calculate(IResultSetBase resultSet, int colIndex, CalculationBand columnsCalcBand, int rowIndex, CalculationBand rowsCalcBand)
    {
        // Stored before any work because the private calculate and getReferenceDataCell read them.
        this.rowsBand = rowsCalcBand;
        this.columnsBand = columnsCalcBand;
        int columnsRefCellIndex = -1;
        int rowsRefCellIndex = -1;
        // Result tuple positions are needed only when results are calculated or when a reference
        // cell is required; otherwise both stay -1.
        if (this.applyToResults || this.requiresReferenceDataCell)
        {
            if (columnsCalcBand.hasResultTuple())
                columnsRefCellIndex = columnsCalcBand.getResultTuple().getAxisIndex();
            if (rowsCalcBand.hasResultTuple())
                rowsRefCellIndex = rowsCalcBand.getResultTuple().getAxisIndex();
        }
        // Without applyToResults, only bands with no further object sub-bands, on both axes, are
        // calculated, so parent bands are left to their children.
        if (this.applyToResults || !columnsCalcBand.hasNextObjectSubBands() && !rowsCalcBand.hasNextObjectSubBands())
            this.calculate(resultSet, columnsRefCellIndex, rowsRefCellIndex, columnsCalcBand.getIndices(this.listCalculator.getDataCell()), rowsCalcBand.getIndices(this.listCalculator.getDataCell()));
        // Everything below handles result cells and is skipped without applyToResults.
        if (!this.applyToResults)
            return;
        // The result row is calculated once, on the call with rowIndex 0, across the current
        // band's columns.
        if (rowIndex == 0 && rowsRefCellIndex >= 0)
            this.calculate(resultSet, columnsRefCellIndex, rowsRefCellIndex, columnsCalcBand.getIndices(this.listCalculator.getDataCell()), new int[1]
            {
                rowsRefCellIndex
            });
        // The result column is calculated once, on the call with colIndex 0, across the current
        // band's rows.
        if (colIndex == 0 && columnsRefCellIndex >= 0)
            this.calculate(resultSet, columnsRefCellIndex, rowsRefCellIndex, new int[1]
            {
                columnsRefCellIndex
            }, rowsCalcBand.getIndices(this.listCalculator.getDataCell()));
        // The corner cell needs both result positions and the call where both indices are 0.
        if (rowIndex != 0 || colIndex != 0 || (rowsRefCellIndex < 0 || columnsRefCellIndex < 0))
            return;
        // Each single-element set makes the private calculate treat that index as its own
        // reference by default.
        this.calculate(resultSet, columnsRefCellIndex, rowsRefCellIndex, new int[1]
        {
            columnsRefCellIndex
        }, new int[1]
        {
            rowsRefCellIndex
        });
    }

    
    // Sets the columns level list that the level-1 reference search walks; it has to be set before
    // any calculate call that needs that search.
    [Signature("(Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/" +
        "resultset/calculation/CalculationBand;>;>;)V")]
    internal void setColumnsLevelList(List columnsLevelList)
    {
        this.columnsLevelList = columnsLevelList;
    }

    
    // Sets the rows counterpart that the level-1 search walks for rowsBand; it has the same
    // ordering need.
    [Signature("(Ljava/util/List<Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/" +
        "resultset/calculation/CalculationBand;>;>;)V")]
    internal void setRowsLevelList(List rowsLevelList)
    {
        this.rowsLevelList = rowsLevelList;
    }
}
}
