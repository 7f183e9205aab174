/*
 * Adds, for numeric data cells holding fractional values, a decimal-place default taken from the
 * cell's measure and a fixed precision equal to the DOUBLE value type's default; value and measure
 * pass unchanged to the base.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.provider.obj.measure;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	[Signature("<T:Ljava/lang/Object;>Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/AbstractMokuRsDataCellNumeric<TT;>;")]
	public abstract class AbstractMokuRsDataCellNumericFractional : AbstractMokuRsDataCellNumeric
	{
		[LineNumberTable(new byte[]
		{
			159,
			151,
			104,
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TT;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;)V")]
		public AbstractMokuRsDataCellNumericFractional(object value, IMokuMeasure measure)
		: base(value, measure)
		{
		}

		[LineNumberTable(14)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getDefaultDecimalPlaces()
		{
			// Delegates through the inherited measure, so the result follows whatever that
			// measure's data cell reports.
			AbstractMokuRsDataCellNumericFractional abstractMokuRsDataCellNumericFractional = this;
			return abstractMokuRsDataCellNumericFractional.measure.getDataCell().getDefaultDecimalPlaces();
		}

		[LineNumberTable(19)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getNumericalPrecision()
		{
			// Ignores both value and measure: every subclass reports DOUBLE's default precision
			// unless it overrides this.
			return ValueType.DOUBLE.getDefaultPrecision();
		}
	}
}
