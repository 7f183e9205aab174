/*
 * Marker interface for query metadata; it declares no members.
 */
namespace dramevel.ip.bi.bics.poly.api.response.querySetup
{
	public interface IPolyQueryMetaData
	{
	}
}
