using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory
{

	using IPolyQueryId = dramevel.ip.bi.bics.poly.api.query.IPolyQueryId;
	using IPolyResultSetRequest = dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest;
	using IConnResultResponse = dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnResultResponse;
	using IPolyMemberCollection = dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection;
	using IPolyResultSet = dramevel.ip.bi.bics.poly.api.response.resultSet.IPolyResultSet;
	using PolyResultSetState = dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState;
	using PolyAxis = dramevel.ip.bi.bics.poly.api.util.PolyAxis;
	using PolyAxisMapList = dramevel.ip.bi.bics.poly.api.util.PolyAxisMapList;
	using IPipeMeasurePositioning = dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositioning;
	using IPipeDimensionContainer = dramevel.ip.bi.bics.poly.pipe.api.response.IPipeDimensionContainer;
	using IPipeMeasurePositionOnAxis = dramevel.ip.bi.bics.poly.pipe.api.response.IPipeMeasurePositionOnAxis;
	using IPipeObjectFactory = dramevel.ip.bi.bics.poly.pipe.api.response.obj.factory.IPipeObjectFactory;
	using IPipeRsObjFactoryContainer = dramevel.ip.bi.bics.poly.pipe.api.IPipeRsObjFactoryContainer;
	using IPipeResultSetFactory = dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeResultSetFactory;
	using IPipeDataCellListFactory = dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeDataCellListFactory;
	using IPipeMemberCollectionFactory = dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeMemberCollectionFactory;
	using IPipeTupleCollectionFactory = dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.IPipeTupleCollectionFactory;
	using IPipeTupleTreeEnrichment = dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTreeEnrichment;

	/// <summary>
	/// Factory that creates all kids of factories for the creation of IPolyResultSets
	/// contained in IPipeResultSetFactory and is initialized with the request, raw response and object factory
	/// 
	/// Additionally there are providers for:
	///  - initial i.e. the normal member, tuple and data cell factories. This can be used for setting the result
	///    set directly to the user
	/// 
	///  - for tuples that are enriched with added measure members
	/// 
	/// Not a registered java service.
	/// 
	/// </summary>
	public class PipeResultSetFactory : java.lang.Object, IPipeResultSetFactory
	{


		private IPolyResultSetRequest polyRequest;

		private IConnResultResponse rawResponse;

		private IPipeObjectFactory pipeFactory;

		private IPipeDimensionContainer dimensionContainer;

		private IPipeMeasurePositioning measurePositioning;


		[MethodImpl(MethodImplOptions.NoInlining)]
		public PipeResultSetFactory(IPolyResultSetRequest polyRequest, IConnResultResponse rawResponse, IPipeObjectFactory pipeFactory, IPipeDimensionContainer dimensionContainer)
		{
			this.polyRequest = polyRequest;
			this.rawResponse = rawResponse;
			this.pipeFactory = pipeFactory;
			this.dimensionContainer = dimensionContainer;
			// Measure positioning is derived once from the request here and shared by the
			// enrichment, data cell factory and result set checks.
			measurePositioning = PipeMeasurePositioningFactory.newInstance(polyRequest, pipeFactory.getPolyFactory().getMeasureFactory());
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getSourcesWithDuplicateMeasures()
		{
			java.util.List secondaries = polyRequest.getQueryComposition().getSecondaryQueries();

			// Capacity is one more than the secondaries because the primary query is added after
			// them.
			java.util.List tmp = new java.util.ArrayList(secondaries.size() + 1);

			java.util.Iterator iterator = secondaries.iterator();
			while (iterator.hasNext())
			{
				IPolyQueryId id = (IPolyQueryId) iterator.next();
				tmp.add(id);
			}
			// The primary query is always last in the list, after all secondary queries in
			// iterator order.
			tmp.add(polyRequest.getQueryComposition().getPrimaryQuery());

			return rawResponse.getSourcesWithDuplicatedMeasures(pipeFactory.newQueryIdFactory(tmp));
		}

		public virtual IConnResultResponse getConnResponse()
		{
			return rawResponse;
		}

		public virtual IPolyResultSetRequest getPolyRequest()
		{
			return polyRequest;
		}

		public virtual IPipeObjectFactory getPipeFactory()
		{
			return pipeFactory;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPipeRsObjFactoryContainer newDefaultRsObjectFactory()
		{
			return new PipeRsObjectFactoryDefault(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPipeMemberCollectionFactory newDefaultMemberCollectionFactory()
		{
			return PipeMemberCollectionFactory.newInstanceForResultFetch(polyRequest, rawResponse, pipeFactory, dimensionContainer);

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPipeTupleCollectionFactory newDefaultTupleCollectionFactory()
		{
			return new PipeTupleCollectionFactory(rawResponse, pipeFactory.getPolyFactory());
		}

		/// <summary>
		/// The returned tree factory is stateful and must only be passed once to a tuple factory
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPipeTupleTreeEnrichment newTupleEnrichmentForAddingMeasures()
		{
			// Only axis positioning can add measure members to tuples; any other positioning gets
			// the shared empty enrichment.
			if (!(measurePositioning is IPipeMeasurePositionOnAxis))
			{
				return PipeTupleTreeEnrichmentEmpty.INSTANCE;
			}
			IPipeMeasurePositionOnAxis axisPos = (IPipeMeasurePositionOnAxis) measurePositioning;
			// A new instance is made on each call because it holds state.
			return new PipeTupleTreeWithAddedMeasures(axisPos);
		}

		/// @return the data cell factory
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPipeDataCellListFactory newDefaultDataCellListFactory()
		{
			return new PipeDataCellListFactory(rawResponse, measurePositioning, pipeFactory);
		}

		public virtual IPipeMeasurePositioning getMeasurePositioning()
		{
			return measurePositioning;
		}

		/// <summary>
		/// Creates a result set from member, tuple and data cell lists. Uses the lists or a factory
		/// as no raw data comes already as lists. </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyResultSet newResultSet(IPipeMemberCollectionFactory memberCollectionFactory, IPipeTupleCollectionFactory tupleCollectionFactory, IPipeDataCellListFactory dataCellListFactory)
		{
			PolyResultSetState state = rawResponse.getState();
			// Any state other than DATA_AVAILABLE is passed through unchanged in an empty result,
			// before any factory is touched.
			if (!PolyResultSetState.DATA_AVAILABLE.Equals(state))
			{
				return new PipeRsEmpty(state);
			}

			IPolyMemberCollection members = memberCollectionFactory.newMemberCollection();
			if (measurePositioning is IPipeMeasurePositionOnAxis)
			{
				// The placeholder flag is 1 only when exactly one drillable sits on rows and
				// columns together and the measures have an axis; e.g. one row drillable and no
				// column drillables with an axis gives 1, two drillables give 0.
				int axisPlaceholderPresent = (polyRequest.getLayout().getDrillables(PolyAxis.COLUMNS).size() + polyRequest.getLayout().getDrillables(PolyAxis.ROWS).size() == 1 && ((IPipeMeasurePositionOnAxis)measurePositioning).getAxis() != null ? 1 : 0);
				// With no members and no placeholder there is nothing to build, so tuple and data
				// cell factories are never called.
				if (members.isEmpty() && axisPlaceholderPresent == 0)
				{
					return new PipeRsEmpty(PolyResultSetState.NO_DATA_AVAILABLE);
				}
			}

			// Tuples are built from the members and cells from the tuple map, so this order must
			// be kept.
			PolyAxisMapList tupleMap = tupleCollectionFactory.newTupleCollection(members);

			java.util.List dataCells = dataCellListFactory.newDataCellList(tupleMap);

			// All measures might have been moved to axis. Still, axis empty placeholders are possible.
			if (members.isEmpty() && dataCells.isEmpty())
			{
				return new PipeRsEmpty(PolyResultSetState.NO_DATA_AVAILABLE);
			}

			// Duplicate measure sources are computed only here, after all empty cases have
			// returned.
			return new PipeResultSet(members, tupleMap, dataCells, getSourcesWithDuplicateMeasures());
		}
	}
}
