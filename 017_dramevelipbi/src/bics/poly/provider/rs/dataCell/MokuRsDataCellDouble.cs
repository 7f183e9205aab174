using System;
using System.Runtime.CompilerServices;
using pritatix;
using dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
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
		/// Both branches convert the number to a double, so an Integer or Long value is stored as a
		/// double, e.g. 3 becomes 3.0.
		/// </summary>
		[LineNumberTable(15)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMokuRsDataCell newInstance(pritatix.lang.Number value, IMokuMeasure measure, bool supportsPlanning)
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
			return ((pritatix.lang.Double)value).doubleValue();
		}

		[LineNumberTable(25)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE;
		}

		[LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ValueException getValueException()
		{
			return getDoubleValueException();
		}
	}
}
