/*
 * Represents a result-set data cell that holds no value. Its exception state is NULL and its text
 * form is "NULL". Every numeric getter returns zero, and the date, string and currency getters
 * return null. It reports its value type as DOUBLE, so a caller that reads by type gets 0.0 from
 * getValue. getBoolean is the one getter that throws instead of returning a neutral value.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	[Modifiers(Modifiers.Super)]
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell" })]
	internal sealed class RelRsEmptyDataCell : java.lang.Object, IProviderRsDataCell
	{
		[LineNumberTable(13)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RelRsEmptyDataCell()
		{
		}

		[LineNumberTable(20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResultSet.ValueException getValueException()
		{
			return ResultSet.ValueException.NULL;
		}

		public double getValue()
		{
			return 0.0;
		}

		public long getInt()
		{
			return 0L;
		}

		public java.util.Date getDate()
		{
			return null;
		}

		public long getTimeSpan()
		{
			return 0L;
		}

		public string getString()
		{
			return null;
		}

		public string getCurrencyUnitString()
		{
			return null;
		}

		[LineNumberTable(28)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ValueType getValueType()
		{
			// DOUBLE is reported even though the cell is empty, which routes type-driven readers
			// to getValue and its 0.0.
			return ValueType.DOUBLE;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return "NULL";
		}

		[LineNumberTable(92)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool getBoolean()
		{
			// This throws instead of returning false, so a boolean read of an empty cell fails
			// rather than passing as a real false.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		public long getLong()
		{
			return 0L;
		}
	}
}
