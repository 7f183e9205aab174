/*
 * Maps tuple indexes between the grid matrix and the result set it shows. It hides the leading
 * helper lines the matrix adds on each axis. Fixed lines always come before result set tuples, and
 * planning lines also come before them when new lines are positioned at TOP. getTupleOffset
 * computes that shift, toMxIndex and toTdRsTupleIndex add or remove it, and the tuple-view getters
 * use it to fetch tuples from the wrapped TdMxGridMatrixModifiable. The original-index and
 * characteristic-aware conversions are delegated to the matrix and its table design engine.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core
{
	public class TdResultSetView : global::java.lang.Object
	{
		/// <summary>
		/// Every conversion and lookup reads this matrix, so results follow its current fixed
		/// counts, planning lines and new-line position.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModifiable matrixModifiable;
		
		/// <summary>
		/// Removes the axis offset. Example: with 2 fixed lines and 3 planning lines at TOP, the
		/// offset is 5, so matrix index 7 becomes result set index 2. Matrix indexes inside the
		/// helper lines come out negative.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(70)]
		public virtual int toTdRsTupleIndex(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int mxIndex) {
			return mxIndex - this.getTupleOffset(axis);
		}
		
		/// <summary>
		/// The inverse of toTdRsTupleIndex for the same axis and matrix state. Example: with offset
		/// 5, result set index 2 becomes matrix index 7.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(85)]
		public virtual int toMxIndex(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int tdRsTupleIndex) {
			return tdRsTupleIndex + this.getTupleOffset(axis);
		}
		
		/// <summary>
		/// Shifts the index by the same offset as toMxIndex, but reads the tuple from the base
		/// matrix rather than from the modifiable tuple view used by getRsTupleView.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(61)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple getRsNaturalTupleView(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int origRsTupleIndex) {
			int mxIndex = this.toMxIndex(axis, origRsTupleIndex);
			return (dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple) this.matrixModifiable.getTupleViewOfBaseMatrix(axis, mxIndex);
		}
		
		/// <summary>
		/// The matrix index comes from the table design engine's adjusted tuple line for this tuple
		/// and characteristic, not from the plain offset. The first line of that adjusted range is
		/// returned, narrowed to int.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(111)]
		public virtual int toMxIndex(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis tdAxis, int origRsTupleIndex, int characteristicIndex) {
			global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer rangeContainer = new global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer(origRsTupleIndex, tdAxis);
			return (int) this.matrixModifiable.getMatrixInformation().getTableDesignManager().getEngine().getAdjustedTupleLine(rangeContainer, characteristicIndex).getFirstLine();
		}
		
		/// <summary>
		/// Delegates to the matrix, which knows how result set positions map back to the original
		/// result set. The result is narrowed to int.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(101)]
		public virtual int toOriginalRsTupleIndex(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int tdRsTupleIndex) {
			return (int) this.matrixModifiable.getOriginalTupleIndex(axis, tdRsTupleIndex);
		}
		
		/// <summary>
		/// Converts a matrix point to a result set point by shifting each axis by its own offset.
		/// The new TdPoint takes the column position first and the row position second.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 24, 119, 119 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint toTdRsIndex(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint mxPoint) {
			int p_c = this.toTdRsTupleIndex(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.COLUMNS, mxPoint.getPosition(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.COLUMNS));
			int p_r = this.toTdRsTupleIndex(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS, mxPoint.getPosition(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS));
			return new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint(p_c, p_r);
		}
		
		/// <summary>
		/// The offset is the axis's fixed line count. Planning lines are added only when new lines
		/// sit at TOP. Example: 2 fixed and 3 planning lines give 5 at TOP but 2 in any other
		/// position.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 173, 109, 127, 0, 148 })]
		private int getTupleOffset(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis) {
			int arrayOffset = (int) this.matrixModifiable.getFixedCountByAxis(axis);
			// Position is compared with Equals against the TOP constant, so any other value,
			// including a different instance, leaves the planning lines out of the offset.
			if (this.matrixModifiable.getMatrixInformation().getNewLinesPosition().Equals((object) dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value.TOP))
				arrayOffset += (int) this.matrixModifiable.getMatrixInformation().getPlanningLineCount(axis);
			return arrayOffset;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 168, 104, 103 })]
		public TdResultSetView(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModifiable matrixModifiable) {
			this.matrixModifiable = matrixModifiable;
		}
		
		/// <summary>
		/// Counts result set tuples by removing fixed and planning lines from the axis cell count,
		/// whatever the new-line position. Example: 20 cells, 2 fixed and 3 planning lines give 15
		/// tuples.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(43)]
		public virtual int getRsTupleCount(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis) {
			int rsCellCount = this.matrixModifiable.getCellCount(axis);
			int helperLines = (int) (this.matrixModifiable.getFixedCountByAxis(axis) + this.matrixModifiable.getMatrixInformation().getPlanningLineCount(axis));
			return rsCellCount - helperLines;
		}
		
		/// <summary>
		/// Converts a result set index to a matrix index with the plain offset and returns the
		/// tuple view at that position.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(52)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple getRsTupleView(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, int tdRsTupleIndex) {
			int mxIndex = this.toMxIndex(axis, tdRsTupleIndex);
			return (dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple) this.matrixModifiable.getTupleView(axis, mxIndex);
		}
	}
}
