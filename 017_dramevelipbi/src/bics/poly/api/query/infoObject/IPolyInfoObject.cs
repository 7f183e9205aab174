/*
 * Combines IPolyValueContainer and IPolyIdentifiable into one type and adds no members itself.
 */
namespace dramevel.ip.bi.bics.poly.api.query.infoObject
{
	public interface IPolyInfoObject :
		dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer,
		dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
	}
}
