using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value;
using ikvm.runtime;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	[Signature("Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/AbstractMokuRsDataCellNumericFractional<Ljava/lang/Double;>;")]
	public partial class MokuRsDataCellDouble : AbstractMokuRsDataCellNumericFractional
	{
		/// <summary>
		/// Stores the value boxed as a Double, which is the type getValue expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuRsDataCellDouble(double value, IMokuMeasure measure) : base(java.lang.Double.valueOf(value), measure)
		{
		}

		/// <summary>
		/// Value exception of a double cell: NaN is UNDEFINED and an infinite value is OVERFLOW;
		/// every other value keeps the numeric rule of the base class (ZERO for 0.0, else NORMAL).
		/// Shared with the planning variant, which passes its current value and its base result.
		/// </summary>
		internal static dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getDoubleValueException(double value, dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException numericException)
		{
			if (double.IsNaN(value))
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
			}
			if (double.IsInfinity(value))
			{
				return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.OVERFLOW;
			}
			return numericException;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getDoubleValueException()
		{
			return getDoubleValueException(getValue(), base.getValueException());
		}

		/// <summary>
		/// Both branches convert the number to a double, so an Integer or Long value is stored as a
		/// double, e.g. 3 becomes 3.0.
		/// </summary>
		[LineNumberTable(15)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMokuRsDataCell newInstance(java.lang.Number value, IMokuMeasure measure, bool supportsPlanning)
		{
			IMokuRsDataCell result;
			// The planning variant is chosen only when the caller asks for planning support.
			if (supportsPlanning)
			{
				result = new MokuRsDataCellDoublePlanning(value.doubleValue(), measure);
			}
			else
			{
				result = new MokuRsDataCellDouble(value.doubleValue(), measure);
			}
			return result;
		}

		[LineNumberTable(20)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double getValue()
		{
			// The stored value is expected to be a Double; any other type fails this cast.
			return ((java.lang.Double)value).doubleValue();
		}

		[LineNumberTable(25)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
		}

		[LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException()
		{
			return getDoubleValueException();
		}
	}
}
