/*
 * Answers per-tuple-element questions: an element's TdAxis, whether it is present, and which lines
 * it and its result spans occupy, each as a TdLineRangeContainer. It also gives the group lines of
 * a characteristic. Separately, it wraps a result-set IRsAxisTuple into an ITdRsAxisTuple for a
 * given axis.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations
{
	public interface ITupleCollection
	{
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural itten);
		global::dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple createTupleView(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple irat, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		bool isPresent(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural itten);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getTupleElementLines(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural itten);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getGroupLines(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		/// <summary>
		/// This is a separate query from getTupleElementLines, and the two can cover different line
		/// ranges for the same element.
		/// </summary>
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getTupleElementResultLinesIncludingSpans(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural itten);
	}
}
