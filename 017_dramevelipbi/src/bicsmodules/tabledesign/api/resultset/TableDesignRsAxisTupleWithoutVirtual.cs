/*
 * Axis tuple variant that passes every constructor argument unchanged to
 * AbstractTableDesignRsAxisTuple. It reports that it has no virtual element: getVirtualElement
 * returns null, so callers must test for null before using the element.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using ikvm.@internal;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	[SourceFile("TableDesignRsAxisTupleWithoutVirtual.java")]
	public class TableDesignRsAxisTupleWithoutVirtual : AbstractTableDesignRsAxisTuple
	{
		[LineNumberTable(new byte[]
		{
			159,
			155,
			109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TableDesignRsAxisTupleWithoutVirtual(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple baseTuple, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[] orderedList, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement[] tupleElements)
			: base(matrixInformation, axis, baseTuple, orderedList, tupleElements)
		{
		}

		[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdVirtualTupleElement<*>;")]
		public override dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement getVirtualElement()
		{
			return null;
		}
	}
}
