/*
 * Marker interface for connection requests; declares no members.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.request.resultSet
{
	public interface IConnRequest
	{
	}
}
