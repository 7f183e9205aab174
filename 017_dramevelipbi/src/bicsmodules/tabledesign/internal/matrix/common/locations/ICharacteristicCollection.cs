/*
 * Answers per-characteristic questions: which TdAxis a characteristic sits on, whether it is
 * present or flagged as no-display, and which lines it and its presentations occupy, as a
 * TdLineRangeContainer. Per axis, it also reports whether an empty-line characteristic exists and
 * returns that characteristic.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations
{
	public interface ICharacteristicCollection
	{
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural getEmptyLineCharacteristic(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		/// <summary>
		/// Lets callers test whether an axis has an empty-line characteristic before fetching it
		/// with the method above.
		/// </summary>
		bool hasEmptyLineCharacteristic(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta);
		bool isCharacteristicNoDisplay(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		/// <summary>
		/// isPresent is overloaded for characteristics and presentation addresses, and the argument
		/// type selects the overload.
		/// </summary>
		bool isPresent(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		bool isPresent(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress itpa);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getCharacteristicLines(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getPresentationLines(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation.ITdPresentationAddress itpa);
	}
}
