/*
 * Result set drillable of a connection; adds nothing beyond IPolyIdentifiable.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet
{
	public interface IConnRsDrillable :
		dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
	}
}
