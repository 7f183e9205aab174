/*
 * Declares a query-view data cell with base value and detail support, linked to its measure and
 * currency unit.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell
{
	public interface IMokuDataCell :
		dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell,
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellBaseValueDetails,
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellDetails
	{
		dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.MokuCurrencyUnit getCurrencyUnit();
		dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure getMeasure();
		/// <summary>
		/// Works on boxed java.lang.Number values, so callers pass and receive the Java numeric
		/// type rather than a C# primitive.
		/// </summary>
		java.lang.Number adjustForNegativeScaling(java.lang.Number n);
	}
}
