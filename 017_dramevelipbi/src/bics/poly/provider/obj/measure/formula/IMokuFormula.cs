/*
 * Declares a runtime formula measure that also carries the query-view formula contract and custom
 * unit, currency and percent support. It can switch between formula and counter modes.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula
{
	public interface IMokuFormula :
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormula,
		dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureRuntime,
		dramevel.ip.bi.bics.poly.provider.obj.measure.formula.IMokuFormulaBase,
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaCustomUnitCurrencyPercentSupport
	{
		/// <summary>
		/// Narrows the data cell to the concrete formula cell type.
		/// </summary>
		dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.MokuDataCellForFormula getDataCell();
		void switchToCounter();
		void switchToFormula();
		dramevel.ip.bi.bics.poly.provider.obj.measure.formula.counter.IMokuCounter getAsCounter();
	}
}
