/*
 * Describes a node type within an IHierarchy: a visibility flag with a setter, a
 * technical-node-type flag, and attributes through IInfoObjectAttributeContainer.
 * INode.getNodeType returns it.
 */
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy
{
	[ImplementsAttribute(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer",
		"dramevel.ip.bi.base.application.base.IObjectExt"})]
	public interface INodeType : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, global::dramevel.ip.bi.@base.application.@base.IObjectExt
	{
		bool isVisible();

		bool isTechnicalNodeType();

		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy getHierarchy();

		void setVisible(bool b);
	}
}
