/*
 * Declares the internal view of a query-view hierarchy. It merges the public hierarchy, metadata,
 * selector, context, custom-parameter, event source and listener, and destructible contracts into
 * one type. Its own members add a setup method that takes the service, the internal
 * characteristic, the metadata hierarchy and the provider hierarchy in one call. It also adds
 * getters for the internal characteristic and the internal sorting. IQvHierarchySortingInternal
 * and IQvNodeTypeInternal each take an IQvHierarchyInternal as the first argument of their own
 * setup methods, so those objects are linked back to a hierarchy of this type.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{
	/// <summary>
	/// The attribute names four of the bases listed below as the interfaces this type implements.
	/// </summary>
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase", 
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvContextInternal", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAttributeContainerInternal"})]
	public interface IQvHierarchyInternal: dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy, dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy, 
		dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, 
		dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, 
		dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer, 
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IHierarchyBase, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, 
		dramevel.ip.bi.@base.@event.IEventListener, IObjectProviderAccess, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase, 
		IQvContextInternal, IQvAttributeContainerInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		// Returns the internal sorting type, whose setupQvHierarchySorting takes an
		// IQvHierarchyInternal as its first argument.
		IQvHierarchySortingInternal getResultSetSortingBase();
		IQvCharacteristicInternal getCharacteristicBase();
		// The characteristic passed here has the same IQvCharacteristicInternal type that
		// getCharacteristicBase returns.
		void setupQvHierarchy(dramevel.ip.bi.@base.application.service.IServiceBase isb, IQvCharacteristicInternal iqci, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy imh, 
			dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy iph);
	}
}
