/*
 * Declares a calculator that is fed data cells through addDataCell, with reset, and a compute
 * method that yields a ListCalculationValue.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	public interface IResultValueCalculator
	{
		void reset();
		bool addDataCell(IRsDataCellBase irdcb);
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue compute();
	}
}
