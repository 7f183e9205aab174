/*
 * Represents one member entry on a result-set axis tuple, pairing a characteristic member with a
 * hierarchy drill state and a display level. The constructor turns a numeric drill-state code into
 * a Hierarchy.DrillState once, asking INAQvHierarchy about the member's info object. The getters
 * then report these values, and the display level is checked again on each read when a break
 * hierarchy applies.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.bics.exceptions;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{
[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementHierarchySupport" }), Modifiers(Modifiers.Super)]
sealed class INARsAxisTupleElement : java.lang.Object, IProviderRsAxisTupleElement, IProviderRsAxisTupleElementHierarchySupport
{

	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private IProviderQvCharacteristicMember characteristicMember;
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	private Hierarchy.DrillState drillState;
	// Not final, because getDisplayLevel can overwrite it with 0.
	private int displayLevel;

	[LineNumberTable(new byte[] { 159, 160, 104, 103, 109, 103 })]
	internal INARsAxisTupleElement(IProviderQvCharacteristicMember characteristicMember, int drillStateCode, int displayLevel)
	{
		this.characteristicMember = characteristicMember;
		// Must come after the characteristicMember assignment, because the conversion reads that
		// field.
		this.drillState = getDrillStateFromCode(drillStateCode);
		this.displayLevel = displayLevel;
	}

	[LineNumberTable(new byte[] {  159, 180, 127, 32, 166, 103, 102, 103, 102,
		103, 134 })]
	private Hierarchy.DrillState getDrillStateFromCode(int drillStateCode)
	{
		Hierarchy.DrillState tempDrillState;
		// With no active hierarchy, a non-node member or a break hierarchy, the element is a leaf
		// whatever the code. Otherwise codes 1, 2 and 3 map to LEAF, COLLAPSED and EXPANDED. For
		// example, code 3 on a node gives EXPANDED, and code 0 throws.
		if (!INAQvHierarchy.hasActiveHierarchy(characteristicMember.getInfoObject()) || !characteristicMember.getType().isNode() || INAQvHierarchy.hasBreakHierarchy(characteristicMember.getInfoObject()))
			tempDrillState = Hierarchy.DrillState.LEAF;
		else if (drillStateCode == 1)
			tempDrillState = Hierarchy.DrillState.LEAF;
		else if (drillStateCode == 2)
			tempDrillState = Hierarchy.DrillState.COLLAPSED;
		else if (drillStateCode == 3)
			tempDrillState = Hierarchy.DrillState.EXPANDED;
		else
			throw new BicsProgrammErrorException("Unknown node drill state");
		return tempDrillState;
	}

	// Meets the interface's base-typed getter by returning the same member as the public method.
	[LineNumberTable((ushort)1), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
	IProviderQvCharacteristicMemberBase IProviderRsAxisTupleElement.getCharacteristicMember()
	{
		return getCharacteristicMember();
	}

	public IProviderQvCharacteristicMember getCharacteristicMember()
	{
		return characteristicMember;
	}

	[LineNumberTable(new byte[] { 159, 173, 117, 135 })]
	public int getDisplayLevel()
	{
		if (INAQvHierarchy.hasBreakHierarchy(characteristicMember.getInfoObject()))
			displayLevel = 0;
		return displayLevel;
	}

	public Hierarchy.DrillState getDrillState()
	{
		return drillState;
	}
}

}
