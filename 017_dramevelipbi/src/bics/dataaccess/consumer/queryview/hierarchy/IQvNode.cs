/*
 * Hierarchy node that is also a full query-view characteristic member, so it works wherever
 * members are expected. It adds its node type, its owning hierarchy and its parent node. Through
 * its base interfaces it is also documents-enabled and an ISender.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember" })]
	public interface IQvNode : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.application.rri.ISender, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember
	{
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType getNodeType();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy getHierarchy();

		// The parent is typed IQvNode. IQvHierarchy.getParent returns the same type but starts
		// from a selector member.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode getParent();
	}
}
