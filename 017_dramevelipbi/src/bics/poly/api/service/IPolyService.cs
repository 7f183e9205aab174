/*
 * Marker interface for services; it declares no members.
 */
namespace dramevel.ip.bi.bics.poly.api.service
{
	public interface IPolyService
	{
	}
}
