/*
 * Describes one currency translation mode by name and display text, with an optional target
 * currency that the mode imposes. createTranslation builds a ProviderQvCurrencyTranslation seeded
 * with that target and with this mode. The translation then asks hasFixTargetCurrency before
 * allowing its target to change.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.currencytranslation
{

			using IProviderQvCurrencyTranslation = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslation;
			using IProviderQvCurrencyTranslationMode = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslationMode;
			using IProviderQvTargetCurrency = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvTargetCurrency;
			using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
			using IObject = dramevel.ip.bi.@base.application.@base.IObject;
			public class ProviderQvCurrencyTranslationMode : java.lang.Object, IProviderQvCurrencyTranslationMode, IObject {

				private string name;
				private string text;
				/// <summary>
				/// A null target means the target is not fixed, and a target whose name is empty is
				/// treated the same way.
				/// </summary>
				private IProviderQvTargetCurrency targetCurrency;
				private ISessionAnchor m_application;

				public ProviderQvCurrencyTranslationMode(ISessionAnchor application, string name, string text, IProviderQvTargetCurrency targetCurrency) {
					this.name = name;
					this.text = text;
					this.targetCurrency = targetCurrency;
					m_application = application;
				}

				public virtual ISessionAnchor getApplication() {
					return m_application;
				}

				/// <summary>
				/// The new translation starts with this mode's target currency, which may be null
				/// or have an empty name.
				/// </summary>
				public virtual IProviderQvCurrencyTranslation createTranslation() {
					return new ProviderQvCurrencyTranslation(getApplication(), this, targetCurrency);
				}

				public virtual bool hasFixTargetCurrency() {
					// Trace: a target named "" returns false here. A target with a null or
					// non-empty name falls through to the next check and returns true. A null
					// target skips this branch and returns false below.
					if (!(targetCurrency is null) && !(targetCurrency.getName() is null) && targetCurrency.getName().Length == 0) {
						return false;
					}
					return !(targetCurrency is null);
				}

				public virtual string getName() {
					return name;
				}

				public virtual bool hasAlternativeName() {
					return false;
				}

				public virtual string getAlternativeName() {
					return null;
				}

				public virtual string getText() {
					return text;
				}

			}
}
