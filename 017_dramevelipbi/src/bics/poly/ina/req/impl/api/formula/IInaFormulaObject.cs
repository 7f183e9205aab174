/*
 * Marker interface for InA request formula objects; declares no members.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.formula
{
	public interface IInaFormulaObject
	{
	}
}
