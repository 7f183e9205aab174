/*
 * Describes an operation that adds a line to the table design; it is both an internal operation
 * and a line address. It can locate its line range in a matrix engine and hand back its natural
 * element address and its TdOperationAddLine. It also reports a position, can be converted to a
 * point address where allowed or to the public TableDesignOperationAddLine, and can activate its
 * location in a virtual engine.
 */
using java;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;
using dramevel.ip.bi.bicsmodules.tabledesign.api.operation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer;

using ArrayList = java.util.ArrayList;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{

	/// <summary>
	/// T is an unbounded generic parameter in the Java signature, so getOperation returns
	/// TdOperationAddLine of T or of a subtype.
	/// </summary>
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationInternal;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdLineAddress;")]
	[Implements(new[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdOperationInternal", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress" })]
	public interface ITdOperationAddLine : ITdOperationInternal, ITdLineAddress
	{

		TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine tmgme);
		ITdElementNatural getAddress();

		[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/TdOperationAddLine<+TT;>;")]
		TdOperationAddLine getOperation();

		TdPosition getPosition();
		bool allowsConversionToPoint();
		ITdPointAddress toPoint(IMatrixInformation imi);
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;)Lcom/sap/ip/bi/bicsmodules/tabledesign/api/operation/TableDesignOperationAddLine<*>;")]
		TableDesignOperationAddLine toTableDesignOperation(TableDesignManager tdm);
		// Returns a LocationOfVirtualObjects with a wildcard element type; ITdVirtualTupleElement
		// narrows it to ITdRsAxisTuple.
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdEngineVirtualBase;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<*>;")]
		LocationOfVirtualObjects activateLocation(TdEngineVirtualBase tevb);
	}
}
