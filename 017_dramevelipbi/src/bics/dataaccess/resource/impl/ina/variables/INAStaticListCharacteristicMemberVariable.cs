/*
 * Holds a characteristic member variable whose value is a fixed list of members, read from the
 * "OptionValues" array of its JSON definition. getSelection builds that list on its first call: it
 * resolves each listed name against the characteristic, wraps it as a single-member range that
 * includes members equal to it, and then registers the list with the variable processor.
 * checkValue and getJSONObject both walk the list, cast each entry to INARange and read its low
 * member's name, so they rely on every entry having been added as a range. getJSONObject reads the
 * selection field directly, so it writes option values only once getSelection has filled it. Most
 * other overrides forward unchanged to the base class.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.variables {
	/// <summary>
	/// The characteristic, selection, jsonObject and selector fields used below are inherited, and
	/// the constructor is internal, so instances are created only within this assembly.
	/// </summary>
	public class INAStaticListCharacteristicMemberVariable : INACharacteristicMemberVariable {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getTechnicalName() {
			// The technical name returned here also appears in the JSON written by getJSONObject
			// and in the error raised by getSelection.
			return base.getTechnicalName();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange createINARange(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember a) {
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange b = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange((dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAInfoObject)null, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
			b.setSign(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING);
			b.setLow(a);
			b.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
			return b;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool checkValue(bool noMessages) {
			// The first getSelection call may build the list from JSON and can throw for an
			// unknown name. Any later call returns the same cached field.
			if (getSelection() == null || ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)getSelection()).isEmpty()) {
				return !isMandatory();
			}
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList a = getSelection();
			java.util.Iterator b = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)a).iterator();
			while (b.hasNext()) {
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent c = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)((object)b.next());
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange d = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)((object)c);
				// Each low member is looked up again by name. This catches entries whose member
				// the characteristic no longer returns, even though the entry was valid when it
				// was added.
				dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember e = this.characteristic.getMember(d.getLow().getName());
				if (e == null) {
					return false;
				}
			}
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList getSelection() {
			// The list is built lazily, and only while the field is still null and the JSON has
			// OptionValues. Without that key the method returns the field as it is, which may be
			// null. Once the list is built, later calls never rebuild it.
			if (this.selection == null && this.jsonObject.has("OptionValues")) {
				dramevel.ip.bi.bics.json.api.IJsonArray a = this.jsonObject.getJSONArray("OptionValues");
				this.selection = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)((object)this.characteristic.createSelectionComponentList());
				for (int b = 0; b < a.length(); b++) {
					// The string form of each array element is taken as a member name.
					string c = ((java.lang.Object)a.@get(b)).ToString();
					dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember d = this.characteristic.getMember(c);
					// An unknown name stops the loop with an INARuntimeException keyed
					// INVALID_VARIABLE_DEFAULT_VALUE, which carries the name and this variable's
					// technical name.
					if (d == null) {
						throw java.lang.Throwable.__unmap((System.Exception)new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException).TypeHandle), "INVALID_VARIABLE_DEFAULT_VALUE", (object[])new string[]{c, this.getTechnicalName()}));
					}
					((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this.selection).@add((object)this.createINARange(d));
				}
				// The listener is registered after the loop, so the adds made while building the
				// list happen before it is attached. Only later changes to the list reach the
				// variable processor.
				this.selection.registerEventListener(dramevel.ip.bi.@base.application.@base.IUnmodifiableList.LIST_CHANGED, this.selector.getVariableProcessorInternal());
			}
			return this.selection;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool isMandatory() {
			return base.isMandatory();
		}
		/// <summary>
		/// Passes the query view and the JSON definition straight to the base constructor. The
		/// selection is not built here but on the first getSelection call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal INAStaticListCharacteristicMemberVariable(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView a, dramevel.ip.bi.bics.json.api.IJsonObject b) :
			base(a, b) {
		}
		/// <summary>
		/// Supplies the static-list characteristic wrapper, passing this variable so the wrapper
		/// can refer back to it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override IINAVariableCharacteristic getVariableCharacteristic(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQueryView selector, dramevel.ip.bi.bics.json.api.IJsonObject jsonObject) {
			return new INAStaticListVariableCharacteristic(selector, this, jsonObject);
		}
		/// <summary>
		/// Does nothing for this variable type.
		/// </summary>
		internal override void prepareForReadAhead() {
		}
		/// <summary>
		/// Same as checkValue(false).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool checkValue() {
			return this.checkValue(false);
		}
		/// <summary>
		/// Always writes Name. OptionValues is written only when the selection field is non-null
		/// and non-empty, and the field is read directly so that no lazy build is forced. For
		/// example, ranges on A and B give Name plus OptionValues ["A","B"], the same shape
		/// getSelection reads back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.json.api.IJsonObject getJSONObject() {
			dramevel.ip.bi.bics.json.api.IJsonObject a = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			a.put("Name", this.getTechnicalName());
			if (this.selection != null && !((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this.selection).isEmpty()) {
				dramevel.ip.bi.bics.json.api.IJsonArray b = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
				java.util.Iterator c = ((dramevel.ip.bi.@base.application.@base.impl.ModifiableList)this.selection).iterator();
				while (c.hasNext()) {
					dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent d = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)((object)c.next());
					dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange e = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)((object)d);
					// Only the low member's name is written. Sign, operator and component type are
					// not serialized, which matches the fixed values that createINARange sets when
					// the list is read back.
					b.put(e.getLow().getName());
				}
				a.put("OptionValues", b);
			}
			return a;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void removePersonalization() {
			base.removePersonalization();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool isParameter() {
			return base.isParameter();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool readStateFromDom(dramevel.ip.bi.@base.service.xml.IDomReader idr, bool b) {
			return base.readStateFromDom(idr, b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void savePersonalization() {
			base.savePersonalization();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override INAVariableProcessor getProcessor() {
			return base.__n040a42d3019875188de23889();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setValue(dramevel.ip.bi.@base.application.variables.IVariable iv) {
			base.setValue(iv);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void applyPersonalization() {
			base.applyPersonalization();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool setInputString(string s, bool b) {
			return base.setInputString(s, b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool setInputString(string s) {
			return base.setInputString(s);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool supportsValueHelp() {
			return base.supportsValueHelp();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool hasInputString() {
			return base.hasInputString();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter idw, long l) {
			base.writeStateIntoDom(idw, l);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override java.util.List getBaseRequestors() {
			return base.getBaseRequestors();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent __n97f5a3c606e18dc824bdada8() {
			return this.getSelection();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getDisplayString() {
			return base.getDisplayString();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int getProcessingPriority() {
			return base.getProcessingPriority();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool hasAlternativeName() {
			return base.hasAlternativeName();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool validateInputString(string s) {
			return base.validateInputString(s);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool isInputEnabled() {
			return base.isInputEnabled();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getText() {
			return base.getText();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void destroy() {
			base.destroy();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool isStateVariable() {
			return base.isStateVariable();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool applySampleValue(bool b) {
			return base.applySampleValue(b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool supportsPersonalization() {
			return base.supportsPersonalization();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override INAVariable getVariable() {
			return base.__n2183ef3fe8d84321a62b0a03();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
			return base.getSessionAnchor();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getInputString() {
			return base.getInputString();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString() {
			return base.ToString();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getAlternativeName() {
			return base.getAlternativeName();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getName() {
			return base.getName();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool processSetValueCommand(dramevel.ip.bi.@base.parameter.IParameterList ipl) {
			return base.processSetValueCommand(ipl);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool hasPersonalization() {
			return base.hasPersonalization();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool supportsStringInput() {
			return base.supportsStringInput();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType() {
			return base.getValueType();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.@base.application.variableprocessor.MergeState isMerged() {
			return base.isMerged();
		}
	}
}
