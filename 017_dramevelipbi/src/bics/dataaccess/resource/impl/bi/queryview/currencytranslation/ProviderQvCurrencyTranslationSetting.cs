/*
 * Holds the currency-translation choice for a query view and keeps it mirrored into a shared RFC
 * structure of query properties. The setters change either the default-translation flag or the
 * active translation. Each then rewrites the CTART field, plus CTTNM and TCUR when a translation
 * is set, through updateRfcStructure, and raises STATE_CHANGED to its own listeners. The instance
 * also listens to STATE_CHANGED on the active translation, so edits made on that translation are
 * written back the same way. The currency and mode lists come from one remote function call, made
 * the first time either list is requested, and are cached afterwards.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.currencytranslation{
using System.Security;
using System.Security.Permissions;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using java.util;

[Implements(new string[] {
    "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvCurrencyTranslationSetting",
    "dramevel.ip.bi.base.event.IEventListener"
})]
public class ProviderQvCurrencyTranslationSetting : EventSource, IProviderQvCurrencyTranslationSetting, IEventListener {
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private IRfcStructure queryProperties;

	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private bool hasDefaultTranslation;

	// Starts equal to hasDefaultTranslation. It can only change afterwards through
	// setApplyDefaultTranslation, which refuses when hasDefaultTranslation is false.
	private bool applyDefaultTranslation;

	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private ISessionAnchor m_application;

	// Stays null until loadModes runs, and loadModes checks this field to know whether both lists
	// are already loaded.
	[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/currencytranslation/IProviderQvTargetCurrency;>;")]
	private IModifiableListBase currencies;

	[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/currencytranslation/IProviderQvCurrencyTranslationMode;>;")]
	private List modes;

	// The active translation, or null when none is set. While set, this instance is registered as
	// its STATE_CHANGED listener.
	private ProviderQvCurrencyTranslation translation;

	[LineNumberTable(new byte[] {
		159, 130, 99, 104, 103, 103, 108, 103
	})]
	public ProviderQvCurrencyTranslationSetting(
		ISessionAnchor application,
		IRfcStructure queryProperties,
		bool hasDefaultTranslation) {
		this.queryProperties = queryProperties;
		this.hasDefaultTranslation = hasDefaultTranslation;
		this.applyDefaultTranslation = this.hasDefaultTranslation;
		this.m_application = application;
	}
	
	[LineNumberTable(new byte[] {
		17, 107, 150, 117, 101, 149, 101, 118, 117, 101, 
		213, 191, 1, 112, 127, 1, 101, 181
	})]
	private void updateRfcStructure() {
		// Maps the flags and the presence of a translation to one of four CTART codes. With no
		// translation it writes "1", unless a supported default is switched off, which gives "0".
		// With a translation it writes "3" when a supported default is applied, otherwise "2".
		// Example: hasDefaultTranslation true, applyDefaultTranslation false and a translation set
		// gives "2".
		if (this.translation == null) {
			if (!this.hasDefaultTranslation || this.applyDefaultTranslation) {
				this.queryProperties.set("CTART", "1");
			}
			else {
				this.queryProperties.set("CTART", "0");
			}
		}
		else {
			if (this.hasDefaultTranslation && this.applyDefaultTranslation) {
				this.queryProperties.set("CTART", "3");
			}
			else {
				this.queryProperties.set("CTART", "2");
			}
			// CTTNM and TCUR are written only when a translation exists. A missing target currency
			// is written as an empty string, so an earlier currency name does not remain.
			this.queryProperties.set("CTTNM", this.translation.mode.getName());
			if (this.translation.getTargetCurrency() != null) {
				this.queryProperties.set("TCUR", this.translation.getTargetCurrency().getName());
			}
			else {
				this.queryProperties.set("TCUR", "");
			}
		}
	}
	
	[LineNumberTable(new byte[] {
		124, 139, 118, 167, 113, 119, 108, 108, 134, 101, 
		63, 0, 232, 69, 114, 109, 109, 110, 114, 135, 
		101, 63, 33, 201
	})]
	private void loadModes() {
		// Runs the remote call only once; later calls find the list cached and return at once.
		if (this.currencies == null) {
			IRfcFunction function = this.queryProperties.getRfcProxy().createFunctionWithoutGracefulFailure("RSW_CUR_TRANSLATIONS_GET");
			function.execute();
			IRfcTable curr = function.getTablesParameters().getTable("E_T_CURRENCIES");
			// Currencies are built first because each mode row below looks up its target currency
			// in this list by the TCUR value.
			this.currencies = ModifiableList.createModifiableList(this.getSessionAnchor(), ((List) curr).size());
			IRfcFieldAccessor key = ((IRfcStructure) curr).createFieldAccessor("WAERS");
			IRfcFieldAccessor textField = ((IRfcStructure) curr).createFieldAccessor("TXTLG");
			// Moves the cursor before the first row so that the nextRow loop visits every row.
			curr.beforeFirstRow();
			while (curr.nextRow()) {
				((IModifiableList) this.currencies).add(new ProviderQvTargetCurrency(((IRfcStructure) curr).getString(key), ((IRfcStructure) curr).getString(textField)));
			}
			IRfcTable trans = function.getTablesParameters().getTable("E_T_TRANSLATIONS");
			key = ((IRfcStructure) trans).createFieldAccessor("CTTNM");
			textField = ((IRfcStructure) trans).createFieldAccessor("TXTLG");
			IRfcFieldAccessor tcur = ((IRfcStructure) trans).createFieldAccessor("TCUR");
			this.modes = new ArrayList(((List) trans).size());
			trans.beforeFirstRow();
			while (trans.nextRow()) {
				// Each mode gets its name, its text and the currency object matching its TCUR
				// value.
				this.modes.add(new ProviderQvCurrencyTranslationMode(this.getSessionAnchor(), ((IRfcStructure) trans).getString(key), ((IRfcStructure) trans).getString(textField), (IProviderQvTargetCurrency) ((IUnmodifiableList) this.currencies).get(((IRfcStructure) trans).getString(tcur))));
			}
		}
	}
	
	public override ISessionAnchor getSessionAnchor() {
		return this.m_application;
	}
	
	public virtual bool supportsDefaultTranslation() {
		return this.hasDefaultTranslation;
	}
	
	public virtual bool getApplyDefaultTranslation() {
		return this.applyDefaultTranslation;
	}
	
	[LineNumberTable(new byte[] {
		159, 114, 131, 107, 171, 108, 103, 102, 139
	})]
	public virtual void setApplyDefaultTranslation(
		bool active) {
		// Throws whenever no default translation is supported, even if active equals the current
		// value.
		if (!this.hasDefaultTranslation) {
			throw new java.lang.UnsupportedOperationException();
		}
		else if (this.applyDefaultTranslation != active) {
			this.applyDefaultTranslation = active;
			this.updateRfcStructure();
			this.raiseEvent(EventTypes.STATE_CHANGED);
		}
	}
	
	[LineNumberTable(new byte[] {
		80, 102
	})]
	[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/currencytranslation/IProviderQvTargetCurrency;>;")]
	public virtual List getCurrencies() {
		this.loadModes();
		return this.currencies;
	}
	
	[LineNumberTable(new byte[] {
		89, 102
	})]
	[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/currencytranslation/IProviderQvCurrencyTranslationMode;>;")]
	public virtual List getTranslationModes() {
		this.loadModes();
		return this.modes;
	}
	
	public virtual IProviderQvCurrencyTranslation getTranslation() {
		return this.translation;
	}
	
	[LineNumberTable(new byte[] {
		106, 140, 107, 177, 140, 107, 177, 102, 139
	})]
	public virtual void setTranslation(
		IProviderQvCurrencyTranslation targetTranslation) {
		// Compares references, so passing the same instance again does nothing.
		if ((object) targetTranslation != (object) this.translation) {
			if (this.translation != null) {
				// The listener moves from the old translation to the new one, so only the active
				// translation can trigger onEvent.
				this.translation.unregisterEventListener(EventTypes.STATE_CHANGED, this);
			}
			this.translation = (ProviderQvCurrencyTranslation) targetTranslation;
			if (this.translation != null) {
				this.translation.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			this.updateRfcStructure();
			this.raiseEvent(EventTypes.STATE_CHANGED);
		}
	}
	
	[LineNumberTable(new byte[] {
		160, 95, 102, 107
	})]
	public virtual void onEvent(
		IEvent @event) {
		// Any event from the translation resyncs the structure and is passed on; the event itself
		// is not inspected.
		this.updateRfcStructure();
		this.raiseEvent(EventTypes.STATE_CHANGED);
	}
}
}
