/*
 * Stores one axis's tuples in an ordered list that is created through the session anchor with an
 * initial capacity. Callers add tuples in sequence and read them back by position; every read and
 * write goes through a cast of the same list.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples
{
	public class RsAxisTupleLine : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.IRsMatrixAxis
	{
		private readonly dramevel.ip.bi.@base.application.@base.IModifiableListBase axisTuples;

		public RsAxisTupleLine(dramevel.ip.bi.@base.service.session.ISessionAnchor application, int initialCapacity)
		{
			axisTuples = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(application, initialCapacity);
		}

		public virtual RsAxisTuple getTuple(int index)
		{
			// The cast assumes every element is an RsAxisTuple, which holds here because add is
			// the only method that stores into the list.
			return (RsAxisTuple)((java.util.List)axisTuples).get(index);
		}

		public virtual int size()
		{
			return ((java.util.List)axisTuples).size();
		}

		public virtual void add(RsAxisTuple tuple)
		{
			((dramevel.ip.bi.@base.application.@base.IModifiableList)axisTuples).add(tuple);
		}

		public virtual void init(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix.RsAxisInitConstant initPhase)
		{
		}
	}
}
