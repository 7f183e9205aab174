/*
 * BOC request type; a subtype of IConnRequest that declares no members.
 */
namespace dramevel.ip.bi.bics.poly.conn.boc.api.request
{
	public interface IBocRequest :
		dramevel.ip.bi.bics.poly.conn.api.request.resultSet.IConnRequest
	{
	}
}
