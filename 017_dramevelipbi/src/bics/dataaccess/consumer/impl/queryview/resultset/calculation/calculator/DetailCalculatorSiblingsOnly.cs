/*
 * Drives cumulative calculations over a grid of data cells indexed [row][column]. A subclass
 * supplies reset, addDataCell and compute. compute(columns, rows, ...) feeds the cells in order
 * and writes a copy of the running result onto each cell. A single row or column is a plain
 * running total. A true grid goes through computeByRows, which uses setState and an optional
 * per-column state container to resume each column's total from the row above.
 */
using java;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IDetailValueCalculator" })]
    public abstract class DetailCalculatorSiblingsOnly : BaseCalculator, IResultValueCalculator, IDetailValueCalculator
    {
        // Current accumulated result; subclasses change it as cells are added, and setState
        // replaces it when a column's state is restored.
        protected internal ListCalculationValue value;

        [HideFromReflection]
        public abstract bool addDataCell(IRsDataCellBase p0);

        [HideFromReflection]
        public abstract ListCalculationValue compute();

        [HideFromReflection]
        public abstract void reset();

        [HideFromReflection]
        public abstract void compute(IRsDataCellBase p0, int p1, int p2, IRsDataCellBase[][] p3, int p4);

        [LineNumberTable(new byte[] {
            160, 88, 107, 124, 118, 162
        })]
        private bool skipNullDataCell(IRsDataCell iRsDataCell)
        {
            // Only SumCalculator and its subclasses skip a cell, and only when the application
            // property BICS_CALC_CUM_NOT_NULL_ONLY is true and the cell's value exception is NULL;
            // other calculators process every non-null cell.
            if (this is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.SumCalculator && ((IRsContext)iRsDataCell).getQueryView().getApplication().getProperties().getBooleanValue("BICS_CALC_CUM_NOT_NULL_ONLY", false) && ((IRsDataCellCoreValues)iRsDataCell).getValueException() == ValueException.NULL)
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] {
            25, 103, 98, 103, 127, 10, 102, 231,
            69, 104, 136, 104, 102, 105, 108, 108,
            103, 153, 133, 115, 245, 70, 104, 104,
            105, 103, 233, 61, 236, 74, 105, 148,
            101, 105, 147, 118, 234, 26, 46, 238,
            110, 104, 104, 108, 20, 43, 235, 71
        })]
        private void computeByRows(int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
        {
            bool hasState = hasStateContainer();
            object[] stateContainers = null;
            // Marks the columns that have produced at least one result, so rows below know there
            // is a state to resume.
            bool[] columnStarted = new bool[columns];
            // Last result produced in each column, carried past skipped or empty cells.
            ListCalculationValue[] lastResults = new ListCalculationValue[columns];
            ListCalculationValue[][] results = new ListCalculationValue[rows][];
            for (int r = 0; r < rows; r++)
            {
                results[r] = new ListCalculationValue[columns];
            }
            if (hasState)
            {
                // One saved state per column, allocated only when the subclass reports that it
                // keeps state beyond the result value.
                stateContainers = new object[columns];
            }
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    // Row 0 is never reset here, so its cells accumulate left to right from the
                    // reset done in compute; each cell in a later row rebuilds its total from
                    // scratch.
                    if (i > 0)
                    {
                        reset();
                        if (columnStarted[j])
                        {
                            ListCalculationValue previous = lastResults[j];
                            if (hasState && stateContainers != null)
                            {
                                if (previous != null)
                                {
                                    setState(previous.getCopy(), stateContainers[j]);
                                }
                            }
                            else if (previous != null && previous.getValueType() != null)
                            {
                                setState(previous.getCopy());
                            }
                        }
                        // After the column's own state is restored, the cells to its left in the
                        // same row are added again, without the skip check. For a 2x2 grid a b / c
                        // d, the results are a, a+b, a+c and a+b+c+d.
                        if (j > 0)
                        {
                            for (int k = 0; k < j; k++)
                            {
                                IRsDataCellBase siblingCell = dataCells[i][k];
                                if (siblingCell != null)
                                {
                                    addDataCell(siblingCell);
                                }
                            }
                        }
                    }
                    IRsDataCellBase dataCell = dataCells[i][j];
                    // A skipped or empty cell gets no result in this pass, but in row 0 the
                    // running total still carries on to the next column.
                    if (dataCell == null || skipNullDataCell(dataCell))
                    {
                        // A skipped or empty cell leaves its result slot null; the column below
                        // carries on from the last result above it.
                        continue;
                    }
                    columnStarted[j] = true;
                    addDataCell(dataCell);
                    results[i][j] = compute().getCopy();
                    lastResults[j] = results[i][j];
                    // A state is saved only when there is a later row that could resume from it.
                    if (i + 1 < rows)
                    {
                        if (hasState && stateContainers != null)
                        {
                            stateContainers[j] = getStateContainer();
                        }
                    }
                }
            }
            // Results are written in a separate pass after every row is done; a non-null cell that
            // was skipped receives null here.
            for (int l = 0; l < rows; l++)
            {
                for (int m = 0; m < columns; m++)
                {
                    if (dataCells[l][m] != null)
                    {
                        dataCells[l][m].setListCalculationValue(results[l][m]);
                    }
                }
            }
        }

        protected internal virtual bool hasStateContainer()
        {
            return false;
        }

        [LineNumberTable(new byte[] {
            127, 103
        })]
        protected internal virtual void setState(ListCalculationValue v, object s)
        {
            // By default the state container is ignored; calculators with extra state override
            // this method together with getStateContainer.
            setState(v);
        }

        protected internal virtual void setState(ListCalculationValue v)
        {
            value = v;
        }

        protected internal virtual object getStateContainer()
        {
            return null;
        }

        [LineNumberTable(new byte[] {
            159, 167, 103
        })]
        protected internal DetailCalculatorSiblingsOnly(IListCalculationValueFactory valueFactory)
            : base(valueFactory)
        {
        }

        [LineNumberTable(new byte[] {
            159, 183, 102, 103, 103, 102, 114, 104,
            241, 60, 232, 71, 108, 103, 102, 114,
            104, 241, 60, 232, 71, 133, 139
        })]
        protected internal virtual void compute(int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
        {
            // The single reset starts one running total for the whole row or column, so a column
            // of 3, 4 and 5 yields 3, 7 and 12.
            reset();
            if (columns == 1)
            {
                for (int i = 0; i < rows; i++)
                {
                    IRsDataCellBase dataCell = dataCells[i][0];
                    if (dataCell != null && !skipNullDataCell(dataCell))
                    {
                        addDataCell(dataCell);
                        // A copy is stored because compute can return the calculator's live value,
                        // as SumCalculator does, and the next addDataCell keeps changing it.
                        dataCell.setListCalculationValue(compute().getCopy());
                    }
                }
            }
            else if (rows == 1)
            {
                for (int j = 0; j < columns; j++)
                {
                    IRsDataCellBase dataCell2 = dataCells[0][j];
                    if (dataCell2 != null && !skipNullDataCell(dataCell2))
                    {
                        addDataCell(dataCell2);
                        dataCell2.setListCalculationValue(compute().getCopy());
                    }
                }
            }
            else
            {
                computeByRows(columns, rows, dataCells, numberOfNotNullDataCells);
            }
        }

        // By default no reference data cell is required, and its level is reported as 0.
        public virtual bool requiresReferenceDataCell()
        {
            return false;
        }

        public virtual int getReferenceDataCellLevel()
        {
            return 0;
        }
    }
}
