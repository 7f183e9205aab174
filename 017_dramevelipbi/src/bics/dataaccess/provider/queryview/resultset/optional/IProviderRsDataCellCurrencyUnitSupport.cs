/*
 * Declares a single getter that returns an IProviderRsCurrencyUnit.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDataCellCurrencyUnitSupport
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit getCurrencyUnit();
	}
}
