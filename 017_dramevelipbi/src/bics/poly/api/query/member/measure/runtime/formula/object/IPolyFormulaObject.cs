/*
 * Marker interface for formula objects; it declares no members.
 */
namespace dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object
{
	public interface IPolyFormulaObject
	{
	}
}
