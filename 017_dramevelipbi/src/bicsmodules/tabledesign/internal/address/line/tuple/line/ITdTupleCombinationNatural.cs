/*
 * Declares a natural tuple combination. It is at once a tuple combination, a tuple line, a tuple,
 * a line point, a virtualisable tuple and a natural element. Its only own member builds an
 * add-line operation for a TdPosition, anchored on this combination.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.line.ITdTupleCombination", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdVirtualisableTuple" })]
	public interface ITdTupleCombinationNatural : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombination, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.ITdTuple, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLinePoint, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdVirtualisableTuple, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdElementNatural
	{
		// The returned ITdVirtualTupleElement is untyped in C#. The attribute above records that
		// its type argument is ITdTupleCombinationNatural, so callers may cast the wrapped element
		// back to this interface.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdPosition;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/line/ITdTupleCombinationNatural;>;")]
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement createAddLineOperation(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition tp);
	}
}
