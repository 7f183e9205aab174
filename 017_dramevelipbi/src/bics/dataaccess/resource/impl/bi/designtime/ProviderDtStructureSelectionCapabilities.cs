/*
 * Two shared instances report which member-selection capabilities a design-time structure
 * supports, one with the full set and one restricted set. The static constructor builds the
 * capability lists and the literal-presentation list, then creates both instances, which differ
 * only in the onlyKeys flag. getSupportedCapabilities uses that flag to pick between the two
 * static lists, and supports answers by checking whether the given capability is in the picked
 * list. Literal presentations are the same for both instances.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities" })]
	[ModifiersAttribute(Modifiers.Super)]
	internal sealed class ProviderDtStructureSelectionCapabilities : java.lang.Object, IProviderDtSelectionCapabilities, IProviderCapability
	{
		// Built with onlyKeys false, so it reports the full seven-entry list, including PATTERN
		// and RANGE.
		internal static ProviderDtStructureSelectionCapabilities MEMBER_ACCESS_CAPABILITIES;
		// Built with onlyKeys true, so it reports the five-entry list, which has no PATTERN and no
		// RANGE.
		internal static ProviderDtStructureSelectionCapabilities SELECTION_STATE_CAPABILITIES;
		// The five capabilities returned when onlyKeys is set. It matches capabilities minus
		// PATTERN and RANGE.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final), SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/Pro" +
			"viderSelectionCapabilitiesCapability;>;")]
		private static List capabilitiesOnlyKeys;
		
		// The full capability list shared by every instance. Arrays.asList makes it fixed-size, so
		// adding or removing entries throws.
		[SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/Pro" +
			"viderSelectionCapabilitiesCapability;>;"), ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static List capabilities;
		// A single-entry list holding TEXT, returned whatever the onlyKeys flag is.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final), SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		private static List literalPresentations;
		// Picks which static list this instance reports; it is set once in the constructor.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private bool onlyKeys;
		
		// Returns one of the two shared static lists itself, not a copy, so every caller gets the
		// same list object.
		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/Pro" +
			"viderSelectionCapabilitiesCapability;>;")]
		public List getSupportedCapabilities()
		{
			if (onlyKeys)
			{
				return capabilitiesOnlyKeys;
			}
			return capabilities;
		}
		
		// The lists are assigned before the instances are created, so both instances see filled
		// lists from their first use.
		[SourceFile("ProviderDtStructureSelectionCapabilities.java"), LineNumberTable(new byte[] {159, 162, 159, 25, 159, 41, 152, 139})]
		static ProviderDtStructureSelectionCapabilities()
		{
			
			capabilitiesOnlyKeys = Arrays.asList(new ProviderSelectionCapabilitiesCapability[]{ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS, ProviderSelectionCapabilitiesCapability.NODE, ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER, ProviderSelectionCapabilitiesCapability.EXCLUDING, ProviderSelectionCapabilitiesCapability.EXCLUDING_NODES});
			capabilities = Arrays.asList(new ProviderSelectionCapabilitiesCapability[]{ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS, ProviderSelectionCapabilitiesCapability.NODE, ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER, ProviderSelectionCapabilitiesCapability.EXCLUDING, ProviderSelectionCapabilitiesCapability.PATTERN, ProviderSelectionCapabilitiesCapability.RANGE, ProviderSelectionCapabilitiesCapability.EXCLUDING_NODES});
			literalPresentations = Arrays.asList(new Presentation[]{Presentation.TEXT});
			MEMBER_ACCESS_CAPABILITIES = new ProviderDtStructureSelectionCapabilities(false);
			SELECTION_STATE_CAPABILITIES = new ProviderDtStructureSelectionCapabilities(true);
		}
		
		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		public List getSupportedLiteralPresentations()
		{
			return literalPresentations;
		}
		
		[LineNumberTable(new byte[] {159, 134, 67, 104, 103})]
		internal ProviderDtStructureSelectionCapabilities(bool onlyKeys)
		{
			// Turns the flag into 0 or 1 and back, so the stored value equals the argument.
			int _ = onlyKeys ? 1 : 0;
			ProviderDtStructureSelectionCapabilities __ = this;
			this.onlyKeys = _ != 0;
		}
		
		// Tests membership in this instance's list using contains. For example, RANGE gives true
		// on MEMBER_ACCESS_CAPABILITIES and false on SELECTION_STATE_CAPABILITIES.
		[LineNumberTable(43)]
		public bool supports(CapabilityBase capability)
		{
			return getSupportedCapabilities().contains((object)capability);
		}
	}
}
