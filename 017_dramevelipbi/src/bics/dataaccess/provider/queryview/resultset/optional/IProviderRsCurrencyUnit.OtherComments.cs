/*
 * Describes units and currencies through five boolean queries and two array getters. One array is
 * typed IProviderRsUnitElement and the other IProviderRsCurrencyElement, which is itself a subtype
 * of the first.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsCurrencyUnit
	{
		bool isEmpty();

		bool hasCurrency();

		bool hasUnit();

		bool isMixedCurrency();

		bool isMixedUnit();

		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement[] getUnits();

		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[] getCurrencies();
	}
}
