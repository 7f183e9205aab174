/*
 * Works out how tuple cells of a table-design grid span across neighbouring lines. getSpanState
 * classifies a point by tuple area and reads the primary line of its first point address. It then
 * asks either the engine (natural tuple elements and result elements) or the add-line tuple itself
 * for a TdLineRangeContainer. The point's distance to that range's last line yields START, MIDDLE,
 * END or NOSPAN, and getSpan reuses the same path to return how many lines remain in the span.
 * getResultSpan merges the line locations of a result element's characteristics and their trailing
 * operations, while getResultPoints and getLineStart serve callers that enumerate result cells or
 * find where a line's span region begins.
 */
using IList = java.util.List;
using ArrayList = java.util.ArrayList;
using IllegalStateException = java.lang.IllegalStateException;

using IMatrixInformation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation;

using ITdCharacteristicNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural;
using TdCharacteristicSpecial = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial;
using ITdLineAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress;
using ITdSpanAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdSpanAddress;
using ITdTupleElementNatural = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural;
using TdTupleElementResult = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult;
using ITdTupleLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine;
using TdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress;
using ITdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress;
using TdTupleLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine;
using ITdModifiableMatrixLineAddable = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base.IMxGridMatrixLineAddableSemantic;
using ITdMxGridMatrix = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.ITdMxGridMatrix;
using TdOperationAddLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLine;
using ITdOperationAddLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine;
using TdOperationAddLineTuple = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTuple;
using ITdVirtualTupleElement = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement;
using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;
using TdRangeMerger = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdRangeMerger;

using CharacteristicResultAggregationType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType;

using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
using TdPosition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;
using TdPoint = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint;

using MxGridSpanState = dramevel.ip.bi.@base.application.display.matrix.MxGridSpanState;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core
{
	internal sealed class TdSpanEngine
	{
		/// <summary>
		/// All three fields are set once in the constructor; matrix is the engine's own matrix cast
		/// to the modifiable grid interface, so the engine must supply one of that type.
		/// </summary>
		private IMatrixInformation matrixInformation;
		private TdMxGridMatrixEngine engine;
		private ITdMxGridMatrix matrix;
		
		/// <summary>
		/// Returns NOSPAN for points outside both tuple areas, under a universal hierarchy on the
		/// opposite axis, on non-modifiable cells, or with no point address.
		/// </summary>
		internal MxGridSpanState getSpanState(TdPoint point, TdAxis axis)
		{
			TdAxis tupleAxis;
			// The tuple axis is the axis whose tuple area contains the point; the row check runs
			// first, so it wins if both would match.
			if (TdMatrixArea.isRowTuple(matrix.getFixedCountByAxis(TdAxis.ROWS), matrix.getFixedCountByAxis(TdAxis.COLUMNS), point))
				tupleAxis = TdAxis.ROWS;
			else if (TdMatrixArea.isColumnTuple(matrix.getFixedCountByAxis(TdAxis.ROWS), matrix.getFixedCountByAxis(TdAxis.COLUMNS), point))
				tupleAxis = TdAxis.COLUMNS;
			else
				return MxGridSpanState.NOSPAN;
			if (matrixInformation.isUniversalHierarchy(tupleAxis.opposite()))
				return MxGridSpanState.NOSPAN;
			if (!engine.getMatrix().isModifiablePoint(point))
				return MxGridSpanState.NOSPAN;
			// Only the first point address is consulted; its primary line decides which span
			// source is used.
			IList addresses = ((ITdModifiableMatrixLineAddable)matrix).getPointAddresses(point);
			if (addresses.size() < 1)
				return MxGridSpanState.NOSPAN;
			ITdPointAddress address = (ITdPointAddress) addresses.get(0);
			ITdLineAddress primaryLine = address.getPrimaryLine(engine.getMatrixInformation());
			if (primaryLine is ITdTupleElementNatural) {
				ITdTupleElementNatural tupleElement = (ITdTupleElementNatural) primaryLine;
				return getSpanState(tupleElement, point, axis, tupleAxis);
			} else if (primaryLine is TdOperationAddLineTuple) {
				TdAxis elementAxis = primaryLine.getAxis(engine.getMatrixInformation());
				// Add-line tuples are only resolved here when the added line runs along the
				// opposite of the requested axis; otherwise control falls through to the type
				// checks below.
				if (elementAxis.Equals(axis.opposite())) {
					return getSpanState((TdOperationAddLineTuple) primaryLine, point, axis, tupleAxis);
				}
			}
			if (primaryLine is TdOperationAddLine) {
				return MxGridSpanState.NOSPAN; // span state of custom columns is disabled for now
			} else if (primaryLine is TdTupleLine) {
				return MxGridSpanState.NOSPAN;
			}
			// A primary line matching none of the handled types raises an exception instead of
			// defaulting to NOSPAN.
			throw new IllegalStateException();
		}
		private int getSpanNumber(ITdTupleElementNatural tupleElement, TdPoint point, TdAxis axis, TdAxis tupleAxis)
		{
			return getSpanNumber(getSpan(tupleElement, point, axis, tupleAxis), point, axis);
		}
		private int getSpanNumber(TdOperationAddLineTuple addLine, TdPoint point, TdAxis axis, TdAxis tupleAxis)
		{
			return getSpanNumber(getSpan(addLine, point, axis, tupleAxis), point, axis);
		}
		/// <summary>
		/// The range is computed here and again inside getSpanNumber, so each state query resolves
		/// the span twice.
		/// </summary>
		private MxGridSpanState getSpanState(ITdTupleElementNatural tupleElement, TdPoint point, TdAxis axis, TdAxis tupleAxis)
		{
			return getSpanState(getSpan(tupleElement, point, axis, tupleAxis), getSpanNumber(tupleElement, point, axis, tupleAxis), point, axis, tupleAxis);
		}
		private MxGridSpanState getSpanState(TdOperationAddLineTuple addLine, TdPoint point, TdAxis axis, TdAxis tupleAxis)
		{
			return getSpanState(getSpan(addLine, point, axis, tupleAxis), getSpanNumber(addLine, point, axis, tupleAxis), point, axis, tupleAxis);
		}
		private TdLineRangeContainer getSpan(TdOperationAddLineTuple addLine, TdPoint point, TdAxis axis, TdAxis tupleAxis)
		{
			// The point and axes are ignored: an add-line tuple reports one span no matter which
			// cell asks.
			return addLine.getSpan(null, engine);
		}
		private MxGridSpanState getSpanState(TdLineRangeContainer range, int spanNumber, TdPoint point, TdAxis spanAxis, TdAxis tupleAxis)
		{
			if (range == null) return MxGridSpanState.NOSPAN;
			int numberLines = range.numberOfLines();
			if (numberLines < 1) throw new IllegalStateException();
			if (numberLines == 1) return MxGridSpanState.NOSPAN;
			if (spanNumber == 1) return MxGridSpanState.END;
			if (spanNumber == numberLines) return MxGridSpanState.START;
			return MxGridSpanState.MIDDLE;
		}
		/// <summary>
		/// Counts lines from the point to the range's last line inclusive; a null range counts as
		/// 1, a single line.
		/// </summary>
		private int getSpanNumber(TdLineRangeContainer range, TdPoint point, TdAxis axis)
		{
			if (range == null) return 1;
			int position = point.getPosition(axis);
			return range.getLastLine() - position + 1;
		}
		/// <summary>
		/// Along the tuple axis the engine must find the element's lines at the position, or the
		/// point was misclassified; across it, only result elements can span, and only when the
		/// position lies between the result span's first and last line.
		/// </summary>
		private TdLineRangeContainer getSpan(ITdTupleElementNatural tupleElement, TdPoint point, TdAxis axis, TdAxis tupleAxis)
		{
			TdLineRangeContainer location;
			if (axis == tupleAxis) {
				int position = point.getPosition(axis);
				location = engine.getTupleElementLines(tupleElement, position);
				if (location == null) throw new IllegalStateException("Point " + point.getX() + ", " + point.getY()
						+ "was wrongly detected as natural tuple element");
			} else {
				int position = point.getPosition(axis);
				if (tupleElement is TdTupleElementResult) {
					TdTupleElementResult resultElement = (TdTupleElementResult) tupleElement;
					TdLineRangeContainer range = getResultSpan(resultElement);
					if (range.getFirstLine() <= position && range.getLastLine() >= position) {
						location = range;
					} else {
						return null;
					}
				} else {
					return null;
				}
			}
			return location;
		}
		
		/// <summary>
		/// For each result characteristic, merges its own line location and those of operations
		/// placed after it. Null locations are skipped, and merger stays null when nothing is
		/// found; that null is handed to toLineRangeContainer as is.
		/// </summary>
		internal TdLineRangeContainer getResultSpan(TdTupleElementResult element)
		{
			TdRangeMerger merger = null;
			foreach(ITdCharacteristicNatural resultCharacteristic in engine.getResultCharacteristics(element)) {
				TdLineRangeContainer location = resultCharacteristic.getLineLocation(engine);
				if (location != null) {
					if (merger == null) {
						merger = new TdRangeMerger(location);
					} else {
						merger.add(location);
					}
				}
				IList associatedOps = engine.getAssociatedOperations(resultCharacteristic, TdPosition.AFTER);
				for (java.util.Iterator iter = associatedOps.iterator(); iter.hasNext(); ) {
					ITdOperationAddLine addedOp = (ITdOperationAddLine) iter.next();
					TdLineRangeContainer opLocation = addedOp.getLineLocation(engine);
					if (opLocation != null) {
						if (merger == null) {
							merger = new TdRangeMerger(opLocation);
						} else {
							merger.add(opLocation);
						}
					}
				}
			}
			return TdRangeMerger.toLineRangeContainer(merger);
		}
		
		internal TdSpanEngine(IMatrixInformation matrixInformation, TdMxGridMatrixEngine engine)
		{
			this.matrixInformation = matrixInformation;
			this.engine = engine;
			this.matrix = (ITdMxGridMatrix) engine.getMatrix();
		}
		
		/// <summary>
		/// Collects the point locations of every result element, building one element per
		/// aggregation type for each natural characteristic on each axis.
		/// </summary>
		internal IList getResultPoints()
		{
			ArrayList ret = new ArrayList();
			foreach(TdAxis axis in TdAxis.values())
			{
				ITdCharacteristicNatural[] chars = matrix.getNaturalCharacteristics(axis);
				ITdCharacteristicNatural last = null;
				foreach(ITdCharacteristicNatural chr in chars) {
					// The scaling factor is skipped, and a characteristic repeated directly after
					// itself is handled once; only adjacent repeats are skipped, since just the
					// previous one is remembered.
					if (chr == TdCharacteristicSpecial.SCALING_FACTOR) continue;
					if (chr == last) continue;
					last = chr;
					foreach(CharacteristicResultAggregationType type in CharacteristicResultAggregationType.values())
					{
						TdTupleElementResult res = new TdTupleElementResult(chr, type);
						ret.addAll(new TdPointAddress(res, chr).getPointLocations(engine));
					}
				}
			}
			return ret;
		}
		
		internal int getLineStart(int position, TdAxis axis)
		{
			// this is used to determine the starting point lines for the surrounding of a column tuple line
			if (position < matrixInformation.getFixedCount(axis))
			{
				int opAxis = matrixInformation.getFixedCount(axis.opposite());
				if (opAxis == 0) return 0;
				return opAxis - 1;
			}
			//Step 1: Determine the smallest span preceding the component, set it to 0 if no preceding, search upwards
			ITdTupleLine line = (ITdTupleLine) matrix.getLineAddress(axis, position);
			// A virtual element takes precedence over the line's last element; its span's first
			// line is where the search begins, and without a span the opposite axis's separator
			// position is used.
			object element = line.getVirtualElement();
			if (element == null)
				element = line.getLastElement(matrixInformation);
			int start;
			if (element is ITdSpanAddress) {
				ITdSpanAddress spanAddr = (ITdSpanAddress) element;
				TdLineRangeContainer span = spanAddr.getSpan(null, engine);
				if (span == null) {
					start = engine.getMatrix().getSeparatorPosition(axis.opposite());
				} else {
					start = span.getFirstLine();
				}
			} else {
				start = engine.getMatrix().getSeparatorPosition(axis.opposite());
			}
			// Scans back from start towards 0 and returns the line just after the first point that
			// has a span state, so the result never exceeds start + 1; with no spanning point it
			// returns 0.
			for (int i = start; i >= 0; i--) {
				TdPoint other;
				if (axis == TdAxis.ROWS) {
					other = new TdPoint(i, position);
				} else {
					other = new TdPoint(position, i);
				}
				if (getSpanState(other, axis) != MxGridSpanState.NOSPAN) {
					return i + 1;
				}
			}
			return 0;
		}
		internal int getSpan(TdPoint point, TdAxis axis)
		{
			// tupleAxis stays null outside both tuple areas, but getSpanState then returns NOSPAN
			// and the method exits before using it.
			TdAxis tupleAxis = null;
			if (TdMatrixArea.isRowTuple(matrix.getFixedCountByAxis(TdAxis.ROWS), matrix.getFixedCountByAxis(TdAxis.COLUMNS), point))
				tupleAxis = TdAxis.ROWS;
			else if (TdMatrixArea.isColumnTuple(matrix.getFixedCountByAxis(TdAxis.ROWS), matrix.getFixedCountByAxis(TdAxis.COLUMNS), point))
				tupleAxis = TdAxis.COLUMNS;
			MxGridSpanState spanState = getSpanState(point, axis);
			if (spanState == MxGridSpanState.NOSPAN || spanState == MxGridSpanState.END)
				return 1;
			// A state other than NOSPAN means getSpanState already found at least one address, so
			// get(0) is only reached on a non-empty list.
			IList addresses = ((ITdModifiableMatrixLineAddable)matrix).getPointAddresses(point);
			ITdPointAddress address = (ITdPointAddress) addresses.get(0);
			ITdLineAddress primaryLine = address.getPrimaryLine(engine.getMatrixInformation());
			if (primaryLine is ITdTupleElementNatural) {
				ITdTupleElementNatural tupleElement = (ITdTupleElementNatural) primaryLine;
				return getSpanNumber(tupleElement, point, axis, tupleAxis);
			} else if (primaryLine is TdOperationAddLineTuple) {
				TdAxis elementAxis = primaryLine.getAxis(engine.getMatrixInformation());
				if (elementAxis.Equals(axis.opposite())) {
					return getSpanNumber((TdOperationAddLineTuple) primaryLine, point, axis, tupleAxis);
				}
			}
			// Reached when the primary line is neither a natural tuple element nor an add-line
			// tuple on the opposite axis.
			throw new IllegalStateException();
		}
	}
}
