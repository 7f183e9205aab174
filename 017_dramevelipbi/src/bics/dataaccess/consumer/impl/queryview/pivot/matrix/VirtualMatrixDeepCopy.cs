/*
 * Keeps a cache of deep-copied cells that fills on demand, so each cell is copied only the first
 * time it is read; initMatrix must run before getCell, because it sizes the cache from the row and
 * column counts.
 */
using dramevel.ip.bi.@base.application.display.matrix;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.matrix {
	public class VirtualMatrixDeepCopy : VirtualMatrix {
		private int m_rows;
		private int m_cols;
		private int m_total;

		private IMxGridCell[] m_allCells;

		public override IMxGridMatrix.MatrixState initMatrix() {
			IMxGridMatrix.MatrixState state = base.initMatrix();

			m_rows = getRowCount();
			m_cols = getColumnCount();
			m_total = m_rows * m_cols;
			m_allCells = new IMxGridCell[m_total];

			return state;
		}

		public override IMxGridCell getCell(int x, int y) {
			// Cells are stored row by row: with 4 columns, cell x=1, y=2 goes in slot 2*4+1 = 9.
			int pos = y * m_cols + x;
			IMxGridCell cell = m_allCells[pos];
			if(cell == null) {
				cell = base.getCell(x, y);
				// Only the copy is stored and returned, so later calls for this position get the
				// same copy.
				IMxGridCell cellCopy = cell.deepCopy();
				m_allCells[pos] = cellCopy;
				cell = cellCopy;
			}
			return cell;
		}
	}
}
