/*
 * Declares the internal sorting contract for a hierarchy, combining the public hierarchy sorting
 * with the generic internal sorting and the event source and listener roles.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchySorting", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvSortingInternal"
	})]
	public interface IQvHierarchySortingInternal: dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchySorting, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvSorting, 
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting, dramevel.ip.bi.@base.@event.IEventSource, IQvSortingInternal, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISortingInternal, 
		dramevel.ip.bi.@base.@event.IEventListener
	{
		// Links the sorting to its hierarchy and characteristic, a presentation type, the
		// provider-side sorting and the internal query view, all in one call.
		void setupQvHierarchySorting(IQvHierarchyInternal iqhi, IQvCharacteristicInternal iqci, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt, 
			dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting ipqs, IQueryViewInternal iqvi);
	}
}
