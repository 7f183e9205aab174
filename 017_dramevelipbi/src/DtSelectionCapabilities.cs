/*
 * Answers design-time selection-capability queries for consumers by wrapping a provider-side
 * capabilities object. Each supports method makes one lookup of a single capability constant on
 * the wrapped provider, with no caching, so every answer reflects the provider at the moment of
 * the call. ToString builds its text by calling those same methods, and the provider reference set
 * in the constructor is the wrapper's only state.
 */
using System;using ikvm.@internal;using IKVM.Attributes;using java;namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{

	public class DtSelectionCapabilities : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtSelectionCapabilities
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities providerCapabilities;

		[LineNumberTable(new byte[]
		{
			159, 165, 104,
			103
		})]
		public DtSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities providerCapabilities)
		{

			// No validation happens here, so a bad provider only shows up on the first query.
			this.providerCapabilities = providerCapabilities;
		}

		[LineNumberTable(34)]
		public virtual bool supportsMultipleComponents()
		{
			// Every query method has this shape: pass one constant to the provider's supports call
			// and return its answer unchanged.
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
		}

		[LineNumberTable(29)]
		public virtual bool supportsSingleMember()
		{
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
		}

		[LineNumberTable(59)]
		public virtual bool supportsInterval()
		{
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
		}

		[LineNumberTable(49)]
		public virtual bool supportsExcluding()
		{
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
		}

		[LineNumberTable(39)]
		public virtual bool supportsRange()
		{
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
		}

		[LineNumberTable(44)]
		public virtual bool supportsPattern()
		{
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
		}

		[LineNumberTable(64)]
		public virtual bool supportsNodeSelection()
		{
			// The method name and the constant differ: node selection is looked up as NODE.
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
		}

		[LineNumberTable(84)]
		public virtual bool supportsMultipleHierarchies()
		{
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_HIERARCHIES);
		}

		[LineNumberTable(54)]
		public virtual bool supportsAttributeSelections()
		{
			// Attribute selections are looked up through the ATTRIBUTE_MEMBERS constant, not a
			// constant named after attributes selections.
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.ATTRIBUTE_MEMBERS);
		}

		[LineNumberTable(69)]
		public virtual bool supportsExcludingOfNodes()
		{
			// This flag and supportsExits are queried only on demand; ToString leaves both out.
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING_NODES);
		}

		[LineNumberTable(74)]
		public virtual bool supportsExits()
		{
			return providerCapabilities.supports(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXIT);
		}

		[LineNumberTable(79)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public virtual java.util.List getSupportedLiteralPresentations()
		{
			// The provider's list is returned as received, with no copy made at this level.
			return providerCapabilities.getSupportedLiteralPresentations();
		}

		[LineNumberTable(89)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Lists nine of the eleven flags in a fixed order, each followed by a newline,
			// including the last. If only SINGLE_MEMBER and RANGE are supported, the result is
			// "Single member\nRange\n". With nothing supported, the result is the empty string.
			return new java.lang.StringBuilder(java.lang.String.valueOf(supportsMultipleComponents() ? "Multiple" + "\n" : "")).append(supportsSingleMember() ? "Single member" + "\n" : "").append(supportsInterval() ? "Interval" + "\n" : "").append(supportsExcluding() ? "Excluding" + "\n" : "").append(supportsRange() ? "Range" + "\n" : "").append(supportsPattern() ? "Pattern" + "\n" : "").append(supportsNodeSelection() ? "Node" + "\n" : "").append(supportsMultipleHierarchies() ? "Multiple hierarchies" + "\n" : "").append(supportsAttributeSelections() ? "Attribute selection" + "\n" : "")
				.ToString();
		}
	}
}
