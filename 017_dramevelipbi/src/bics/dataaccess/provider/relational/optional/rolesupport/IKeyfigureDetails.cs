/*
 * Pairs presence checks with getters for a currency-unit IField and a fixed currency-unit string,
 * and adds a currency flag and int defaults for decimal places and scaling factor.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport
{
	public interface IKeyfigureDetails
	{
		bool hasCurrencyUnitField();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.IField getCurrencyUnitField();

		bool hasCurrency();

		bool hasFixCurrencyUnit();

		string getFixCurrencyUnit();

		int getDefaultDecimalPlaces();

		int getDefaultScalingFactor();
	}
}
