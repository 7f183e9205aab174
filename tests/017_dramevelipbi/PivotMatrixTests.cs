/*
 * Checks two parts of the pivot layer. First, a pivot table manager that has been set up but never
 * given a query view returns null for its virtual matrix. Second, the row and column insert
 * matrices sit on an empty VirtualMatrixBlockMerge. One shared helper builds each insert, adds a
 * two-cell line and then a three-cell line. The tests expect a two-by-two result with a cell at
 * every position inside it.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.data;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.matrix;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The pivot table manager before a query view is given to it, and the matrices that add
    /// lines to an empty block matrix as the new-lines grid builds them: the first added line sets
    /// the size across, and every line answers for each cell inside it.
    /// </summary>
    public class PivotMatrixTests
    {
        [Fact]
        public void APivotTableWithoutAQueryViewHasNoMatrix()
        {
            // The office layer is initialised first, and only then is the service description
            // created from the same factory.
            ApplicationFactory.initializeOfficeLayer();
            IApplicationServiceDescription description = ApplicationFactory.createApplicationServiceDescription();
            var manager = new PivotTableManager();
            // The description is cast to ISessionBoundObject to reach its session anchor, which
            // the manager is bound to.
            manager.setup(((ISessionBoundObject)description).getSessionAnchor());
            // Nothing here sets a query view, so the test expects no matrix.
            Assert.Null(manager.getVirtualMatrix());
        }

        /// <summary>
        /// Builds a line of `length` separate DataPivotCell instances; a length of 0 gives an empty
        /// array.
        /// </summary>
        private static IPivotCell[] Line(int length)
        {
            var cells = new IPivotCell[length];
            for (int i = 0; i < length; i++)
            {
                cells[i] = new DataPivotCell();
            }
            return cells;
        }

        /// <summary>
        /// The empty merge is set up with a null first argument and the shared cell factory, and
        /// the insert is then set up over it. initMatrix runs before any add. The same instance is
        /// returned, so each caller keeps its concrete insert type.
        /// </summary>
        private static T OnAnEmptyMatrix<T>(T insert) where T : VirtualMatrixInsert
        {
            var factory = new PivotCellFactory();
            var empty = new VirtualMatrixBlockMerge();
            empty.setup(null, factory);
            insert.setup(empty, factory);
            insert.initMatrix();
            insert.add(Line(2));
            insert.add(Line(3));
            return insert;
        }

        [Fact]
        public void RowsAddedToAnEmptyMatrixKeepTheFirstRowsWidth()
        {
            VirtualMatrixInsertRows rows = OnAnEmptyMatrix(new VirtualMatrixInsertRows());
            // The first line was two cells, and the three-cell line after it does not widen the
            // matrix, so the width stays 2. Two lines were added, so there are 2 rows.
            Assert.Equal(2, rows.getColumnCount());
            Assert.Equal(2, rows.getRowCount());
            // Row 1 is the second, longer line; its cells at columns 0 and 1 are the ones inside
            // the kept width.
            Assert.NotNull(rows.getCell(1, 0));
            Assert.NotNull(rows.getCell(1, 1));
        }

        [Fact]
        public void ColumnsAddedToAnEmptyMatrixKeepTheFirstColumnsHeight()
        {
            VirtualMatrixInsertColumns columns = OnAnEmptyMatrix(new VirtualMatrixInsertColumns());
            // Each added line is a column here: the first one's two cells fix the height at 2, and
            // two lines give 2 columns.
            Assert.Equal(2, columns.getRowCount());
            Assert.Equal(2, columns.getColumnCount());
            Assert.NotNull(columns.getCell(0, 1));
            Assert.NotNull(columns.getCell(1, 1));
        }
    }
}
