/*
 * Hierarchy type that is identifiable; adds no members beyond IPolyIdentifiable.
 */
namespace dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy
{
	public interface IPolyHierarchy :
		dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
	}
}
