/*
 * Declares a per-cell calculator that may require a reference data cell at a stated level.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	public interface IDetailValueCalculator
	{
		bool requiresReferenceDataCell();
		int getReferenceDataCellLevel();
		void compute(IRsDataCellBase irdcb, int i1, int i2, IRsDataCellBase[][] irdcbarr, int i3);
	}
}
