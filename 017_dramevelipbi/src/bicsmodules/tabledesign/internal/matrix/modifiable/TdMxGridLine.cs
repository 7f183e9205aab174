/*
 * Pairs one row or column of a grid matrix with an overlay line. The overlay supplies the applied
 * operations, effective operations and line extent properties directly. The base line is looked up
 * in the matrix only on first request and then cached in LineRetriever.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.@object.lineextent;
using java.util;
using java.lang;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable {

public class TdMxGridLine : Object {

	private LineRetriever lineRetriever;
	private TdBaseGridLine overlayLine;

	public TdMxGridLine(TdAxis axis, int lineNumber, 
			IMxGridMatrix matrix, TdBaseGridLine overlay) {
		
		lineRetriever = new LineRetriever(axis, lineNumber, matrix);
		overlayLine = overlay; 
	}

	public virtual IMxGridLine getBaseLine() {
		return lineRetriever.getLine();
	}

	public virtual List getAppliedOperations() {
		return overlayLine.getAppliedOperations();
	}

	public virtual List getEffectiveOperations() {
		return overlayLine.getEffectiveOperations();
	}

	public virtual TdMxGridMatrixModificationTracker.TdOverlayLine.OverlayLineProperty getLineExtentProperties() {
		return overlayLine.getLineExtentProperties();
	}

	public class LineRetriever : Object {
		
		/// <summary>
		/// Selects whether lineNumber indexes rows or columns; only ROWS and COLUMNS are accepted
		/// by getLine.
		/// </summary>
		internal TdAxis axis;
		internal int lineNumber;
		internal IMxGridMatrix matrix;
		internal IMxGridLine line;

		internal LineRetriever(TdAxis axis, int lineNumber, 
					IMxGridMatrix matrix) {
			
			// Only a null axis is rejected here. A null matrix is not checked and fails later, at
			// the first getLine.
			if (axis == null) {
				throw new NullPointerException();
			}
			this.axis = axis;
			this.lineNumber = lineNumber;
			this.matrix = matrix;
		}

		internal virtual IMxGridLine getLine() {
			// Caches the first lookup. If the matrix returns null, the lookup is repeated on every
			// call.
			if (line == null) {
				if (axis == TdAxis.ROWS) {
					line = matrix.getRow(lineNumber);
				} else if (axis == TdAxis.COLUMNS) {
					line = matrix.getColumn(lineNumber);
				} else {
					// Any axis other than ROWS or COLUMNS fails here, on first use rather than at
					// construction.
					throw new IllegalStateException();
				}
			}
			return line;
		}
	}
}

}
