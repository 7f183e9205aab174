/*
 * Base for numeric data cells that hold whole numbers: it passes value and measure unchanged to
 * the numeric base and fixes the default number of decimal places at zero.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.provider.obj.measure;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	public abstract class AbstractMokuRsDataCellNumericWholeNumber : AbstractMokuRsDataCellNumeric
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractMokuRsDataCellNumericWholeNumber(object value, IMokuMeasure measure) : base(value, measure)
		{
		}

		public override int getDefaultDecimalPlaces()
		{
			return 0;
		}
	}
}
