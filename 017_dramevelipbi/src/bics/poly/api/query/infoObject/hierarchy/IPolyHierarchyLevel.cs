/*
 * Hierarchy level type that is identifiable; adds nothing beyond IPolyIdentifiable.
 */
namespace dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy
{
	public interface IPolyHierarchyLevel :
		dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
	}
}
