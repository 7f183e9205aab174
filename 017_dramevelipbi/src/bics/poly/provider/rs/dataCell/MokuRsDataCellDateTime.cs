/*
 * Result-set data cell that carries a date-time value together with the measure handed to its base
 * class, and reports its value type as DATE_TIME.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.provider.obj.measure;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	public class MokuRsDataCellDateTime :  AbstractMokuRsDataCellNormal
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Date value;
		
		[LineNumberTable(new byte[]{159, 155, 105, 103}), MethodImpl(MethodImplOptions.NoInlining)]
		public MokuRsDataCellDateTime(Date value, IMokuMeasure measure) : base(measure)
		{
			this.value = value;
		}
		
		[LineNumberTable(19), MethodImpl(MethodImplOptions.NoInlining)]
		public override ValueType getValueType()
		{
			return ValueType.DATE_TIME;
		}
		
		/// <summary>
		/// Returns the stored Date reference itself, not a copy, so a caller that changes it
		/// changes this cell's value too.
		/// </summary>
		public override Date getDate()
		{
			return this.value;
		}
		
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(29), MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// String.valueOf gives the text null when the cell was built with a null date.
			return java.lang.String.valueOf(this.value);
		}
	}
}
