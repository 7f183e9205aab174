/*
 * Works out once, in the constructor, which selection capabilities a design-time characteristic
 * allows, and keeps them in a list. supports and getSupportedCapabilities both read that list. The
 * choice depends on a one-letter hierarchy selection attribute, on whether the characteristic has
 * a hierarchy, and on whether that hierarchy is active. Literal presentations are not stored but
 * fetched from the characteristic on each call.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{

	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities"})]
	[Modifiers(Modifiers.Synchronized)]
	internal sealed class ProviderDtCharacteristicSelectionCapabilities : Object, IProviderDtSelectionCapabilities, IProviderCapability
	{
		[LineNumberTable(new byte[]
		{
			159, 159, 104, 103,
			115, 126, 140, 120,
			144, 113, 149, 113,
			113, 149, 113, 113,
			113, 113, 113, 117,
			113, 117, 113, 113,
			149, 113, 113, 113,
			102, 177, 101, 113,
			113, 134, 113, 101,
			113, 113, 113, 102,
			209
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDtCharacteristicSelectionCapabilities(ProviderDtCharacteristicBase characteristic, string hierarchySelectionAttribute)
		{
			this.characteristic = characteristic;
			bool hasHierarchy = characteristic.getHierarchy() != null;
			// This is true only when a hierarchy exists, so isActive is never called on a missing
			// hierarchy.
			bool hasActiveHierarchy = hasHierarchy && characteristic.getHierarchy().isActive();
			this.capabilities = new ArrayList(6);
			// The attribute codes are used only when the attribute is non-empty and no hierarchy
			// is active. An active hierarchy, or a null or empty attribute, goes to the default
			// branch below. An unrecognised code matches no case and leaves the list empty, so
			// supports then returns false for every capability.
			if (hierarchySelectionAttribute != null && String.instancehelper_length(hierarchySelectionAttribute) > 0 && !hasActiveHierarchy)
			{
				if (String.instancehelper_equals("I", hierarchySelectionAttribute))
				{
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.INTERVAL);
				}
				else if (String.instancehelper_equals("M", hierarchySelectionAttribute))
				{
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				}
				else if (String.instancehelper_equals("S", hierarchySelectionAttribute))
				{
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.INTERVAL);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.RANGE);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.EXCLUDING);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				}
				else if (String.instancehelper_equals("P", hierarchySelectionAttribute))
				{
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
				}
				else if (String.instancehelper_equals("N", hierarchySelectionAttribute))
				{
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.NODE);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				}
				else if (String.instancehelper_equals("U", hierarchySelectionAttribute))
				{
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.EXCLUDING);
					// For "U", NODE is added whenever a hierarchy exists; that hierarchy cannot be
					// active here, because an active one skips this branch.
					if (hasHierarchy)
					{
						this.capabilities.add(ProviderSelectionCapabilitiesCapability.NODE);
					}
				}
			}
			else
			{
				// Default branch. An active hierarchy yields SINGLE_MEMBER, MULTIPLE_COMPONENTS
				// and NODE. No hierarchy at all yields SINGLE_MEMBER, MULTIPLE_COMPONENTS,
				// INTERVAL, RANGE and EXCLUDING. An inactive hierarchy yields those five plus
				// NODE.
				this.capabilities.add(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
				this.capabilities.add(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
				if (hasActiveHierarchy)
				{
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.NODE);
				}
				else
				{
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.INTERVAL);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.RANGE);
					this.capabilities.add(ProviderSelectionCapabilitiesCapability.EXCLUDING);
					if (hasHierarchy)
					{
						this.capabilities.add(ProviderSelectionCapabilitiesCapability.NODE);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(74)]
		public bool supports(CapabilityBase capability)
		{
			return this.capabilities.contains(capability);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
		public List getSupportedCapabilities()
		{
			// Returns the internal list itself, so a caller that changes it also changes what
			// supports reports.
			return this.capabilities;
		}

		[LineNumberTable(87)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public List getSupportedLiteralPresentations()
		{
			return this.characteristic.getPresentations();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ProviderDtCharacteristicBase characteristic;

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List capabilities;
	}
}
