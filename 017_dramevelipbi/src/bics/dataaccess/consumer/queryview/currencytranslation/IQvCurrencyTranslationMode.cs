/*
 * Represents a currency translation mode that creates translations and reports whether its target
 * currency is fixed.
 */
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
	public interface IQvCurrencyTranslationMode : IObject
	{
		IQvCurrencyTranslation createTranslation();

		bool hasFixTargetCurrency();
	}
}
