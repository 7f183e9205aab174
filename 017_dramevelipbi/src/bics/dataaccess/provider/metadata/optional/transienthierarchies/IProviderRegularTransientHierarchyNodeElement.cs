/*
 * Element of a regular transient hierarchy with a node view through getNode, a leaf view as
 * IInfoObjectMember through getLeaf, and isNode and isLeaf flags.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderRegularTransientHierarchyNodeElement
	{
		bool isNode();
		
		bool isLeaf();
		
		IProviderRegularTransientHierarchyNode getNode();
		
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getLeaf();
	}
}
