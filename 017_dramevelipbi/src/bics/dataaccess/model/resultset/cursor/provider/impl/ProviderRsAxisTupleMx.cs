/*
 * Base provider cursor that holds a consumer tuple set through setTuple. notifyAxisCursorChange
 * ignores cursor moves. createTupleElementProvider and getDataCellDetailsInternal throw
 * UnsupportedOperationException, so subclasses that need them must override both.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base;

namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleMx" })]
	public class ProviderRsAxisTupleMx : ProviderCursor, IProviderRsAxisTupleMx, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		// Null until setTuple is called; getTuple returns whatever was last set.
		private IRsAxisTupleMx m_tuple;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(11)]
		public ProviderRsAxisTupleMx() : base()
		{
		}

		public virtual void setTuple(IRsAxisTupleMx tuple)
		{
			m_tuple = tuple;
		}

		public virtual IRsAxisTupleMx getTuple()
		{
			return m_tuple;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(26)]
		public virtual IProviderRsAxisTupleElementMx createTupleElementProvider()
		{
			// Every call fails here; a subclass that hands out element providers has to override
			// this.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public virtual void notifyAxisCursorChange(int newIndex, int delta)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(36)]
		public virtual IRsAxisTupleDataCellDetailsMx getDataCellDetailsInternal()
		{
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}
	}
}
