using IKVM.Attributes;

using System.Runtime.CompilerServices;

using java.util;

using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	/// <summary>
	/// An axis that never holds tuples: counts are zero and every mutating step does nothing, so
	/// callers can treat it like any other axis.
	/// </summary>
	public class RsAxisEmpty : RsAxisGeneric
	{
		public override RsAxisTupleBase getTuple(int index)
		{
			// Returns null, not a tuple, for every index; callers must check for null.
			return null;
		}

		[LineNumberTable(new byte[]
		{
			159, 164, 104, 104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public RsAxisEmpty(ResultSet resultSet, IQvAxisInternal qvAxis)
		{
			this.setupRsAxisGeneric(resultSet, qvAxis);
		}

		public override int getTuplesCount()
		{
			return 0;
		}

		[Signature("(I)Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/tuples/RsAxisTupleBase;>;")]
		public override Iterator getTuplesIterator(int startPosition)
		{
			// Returns null rather than an empty iterator, so callers must not iterate the result
			// without a null check.
			return null;
		}

		protected internal override void clean()
		{
		}

		protected internal override void setLocked(bool isLocked)
		{
		}

		protected internal override void insertSlots(int insertPosition, int size)
		{
		}

		protected internal override void setTuple(int position, RsAxisTuple tuple)
		{
		}

		protected internal override void removeTuplesInternal(int first, int last)
		{
		}

		protected internal override void createAxisBlock()
		{
		}

		protected internal override void createAxisBlockArtificialTuple()
		{
		}

		protected internal override void createAxisBlockEmpty()
		{
		}

		protected internal override void performShift(int[] shift)
		{
		}

		public override int getDataCount()
		{
			return 0;
		}

		public override void resetValueCheck()
		{
		}
	}
}
