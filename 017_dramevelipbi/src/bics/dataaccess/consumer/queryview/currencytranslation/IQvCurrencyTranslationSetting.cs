/*
 * Holds a query view's currency translation setting. It offers the available modes and target
 * currencies, each listed or looked up by string, and the translation currently set. It also
 * carries a default-translation flag, which supportsDefaultTranslation tells whether it applies.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext", "dramevel.ip.bi.base.event.IEventSource" })]
	public interface IQvCurrencyTranslationSetting : IQvContext, IContext, IEventSource
	{
		IQvTargetCurrency getCurrency(string s);

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvCurrencyTranslationMode;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTranslationModes();

		void setTranslation(IQvCurrencyTranslation iqct);

		bool supportsDefaultTranslation();

		void setApplyDefaultTranslation(bool b);

		bool getApplyDefaultTranslation();

		// Read-only list whose elements are IQvTargetCurrency.
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvTargetCurrency;>;")]
		dramevel.ip.bi.@base.application.@base.IUnmodifiableList getCurrencies();

		IQvCurrencyTranslationMode getTranslationMode(string s);

		// Narrows the modes to those usable with the given currency. Unlike the overload with no
		// arguments, it returns a java.util.List of IQvCurrencyTranslationMode.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvTargetCurrency;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvCurrencyTranslationMode;>;")]
		java.util.List getTranslationModes(IQvTargetCurrency iqtc);

		IQvCurrencyTranslation getTranslation();
	}
}
