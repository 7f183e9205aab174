/*
 * Describes which member selection features restricted key figure selections offer: a fixed set of
 * seven capabilities, no literal presentations and no attribute-based selection. The capability
 * list is static and is filled once in the static constructor. Every instance therefore answers
 * from the same list, including the shared instance that is created lazily.
 */
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using ProviderMdAttributeCapability = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdAttributeCapability;
using IProviderSelectionCapabilities = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities;
using IProviderAttribute = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;
using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
using ProviderSelectionCapabilitiesCapability = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability;
using Collections = java.util.Collections;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.restriction
{

    public class ProviderQvRestrictedKeyFigureSelectionCapability : IProviderSelectionCapabilities
	{
		/// <summary>
		/// Initial capacity 10 holds the seven entries added below.
		/// </summary>
		private static ModifiableList capabilities = new ModifiableList(10);

		static ProviderQvRestrictedKeyFigureSelectionCapability()
		{
			capabilities.add(ProviderSelectionCapabilitiesCapability.EXCLUDING);
			capabilities.add(ProviderSelectionCapabilitiesCapability.INTERVAL);
			capabilities.add(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
			capabilities.add(ProviderSelectionCapabilitiesCapability.PATTERN);
			capabilities.add(ProviderSelectionCapabilitiesCapability.RANGE);
			capabilities.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
			capabilities.add(ProviderSelectionCapabilitiesCapability.NODE);
		}

		private static ProviderQvRestrictedKeyFigureSelectionCapability instance = null;

		/// <summary>
		/// Creates the shared instance on the first call and returns it on later calls. The
		/// constructor stays public, so separate instances can still be made.
		/// </summary>
		public static ProviderQvRestrictedKeyFigureSelectionCapability getInstance()
		{
			if (instance == null)
			{
				instance = new ProviderQvRestrictedKeyFigureSelectionCapability();
			}
			return instance;
		}

		public ProviderQvRestrictedKeyFigureSelectionCapability()
		{
		}

		public virtual bool supports(CapabilityBase capability)
		{
			// Tests membership in the static list, so this is true only for the seven capabilities
			// added in the static constructor.
			return capabilities.contains(capability);
		}

		public virtual java.util.List getSupportedCapabilities()
		{
			// Hands out the static list itself rather than a copy, so it is the same object that
			// supports checks.
			return capabilities;
		}

		public virtual java.util.List getSupportedLiteralPresentations()
		{
			return Collections.emptyList();
		}

		public virtual java.util.List getAttributesForSelection()
		{
			return Collections.emptyList();
		}

		public virtual IProviderSelectionCapabilities getAttributeSelectionCapabilities(IProviderAttribute attribute)
		{
			// No attribute has selection capabilities here, so callers get null for any attribute.
			return null;
		}
	}

}
