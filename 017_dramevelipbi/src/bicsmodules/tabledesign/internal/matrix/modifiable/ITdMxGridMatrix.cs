/*
 * Extends a line-addable grid matrix with table-design lookups. It provides overlay cells and
 * lines, the add-line operation that created a given line, and table-design lines and cells built
 * against a passed IMxGridMatrix. It also reports whether a cell has operations.
 */
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.@base.application.display.matrix;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable
{

	[Implements(new[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.base.IMxGridMatrixLineAddableSemantic" })]
	public interface ITdMxGridMatrix : IMxGridMatrixLineAddableSemantic, ITdMatrixDimension
	{
		TdBaseGridCell getOverlayCell(int i1, int i2);
		TdBaseGridLine getOverlayLine(TdAxis ta, int i);
		// Per the signature, the returned operation is typed on ITdElementNatural or a subtype of
		// it.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;I)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<+Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdElementNatural;>;")]
		ITdOperationAddLine getCreatorOperation(TdAxis ta, int i);
		TdMxGridLine getTdLine(TdAxis ta, int i, IMxGridMatrix imgm);
		TdMxGridCell getTdCell(int i1, int i2, IMxGridMatrix imgm);
		bool hasOperations(int i1, int i2);
	}
}
