/*
 * Declares a tuple line as a collection of natural tuple elements. It offers a lookup by
 * characteristic, a sorted listing, the last element, an intersection with another collection and
 * a focus characteristic. Most of these queries take an IMatrixInformation, so their answers
 * depend on the matrix they are asked against.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.ITdTuple" })]
	public interface ITdTupleLine : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.ITdTuple
	{
		// This is the only lookup here that needs no matrix information. The sorted, last-element
		// and focus queries all do.
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural getNaturalTupleElement(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural itcn);
		// The List is raw in C#, and the attribute marks its elements as ITdTupleElementNatural.
		// The ordering is computed against the given matrix information.
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/common/IMatrixInformation;)Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
		global::java.util.List getSortedNaturalTupleElements(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural getLastElement(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
		
		[Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
		global::java.util.Collection getElements();
		// Both the input collection and the returned Set hold ITdTupleElementNatural, per the
		// attribute. Because the result is a Set, each element occurs in it at most once.
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;)Ljava/util/Set<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
		global::java.util.Set getCommonElements(global::java.util.Collection c);
		// Returns the broader ITdCharacteristic type rather than ITdCharacteristicNatural, so
		// callers must not assume a natural characteristic.
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristic getFocusCharacteristic(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
	}
}
