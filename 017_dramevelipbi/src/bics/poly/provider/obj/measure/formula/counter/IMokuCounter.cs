/*
 * Provider-side name for the runtime poly counter contract; adds no members.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula.counter
{
	public interface IMokuCounter :
		dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyCounter
	{
	}
}
