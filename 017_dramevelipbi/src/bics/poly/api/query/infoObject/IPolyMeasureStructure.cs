/*
 * Measure structure as a drillable info object; declares no further members.
 */
namespace dramevel.ip.bi.bics.poly.api.query.infoObject
{
	public interface IPolyMeasureStructure :
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable
	{
	}
}
