/*
 * Adapts a provider-side currency translation setting for a consumer query view: the constructor
 * fetches the provider setting once, and the default-translation flag, the currencies and the
 * modes are all read from it. The currency and mode lists are built on first request by wrapping
 * each provider object, tied to the query view's session anchor, then locked and cached.
 * setTranslation keeps the local translation and the provider's translation in step and moves the
 * STATE_CHANGED listener to the new translation. The class raises STATE_CHANGED for its own
 * effective changes and for every event it receives from that translation. After destroy the
 * cleared references must not be used again.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using IKVM.Attributes;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.currencytranslation
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvCurrencyTranslationSetting",
		"dramevel.ip.bi.base.application.base.impl.IDestructible",
		"dramevel.ip.bi.base.event.IEventListener"
	})]
	public class QvCurrencyTranslationSetting : EventSource, IQvCurrencyTranslationSetting, IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, IEventSource, IDestructible, IEventListener
	{
		// Owning query view; it supplies the session anchor for the cached lists and is what
		// getSelector returns.
		private IQueryView queryView;

		// Provider-side setting that every read and write goes to; fetched once in the
		// constructor.
		private IProviderQvCurrencyTranslationSetting providerSetting;

		// Cached wrappers for the provider's target currencies; null until getCurrencies first
		// runs, and set back to null by destroy.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvTargetCurrency;>;")]
		private IModifiableListBase currencies;

		// Cached wrappers for the provider's translation modes; null until getTranslationModes
		// first runs, and set back to null by destroy.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvCurrencyTranslationMode;>;")]
		private IModifiableListBase modes;

		// Currently chosen translation, or null; while set, this object is registered for its
		// STATE_CHANGED events.
		private IQvCurrencyTranslation translation;

		[LineNumberTable(new byte[]
		{
			1,
			104,
			103,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QvCurrencyTranslationSetting(IQueryView queryView, IProviderQvCurrencyTranslationSupport providerSupport)
		{
			this.queryView = queryView;
			// providerSupport must not be null; its setting is read only here, so the support
			// object is not consulted again.
			this.providerSetting = providerSupport.getCurrencyTranslationSetting();
		}

		[LineNumberTable(new byte[]
		{
			160,
			113,
			103,
			103,
			103,
			103,
			102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void destroy()
		{
			// References are dropped before the base teardown; a later getter call would then fail
			// on the null provider setting or query view.
			this.currencies = null;
			this.modes = null;
			this.providerSetting = null;
			this.queryView = null;
			base.destroy();
		}

		[LineNumberTable(66)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool supportsDefaultTranslation()
		{
			return this.providerSetting.supportsDefaultTranslation();
		}

		[LineNumberTable(new byte[]
		{
			24,
			107,
			139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getApplyDefaultTranslation()
		{
			// When the provider does not support default translation, reading the flag throws
			// UnsupportedOperationException instead of returning false.
			if (!this.supportsDefaultTranslation())
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			return this.providerSetting.getApplyDefaultTranslation();
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvTargetCurrency;>;")]
		[LineNumberTable(new byte[]
		{
			59,
			107,
			108,
			119,
			135,
			101,
			60,
			200,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getCurrencies()
		{
			// Built only on the first call, and the same list instance is returned after that;
			// each provider currency is wrapped in a QvTargetCurrency in provider order, in a list
			// sized to the provider's count, and the list is then locked.
			if (this.currencies == null)
			{
				List providerCurrencies = this.providerSetting.getCurrencies();
				// getSessionAnchor goes through queryView, so this needs the query view to still
				// be set.
				this.currencies = ModifiableList.createModifiableList(this.getSessionAnchor(), providerCurrencies.size());
				Iterator iterator = providerCurrencies.iterator();
				while (iterator.hasNext())
				{
					object element = iterator.next();
					((IModifiableList)this.currencies).add(new QvTargetCurrency((IProviderQvTargetCurrency)element));
				}
				this.currencies.setLocked(true);
			}
			return this.currencies;
		}

		[LineNumberTable(58)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override ISessionAnchor getSessionAnchor()
		{
			return this.queryView.getSessionAnchor();
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvCurrencyTranslationMode;>;")]
		[LineNumberTable(new byte[]
		{
			91,
			107,
			108,
			119,
			135,
			101,
			61,
			200,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IUnmodifiableList getTranslationModes()
		{
			// Same lazy pattern as getCurrencies, except that each mode wrapper also receives this
			// setting.
			if (this.modes == null)
			{
				List providerModes = this.providerSetting.getTranslationModes();
				this.modes = ModifiableList.createModifiableList(this.getSessionAnchor(), providerModes.size());
				Iterator iterator = providerModes.iterator();
				while (iterator.hasNext())
				{
					object element = iterator.next();
					((IModifiableList)this.modes).add(new QvCurrencyTranslationMode(this, (IProviderQvCurrencyTranslationMode)element));
				}
				this.modes.setLocked(true);
			}
			return this.modes;
		}

		public virtual IQueryView getQueryView()
		{
			return this.queryView;
		}

		[LineNumberTable(244)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQueryView getSelector()
		{
			return this.getQueryView();
		}

		[LineNumberTable(new byte[]
		{
			159,
			121,
			99,
			107,
			139,
			108,
			140,
			139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setApplyDefaultTranslation(bool active)
		{
			// The flag is held as 0 or 1 so that it can be compared with the current value below.
			int active2 = active ? 1 : 0;
			if (!this.supportsDefaultTranslation())
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			// Only a real change reaches the provider and raises STATE_CHANGED; for example, if
			// the current value is true and active is true, nothing happens and no event is
			// raised.
			if (active2 != (this.getApplyDefaultTranslation() ? 1 : 0))
			{
				this.providerSetting.setApplyDefaultTranslation(active2 != 0);
				this.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		[LineNumberTable(100)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvTargetCurrency getCurrency(string name)
		{
			// The name lookup runs on the lazily built currency list, so the first call also
			// builds that list.
			return (IQvTargetCurrency)this.getCurrencies().get(name);
		}

		[LineNumberTable(new byte[]
		{
			78,
			113,
			162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IQvCurrencyTranslationMode getTranslationMode(string name)
		{
			// A null or empty name returns null without building the mode list.
			if (name == null || name.Length == 0)
			{
				return null;
			}
			return (IQvCurrencyTranslationMode)this.getTranslationModes().get(name);
		}

		[LineNumberTable(new byte[]
		{
			110,
			102,
			172,
			101,
			140,
			139,
			113,
			136,
			133,
			232,
			54,
			232,
			77
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvTargetCurrency;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/currencytranslation/IQvCurrencyTranslationMode;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getTranslationModes(IQvTargetCurrency targetCurrency)
		{
			// Returns a new list that keeps the order of getTranslationModes: modes without a
			// fixed target currency are always kept, and modes with one are kept only when their
			// created translation returns the very same instance as targetCurrency. Example: with
			// mode A fixed to currency X and mode B unfixed, asking for Y gives [B], and asking
			// for X gives [A, B] when A's translation returns that X instance.
			ArrayList arrayList = new ArrayList();
			Iterator iterator = this.getTranslationModes().unmodifiableIterator();
			while (iterator.hasNext())
			{
				object currencyTranslationModeAsObject = iterator.next();
				IQvCurrencyTranslationMode currencyTranslationMode = (IQvCurrencyTranslationMode)currencyTranslationModeAsObject;
				if (currencyTranslationMode.hasFixTargetCurrency())
				{
					// This is a reference comparison, not a match by name, and each fixed mode
					// creates a new translation on every call.
					if ((object)currencyTranslationMode.createTranslation().getTargetCurrency() == (object)targetCurrency)
					{
						arrayList.add(currencyTranslationMode);
					}
				}
				else
				{
					arrayList.add(currencyTranslationMode);
				}
			}
			return arrayList;
		}

		public virtual IQvCurrencyTranslation getTranslation()
		{
			return this.translation;
		}

		[LineNumberTable(new byte[]
		{
			160,
			79,
			140,
			107,
			209,
			135,
			107,
			113,
			123,
			101,
			172,
			139
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setTranslation(IQvCurrencyTranslation targetTranslation)
		{
			// Passing the instance that is already set changes nothing and raises no event.
			if ((object)targetTranslation != (object)this.translation)
			{
				if (this.translation != null)
				{
					// The listener is removed from the old translation first, so events from the
					// replaced translation are no longer passed on.
					this.translation.unregisterEventListener(EventTypes.STATE_CHANGED, this);
				}
				this.translation = targetTranslation;
				if (this.translation != null)
				{
					this.translation.registerEventListener(EventTypes.STATE_CHANGED, this);
					// targetTranslation must also implement IObjectProviderAccess; its provider
					// object is handed down so that the provider setting matches the consumer
					// side.
					this.providerSetting.setTranslation((IProviderQvCurrencyTranslation)((IObjectProviderAccess)targetTranslation).getProviderObject());
				}
				else
				{
					this.providerSetting.setTranslation(null);
				}
				// Raised once per effective change, including clearing the translation to null.
				this.raiseEvent(EventTypes.STATE_CHANGED);
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			125,
			107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void onEvent(IEvent @event)
		{
			// The event's content is ignored: every event received is passed on as this setting's
			// own STATE_CHANGED, so listeners here also see changes made inside the current
			// translation.
			this.raiseEvent(EventTypes.STATE_CHANGED);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector __ndb273c5063fb5e91609ed8f4()
		{
			return this.getSelector();
		}

		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			// IContext.getSelector is routed through __ndb273c5063fb5e91609ed8f4 to getSelector,
			// so this interface also yields the query view.
			return this.__ndb273c5063fb5e91609ed8f4();
		}
	}
}
