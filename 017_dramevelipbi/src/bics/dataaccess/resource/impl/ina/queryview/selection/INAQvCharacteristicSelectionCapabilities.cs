/*
 * Works out which selection capabilities an INA query-view characteristic supports. Static
 * defaults hold seven flat and four hierarchy capabilities. Each instance copies both lists, adds
 * UNION and INTERSECT in MEMBERACCESS mode, and adds SINGLE_MEMBER_LITERALS when an application
 * property is set. It then keeps only what a set derived from the backend's JSON allows, if that
 * JSON is present. On each query, the flat or the hierarchy list is chosen from the mode and from
 * whether a hierarchy is assigned at call time.
 */
using System.Runtime.CompilerServices;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{
	using JavaObject = java.lang.Object;
	using IJsonArray = dramevel.ip.bi.bics.json.api.IJsonArray;
	using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;
	using INAQvAbstractCharacteristic = dataaccess.resource.impl.ina.queryview.INAQvAbstractCharacteristic;
	using INAQvAttribute = dataaccess.resource.impl.ina.queryview.INAQvAttribute;
	using INAQvCharacteristic = dataaccess.resource.impl.ina.queryview.INAQvCharacteristic;
	using IProviderAttribute = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;
	using IProviderHierarchySupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport;
	using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;
	using IProviderSelectionCapabilities = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities;
	using ProviderSelectionCapabilitiesCapability = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability;

	/// <summary>
	/// A class providing the information which query view characteristic selection capabilities are supported by the INA query view.
	/// 
	/// <para>
	/// Note that additional capabilities can be defined when this class is extended for any INAQvCharacteristic member that supports <seealso cref="IProviderHierarchySupport"/>
	/// depending on whether or not hierarchy is assigned at runtime.
	/// 
	/// </para>
	/// </summary>
	public partial class INAQvCharacteristicSelectionCapabilities : JavaObject, IProviderSelectionCapabilities
	{
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvCharacteristic infoObject;

		public static void InitStaticAnonymousInnerClasses()
		{
		}
		/// <summary>
		/// The shared defaults are only read through the copies each constructor makes, so edits on
		/// an instance leave them unchanged.
		/// </summary>
		private static List DEFAULT_FLAT_CAPABILITIES = new ArrayList(7);
		private static List DEFAULT_HIERARCHY_CAPABILITIES = new ArrayList(4);

		internal List flatCapabilities_Conflict;
		internal List hierarchyCapabilities_Conflict;

		private CapabilityMode capabilityMode;
		static INAQvCharacteristicSelectionCapabilities()
		{
			// Insertion order is the order getSupportedCapabilities reports, since retainAll keeps
			// the remaining elements in place.
			DEFAULT_FLAT_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
			DEFAULT_FLAT_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.EXCLUDING);
			DEFAULT_FLAT_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
			DEFAULT_FLAT_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.INTERVAL);
			DEFAULT_FLAT_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.RANGE);
			DEFAULT_FLAT_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.PATTERN);
			DEFAULT_FLAT_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.ATTRIBUTE_MEMBERS);

			DEFAULT_HIERARCHY_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
			DEFAULT_HIERARCHY_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
			DEFAULT_HIERARCHY_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.NODE);
			DEFAULT_HIERARCHY_CAPABILITIES.add(ProviderSelectionCapabilitiesCapability.ATTRIBUTE_MEMBERS);
		}


		/// <summary>
		/// Constructor for INAQvCharacteristic member </summary>
		public INAQvCharacteristicSelectionCapabilities(INAQvCharacteristic infoObject, CapabilityMode mode) : this(infoObject, infoObject.getFilterCapability(), true, mode)
		{
		}

		/// <summary>
		/// The one-argument-style constructor passes the characteristic's filter capability JSON
		/// and true for hasMultipleComponents.
		/// </summary>
		public INAQvCharacteristicSelectionCapabilities(INAQvCharacteristic infoObject, IJsonObject json, bool hasMultipleComponents, CapabilityMode mode)
		{
			int multipleComponents = hasMultipleComponents ? 1 : 0;
			INAQvCharacteristicSelectionCapabilities @this = this;
			this.infoObject = infoObject;
			this.flatCapabilities_Conflict = new ArrayList(DEFAULT_FLAT_CAPABILITIES);
			this.hierarchyCapabilities_Conflict = new ArrayList(DEFAULT_HIERARCHY_CAPABILITIES);
			// capabilityMode must be set before setupCapabilities, which reads it.
			capabilityMode = mode;
			setupCapabilities(infoObject, json, multipleComponents != 0);
		}

		protected internal List flatCapabilities
		{
			get
			{
				return flatCapabilities_Conflict;
			}
			internal set
			{
				this.flatCapabilities_Conflict = value;
			}
		}


		protected internal List hierarchyCapabilities
		{
			get
			{
				return hierarchyCapabilities_Conflict;
			}
			internal set
			{
				this.hierarchyCapabilities_Conflict = value;
			}
		}

		/// <summary>
		/// Set the supported capabilities dependent on the backend capabilities
		/// </summary>
		/// <param name="css"> capabilities from backend </param>
		private void setupCapabilities(INAQvCharacteristic infoObject, IJsonObject css, bool hasMultipleComponents)
		{
			INAQvCharacteristicSelectionCapabilities @this = this;
			int multipleComponents = hasMultipleComponents ? 1 : 0;
			// UNION and INTERSECT go only into the flat list. The backend set always contains
			// both, so they survive filtering.
			if (capabilityMode == CapabilityMode.MEMBERACCESS)
			{
				@this.flatCapabilities.add(ProviderSelectionCapabilitiesCapability.UNION);
				@this.flatCapabilities.add(ProviderSelectionCapabilitiesCapability.INTERSECT);

			}
			if (((INAQvAbstractCharacteristic) infoObject).getQueryView().getApplication().getProperties().getBooleanValue("PROPERTY_LITERAL_SINGLE_MEMBER_SELECTIONS_VARIABLES_HANA"))
			{
				@this.flatCapabilities.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER_LITERALS);
			}
			// With null JSON, no filtering happens. Otherwise both lists are cut to the backend
			// set. For example, with {"Comparison":{"Including":["=","BETWEEN"]}}, multiple
			// components allowed and SELECTION mode without the property, the flat list shrinks
			// from seven to MULTIPLE_COMPONENTS, SINGLE_MEMBER, INTERVAL and ATTRIBUTE_MEMBERS.
			// EXCLUDING, RANGE and PATTERN drop out, while all four hierarchy entries stay.
			if (css != null)
			{
				@this.flatCapabilities.retainAll(getBackendCapabilities(css, multipleComponents != 0));
				@this.hierarchyCapabilities.retainAll(getBackendCapabilities(css, multipleComponents != 0));
			}
		}

		/// <summary>
		/// Gets the backend capabilities. This method needs to be updated to add new capabilities as they are being made available in InA.
		/// Do not remove capabilities as it will result in backward compatibility issues. </summary>
		/// <param name="css"> The set of css capabilities (from the server). </param>
		/// <returns> Set of <seealso cref="ProviderSelectionCapabilitiesCapability"/> </returns>
		private Set getBackendCapabilities(IJsonObject css, bool hasMultipleComponentsCapability)
		{
			int multipleComponents = hasMultipleComponentsCapability ? 1 : 0;
			// NODE, ATTRIBUTE_MEMBERS, UNION and INTERSECT are always allowed. Every other
			// capability depends on the JSON.
			Set ret = new HashSet();

			ret.add(ProviderSelectionCapabilitiesCapability.NODE);
			ret.add(ProviderSelectionCapabilitiesCapability.ATTRIBUTE_MEMBERS);
			ret.add(ProviderSelectionCapabilitiesCapability.UNION);
			ret.add(ProviderSelectionCapabilitiesCapability.INTERSECT);
			if (css.has("Comparison"))
			{
				// MULTIPLE_COMPONENTS needs both a "Comparison" key and the caller's flag.
				if (multipleComponents != 0)
				{
					ret.add(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				}
				IJsonObject comparison = css.getJSONObject("Comparison");
				if (comparison.has("Excluding"))
				{
					ret.add(ProviderSelectionCapabilitiesCapability.EXCLUDING);
				}
				if (comparison.has("Including"))
				{
					IJsonArray includings = comparison.getJSONArray("Including");
					// Entries are matched exactly and case-sensitively. Unknown operators are
					// ignored. "=" allows both single members and their literals, and any of the
					// four comparison operators allows RANGE.
					for (int i = 0; i < includings.length(); i++)
					{
						string including = includings.getString(i);
						if (including.Equals("="))
						{
							ret.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
							ret.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER_LITERALS);
						}
						else if (including.Equals("BETWEEN"))
						{
							ret.add(ProviderSelectionCapabilitiesCapability.INTERVAL);
						}
						else if (including.Equals(">=") || including.Equals(">") || including.Equals("<=") || including.Equals("<"))
						{
							ret.add(ProviderSelectionCapabilitiesCapability.RANGE);
						}
						else if (including.Equals("MATCH"))
						{
							ret.add(ProviderSelectionCapabilitiesCapability.PATTERN);
						}
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Depending on the information object type (characteristic or structure) and if hierarchy is assigned, a different list containing the capabilities will be returned.
		/// </summary>
		/// <returns> List of <seealso cref="ProviderSelectionCapabilitiesCapability"/> </returns>
		private List getCapablitiesBasedOnHierarchyState()
		{
			INAQvCharacteristicSelectionCapabilities @this = this;
			// In MEMBERACCESS mode the flat list is used, whatever the hierarchy state.
			if (capabilityMode == CapabilityMode.MEMBERACCESS)
			{
				return @this.flatCapabilities;
			}

			int hierarchyAssigned = 0;

			// An info object without hierarchy support counts as having no hierarchy. The check
			// runs on every call, so the answer follows runtime hierarchy changes.
			if (infoObject is IProviderHierarchySupport)
			{
				IProviderHierarchySupport c = (IProviderHierarchySupport) infoObject;
				hierarchyAssigned = c.isHierarchyAssigned() ? 1 : 0;
			}
			return hierarchyAssigned == 0 ? @this.flatCapabilities : @this.hierarchyCapabilities;
		}

		public virtual IProviderSelectionCapabilities getAttributeSelectionCapabilities(IProviderAttribute attribute)
		{
			// The attribute must be an INAQvAttribute. Otherwise the cast throws.
			return ((INAQvAttribute) attribute).getMemberAccessSelectionCapabilities();
		}

		public virtual List getAttributesForSelection()
		{
			return infoObject.getAttributes();
		}


		public virtual List getSupportedLiteralPresentations()
		{
			return infoObject.getPresentations();
		}

		public virtual List getSupportedCapabilities()
		{
			return getCapablitiesBasedOnHierarchyState();
		}



		public virtual bool supports(CapabilityBase capability)
		{
			return getCapablitiesBasedOnHierarchyState().contains(capability);
		}
	}
}
