/*
 * Presents a provider-side currency translation mode to consumers and pairs it with the currency
 * translation setting it belongs to. The name, alternative name, text and fixed target currency
 * queries forward to the provider mode, which getProviderObject also returns directly.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.currencytranslation
{
	public class QvCurrencyTranslationMode : java.lang.Object, IQvCurrencyTranslationMode, IObjectProviderAccess
	{
		private IProviderQvCurrencyTranslationMode providerMode;
		private IQvCurrencyTranslationSetting setting;

		public QvCurrencyTranslationMode(IQvCurrencyTranslationSetting setting, IProviderQvCurrencyTranslationMode providerMode)
			: base()
		{
			this.providerMode = providerMode;
			this.setting = setting;
		}

		public virtual string getName()
		{
			return this.providerMode.getName();
		}

		public virtual bool hasAlternativeName()
		{
			return this.providerMode.hasAlternativeName();
		}

		public virtual string getAlternativeName()
		{
			return this.providerMode.getAlternativeName();
		}

		public virtual string getText()
		{
			return this.providerMode.getText();
		}
		public virtual object getProviderObject()
		{
			return this.providerMode;
		}

		/// <summary>
		/// Builds a new translation on every call from this mode and the stored setting, so each
		/// caller gets an independent translation object.
		/// </summary>
		public virtual IQvCurrencyTranslation createTranslation()
		{
			return new QvCurrencyTranslation(this, this.setting);
		}
		public virtual bool hasFixTargetCurrency()
		{
			return this.providerMode.hasFixTargetCurrency();
		}
	}
}
