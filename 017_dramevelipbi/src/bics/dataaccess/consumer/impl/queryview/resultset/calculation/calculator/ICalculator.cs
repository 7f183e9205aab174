/*
 * Declares a calculator that works on a result set, given two pairs of an int and a
 * CalculationBand.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	public interface ICalculator
	{
		void calculate(IResultSetBase irsb, int i1, CalculationBand cb1, int i2, CalculationBand cb2);
	}
}
