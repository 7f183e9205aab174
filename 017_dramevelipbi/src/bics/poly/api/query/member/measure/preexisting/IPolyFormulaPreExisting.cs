/*
 * Pre-existing formula measure; adds no members to IPolyMeasurePreExisting.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting
{
	public interface IPolyFormulaPreExisting :
		dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasurePreExisting
	{
	}
}
