/*
 * Holds a whole-number measure value in a data cell as a boxed Integer and reports it as double or
 * long. newInstance picks this class or the planning variant depending on whether planning is
 * supported.
 */
using java;
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	[Signature("Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/AbstractMokuRsDataCellNumericWholeNumber<Ljava/lang/Integer;>;")]
	public class MokuRsDataCellInteger : AbstractMokuRsDataCellNumericWholeNumber
	{
		[LineNumberTable(new byte[]
		{
			159, 152, 109
		})]
		protected internal MokuRsDataCellInteger(int value, IMokuMeasure measure) : base(Integer.valueOf(value), measure)
		{
		}

		[LineNumberTable(14)]
		public static IMokuRsDataCell newInstance(int value, IMokuMeasure measure, bool supportsPlanning)
		{
			IMokuRsDataCell result;
			if (supportsPlanning)
			{
				// The planning variant receives the same value and measure, and callers get either
				// kind only through the IMokuRsDataCell interface.
				result = new MokuRsDataCellIntegerPlanning(value, measure);
			}
			else
			{
				result = new MokuRsDataCellInteger(value, measure);
			}
			return result;
		}

		[LineNumberTable(19)]
		public override ValueType getValueType()
		{
			return ValueType.INTEGER;
		}

		[LineNumberTable(24)]
		public override double getValue()
		{
			// All three getters read the inherited value field, which this constructor fills with
			// an Integer, so the cast holds and widening to double or long loses nothing.
			return ((Integer)this.value).intValue();
		}

		[LineNumberTable(29)]
		public override long getInt()
		{
			return ((Integer)this.value).intValue();
		}

		[LineNumberTable(34)]
		public override long getLong()
		{
			return ((Integer)this.value).intValue();
		}
	}

}
