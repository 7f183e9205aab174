/*
 * Implements a result set that holds no data. The data-cell, tuple and duplicate-measure accessors
 * all return Collections.emptyList, which cannot be changed. Only the state given to the
 * constructor differs between instances, and it is reported by getResultSetState.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet
{
	using PolyResultSetState = dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState;
	using IPolyMemberCollection = dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection;
	using IPolyResultSet = dramevel.ip.bi.bics.poly.api.response.resultSet.IPolyResultSet;
	using PolyAxis = dramevel.ip.bi.bics.poly.api.util.PolyAxis;
	using PipeMemberCollectionEmpty = dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.collection.PipeMemberCollectionEmpty;
	using List = java.util.List;
	using Collections = java.util.Collections;
	using Object = java.lang.Object;

	public class PipeRsEmpty : Object, IPolyResultSet
	{
		private readonly PolyResultSetState resultSetState;

		public PipeRsEmpty(PolyResultSetState resultSetState)
		{
			this.resultSetState = resultSetState;
		}

		public virtual List getDataCells()
		{
			return Collections.emptyList();
		}

		public virtual List getTuples(PolyAxis axis)
		{
			return Collections.emptyList();
		}

		public virtual PolyResultSetState getResultSetState()
		{
			return resultSetState;
		}

		public virtual List getSourcesWithDuplicateMeasures()
		{
			return Collections.emptyList();
		}

		public virtual IPolyMemberCollection getMemberCollection()
		{
			// The member collection always reports NO_DATA_AVAILABLE, whatever state was passed to
			// the constructor.
			return PipeMemberCollectionEmpty.emptyMemberCollection(PolyResultSetState.NO_DATA_AVAILABLE);
		}
	}
}
