/*
 * Attribute info object; adds no members beyond those inherited from IPolyInfoObject.
 */
namespace dramevel.ip.bi.bics.poly.api.query.infoObject
{
	public interface IPolyAttribute :
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject
	{
	}
}
