/*
 * Marker interface for selection components; it declares no members.
 */
namespace dramevel.ip.bi.bics.poly.api.query
{
	public interface IPolySelectionComponent
	{
	}
}
