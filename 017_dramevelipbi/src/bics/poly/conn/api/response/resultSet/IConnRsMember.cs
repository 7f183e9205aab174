/*
 * Marker interface for result set members of a connection; declares no members.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet
{
	public interface IConnRsMember
	{
	}
}
