/*
 * Declares the natural tuple element. It merges ITdTupleElement with the line-point,
 * virtualisable-tuple and natural-element contracts. The characteristic can be reached two ways:
 * the inherited getCharacteristic needs an IMatrixInformation, while the overload declared here
 * takes no argument. getQvCharacteristicMember resolves the element against a given IQueryView.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.element.ITdTupleElement", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.ITdTuple", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLinePoint", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdVirtualisableTuple" })]
	public interface ITdTupleElementNatural : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.ITdTuple, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLinePoint, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdVirtualisableTuple, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdElementNatural
	{
		// A C# implementer must supply both this overload and the one from ITdTupleElement.
		// Callers that hold no matrix information can only use this one.
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural getCharacteristic();
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getQvCharacteristicMember(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iqv);
	}
}
