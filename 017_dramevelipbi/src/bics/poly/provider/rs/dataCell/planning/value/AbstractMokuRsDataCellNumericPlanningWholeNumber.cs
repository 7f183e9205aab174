/*
 * Base for whole-number planning data cells: zero default decimal places, and getInt reads the
 * stored value as an Integer or a Long and widens it to long.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
{
	[Signature("<T:Ljava/lang/Object;>Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/AbstractMokuRsDataCellNumericPlanning<TT;>;")]
	public abstract class AbstractMokuRsDataCellNumericPlanningWholeNumber : dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.AbstractMokuRsDataCellNumericPlanning
	{
		[LineNumberTable(new byte[] { 159, 150, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TT;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;)V")]
		public AbstractMokuRsDataCellNumericPlanningWholeNumber(object value, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) : base(value, measure)
		{
		}

		public override int getDefaultDecimalPlaces()
		{
			return 0;
		}

		[LineNumberTable(new byte[] { 159, 160, 112, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long getInt()
		{
			var abstractMokuRsDataCellNumericPlanningWholeNumber = this;
			// An Integer is widened, e.g. 42 becomes 42L; any other value is treated as a Long, so
			// a value of another type fails at the cast.
			if (abstractMokuRsDataCellNumericPlanningWholeNumber.value is java.lang.Integer)
			{
				return ((java.lang.Integer)abstractMokuRsDataCellNumericPlanningWholeNumber.value).intValue();
			}
			return ((java.lang.Long)abstractMokuRsDataCellNumericPlanningWholeNumber.value).longValue();
		}
	}
}
