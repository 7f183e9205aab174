/*
 * Node type of a query-view hierarchy: an info object with attributes, metadata, life-cycle
 * information and document support inherited from its bases, plus a link to its hierarchy.
 * IQvHierarchy.getNodeType returns one by string, getNodeTypesExt lists them, and each IQvNode
 * reports its own.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy
{
	/// <summary>
	/// Because it extends IQvInfoObject and IObjectExt, a node type can be passed to any code that
	/// takes those types, not only to hierarchy code.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject", "dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer" })]
	public interface IQvNodeType : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, global::dramevel.ip.bi.@base.@event.IEventSource, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, global::dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, global::dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, global::dramevel.ip.bi.@base.application.@base.IObjectExt, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer
	{
		// Points back to the owning IQvHierarchy, mirroring IQvNode.getHierarchy.
		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy getHierarchy();
	}
}
