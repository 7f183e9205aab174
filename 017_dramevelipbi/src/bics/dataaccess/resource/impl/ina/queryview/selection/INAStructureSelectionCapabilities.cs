/*
 * Describes which member-selection features a structure supports, as a list of capability values
 * built once in the constructor. Every mode gets multiple components, excluding and single member.
 * Only CapabilityMode.MEMBERACCESS adds union, intersect, range, interval and pattern. supports
 * answers by list membership, and getSupportedCapabilities hands out that same list.
 * Attribute-level selection is not offered: the list of attributes for selection is empty, and
 * asking for an attribute's capabilities throws.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection
{
	
	[IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities" })]
	public class INAStructureSelectionCapabilities : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{
		
		// Holds the capabilities in constructor order: the three base entries, then the five
		// member-access entries when that mode is given. That makes 3 or 8 entries.
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private java.util.List capabilities;
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 170, 232, 58, 235, 71, 113, 113, 113, 107, 113, 113, 113, 113, 145 })]
		public INAStructureSelectionCapabilities(CapabilityMode mode)
		{
			this.capabilities = new java.util.ArrayList();
			this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
			this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
			this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
			// Worked example: MEMBERACCESS yields 8 entries. Any other mode, null included, fails
			// this reference comparison and leaves 3.
			if (mode == CapabilityMode.MEMBERACCESS)
			{
				this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.UNION);
				this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERSECT);
				this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
				this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
				this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(43)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getAttributeSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute)
		{
			// Throws UnsupportedOperationException for every attribute, which matches
			// getAttributesForSelection offering none.
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(48)]
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAttribute;>;")]
		public virtual java.util.List getAttributesForSelection()
		{
			return java.util.Collections.emptyList();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(53)]
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public virtual java.util.List getSupportedLiteralPresentations()
		{
			// Returns the shared key-and-text presentation list held on INAInfoObject, so every
			// instance reports the same literal presentations whatever its mode.
			return INAInfoObject.PRESENTATIONS_KEY_TEXT;
		}
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
		public virtual java.util.List getSupportedCapabilities()
		{
			// Returns the internal list itself, not a copy, so it is the very list that supports
			// checks.
			return this.capabilities;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(63)]
		public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			// Membership test through List.contains, which compares with equals; a capability not
			// in the list, or of another kind, gives false.
			return this.capabilities.contains(capability);
		}
	}
}
