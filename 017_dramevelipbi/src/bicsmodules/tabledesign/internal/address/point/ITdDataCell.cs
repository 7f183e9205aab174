/*
 * Specialises a point address into a data cell. The cell can be reached through its axis lines, a
 * map from natural characteristic to natural element, its virtual elements and a semantic cell
 * type.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.point.ITdPointAddress" })]
	public interface ITdDataCell : global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress
	{
		// Each entry is an ITdVirtualTupleElement, and the attribute leaves its type argument
		// unspecified.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;>;")]
		global::java.util.List getVirtualElements();
		// Has the same name and parameters as ITdPointAddress.getLine but returns ITdTupleLine. A
		// C# implementer must therefore supply both, for example one of them explicitly.
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine getLine(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis ta, global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
		
		// A raw Map with ITdCharacteristicNatural keys and ITdTupleElementNatural values, so each
		// characteristic maps to at most one element.
		[Signature("()Ljava/util/Map<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElementNatural;>;")]
		global::java.util.Map getNaturalElements();
		// Like getLine, these two methods narrow the primary and secondary line methods of
		// ITdPointAddress to ITdTupleLine.
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine getPrimaryLine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
		global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine getSecondaryLine(global::dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation imi);
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignSemanticDataCellType getDataCellType();
	}
}
