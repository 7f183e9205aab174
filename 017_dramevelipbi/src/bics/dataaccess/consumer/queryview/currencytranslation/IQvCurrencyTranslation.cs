/*
 * Represents a currency translation: a mode plus a target currency that can be replaced. It is
 * also an event source.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.@event;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation
{
	[Implements(new string[] { "dramevel.ip.bi.base.event.IEventSource" })]
	public interface IQvCurrencyTranslation : IEventSource
	{
		IQvCurrencyTranslationMode getMode();

		IQvTargetCurrency getTargetCurrency();

		void setTargetCurrency(IQvTargetCurrency iqtc);
	}
}
