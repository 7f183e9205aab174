/*
 * Declares one element of a custom formula, joining the query-view formula element, the shared
 * formula base and the poly formula object, with its own unit definition.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element
{
	public interface IMokuFormulaElement :
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaElement,
		dramevel.ip.bi.bics.poly.provider.obj.measure.formula.IMokuFormulaBase,
		dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.formula.@object.IPolyFormulaObject
	{
		dramevel.ip.bi.bics.poly.provider.obj.measure.unit.IMokuUnitDefinition getUnitDefinition();
	}
}
