/*
 * Marker interface for result set data cells; declares no members.
 */
namespace dramevel.ip.bi.bics.poly.api.resultSet
{
	public interface IPolyDataCell
	{
	}
}
