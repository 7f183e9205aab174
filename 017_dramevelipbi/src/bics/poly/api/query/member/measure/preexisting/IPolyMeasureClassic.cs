/*
 * Classic pre-existing measure; adds no members to IPolyMeasurePreExisting.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting
{
	public interface IPolyMeasureClassic :
		dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasurePreExisting
	{
	}
}
