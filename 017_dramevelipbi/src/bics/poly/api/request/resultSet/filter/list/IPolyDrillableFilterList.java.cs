/*
 * Extends the plain filter list with two accessors, a hierarchy and a drillable. These sit
 * alongside the inherited getFilters, so one object carries both the filters and their context.
 */
namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyFilterList"})]
	public interface IPolyDrillableFilterList : dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyFilterList
	{
		dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchy getHierarchy();

		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable getDrillable();
	}

}
