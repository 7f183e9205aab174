/*
 * Narrows a drillable filter list to dimensions. It redeclares getDrillable to return
 * IPolyDimension, so callers holding this type get a dimension directly.
 */
namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyDrillableFilterList"})]
	public interface IPolyDimensionFilterList : dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list.IPolyDrillableFilterList
	{
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension getDrillable();
	}

}
