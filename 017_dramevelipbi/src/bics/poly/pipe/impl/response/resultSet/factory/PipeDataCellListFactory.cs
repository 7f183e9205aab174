/*
 * Builds the list of data cells for a result response and decides how each cell's measure is found
 * from the measure positioning passed at construction. newDataCellList is the entry point. For
 * PipeMeasurePositioningStammDaten positioning it returns an empty list. Otherwise it reads the
 * data axis once and dispatches to one of two paths: the single-background-filter path, where one
 * measure serves all cells, or the on-axis path, where each cell's measure comes from a tuple on
 * the measure axis. Both paths get cell factories from connFactory and fill a list presized to the
 * data axis size.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory
{
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using IConnResultResponse = dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse;
	using IConnDataCellFactory = dramevel.ip.bi.bics.poly.conn.api.factory.IConnDataCellFactory;
	using IConnDataValueAxis = dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnDataValueAxis;
	using PolyAxis = dramevel.ip.bi.bics.poly.api.util.PolyAxis;
	using PolyAxisMapList = dramevel.ip.bi.bics.poly.api.util.PolyAxisMapList;
	using ArrayList = java.util.ArrayList;
	using Collections = java.util.Collections;
	using IPipeMeasurePositionOnAxis = dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionOnAxis;
	using IPipeMeasurePositionSingleBackgroundFilter = dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionSingleBackgroundFilter;
	using IPipeMeasurePositioning = dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositioning;
	using IPipeObjectFactory = dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory;
	using IPipeDataCellListFactory = dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeDataCellListFactory;
	using Object = java.lang.Object;

	using IPolyMeasure = dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;
	using IPolyTuple = dramevel.ip.bi.bics.poly.api.resultSet.IPolyTuple;

	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using List = java.util.List;
	using Modifiers = IKVM.Attributes.Modifiers;

	[SignatureAttribute("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;AttributeMemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;TupleT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;DataCellT::Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyDataCell;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/IPipeDataCellListFactory<TDataCellT;>;")]
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeDataCellListFactory" })]
	public class PipeDataCellListFactory : Object, IPipeDataCellListFactory
	{
		// The response whose data axis supplies the raw values; it is read only in
		// newDataCellList.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private IConnResultResponse rawResponse;

		// Decides which path newDataCellList takes; each helper casts it to the interface that
		// path expects.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private IPipeMeasurePositioning measurePositioning;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		[SignatureAttribute("Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;")]
		private IPipeObjectFactory connFactory;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/List<TDataCellT;>;ILcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnDataValueAxis;)Ljava/util/List<TDataCellT;>;")]
		[LineNumberTableAttribute(new byte[] { 8, 124, 103, 48, 168 })]
		private List newDataCellListForMeasurePositionSingleBackgroundFilter(List dataCellList, int dataAxisSize, IConnDataValueAxis dataAxis)
		{
			// One cell factory is made for the background-filter measure and reused for every
			// cell, so all values share that measure.
			IConnDataCellFactory dataCellFactory = connFactory.newDataCellFactory(((IPipeMeasurePositionSingleBackgroundFilter)measurePositioning).getSingleMeasureInBackgroundFilter());
			for (int i = 0; i < dataAxisSize; i++)
			{
				// Each position i is read with a fixed second index of 0.
				dataCellList.add(dataAxis.getDataValue(i, 0, dataCellFactory));
			}
			return dataCellList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/List<TDataCellT;>;ILcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnDataValueAxis;Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMapList<+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;>;)Ljava/util/List<TDataCellT;>;")]
		[LineNumberTableAttribute(new byte[] { 16, 108, 107, 136, 103, 110, 135, 136, 107, 111, 101, 121, 113, 143, 127, 0, 111, 242, 53, 238, 77 })]
		private List newDataCellListForMeasurePositionOnAxis(List dataCellList, int dataAxisSize, IConnDataValueAxis dataAxis, PolyAxisMapList tupleCollection)
		{
			IPipeMeasurePositionOnAxis measurePositionOnAxis = (IPipeMeasurePositionOnAxis) measurePositioning;
			// Without an axis there are no tuples to take measures from, so an immutable empty
			// list is returned instead of the presized list passed in.
			if (measurePositionOnAxis.getAxis() == null)
			{
				return Collections.emptyList();
			}

			PolyAxis axis = measurePositionOnAxis.getAxis();
			// These are the tuples of the axis that carries the measures; the member at
			// getIndexOnAxis in each tuple is taken as the measure.
			List axisTupleList = ((List)tupleCollection.get(axis));
			int axisTupleListSize = axisTupleList.size();
			for (int i = 0; i < dataAxisSize; i++)
			{
				int index;
				if (axis == PolyAxis.COLUMNS)
				{
					// On columns the column tuple changes with every cell: with 3 column tuples,
					// cells 0, 1, 2, 3 and 4 use tuples 0, 1, 2, 0 and 1.
					index = i % axisTupleListSize;
				}
				else
				{
					// On rows each row tuple covers a run of cells as long as the opposite axis.
					// With 3 column tuples, cells 0 to 2 use row tuple 0 and cells 3 to 5 use row
					// tuple 1. An empty opposite axis counts as 1, so this division never divides
					// by zero.
					int opposite = ((List)tupleCollection.get(axis.opposite())).size();
					opposite = opposite != 0 ? opposite : 1;
					index = i / opposite;
				}
				IPolyMeasure wantedMeasure = (IPolyMeasure) ((IPolyTuple)axisTupleList.get(index)).getMember(measurePositionOnAxis.getIndexOnAxis());
				// A new cell factory is made for each cell, because neighbouring cells can carry
				// different measures.
				IConnDataCellFactory dataCellFactory = connFactory.newDataCellFactory(wantedMeasure);
				dataCellList.add(dataAxis.getDataValue(i, 0, dataCellFactory));
			}
			return dataCellList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 176, 104, 103, 103, 103 })]
		[SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnResultResponse;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeMeasurePositioning;Lcom/sap/ip/bi/bics/poly/pipe/api/response/obj/factory/IPipeObjectFactory<+Lcom/sap/ip/bi/bics/poly/api/query/member/measure/IPolyMeasure;TDimensionT;TMemberT;TAttributeT;TAttributeMemberT;TTupleT;TDataCellT;>;)V")]
		public PipeDataCellListFactory(IConnResultResponse rawResponse, IPipeMeasurePositioning measurePositioning, IPipeObjectFactory connFactory)
		{
			// The fields are stored without null checks; the runtime type of measurePositioning
			// fixes the cell path for every later call.
			this.rawResponse = rawResponse;
			this.measurePositioning = measurePositioning;
			this.connFactory = connFactory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMapList<+Lcom/sap/ip/bi/bics/poly/api/resultSet/IPolyTuple;>;)Ljava/util/List<TDataCellT;>;")]
		[LineNumberTableAttribute(new byte[] { 159, 184, 112, 136, 108, 103, 103, 112, 140, 112, 141 })]
		public virtual List newDataCellList(PolyAxisMapList tupleCollection)
		{
			// This positioning yields no data cells, and the data axis is not read at all.
			if (measurePositioning is PipeMeasurePositioningStammDaten)
			{
				return Collections.emptyList();
			}

			IConnDataValueAxis dataAxis = rawResponse.getDataAxis();
			int dataAxisSize = dataAxis.size();
			List dataCellList = new ArrayList(dataAxisSize);
			// check measure positioning
			if (measurePositioning is IPipeMeasurePositionSingleBackgroundFilter)
			{
				return newDataCellListForMeasurePositionSingleBackgroundFilter(dataCellList, dataAxisSize, dataAxis);
			}
			else if (measurePositioning is IPipeMeasurePositionOnAxis)
			{
				return newDataCellListForMeasurePositionOnAxis(dataCellList, dataAxisSize, dataAxis, tupleCollection);
			}
			// Any other positioning returns the presized list, still empty.
			return dataCellList;
		}

	}

}
