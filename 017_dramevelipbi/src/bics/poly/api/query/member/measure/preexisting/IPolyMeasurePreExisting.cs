/*
 * Pre-existing measure that is both IPolyMeasure and IPolyBlendSourceAssignable, with no members
 * of its own.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting
{
	public interface IPolyMeasurePreExisting :
		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure,
		dramevel.ip.bi.bics.poly.api.id.IPolyBlendSourceAssignable
	{
	}
}
