/*
 * Joins the pre-existing measure contract with the classic poly measure; declares nothing itself.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
	public interface IMokuMeasureNotBlended :
		dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasurePreExisting,
		dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasureClassic
	{
	}
}
