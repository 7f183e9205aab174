/*
 * Runtime measure; adds no members beyond those of IPolyMeasure.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime
{
	public interface IPolyMeasureRuntime :
		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure
	{
	}
}
