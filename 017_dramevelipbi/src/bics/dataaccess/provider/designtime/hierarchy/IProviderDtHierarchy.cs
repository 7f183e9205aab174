/*
 * A fixed design-time hierarchy. It is also a member accessor over characteristic members and a
 * provider capability. It carries a hierarchy name, a validity window from getValidFrom to
 * getValidTo, an initial drill level and its levels. Members come as root nodes from getRootNodes
 * or through getNodes with an int argument. IProviderDtNode then gives the children and parent
 * links for navigation. getNodeTypes lists the kinds of node, and getSupportedCapabilities lists
 * the ProviderMdHierarchyCapability values that apply.
 */
using System;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase", 
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor", 
		"dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability"
	})]
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtHierarchyBase;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMemberAccessor<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;Lcom/sap/ip/bi/bics/dataaccess/provider/base/IProviderCapability;")]
	public interface IProviderDtHierarchy : IProviderDtHierarchyBase, dramevel.ip.bi.@base.application.@base.IObject, IProviderDtInfoObjectMemberAccessor, IProviderCapability
	{
		// This method is separate from getName, inherited from IProviderDtHierarchyBase. Both
		// return strings.
		string getHierarchyName();

		Date getValidFrom();

		Date getValidTo();

		// The hierarchy's own starting drill level. IProviderDtAxis.getHierarchyDrillLevel gives
		// the drill level set on an axis.
		int getInitialDrillLevel();

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtLevel;>;")]
		List getLevels();

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;")]
		List getRootNodes();

        // The Java signature types the result as IProviderDtCharacteristicMember or its subtypes,
        // the same type as getRootNodes.
        [Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;")]
		List getNodes(int i);

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtNodeType;>;")]
		List getNodeTypes();

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/ProviderMdHierarchyCapability;>;")]
		List getSupportedCapabilities();
	}
}
