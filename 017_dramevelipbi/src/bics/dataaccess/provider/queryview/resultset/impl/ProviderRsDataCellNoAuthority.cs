namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.impl
{
	using IKVM.Attributes;

	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using java.lang;
	using java.util;

	/// <summary>
	/// A data cell without authority.
	/// <para>
	/// Created: 10.04.2006.
	/// </para>
	/// </summary>
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell"})]
	public class ProviderRsDataCellNoAuthority : Object, IProviderRsDataCell
	{

		/// <summary>
		/// Constructor.
		/// <para>
		/// Created: 10.04.2006.
		/// </para>
		/// </summary>
		[LineNumberTable((ushort)13)]
		public ProviderRsDataCellNoAuthority()
		{
		}

		/// <summary>
		/// Returns the value exception.
		/// <para>
		/// Created: 10.04.2006.
		/// </para> </summary>
		/// <returns> The value exception. </returns>
		[LineNumberTable((ushort)20)]
		public virtual ResultSet.ValueException getValueException()
		{
			// This stands in for a cell whose value the user may not see. Callers should check
			// this exception before reading any value.
			return ResultSet.ValueException.NO_AUTHORITY;
		}

		/// <summary>
		/// Returns the type of the value.
		/// <para>
		/// Created: 10.04.2006.
		/// </para> </summary>
		/// <returns> The type of the values. </returns>
		[LineNumberTable((ushort)28)]
		public virtual ValueType getValueType()
		{
			// Declared as DOUBLE, so value readers go to getValue, which returns 0 here rather
			// than real data.
			return ValueType.DOUBLE;
		}

		public virtual double getValue()
		{
			return 0;
		}

		public virtual long getInt()
		{
			return 0;
		}

		public virtual Date getDate()
		{
			return null;
		}

		public virtual long getTimeSpan()
		{
			return 0;
		}

		public virtual string getString()
		{
			// Text and date accessors return null rather than an empty value, so callers must
			// handle null.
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
			return 0;
		}
	}

}
