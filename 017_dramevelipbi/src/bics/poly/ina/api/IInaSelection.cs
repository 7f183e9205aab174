/*
 * Marker interface for InA selections; it declares no members.
 */
namespace dramevel.ip.bi.bics.poly.ina.api
{
	public interface IInaSelection
	{
	}
}
