/*
 * Drill path that is identifiable; adds no members beyond IPolyIdentifiable.
 */
namespace dramevel.ip.bi.bics.poly.api.response.querySetup.drillPath
{
	public interface IPolyDrillPath :
		dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
	}
}
