/*
 * Node class for query-view hierarchies: it adds no members and passes every constructor argument
 * unchanged to ProviderNode. All child caching, parent lookup and attribute filtering are
 * inherited, while the declared interface marks these nodes as query-view characteristic members.
 */
using global::dramevel.ip.bi.bics.dataaccess.provider.queryview;
using global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember" })]
	public class ProviderQvNode : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNode, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember
	{
		// Passing a null hierarchy is allowed because the base constructor then takes the
		// hierarchy from the characteristic.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 165, 111
		})]
		public ProviderQvNode(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderCharacteristic characteristic) : base(hierarchy, sid, parentId, nodeTypeId, level, characteristic)
		{
			
		}
	}
}
