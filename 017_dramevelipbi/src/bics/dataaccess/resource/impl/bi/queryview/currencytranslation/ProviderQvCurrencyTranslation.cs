/*
 * Holds the target currency chosen for a query view's currency translation, together with the mode
 * that created it, and announces changes as state-changed events through its event-source base.
 * The mode decides whether the target may change: setTargetCurrency refuses when the mode reports
 * a fixed target.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.currencytranslation
{

			using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
			using IProviderQvCurrencyTranslation = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslation;
			using IProviderQvCurrencyTranslationMode = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslationMode;
			using IProviderQvTargetCurrency = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvTargetCurrency;
			using EventSource = dramevel.ip.bi.@base.@event.EventSource;
			using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
			using UnsupportedOperationException = java.lang.UnsupportedOperationException;
			public class ProviderQvCurrencyTranslation : EventSource, IProviderQvCurrencyTranslation {

				/// <summary>
				/// Consulted on every setTargetCurrency call, so it must be non-null before that
				/// call.
				/// </summary>
				internal IProviderQvCurrencyTranslationMode mode;
				private IProviderQvTargetCurrency targetCurrency;
				private ISessionAnchor m_application;
				public virtual IProviderQvTargetCurrency getTargetCurrency() {
					return targetCurrency;
				}

				public ProviderQvCurrencyTranslation(ISessionAnchor application, IProviderQvCurrencyTranslationMode mode, IProviderQvTargetCurrency targetCurrency) {
					this.mode = mode;
					this.targetCurrency = targetCurrency;
					m_application = application;
				}

				public override ISessionAnchor getSessionAnchor() {
					return m_application;
				}

				public virtual void setTargetCurrency(IProviderQvTargetCurrency targetCurrency) {
					// When the mode fixes the target currency, nothing is changed and no event is
					// raised.
					if (mode.hasFixTargetCurrency()) {
						throw new UnsupportedOperationException();
					}
					// This is a reference comparison, so setting the same instance again raises no
					// event, while an equal but distinct object replaces the target and raises
					// one.
					if (targetCurrency != this.targetCurrency) {
						this.targetCurrency = targetCurrency;
						raiseEvent(EventTypes.STATE_CHANGED);
					}
				}

			}
}
