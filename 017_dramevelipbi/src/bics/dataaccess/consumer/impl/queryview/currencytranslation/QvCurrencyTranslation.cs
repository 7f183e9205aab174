/*
 * Wraps the provider-side currency translation created from a translation mode and exposes its
 * target currency as consumer objects. The target currency is fetched lazily: the first
 * getTargetCurrency call asks the provider for its currency, and the setting maps that currency's
 * name to a consumer object, which is then cached. setTargetCurrency updates the cache, pushes the
 * matching provider object down to the provider translation and raises STATE_CHANGED. The session
 * anchor is borrowed from the setting's query view.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.currencytranslation
{

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslation", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess" })]
	public class QvCurrencyTranslation : dramevel.ip.bi.@base.@event.EventSource, dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslation, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private QvCurrencyTranslationMode mode;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationSetting setting;
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslation providerTranslation;
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvTargetCurrency currency;

		[LineNumberTable(new byte[] { 159, 178, 104, 103, 103, 123 }), MethodImpl(MethodImplOptions.NoInlining)]
		public QvCurrencyTranslation(QvCurrencyTranslationMode mode, dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationSetting setting)
		{
			this.mode = mode;
			this.setting = setting;
			// The mode's provider object must be an IProviderQvCurrencyTranslationMode, or this
			// cast throws. Each instance creates its own provider translation, and
			// getProviderObject later returns it.
			providerTranslation = ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslationMode)this.mode.getProviderObject()).createTranslation();
		}

		[LineNumberTable(new byte[] { 10, 107, 140, 102, 215 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvTargetCurrency getTargetCurrency()
		{
			// Lazy load. If the provider has no target currency, the cache stays null and the next
			// call asks the provider again.
			if (currency == null)
			{
				dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvTargetCurrency providerCurrency = providerTranslation.getTargetCurrency();
				if (providerCurrency != null)
				{
					// Maps the provider currency to the consumer object by name alone, through the
					// setting.
					currency = setting.getCurrency(providerCurrency.getName());
				}
			}
			return currency;
		}

		[LineNumberTable(44), MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
		{
			return setting.getQueryView().getSessionAnchor();
		}

		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationMode getMode()
		{
			return mode;
		}

		[LineNumberTable(new byte[] { 26, 112, 171, 108, 103, 159, 1, 139 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTargetCurrency(dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvTargetCurrency targetCurrency)
		{
			// Modes with a fixed target currency reject every call, even one that passes the
			// current currency, because this check comes before the comparison.
			if (mode.hasFixTargetCurrency())
			{
				throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
			}
			// Calling the getter first fills the cache, so setting the currency the provider
			// already holds counts as no change. The comparison is by reference.
			if (getTargetCurrency() != targetCurrency)
			{
				currency = targetCurrency;
				// The new currency must implement IObjectProviderAccess, and its provider object
				// must be an IProviderQvTargetCurrency, or the casts throw. That throw comes after
				// the cache has already been updated.
				providerTranslation.setTargetCurrency((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvTargetCurrency)((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess)currency).getProviderObject());
				// Listeners are notified only when the currency actually changed.
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
			}
		}

		public virtual object getProviderObject()
		{
			return providerTranslation;
		}
	}
}
