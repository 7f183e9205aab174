/*
 * Holds a time data cell for a measure as the millisecond count of the given date and reports it
 * as a time span.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	public class MokuRsDataCellTime : AbstractMokuRsDataCellNormal
	{
		/// <summary>
		/// Milliseconds since the epoch, as given by Date.getTime(). A date 1.5 seconds after the
		/// epoch stores 1500.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private long value;

		[LineNumberTable(new byte[]
		{
			159, 154, 105, 108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuRsDataCellTime(Date value, IMokuMeasure measure) : base(measure)
		{
			// Reads the date once, so later changes to the Date object do not affect the cell. A
			// null date fails here.
			this.value = value.getTime();
		}

		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ValueType getValueType()
		{
			ValueType valueType;
			// The type is TIMESPAN even though the input is a date, so consumers read the value
			// through getTimeSpan.
			valueType = ValueType.TIMESPAN;
			return valueType;
		}

		public override long getTimeSpan()
		{
			long result = this.value;
			return result;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(28)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Prints the raw millisecond count, for example "1500", not a formatted date.
			string result = String.valueOf(this.value);
			return result;
		}
	}
}
