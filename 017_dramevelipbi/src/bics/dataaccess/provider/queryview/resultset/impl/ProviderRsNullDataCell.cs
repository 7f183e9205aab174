/*
 * Stands in for a data cell that holds no value: every accessor returns a fixed neutral result
 * (zero, false or null) and reads no state.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.lang;
using java.util;

using global::dramevel.ip.bi.@base.application.@base;
using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;


namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.impl
{
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell"})]
	public class ProviderRsNullDataCell
		: Object
		, IProviderRsDataCell
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)12)]
		public ProviderRsNullDataCell()
		{
		}
		
		public virtual double getValue()
		{
			return 0.0;
		}
		
		public virtual Date getDate()
		{
			return null;
		}
		
		public virtual long getTimeSpan()
		{
			return 0L;
		}
		
		// Together with getValue returning 0.0, the cell reads as a double of zero.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)43)]
		public virtual ValueType getValueType()
		{
			return ValueType.DOUBLE;
		}
		
		// The NULL value exception marks the cell as empty, which tells it apart from a cell that
		// really holds zero.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable((ushort)51)]
		public virtual ResultSet.ValueException getValueException()
		{
			return ResultSet.ValueException.NULL;
		}
		
		public virtual long getInt()
		{
			return 0L;
		}
		
		public virtual string getString()
		{
			return null;
		}
		
		public virtual string getCurrencyUnitString()
		{
			return null;
		}
		
		public virtual bool getBoolean()
		{
			return false;
		}
		
		public virtual long getLong()
		{
			return 0L;
		}
	}
}
