/*
 * Extends ITdTuple with one lookup that uses an IMatrixInformation to return the
 * ITdCharacteristicNatural of this element, so the answer is tied to the matrix it is asked
 * against.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.ITdTuple" })]
	public interface ITdTupleElement : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.ITdTuple
	{
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural getCharacteristic(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
	}
}
