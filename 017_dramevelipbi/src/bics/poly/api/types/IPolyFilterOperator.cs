/*
 * Marker interface for filter operators; it declares no members.
 */
namespace dramevel.ip.bi.bics.poly.api.types
{
	public interface IPolyFilterOperator
	{
	}
}
