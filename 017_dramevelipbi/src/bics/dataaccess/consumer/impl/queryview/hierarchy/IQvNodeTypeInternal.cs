/*
 * Declares the internal node-type contract of a query-view hierarchy. It merges the info-object,
 * attribute-container, context, metadata, documents, life-cycle, custom-parameter and destructible
 * roles with the public IQvNodeType. Its single own member, setupQvNodeType, ties a node type to
 * an IQvHierarchyInternal and to a provider node type; every other member comes from the bases.
 * Like IAttributeBase in the selector file, it extends IInfoObjectBase and IObjectProviderAccess
 * and adds a setup method that pairs a consumer-side container with a provider object.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{
	/// <summary>
	/// The attribute names four of the bases listed below as the interfaces this type implements.
	/// </summary>
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.INodeTypeBase", "dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType", 
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAttributeContainerInternal", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal"})]
	public interface IQvNodeTypeInternal: dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.INodeTypeBase, dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, 
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, 
		dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, 
		dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, 
		dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.@base.IObjectExt, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase, 
		IObjectProviderAccess, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, 
		dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer, IQvAttributeContainerInternal, IQvContextInternal, 
		dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		// The hierarchy argument has the same internal type whose own setup method takes the
		// characteristic, the metadata hierarchy and the provider hierarchy.
		void setupQvNodeType(IQvHierarchyInternal iqhi, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType ipnt);
	}
}
