/*
 * Represents one member exit of a provider characteristic or attribute, keeping its name,
 * alternative name and text, and fetches its member selection from the back end on first request.
 * getSelection is the only method that does real work: it calls a remote function with the exit
 * name and the owning characteristic or attribute, then caches the list built from the returned
 * table. The typed value getters are not supported and throw.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector {
	public class ProviderMembersExit : Object, IProviderMembersExit {
		private readonly ProviderInfoObject infoObject;
		private readonly string name;
		private readonly string alternativeName;
		private readonly string text;
		/// <summary>
		/// Null until getSelection succeeds; a failed call leaves it null, so the next call runs
		/// the remote function again.
		/// </summary>
		private IProviderComponentList selection;

		internal ProviderMembersExit(ProviderInfoObject a, string b, string c, string d) {
			infoObject = a;
			name = b;
			alternativeName = c;
			text = d;
		}

		public virtual string getName() {
			return name;
		}

		public virtual IProviderComponentList getSelection() {
			if (selection == null) {
				IRfcFunction function = infoObject.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_EXIT_MEMBER_SEL");
				IRfcStructure importing = function.getImportingParameters();
				importing.set("I_EXIT_NAME", getName());
				// For a characteristic, its own name is sent; for an attribute, the container's
				// name goes in as the characteristic and the attribute's own name separately; any
				// other info object sends only the exit name.
				if (infoObject is IProviderCharacteristic) {
					importing.set("I_CHARACTERISTIC_NAME", infoObject.getName());
				} else if (infoObject is ProviderAttribute) {
					ProviderAttribute attribute = (ProviderAttribute)infoObject;
					importing.set("I_CHARACTERISTIC_NAME", attribute.attributeContainer.getName());
					importing.set("I_ATTRIBUTE_NAME", infoObject.getName());
				}
				// A non-null result from execute or a true E_INVALID flag counts as failure;
				// E_INVALID is read only when execute returned null, and on failure the method
				// returns null.
				bool failed = function.execute() != null || function.getExportingParameters().getBoolean("E_INVALID");
				if (!failed) {
					IRfcTable selectionTable = function.getTablesParameters().getTable("E_T_SELECTION");
					selection = new ProviderComponentList(Selection.SelectionType.SELECTION_STATE, infoObject, selectionTable, true);
				}
			}
			return selection;
		}

		public virtual MemberType getType() {
			return MemberType.MEMBER_EXITS;
		}

		public virtual IProviderInfoObject getInfoObject() {
			return infoObject;
		}

		public virtual string getText() {
			return text;
		}

		public virtual bool hasAlternativeName() {
			// Both null and the empty string count as no alternative name.
			if (alternativeName != null && String.instancehelper_length(alternativeName) > 0) {
				return true;
			}
			return false;
		}

		public virtual string getAlternativeName() {
			return alternativeName;
		}

		/// <summary>
		/// None of the typed value getters is supported: each one from here down throws
		/// UnsupportedOperationException.
		/// </summary>
		public virtual Date getDate() {
			throw new UnsupportedOperationException();
		}

		public virtual long getTimeSpan() {
			throw new UnsupportedOperationException();
		}

		public virtual double getDouble() {
			throw new UnsupportedOperationException();
		}

		public virtual int getInt() {
			throw new UnsupportedOperationException();
		}

		public virtual long getLong() {
			throw new UnsupportedOperationException();
		}

		public virtual bool getBoolean() {
			throw new UnsupportedOperationException();
		}

	}

}
