/*
 * Axis map list; a subtype of IAxisMap that adds no members.
 */
namespace dramevel.ip.bi.bics.poly.api.util
{
	public interface IAxisMapList :
		dramevel.ip.bi.bics.poly.api.util.IAxisMap
	{
	}
}
