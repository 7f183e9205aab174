/*
 * Represents the single kind of table-design data cell address. It is built from two tuple lines,
 * from lists of tuple and virtual elements, or from a map of natural elements plus virtual
 * elements, all handed straight to AbstractTdDataCell. The class adds no state of its own, and its
 * overrides answer with fixed constants or delegate. It identifies itself with the
 * DATA_CELL_POINT_ADDRESS address type and deserializer and the SINGLE data cell type. It builds
 * each tuple line as a TdTupleLine and resolves its intersection lines through the inherited
 * getTupleLines.
 */
using System.Runtime.CompilerServices;

using java;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
	using ILINE_ADDRESS = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress;
	using ITupleElement = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using TableDesignSemanticDataCellType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignSemanticDataCellType;
	using TdAddressDeserializer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer;
	using ITdTupleLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine;
	using TdTupleLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine;
	using TdMxGridMatrixEngine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine;
	using AxisMap = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap;
	using ITdVirtualTupleElement = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement;
    using Map = java.util.Map;
    using List = java.util.List;

	/// <summary>
	/// Table Design data cell (aka intersection) single.
	/// </summary>
	public class TdDataCellSingle : AbstractTdDataCell
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void egl()
		{
		}

		/// <param name="tupleLine1"> tupleLine1. </param>
		/// <param name="tupleLine2"> tupleLine2. </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdDataCellSingle(ITdTupleLine tupleLine1, ITdTupleLine tupleLine2) : base(tupleLine1, tupleLine2)
		{
		}

		/// <param name="tupleElements"> tupleElements. </param>
		/// <param name="virtualElements"> virtualElements. </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdDataCellSingle(List tupleElements, List virtualElements) : base(tupleElements, virtualElements)
		{
		}

		/// <param name="naturalElements"> naturalElements. </param>
		/// <param name="virtualElements"> virtualElements. </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TdDataCellSingle(Map naturalElements, List virtualElements) : base(naturalElements, virtualElements)
		{
		}

		/// <summary>
		/// Each call returns a new TdTupleLine from the given natural elements map and exactly one
		/// virtual element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override ITdTupleLine createTuple(Map naturalElements, ITdVirtualTupleElement virtualElement)
		{
			return new TdTupleLine(naturalElements, virtualElement);
		}

		/// <summary>
		/// Same for every instance; deserializationMethod returns the deserializer constant of the
		/// same name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdPointAddressType getPointAddressType()
		{
			return TdPointAddressType.DATA_CELL_POINT_ADDRESS;
		}

		/// <summary>
		/// Constant for every instance, matching the name of the point address type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TdAddressDeserializer deserializationMethod()
		{
			return TdAddressDeserializer.DATA_CELL_POINT_ADDRESS;
		}

		/// <summary>
		/// Only the engine's matrix information is used, and the line lookup itself is the
		/// inherited getTupleLines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override AxisMap getIntersectionLines(TdMxGridMatrixEngine engine)
		{
			return getTupleLines(engine.getMatrixInformation());
		}

		/// <summary>
		/// Every instance reports SINGLE, whatever its tuple lines hold.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TableDesignSemanticDataCellType getDataCellType()
		{
			return TableDesignSemanticDataCellType.SINGLE;
		}
	}
}
