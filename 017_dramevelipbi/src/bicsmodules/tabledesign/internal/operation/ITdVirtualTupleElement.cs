/*
 * Combines a tuple element, a tuple, an add-line operation, a span address and a line point into
 * one virtual tuple element. Its axis and natural characteristic are both looked up with an
 * IMatrixInformation argument, and it lists the natural characteristics it requires.
 * activateLocation repeats the ITdOperationAddLine method and, per its signature, narrows the
 * result to locations of ITdRsAxisTuple.
 */
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation
{

	/// <summary>
	/// T is bounded by ITdVirtualisableTuple and is passed on as the type argument of
	/// ITdOperationAddLine.
	/// </summary>
	[Signature("<T::Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdVirtualisableTuple;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdTupleElement;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/ITdTuple;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/operation/ITdOperationAddLine<TT;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/tuple/element/ITdSpanAddress;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/ITdLinePoint;")]
	[Implements(new[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.element.ITdTupleElement", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.ITdTuple", "dramevel.ip.bi.bicsmodules.tabledesign.internal.operation.ITdOperationAddLine", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.element.ITdSpanAddress", "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLinePoint" })]
	public interface ITdVirtualTupleElement : ITdTupleElement, ITdTuple, ITdOperationAddLine, ITdSpanAddress, ITdLinePoint
	{
		TdAxis getAxis(IMatrixInformation imi);
		ITdCharacteristicNatural getCharacteristic(IMatrixInformation imi);
		// The raw Set holds ITdCharacteristicNatural entries, per the signature.
		[Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/address/line/characteristic/ITdCharacteristicNatural;>;")]
		Set getRequiredCharacteristics();
		// This has the same C# signature as the ITdOperationAddLine method, so a single
		// implementation satisfies both; only the Java generic result type differs.
		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/TdEngineVirtualBase;)Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/core/LocationOfVirtualObjects<Lcom/sap/ip/bi/bicsmodules/tabledesign/api/resultset/ITdRsAxisTuple;>;")]
		LocationOfVirtualObjects activateLocation(TdEngineVirtualBase tevb);
	}
}
