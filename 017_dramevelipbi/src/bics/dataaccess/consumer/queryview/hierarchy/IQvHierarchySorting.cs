/*
 * Query-view sorting for a hierarchy that adds one switch, which sets sorting by hierarchy, on top
 * of the general IQvSorting contract.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvSorting" })]
	public interface IQvHierarchySorting : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvSorting, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISorting, global::dramevel.ip.bi.@base.@event.IEventSource
	{
		void setSortByHierarchy();
	}
}
