/*
 * Combines the base measure, aggregatable and poly pre-existing measure contracts without adding
 * members.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
	public interface IMokuMeasurePreExisting :
		dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure,
		dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuAggregatable,
		dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyMeasurePreExisting
	{
	}
}
