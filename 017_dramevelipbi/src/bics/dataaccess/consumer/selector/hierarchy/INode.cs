/*
 * Describes a hierarchy node that is itself an ICharacteristicMember. It has a level, a node type,
 * a parent with a hasParent check, a name, a leaf flag, children, and a list of the nodes on its
 * ancestor path. Children are available as a read-only list, a list taking two ints, or a list
 * taking one int, alongside an exact count and an estimated count. Two methods check the node's
 * descendants or its leaves against an IComponent and answer with a Selection.IntersectionType.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy
{
	[ImplementsAttribute(new string[] {
		"dramevel.ip.bi.base.application.base.IObject",
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember"})]
	public interface INode : global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember
	{
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel getLevel();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType getNodeType();

		// hasParent is the bool companion of getParent, which returns an INode.
		bool hasParent();

		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristicMember;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getChildren();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy getHierarchy();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode getParent();

		string getNodeName();

		bool isLeaf();

		[SignatureAttribute("(II)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristicMember;>;")]
		global::java.util.List getChildren(int i1, int i2);

		// countChildren and countChildrenEstimate are separate methods, so the estimate is not
		// guaranteed to match the exact count.
		int countChildren();

		int countChildrenEstimate();

		[SignatureAttribute("(I)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristicMember;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getChildren(int i);

		// Takes another INode and returns a bool. Unlike getChildren, getAncestorsPathNodes
		// records INode elements rather than ICharacteristicMember.
		bool isDescendantNode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode @in);

		[SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/INode;>;")]
		global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAncestorsPathNodes();

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType descendantsContainedInSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic);

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType leavesContainedInSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent ic);
	}
}
